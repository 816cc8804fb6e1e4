/*
 * The property-tax return form (SB016). It hosts the two shared pages as tabs, loads a saved
 * return from disk and writes it back. LoadZenmetorData must run before LoadZenmetorControl,
 * because the control step decides from fcs whether it is reloading a saved return or building a
 * new one. Save rebuilds the whole return from taxpayer information plus the rows each page
 * writes. It serializes the return to the to-send folder, with an optional CA signature. The
 * remaining overrides describe the return to the submission list and manage its files.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.RealEstate;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.Fcs
{
    /// <summary>
    /// 房产税纳税申报表窗体（SB016）：hosts UserControlRealEstate and UserControlDeduction in tabs, as
    /// FormTdsys hosts its pages, with the pages' helper, calculator and mediator; the
    /// catalog names this form. A saved return is loaded back
    /// through EstateHelper.LoadReport, a new one from the assessment through EstateHelper.LoadData,
    /// and the mediator then calculates every building.
    /// </summary>
    public class FormFcs : SbxmBase
    {
        private ToolBar toolBar1;
        private ToolBarButton toolBarSave;
        private ToolBarButton toolBarPrint;
        private ToolBarButton toolBarPreview;
        private ToolBarButton toolBarClose;
        private Panel panel1;
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent, and filled with the
        /// pages' shared Instance objects.
        /// </summary>
        private Crownwood.Magic.Controls.TabControl tabControl1;

        public FormFcs()
        {
            InitializeComponent();
            // Runs after InitializeComponent because panel1 must already exist to receive the tab
            // control.
            tabControl1 = ReportControlUtil.CreateTableControl();
            panel1.Controls.Add(tabControl1);
            // The pages are the shared instances, so every FormFcs shows the same controls;
            // Instance rebuilds them only after disposal.
            ReportControlUtil.AddTabPage(tabControl1, UserControlRealEstate.Instance);
            ReportControlUtil.AddTabPage(tabControl1, UserControlDeduction.Instance);
        }

        /// <summary>
        /// The toolbar handler tells buttons apart by reference, so each button stays in a field.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolBar1 = new ToolBar();
            this.toolBarSave = new ToolBarButton();
            this.toolBarPrint = new ToolBarButton();
            this.toolBarPreview = new ToolBarButton();
            this.toolBarClose = new ToolBarButton();
            this.panel1 = new Panel();
            this.SuspendLayout();
            this.toolBarSave.Text = "保存";
            this.toolBarPrint.Text = "打印";
            this.toolBarPreview.Text = "预览";
            this.toolBarClose.Text = "关闭";
            this.toolBar1.Appearance = ToolBarAppearance.Flat;
            this.toolBar1.Buttons.AddRange(new ToolBarButton[] { toolBarSave, toolBarPrint, toolBarPreview, toolBarClose });
            this.toolBar1.ImageList = this.imageListToolBar;
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.ButtonClick += new ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            this.panel1.Dock = DockStyle.Fill;
            this.ClientSize = new Size(1040, 640);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolBar1);
            this.Name = "FormFcs";
            this.Text = "房产税纳税申报表";
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        private EstateHelper helper
        {
            // This is null if the base Helper is not an EstateHelper.
            get { return Helper as EstateHelper; }
        }

        private UserControlRealEstate reportEstate
        {
            get { return UserControlRealEstate.Instance; }
        }

        /// <summary>SB版本_纳税人识别号_SB016_SB016_申报月份.xml</summary>
        private string sbFileName
        {
            // The name depends on the return month (SBNY), so each month has its own file.
            get { return GetZenmetorFileName(NsrEnvironment.SBXMDM, NsrEnvironment.SBNY.ToString("yyyyMM")); }
        }

        private string dataDirectory
        {
            // Returns from the Sent folder are read from SentDirectory; any other folder reads
            // from ToSendDirectory.
            get { return NsrEnvironment.CurFolder == FolderType.Sent ? NsrEnvironment.SentDirectory : NsrEnvironment.ToSendDirectory; }
        }

        private Bravotix.Qyd.Data.Zenmetor07.RealEstate.Fcs fcs
        {
            // This is null when no file was loaded.
            get { return ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.RealEstate.Fcs; }
        }

        public override void LoadZenmetorData()
        {
            // Resetting first means that a missing file leaves ZenmetorData null, which
            // LoadZenmetorControl treats as a new return.
            ZenmetorData = null;
            string fileName = Path.Combine(dataDirectory, sbFileName);
            if (File.Exists(fileName))
            {
                ZenmetorData = StaticLib.DeSerialize(fileName, typeof(Bravotix.Qyd.Data.Zenmetor07.RealEstate.Fcs));
                // Only sent returns take the period from the saved header; a to-send return keeps
                // the current SSQS and SSQZ. ParseExact throws if the header date is not yyyyMMdd.
                if (NsrEnvironment.CurFolder == FolderType.Sent)
                {
                    SSQS = Helper.SSQS = DateTime.ParseExact(fcs.Head.SSQS, "yyyyMMdd", null);
                    SSQZ = Helper.SSQZ = DateTime.ParseExact(fcs.Head.SSQZ, "yyyyMMdd", null);
                }
            }
        }

        /// <summary>保存的申报表或核定数据装入各页，然后计算</summary>
        public override void LoadZenmetorControl()
        {
            // The deduction codes are loaded before either loading path fills the tables.
            ReportHelper.LoadDeductionCodeXmlDocument(NsrEnvironment.HedsjDirectory);
            UserControlDeduction deduction = UserControlDeduction.Instance;
            // A saved file with no Body is treated like a new return and is filled through
            // LoadData.
            if (fcs != null && fcs.Body != null)
            {
                helper.LoadReport(reportEstate.TablePrice, reportEstate.TableRental, deduction.TablePriceDeducion, deduction.TableRentalDeduction, fcs);
                // This must follow LoadReport, because it writes by position into the rows
                // LoadReport just created.
                reportEstate.LoadPriorPayments(fcs);
            }
            else
                helper.LoadData(reportEstate.TablePrice, reportEstate.TableRental, deduction.TablePriceDeducion, deduction.TableRentalDeduction);
            panel1.BackgroundImage = BackGroundImage;
            // The period reaches both pages before LoadSubControls and the recalculation run.
            reportEstate.SSQS = deduction.SSQS = SSQS;
            reportEstate.SSQZ = deduction.SSQZ = SSQZ;
            LoadSubControls();
            // Tax due and balances are recomputed from the loaded inputs rather than trusted from
            // the file.
            reportEstate.Recalculate();
            // Saving is possible only in the to-send folder; sent returns are view-only.
            toolBarSave.Enabled = NsrEnvironment.CurFolder == FolderType.ToSend;
        }

        private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Print and preview act on currentReportControl alone, not on both pages.
            if (e.Button == toolBarSave)
                Save();
            else if (e.Button == toolBarPrint)
                currentReportControl.ReportPrint();
            else if (e.Button == toolBarPreview)
                currentReportControl.ReportPrintPreview();
            else if (e.Button == toolBarClose)
                Close();
        }

        /// <summary>保存：两页写入申报表，表头带本期应补(退)税额合计</summary>
        private bool Save()
        {
            // If the check fails, nothing is built or written.
            if (!reportEstate.Check())
                return false;
            // A fresh object is built on every save; ZenmetorData is replaced only after the file
            // is written.
            Bravotix.Qyd.Data.Zenmetor07.RealEstate.Fcs data = new Bravotix.Qyd.Data.Zenmetor07.RealEstate.Fcs();
            data.Head = new FcsHead();
            data.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
            data.Head.NSRMC = NsrBasicInfor.Nsrmc;
            data.Head.SBBDM = NsrEnvironment.SBXMDM;
            data.Head.SBBMC = NsrEnvironment.SBXMMC;
            data.Head.SBBLX = "0";
            data.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            data.Head.SSQS = SSQS.ToString("yyyyMMdd");
            data.Head.SSQZ = SSQZ.ToString("yyyyMMdd");
            data.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            data.Head.ZSXMDM = "07";
            data.Head.ZSXMMC = "房产税";
            data.Body = new FcsBody();
            data.Body.DataHead = new FcsBodyDataHead();
            data.Body.DataHead.NSRNM = NsrBasicInfor.Nsrnm;
            data.Body.DataHead.NSRSBH = NsrBasicInfor.Nsrsbh;
            data.Body.DataHead.DZ = NsrBasicInfor.Jydz;
            data.Body.DataHead.KHYH = NsrBasicInfor.Khyhmc;
            data.Body.DataHead.KHZH = NsrBasicInfor.Khzh;
            InformationRow information = new InformationRow();
            information.TaxpayerName = NsrBasicInfor.Nsrmc;
            information.ContactPhone = NsrBasicInfor.Lxdh;
            data.Body.Informations = new InformationRow[] { information };
            // Each page adds its own rows to Body; the price and rental tables become
            // PriceBaseRows and RentalBaseRows.
            reportEstate.Save(data);
            UserControlDeduction.Instance.Save(data);
            // Read after the pages have saved. It is formatted with two fixed decimals, so 1234.5
            // becomes "1234.50", while the closing message shows "1,234.50".
            data.Head.SE = reportEstate.SE.ToString("0.00");
            if (NsrEnvironment.SaveCASign)
            {
                // A null password cancels the save before any file is written.
                string password = GetCAPassword();
                if (password == null)
                    return false;
                // The return is serialized before CASign is attached, so this stream holds it
                // without the signature block.
                ZenmetorStream = new MemoryStream();
                StaticLib.Serial(data, ZenmetorStream);
                data.CASign = new CASign();
                data.CASign.BDList = new CASignItem[] { reportEstate.GetCASignItem(password) };
            }
            // The file always goes to ToSendDirectory under the monthly name and overwrites an
            // earlier save of the same month.
            StaticLib.Serial(data, Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
            ZenmetorData = data;
            TriggerSaveEvent();
            MessageBox.Show(this, "申报表保存成功！\r\n税额：" + reportEstate.SE.ToString("#,##0.00") + "元", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        /// <summary>
        /// Lists the main form plus its detail forms FB145 to FB148 as comma-joined codes, with the
        /// names in the same order. CASign is added to both lists when signing is on.
        /// </summary>
        public override SbxmAbstract GetSbxmAbstract()
        {
            SbxmAbstract sbxmAbstract = new SbxmAbstract();
            sbxmAbstract.Nsrsbh = NsrBasicInfor.Nsrsbh;
            sbxmAbstract.Nsrmc = NsrEnvironment.Nsrmc;
            sbxmAbstract.Sbbdm = NsrEnvironment.SBXMDM + ",FB145,FB146,FB147,FB148";
            sbxmAbstract.Sbbmc = NsrEnvironment.SBXMMC + ",从价计征房产税明细,从租计征房产税明细,从价计征房产税减免明细,从租计征房产税减免明细";
            if (NsrEnvironment.SaveCASign)
            {
                sbxmAbstract.Sbbdm += ",CASign";
                sbxmAbstract.Sbbmc += ",CA签名";
            }
            sbxmAbstract.Sbblx = "0";
            sbxmAbstract.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            sbxmAbstract.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            sbxmAbstract.SSQS = SSQS.ToString("yyyyMMdd");
            sbxmAbstract.SSQZ = SSQZ.ToString("yyyyMMdd");
            sbxmAbstract.ZSXMDM = "07";
            sbxmAbstract.ZSXMMC = "房产税";
            // Uses the tax recorded in the loaded or saved header; only when there is none does it
            // fall back to the page's live total.
            sbxmAbstract.SE = fcs != null && fcs.Head != null ? fcs.Head.SE : reportEstate.SE.ToString("0.00");
            return sbxmAbstract;
        }

        /// <summary>签名文件在前，申报表文件在后</summary>
        public override string[] GetDataFileList()
        {
            // Signature files come first and the return file last; the return's path is added even
            // if that file does not exist.
            string[] caFiles = Directory.GetFiles(dataDirectory, caFileSearchPattern);
            string[] files = new string[caFiles.Length + 1];
            Array.Copy(caFiles, files, caFiles.Length);
            files[files.Length - 1] = Path.Combine(dataDirectory, sbFileName);
            return files;
        }

        public override bool DeleteToSendSbxm()
        {
            // File.Delete does not fail on a missing file, but any other I/O error propagates
            // instead of returning false.
            foreach (string file in GetDataFileList())
                File.Delete(file);
            return true;
        }

        public override SBKZRow[] GenerateSBKZRows(string path)
        {
            // Only the return file is copied, overwriting any copy in path, and it is described by
            // one SBKZ row; signature files are not copied.
            File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName), Path.Combine(path, sbFileName), true);
            SBKZRow row = new SBKZRow();
            row.FILENAME = sbFileName;
            row.SBBDM = NsrEnvironment.SBXMDM;
            row.SBBMC = NsrEnvironment.SBXMMC;
            return new SBKZRow[] { row };
        }
    }
}
