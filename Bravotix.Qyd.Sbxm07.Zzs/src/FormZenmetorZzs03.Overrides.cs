/*
 * Builds, checks, removes and summarises a monthly VAT return and its schedules and attachments
 * for one filing item. LoadZenmetorData resets the schedule controls and gives them the shared
 * environment and taxpayer details. It decides whether the taxpayer may fill the return, loads
 * stored and earlier data, and sets the flags hasDmqd, NeedJdcDlbz and zyjckywsmqy.
 * GenerateSBKZRows, DeleteToSendSbxm and GetSbxmAbstract later read zzsFjmx and hasDmqd, which
 * LoadZenmetorData creates or sets. The main return file name built from the account and the
 * filing month ties those methods together. Toolbar and menu handlers pass the user's choice to
 * the form's save, print, check and attachment actions.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data.Hd;
using DJ_SZPM = Bravotix.Qyd.Data.Hd07.DJ_SZPM;
using DJ_NSRBZ = Bravotix.Qyd.Data.Hd.DJ_NSRBZ;

namespace Bravotix.Qyd.Sbxm07.Zzs {
  public partial class FormZenmetorZzs03 : SbxmBase {
    #region SBXM基类方法
    /// <summary>
    /// Returns the rows to send: the main return first, then one row per attachment file. Each file
    /// is copied into path unless it already sits there. A missing main return file makes the whole
    /// result null.
    /// </summary>
    public override SBKZRow[] GenerateSBKZRows(string path) {
      // The main return file name carries the taxpayer account and the filing month as yyyyMM.
      // DeleteToSendSbxm and LoadZenmetorData build the same name, so all three must change together.
      string xmlName = "SB1_" + NsrEnvironment.Dzbszhh + "_SB001_SB001_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
      // No main return means no rows at all, even when attachments exist.
      if (!File.Exists(System.IO.Path.Combine(NsrEnvironment.ToSendDirectory, xmlName))) {
        return null;
      }

      ArrayList alZenmetor = new ArrayList();
      SBKZRow kzXml = new SBKZRow();
      kzXml.FILENAME = xmlName;
      kzXml.SBBDM = NsrEnvironment.SBXMDM;
      kzXml.SBBMC = NsrEnvironment.SBXMMC;
      alZenmetor.Add(kzXml);
      #region 处理附件文件
      // The guard does not test PB008 or PB009, so their rows are added only when at least one of
      // the tested tables is present.
      if (zzsFjmx != null && (zzsFjmx.PB001 != null || zzsFjmx.PB002 != null || zzsFjmx.PB003 != null || zzsFjmx.PB004 != null || zzsFjmx.PB005 != null || zzsFjmx.PB007 != null || zzsFjmx.PB010 != null || zzsFjmx.PB014 != null)) {
        //代开专用发票抵扣清单采集数据 文件
        if (zzsFjmx.PB001 != null) {
          // Each path gives its own row, with the shared code "FJ" and the table name as SBBMC.
          for (int i = 0; i < zzsFjmx.PB001.PATH.Length; i++) {
            SBKZRow kzFj = new SBKZRow();
            kzFj.FILENAME = zzsFjmx.PB001.PATH[i];
            kzFj.SBBDM = "FJ";
            kzFj.SBBMC = "PB001";
            alZenmetor.Add(kzFj);
          }
        }
        //运输业发票抵扣清单采集数据 文件
        if (zzsFjmx.PB002 != null) {
          for (int i = 0; i < zzsFjmx.PB002.PATH.Length; i++) {
            SBKZRow kzFj = new SBKZRow();
            kzFj.FILENAME = zzsFjmx.PB002.PATH[i];
            kzFj.SBBDM = "FJ";
            kzFj.SBBMC = "PB002";
            alZenmetor.Add(kzFj);
          }
        }
        //废旧物资抵扣清单采集数据 文件
        if (zzsFjmx.PB003 != null) {
          for (int i = 0; i < zzsFjmx.PB003.PATH.Length; i++) {
            SBKZRow kzFj = new SBKZRow();
            kzFj.FILENAME = zzsFjmx.PB003.PATH[i];
            kzFj.SBBDM = "FJ";
            kzFj.SBBMC = "PB003";
            alZenmetor.Add(kzFj);
          }
        }
        //海关完税凭证抵扣清单采集数据 文件
        if (zzsFjmx.PB004 != null) {
          for (int i = 0; i < zzsFjmx.PB004.PATH.Length; i++) {
            SBKZRow kzFj = new SBKZRow();
            kzFj.FILENAME = zzsFjmx.PB004.PATH[i];
            kzFj.SBBDM = "FJ";
            kzFj.SBBMC = "PB004";
            alZenmetor.Add(kzFj);
          }
        }
        //废旧物资开具清单采集数据 文件
        if (zzsFjmx.PB005 != null) {
          for (int i = 0; i < zzsFjmx.PB005.PATH.Length; i++) {
            SBKZRow kzFj = new SBKZRow();
            kzFj.FILENAME = zzsFjmx.PB005.PATH[i];
            kzFj.SBBDM = "FJ";
            kzFj.SBBMC = "PB005";
            alZenmetor.Add(kzFj);
          }
        }
        //机动车统一发票抵扣清单采集数据 文件
        if (zzsFjmx.PB007 != null) {
          for (int i = 0; i < zzsFjmx.PB007.PATH.Length; i++) {
            SBKZRow kzFj = new SBKZRow();
            kzFj.FILENAME = zzsFjmx.PB007.PATH[i];
            kzFj.SBBDM = "FJ";
            kzFj.SBBMC = "PB007";
            alZenmetor.Add(kzFj);
          }
        }
        // PB008 and PB009 follow the same one-row-per-path pattern as the tables above.
        if (zzsFjmx.PB008 != null) {
          for (int i = 0; i < zzsFjmx.PB008.PATH.Length; i++) {
            SBKZRow kzFj = new SBKZRow();
            kzFj.FILENAME = zzsFjmx.PB008.PATH[i];
            kzFj.SBBDM = "FJ";
            kzFj.SBBMC = "PB008";
            alZenmetor.Add(kzFj);
          }
        }
        if (zzsFjmx.PB009 != null) {
          for (int i = 0; i < zzsFjmx.PB009.PATH.Length; i++) {
            SBKZRow kzFj = new SBKZRow();
            kzFj.FILENAME = zzsFjmx.PB009.PATH[i];
            kzFj.SBBDM = "FJ";
            kzFj.SBBMC = "PB009";
            alZenmetor.Add(kzFj);
          }
        }
        // PB010 files are listed only when hasDmqd is true. LoadZenmetorData sets that flag from the
        // taxpayer flag codes.
        if (zzsFjmx.PB010 != null && zenmetorClsbdm.hasDmqd == true) {
          for (int i = 0; i < zzsFjmx.PB010.PATH.Length; i++) {
            SBKZRow kzFj = new SBKZRow();
            kzFj.FILENAME = zzsFjmx.PB010.PATH[i];
            kzFj.SBBDM = "FJ";
            kzFj.SBBMC = "PB010";
            alZenmetor.Add(kzFj);
          }
        }
        // PB014 carries one PATH string rather than an array, and its row uses "PB014" as the code
        // instead of "FJ".
        if (zzsFjmx.PB014 != null) {
          SBKZRow kzFj = new SBKZRow();
          kzFj.FILENAME = zzsFjmx.PB014.PATH;
          kzFj.SBBDM = "PB014";
          kzFj.SBBMC = "PB014";
          alZenmetor.Add(kzFj);
        }
      }
      #endregion

      #region 传送的xml文件放置于指定文件夹下
      // The array keeps the list order: main return, then the attachment tables in the order
      // tested above.
      SBKZRow[] kzrs = new SBKZRow[alZenmetor.Count];
      for (int i = 0; i < alZenmetor.Count; i++) {
        SBKZRow kzZenmetor = (SBKZRow)alZenmetor[i];
        // A file is copied only when its resolved folder differs from path, so passing
        // ToSendDirectory itself copies nothing. For example, FILENAME "sub\\a.xml" resolves to
        // ToSendDirectory\\sub, which differs, so it is copied as path\\a.xml, keeping only the
        // file name.
        if (new DirectoryInfo(new FileInfo(NsrEnvironment.ToSendDirectory + "\\" + kzZenmetor.FILENAME).DirectoryName).FullName != new DirectoryInfo(path).FullName) {
          string destXmlFile = path + "\\" + new FileInfo(kzZenmetor.FILENAME).Name;
          // The source is always taken from ToSendDirectory joined with FILENAME, the same path
          // the comparison above resolves.
          string srcPath = NsrEnvironment.ToSendDirectory + "\\" + kzZenmetor.FILENAME;
          // Overwrite is on, so a repeated call replaces copies left by an earlier call.
          File.Copy(srcPath, destXmlFile, true);
        }
        kzrs[i] = kzZenmetor;
      }
      #endregion

      return kzrs;
    }
    /// <summary>
    /// Removes the main return file, the PB010 and PB014 attachment files and the schedules' CA
    /// mark files from ToSendDirectory. The result is true whenever the method returns, because an
    /// exception from a delete leaves the method instead.
    /// </summary>
    public override bool DeleteToSendSbxm() {
      bool bResult = false;
      #region 删除xml文件
      string xmlFile = NsrEnvironment.ToSendDirectory + "\\" + "SB1_" + NsrEnvironment.Dzbszhh + "_SB001_SB001_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
      // A missing main file counts as success, just like a deleted one.
      if (!File.Exists(xmlFile)) bResult = true;
      else {
        File.Delete(xmlFile);
        bResult = true;
      }
      #endregion
      #region 删除附件的xml文件
      // PB010 files are removed only under the same hasDmqd condition that GenerateSBKZRows uses
      // to list them.
      if (zzsFjmx != null && zzsFjmx.PB010 != null && zzsFjmx.PB010.PATH != null && zzsFjmx.PB010.PATH.Length > 0 && zenmetorClsbdm.hasDmqd == true) {
        for (int i = 0; i < zzsFjmx.PB010.PATH.Length; i++)
          File.Delete(NsrEnvironment.ToSendDirectory + "\\" + zzsFjmx.PB010.PATH[i]);
      }
      if (zzsFjmx != null && zzsFjmx.PB014 != null) {
        // The PB014 file is found by a fixed name built from the taxpayer number and the month
        // before the filing month, not from PB014.PATH. For example, a March filing month gives
        // February's yyyyMM.
        string path = System.IO.Path.Combine(NsrEnvironment.ToSendDirectory, "gqbssb_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM") + ".XML");
        if (File.Exists(path)) File.Delete(path);
      }

      // Five schedules clear their CA mark files. zenmetorClsbdm is not asked to.
      zenmetorNssbb.DeleteCAMarkFile();
      zenmetorXsqkmx.DeleteCAMarkFile();
      zenmetorJxsemx.DeleteCAMarkFile();
      zenmetorGdzcjxsedk.DeleteCAMarkFile();
      zenmetorLljgmssbmx.DeleteCAMarkFile();

      #endregion
      return bResult;
    }
    /// <summary>
    /// Runs in stages: reset and share settings, decide whether filling is allowed (bHeding), share
    /// the latest DJ_SZPM, load saved data, then format the UI, pull earlier data and set the
    /// taxpayer-flag switches. The last three stages run only when bHeding is true.
    /// </summary>
    public override void LoadZenmetorData() {
      #region 初始化变量
      // Clears data held from an earlier load on the form and all five schedules before anything
      // is read again.
      this.ZenmetorData = zenmetorNssbb.ZenmetorData = zenmetorXsqkmx.ZenmetorData = zenmetorJxsemx.ZenmetorData = zenmetorGdzcjxsedk.ZenmetorData = null;
      zenmetorLljgmssbmx.ZenmetorData = null;

      zenmetorJxsemx.NeedDownloadJhjg = false;

      zenmetorNssbb.NsrEnvironment = NsrEnvironment;
      zenmetorXsqkmx.NsrEnvironment = NsrEnvironment;
      zenmetorJxsemx.NsrEnvironment = NsrEnvironment;
      zenmetorGdzcjxsedk.NsrEnvironment = NsrEnvironment;
      zenmetorLljgmssbmx.NsrEnvironment = NsrEnvironment;
      zenmetorClsbdm.NsrEnvironment = NsrEnvironment;

      zenmetorNssbb.NsrBasicInfor = NsrBasicInfor;
      zenmetorXsqkmx.NsrBasicInfor = NsrBasicInfor;
      zenmetorJxsemx.NsrBasicInfor = NsrBasicInfor;
      zenmetorGdzcjxsedk.NsrBasicInfor = NsrBasicInfor;
      zenmetorLljgmssbmx.NsrBasicInfor = NsrBasicInfor;
      this.zenmetorClsbdm.NsrJbxx = this.NsrBasicInfor;

      this.userControlZYFPDKMX.NsrEnvironment = this.NsrEnvironment;
      this.userControlZYFPDKMX.NsrBasicInfor = this.NsrBasicInfor;
      this.userControlZYFPDKMX.BackgroundImage = BackGroundImage;

      // A fresh TypeFj drops any attachments recorded by an earlier load.
      zzsFjmx = new TypeFj();

      zenmetorNssbb.iniData();
      zenmetorXsqkmx.IniData();
      zenmetorJxsemx.IniData();
      this.zenmetorClsbdm.InitialData();
      #endregion

      #region 确定企业能否填写申报表
      // The permission check runs only in the Sb folder. In other folders bHeding and bSure keep
      // their earlier values.
      if (NsrEnvironment.CurFolder == FolderType.Sb) {
        string msg = String.Empty;
        if (!ReadDjNsrxx()) {   //“纳税人性质代码”非为“一般纳税人”
          bHeding = false;
          msg = "该纳税人非增值税纳税人，不能填写。";
        }
        else {
          bool bDwjnsqx = false;  //标记是否在核定时限内！
          // The file that sorts last by name is treated as the latest approval. The tax period
          // month (SBNY minus one month) must fall between SSQS and SSQZ. An empty SSQS becomes
          // MinValue and an empty SSQZ becomes MaxValue, so a blank bound leaves that side open.
          string[] strFiles = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*SB_ZZSSB*");
          if (strFiles.Length > 0) {
            Array.Sort(strFiles);
            XmlDocument doc = new XmlDocument();
            doc.Load(strFiles[strFiles.Length - 1]);
            string ssqs = doc.SelectSingleNode("/SB_ZZSSB/SSQS").InnerText;
            string ssqz = doc.SelectSingleNode("/SB_ZZSSB/SSQZ").InnerText;
            DateTime dDateSsqs = ssqs == String.Empty ? DateTime.MinValue : DateTime.ParseExact(ssqs, "yyyyMMdd", null);
            DateTime dDateSsqz = ssqz == String.Empty ? DateTime.MaxValue : DateTime.ParseExact(ssqz, "yyyyMMdd", null);
            if (NsrEnvironment.SBNY.AddMonths(-1).Date >= dDateSsqs.Date && NsrEnvironment.SBNY.AddMonths(-1).Date <= dDateSsqz.Date)
              bDwjnsqx = true;
          }
          if (bDwjnsqx)
            bHeding = true;
          else {
            bHeding = false;
            msg = "请先下载核定数据，再填写申报表。";
          }
        }

        // OK sets bSure to true and calls SetFormEnable(false). Cancel calls SetFormEnable(true).
        if (bHeding == false) {
          bSure = MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK;
          SetFormEnable(!bSure);
        }
        else
          bSure = true;
      }

      #endregion

      #region 取得税源集中征管户的税源明细数据（集中征管户的税源明细信息数据需录入申报表中）
      if (NsrEnvironment.CurFolder == FolderType.Sb) {
        // The DJ_SZPM file that sorts last is read and shared by both schedules one and two.
        string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_SZPM*");
        if (files.Length > 0) {
          Array.Sort(files);
          Bravotix.Qyd.Data.Hd07.DJ_SZPM szpm = (DJ_SZPM)Bravotix.Qyd.Util.StaticLib.DeSerialize(files[files.Length - 1], typeof(DJ_SZPM));
          this.zenmetorXsqkmx.DJ_SZPM07 = this.zenmetorJxsemx.DJ_SZPM07 = szpm;
        }
      }
      #endregion

      #region 加载申报数据
      // The form's own data loads before the schedules load theirs.
      LoadZenmetor();
      zenmetorJxsemx.LoadZenmetorData();
      zenmetorXsqkmx.LoadZenmetorData();
      zenmetorGdzcjxsedk.LoadZenmetorData();
      zenmetorLljgmssbmx.LoadZenmetorData();  //来料加工免税申报明细表
      #endregion

      #region 设置界面格式
      // When filling is not allowed, the method stops here. The UI setup, the earlier-return load,
      // the recalculation and the flag block below are skipped, so those flags keep whatever
      // values they had before this call.
      if (bHeding == false) return;

      if (this.BackGroundImage != null) panelZenmetor.BackgroundImage = BackGroundImage;

      zenmetorNssbb.imgGroundColor = panelZenmetor.BackgroundImage;
      zenmetorNssbb.colorGround = BackGroundColor;

      zenmetorJxsemx.imgGroundColor = panelZenmetor.BackgroundImage;
      zenmetorJxsemx.colorGround = BackGroundColor;

      zenmetorXsqkmx.imgGroundColor = panelZenmetor.BackgroundImage;
      zenmetorXsqkmx.colorGround = BackGroundColor;

      zenmetorGdzcjxsedk.imgGroundColor = panelZenmetor.BackgroundImage;
      zenmetorLljgmssbmx.imgGroundColor = panelZenmetor.BackgroundImage;
      zenmetorLljgmssbmx.colorGround = BackGroundColor;
      zenmetorGdzcjxsedk.colorGround = BackGroundColor;

      this.zenmetorClsbdm.imgGroundColor = panelZenmetor.BackgroundImage;
      this.zenmetorClsbdm.colorGround = BackGroundColor;

      zenmetorJxsemx.Modified = false;
      zenmetorXsqkmx.Modified = false;

      // Schedules get plain white when the form colour is transparent. zenmetorGdzcjxsedk and
      // zenmetorLljgmssbmx keep the transparent colour.
      if (BackGroundColor == Color.Transparent) {
        zenmetorNssbb.colorGround = Color.White;
        zenmetorJxsemx.colorGround = Color.White;
        zenmetorXsqkmx.colorGround = Color.White;
        this.zenmetorClsbdm.colorGround = Color.White;
      }

      // This requires the tree to have a first node with at least one child.
      treeViewZenmetor.SelectedNode = treeViewZenmetor.Nodes[0].Nodes[0];

      richTextBoxMsg.Text = "";
      richTextBoxMsg.BackColor = Color.White;
      // The message box is collapsed to zero height until there is something to show.
      richTextBoxMsg.Height = 0;
      toolBarAdd.Enabled = false;
      toolBarDel.Enabled = false;
      zenmetorNssbb.iniHeDing();
      zenmetorJxsemx.iniHeDing();
      zenmetorXsqkmx.IniHeDing();
      #endregion

      #region 申报界面特殊处理
      // Outside the HGD folder, earlier return data is loaded only while no main return file
      // exists yet for this filing month.
      if (NsrEnvironment.CurFolder != FolderType.HGD) {
        #region 确定是否需要取得以前的申报表数据
        string path = Path.Combine(NsrEnvironment.ToSendDirectory, "SB1_" + NsrEnvironment.Dzbszhh + "_SB001_SB001_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
        if (!File.Exists(path))
          LoadSyZenmetor();
        #endregion

        // SBNY.Month - 1 equals 1 only when the filing month is February, so the year-to-date
        // approval read is skipped just then. A January filing month gives 0 and still reads.
        if (NsrEnvironment.SBNY.Month - 1 != 1) zenmetorNssbb.ReadBNLJHeDing();
        // For the Sb folder, when YXXGZZSDC is "0", the approval values are applied again after
        // LoadSyZenmetor.
        if (NsrEnvironment.CurFolder == FolderType.Sb && zenmetorNssbb.YXXGZZSDC == "0")
          zenmetorNssbb.iniHeDing();
        // Totals are recalculated once all data and approval values are in place.
        this.RecalculateAll();
      }
      #endregion

      #region 判断是否需要有"进出口退税企业明细资料"，启用"抵扣清单"中"农产品抵扣清单"的页面
      // The three flags are reset before the taxpayer flag records are scanned. hasDmqd then
      // controls PB010 handling in the send, delete and summary methods.
      zenmetorXsqkmx.NeedJdcDlbz = false;
      zenmetorClsbdm.hasDmqd = false;
      zyjckywsmqy = false;
      DJ_NSRBZ bz = this.zenmetorClsbdm.DJ_NSRBZ;
      if (bz != null && bz != null && bz.NSRBZ != null && bz.NSRBZ.Length > 0) {
        for (int i = 0; i < bz.NSRBZ.Length; i++) {
          if (bz.NSRBZ[i].BZLX == "02") {
            // Type "02" codes from "0001" to "0009" set NeedJdcDlbz. For example, "0003" sets only
            // that flag, while "0004" also sets hasDmqd. Type "04" sets zyjckywsmqy.
            if (String.Compare(bz.NSRBZ[i].BZDM, "0001") >= 0 && String.Compare(bz.NSRBZ[i].BZDM, "0009") <= 0)
              zenmetorXsqkmx.NeedJdcDlbz = true;
            if (bz.NSRBZ[i].BZDM == "0001" || bz.NSRBZ[i].BZDM == "0004" || bz.NSRBZ[i].BZDM == "0005" || bz.NSRBZ[i].BZDM == "0008" || bz.NSRBZ[i].BZDM == "0009")
              this.zenmetorClsbdm.hasDmqd = true;
          }
          else if (bz.NSRBZ[i].BZLX == "04")
            this.zyjckywsmqy = true;
        }
      }
      #endregion
    }
    /// <summary>
    /// The tree is usable in the HGD folder, or when filling was allowed by LoadZenmetorData.
    /// </summary>
    public override void LoadZenmetorControl() {
      this.treeViewZenmetor.Enabled = NsrEnvironment.CurFolder == FolderType.HGD || bHeding == true;
      zenmetorNssbb.LoadZenmetorControl();
      // The schedules are loaded: from here on an edit of schedule one or two raises its change event.
      zenmetorXsqkmx.ZenmetorControlLoaded = zenmetorJxsemx.ZenmetorControlLoaded = true;
    }
    /// <summary>
    /// Collects non-empty warning texts from the schedules in a fixed order. It then compares the
    /// farm-produce line of schedule two with the farm-produce list totals.
    /// </summary>
    public override string[] WarningCheck() {
      System.Collections.ArrayList arlMsg = new System.Collections.ArrayList();
      string strTemp = "";

      strTemp = zenmetorNssbb.InternalCheckFJ();
      if (strTemp != "")
        arlMsg.Add(strTemp);
      strTemp = zenmetorXsqkmx.InternalCheckFJ();
      if (strTemp != "")
        arlMsg.Add(strTemp);
      strTemp = zenmetorJxsemx.InternalCheck1();
      if (strTemp != "")
        arlMsg.Add(strTemp);
      strTemp = zenmetorJxsemx.WarningCheck();
      if (strTemp != "")
        arlMsg.Add(strTemp);
      // When the list exists, its count, amount and tax must each match the schedule line. When it
      // does not, any positive value on that line adds a notice.
      if (zenmetorClsbdm.ExistNCP) {
        if (zenmetorClsbdm.FS != zenmetorJxsemx.NCPFS)
          arlMsg.Add("提示：附表二,第" + zenmetorJxsemx.NCPLine.ToString() + "行的“份数”应 等于 附件:农产品普通发票和收购凭证抵扣清单中份数之和。\n");
        if (zenmetorClsbdm.JE != zenmetorJxsemx.NCPJE)
          arlMsg.Add("提示：附表二,第" + zenmetorJxsemx.NCPLine.ToString() + "行的“金额”应 等于 附件:农产品普通发票和收购凭证抵扣清单中“金额”栏数据之和。\n");
        if (zenmetorClsbdm.SE != zenmetorJxsemx.NCPSE)
          arlMsg.Add("提示：附表二,第" + zenmetorJxsemx.NCPLine.ToString() + "行的“税额”应 等于 附件:农产品普通发票和收购凭证抵扣清单中“税额”栏数据之和。\n");
      }
      else if (zenmetorJxsemx.NCPFS > 0 || zenmetorJxsemx.NCPJE > 0M || zenmetorJxsemx.NCPSE > 0M) arlMsg.Add("提示：附表二,第" + zenmetorJxsemx.NCPLine.ToString() + "行的“税额”填有数据,必须添加“农产品抵扣清单”。\n");
      return (string[])arlMsg.ToArray(typeof(System.String));
    }
    /// <summary>
    /// Gathers blocking messages from the schedules. isSave only chooses the wording of the PB014
    /// message, and the public ErrorCheck passes false.
    /// </summary>
    private string[] ErrorCheck(bool isSave) {
      System.Collections.ArrayList arlMsg = new System.Collections.ArrayList();
      string strTemp = "";

      strTemp = zenmetorXsqkmx.FSCheck();
      if (strTemp != "")
        arlMsg.Add(strTemp);

      #region 填报期限检查
      strTemp = zenmetorNssbb.FSCheck();
      if (strTemp != "")
        arlMsg.Add(strTemp);
      #endregion
      #region 每月均有应纳税款的纳税人检查
      strTemp = zenmetorNssbb.InternalCheck2();
      if (strTemp != "")
        arlMsg.Add(strTemp);
      #endregion

      #region JXSEMX内部验证检查

      strTemp = zenmetorJxsemx.ErrorCheck();
      if (strTemp != "")
        arlMsg.Add(strTemp);
      #endregion

      // Taxpayers with BSQQNMYBZ "1" need a PB014 attachment. The message is a send blocker when
      // isSave is false and a notice when saving.
      if (dj_nsrxx.BSQQNMYBZ == "1" && zzsFjmx.PB014 == null) {
        if (!isSave)
          arlMsg.Add("您尚未添加“外高桥保税区区内贸易表”，请添加并保存后再发送！");
        else
          arlMsg.Add("提示：外高桥保税区区内贸易企业请添加附件“外高桥保税区区内贸易表”。");
      }

      return (string[])arlMsg.ToArray(typeof(System.String));
    }
    public override string[] ErrorCheck() {
      return ErrorCheck(false);
    }
    /// <summary>
    /// Builds the filing summary. sbbdms and sbbnames are parallel comma lists, so each code must
    /// be appended together with its name, in the same order.
    /// </summary>
    public override SbxmAbstract GetSbxmAbstract() {
      SbxmAbstract sa = new SbxmAbstract();
      sa.Nsrsbh = NsrEnvironment.Dzbszhh;
      sa.Nsrmc = NsrEnvironment.Nsrmc;
      string sbbdms = "SB001,FB011,FB012", sbbnames = "一般增值税申报表,一般增值税申报表附列资料（表一）,一般增值税申报表附列资料（表二）";
      sbbdms += ",FB013"; //固定资产进项税额抵扣情况表
      sbbnames += ",固定资产进项税额抵扣情况表";
      if (this.zenmetorLljgmssbmx.IsNullTable == false) //来料加工免税申报明细表
      {
        sbbdms += ",FB014";
        sbbnames += ",来料加工免税申报明细表";
      }
      if (this.zenmetorClsbdm.hasDmqd == true) { //汽车车辆识别代码清单
        sbbdms += ",PB010";
        sbbnames += ",一般增值税申报表附列资料（车辆识别代码清单）";
      }
      // PB010 is left out here because hasDmqd adds it above. PB014 is tested here, unlike PB008
      // and PB009.
      if (zzsFjmx != null && (zzsFjmx.PB001 != null || zzsFjmx.PB002 != null || zzsFjmx.PB003 != null || zzsFjmx.PB004 != null || zzsFjmx.PB005 != null || zzsFjmx.PB007 != null || zzsFjmx.PB014 != null)) {
        //代开专用发票抵扣清单采集数据 文件
        if (zzsFjmx.PB001 != null) {
          sbbdms += ",PB001";
          sbbnames += ",一般增值税代开专用发票抵扣清单采集数据";
        }
        //运输业发票抵扣清单采集数据 文件
        if (zzsFjmx.PB002 != null) {
          sbbdms += ",PB002";
          sbbnames += ",一般增值税运输业发票抵扣清单采集数据";
        }
        //废旧物资抵扣清单采集数据 文件
        if (zzsFjmx.PB003 != null) {
          sbbdms += ",PB003";
          sbbnames += ",一般增值税废旧物资抵扣清单采集数据";
        }
        //海关完税凭证抵扣清单采集数据 文件
        if (zzsFjmx.PB004 != null) {
          sbbdms += ",PB004";
          sbbnames += ",一般增值税海关完税凭证抵扣清单采集数据";
        }
        //废旧物资开具清单采集数据 文件
        if (zzsFjmx.PB005 != null) {
          sbbdms += ",PB005";
          sbbnames += ",增值税废旧物资开具清单采集数据";
        }
        // One PB007 attachment adds three codes and three names at once.
        if (zzsFjmx.PB007 != null) {//机动车辆统一发票抵扣清单
          sbbdms += ",PB007,PB008,PB009";
          sbbnames += ",机动车辆销售统一发票清单,机动车销售统一发票了领用存月报表,机动车销售存根联清单";
        }
        if (zzsFjmx.PB014 != null) {
          sbbdms += ",PB014";
          sbbnames += ",外高桥保税区区内贸易表";
        }
      }
      #region 抵扣清单
      // QD codes come from the deduction list arrays in zzs and are added only when the array is
      // non-empty.
      if (zzs != null && zzs.QDMX != null) {
        if (zzs.QDMX.PB002 != null && zzs.QDMX.PB002.Length > 0) {
          sbbdms += ",QD002";
          sbbnames += ",运输业发票抵扣联清单";
        }
        if (zzs.QDMX.PB003 != null && zzs.QDMX.PB003.Length > 0) {
          sbbdms += ",QD003";
          sbbnames += ",废旧物资抵扣清单";
        }
        if (zzs.QDMX.PB004 != null && zzs.QDMX.PB004.Length > 0) {
          sbbdms += ",QD004";
          sbbnames += ",海关完税凭证抵扣清单";
        }
        if (zzs.QDMX.PB011 != null && zzs.QDMX.PB011.Length > 0) {
          sbbdms += ",QD011";
          sbbnames += ",增值税专用发票抵扣清单";
        }
        if (zzs.QDMX.PB012 != null && zzs.QDMX.PB012.Length > 0) {
          sbbdms += ",QD012";
          sbbnames += ",农产品普通发票抵扣清单";
        }
        if (zzs.QDMX.PB013 != null && zzs.QDMX.PB013.Length > 0) {
          sbbdms += ",QD013";
          sbbnames += ",农产品收购凭证抵扣清单";
        }
        if (zzs.QDMX.PB015 != null && zzs.QDMX.PB015.Length > 0) {
          sbbdms += ",QD015";
          sbbnames += ",机动车销售进项发票抵扣清单";
        }
      }
      #endregion
      sa.Sbbdm = sbbdms;
      sa.Sbbmc = sbbnames;
      // The CA signature entry is always added last to both lists.
      if (NsrEnvironment.SaveCASign == true) {
        sa.Sbbdm += ",CASign";
        sa.Sbbmc += ",CA签名";
      }
      sa.Sbblx = "0";
      sa.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
      sa.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
      // A negative tax is reported as "0". For example, strSe "-12.50" gives SE "0".
      if (StaticLib.ToDecimal(strSe) < 0M) sa.SE = "0"; else sa.SE = strSe;
      FormSzdz formDz = new FormSzdz();
      formDz.Zsxmdm = "01";
      formDz.SBNY = NsrEnvironment.SBNY;
      formDz.LoadSzdzDataForSB00107(NsrEnvironment.HedsjDirectory, zenmetorXsqkmx.DZInfos);  //装载独立产生的诊断信息描述
      sa.DZSE = formDz.Dzse.ToString();
      // The tax period is the whole month before the filing month. For example, a leap-year
      // February gives an SSQZ ending in 29.
      DateTime dSbny = NsrEnvironment.SBNY.AddMonths(-1);
      sa.SSQS = dSbny.ToString("yyyyMM") + "01";
      sa.SSQZ = dSbny.ToString("yyyyMM") + DateTime.DaysInMonth(dSbny.Year, dSbny.Month).ToString();
      sa.ZSXMDM = "01";
      sa.ZSXMMC = "增值税";
      sa.XSE = "" + zenmetorNssbb.Xse;
      return sa;
    }
    #endregion

    #region 工具栏方法

    /// <summary>
    /// Buttons are matched by index, so reordering toolbar buttons changes which action runs.
    /// Indexes 7 and 12 do nothing, and any index not listed is ignored.
    /// </summary>
    private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) {
      switch (this.toolBar.Buttons.IndexOf(e.Button)) {
        case 0:	//保存
          Save();
          break;
        case 1:	//打印
          Print();
          break;
        case 2:	//打印预览
          PrintPreview();
          break;
        case 5:	//Check
          Check();
          break;
        case 6:
          RecalculateAll();
          break;
        case 7:
          break;
        case 9:	//增加记录
          AddRecord();
          break;
        case 10:  //删除记录
          DeleteRow();
          break;
        case 12:
          break;
        case 13:	//导入
          Import();
          break;
        case 14:	//添加附件
          AddFj();
          break;
        case 16:   //规模小微企业政策优惠查看地址信息
          showSzdzInfo();
          break;
        case 18:	//帮助
          // The help file is looked up next to the application's executable.
          Help.ShowHelp(this, Application.StartupPath + "\\help.chm", "9增值税纳税申报表及其附列资料/0增值税纳税申报表及其附列资料.htm");
          break;
        case 19:   //关闭
          CloseForm();
          break;
      }
    }
    private void menuItem1_Click(object sender, System.EventArgs e) {
      //打印预览
      PrintPreview();
    }
    private void menuItem2_Click(object sender, System.EventArgs e) {
      //页面设置
      PageSetup();
    }
    /// <summary>
    /// HTML export is skipped when the first control in the panel has that exact full type name.
    /// </summary>
    private void menuItem3_Click(object sender, System.EventArgs e) {
      if (this.panelZenmetor.Controls != null && this.panelZenmetor.Controls.Count > 0) {
        Control ctrl = this.panelZenmetor.Controls[0];
        if (ctrl.GetType().FullName == "Bravotix.Qyd.Sbxm.Zzs.UserControlCpy") return;
      }
      ControlToHtml();
    }

    private void menuFileClose_Click(object sender, System.EventArgs e) {
      CloseForm();
    }

    #endregion

    #region PrivateMethod
    //自动填写申报数据
    private void AutoFillZenmetor() {
      // Approval values are applied first, then bAutoFilled is set before the editable formula
      // cells are filled.
      zenmetorNssbb.iniHeDing();
      bAutoFilled = true;
      zenmetorNssbb.AutoFillEditableFormulaCell();
    }
    #endregion

  }
}
