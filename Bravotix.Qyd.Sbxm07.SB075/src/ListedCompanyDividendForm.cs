/*
 * Edits, saves, prints and files a listed-company dividend withholding return by hosting the
 * static UserControlKJGRSDSFB.Instance in panelContent and handing most editing work to it. Saving
 * runs the control's Check, sums its FbTable detail rows in SaveZB into one totals row and the
 * field se, adds a Head, lets the control's Save fill the object, optionally attaches a CA
 * signature, and serializes DividendReturn into the ToSend directory. The sbFileName property ties
 * loading, saving, listing, deleting and export to the same file. LoadZenmetorData is meant to run
 * before LoadZenmetorControl, and Save and Delete are enabled only while the ToSend folder is
 * current.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using System.IO;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using DeclarationControlRow = Bravotix.Qyd.Data.SBKZRow;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.AppForms;
using DevExpress.XtraEditors;
using System.Security;

namespace Bravotix.Qyd.Sbxm07.SB075
{
    public partial class ListedCompanyDividendForm : SbxmBase
    {
        /// <summary>
        /// Tax amount rounded to two places by SaveZB; Save and GetSbxmAbstract both read it, so it
        /// stays 0 until the first save in this form instance.
        /// </summary>
        decimal se = 0;
        /// <summary>
        /// Tax period start, written as yyyyMMdd into the head's SSQS and into the abstract.
        /// </summary>
        private DateTime ssqs;

        /// <summary>
        /// Tax period end, formatted like ssqs and written into SSQZ.
        /// </summary>
        private DateTime ssqz;

        private DateTime tbrq;
		/// <summary>
		/// Clears the shared control reference and then reads Instance back three times, so the
		/// form relies on that property yielding a usable control; the control is placed at the
		/// panel's top-left and pointed back at this form through ParentSbxmBase.
		/// </summary>
		public ListedCompanyDividendForm()
		{
     
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //初始化控件     
            UserControlKJGRSDSFB.Instance = null;
            panelContent.Controls.Add(UserControlKJGRSDSFB.Instance); 	
            UserControlKJGRSDSFB.Instance.Location = new  Point(0, 0);  
            UserControlKJGRSDSFB.Instance.ParentSbxmBase = this;
		}

        public override void LoadZenmetorData()
        {        
            // Cleared before loading so the base state no longer describes the previously loaded
            // return; LoadZenmetorControl sets the flag back to true.
            ZenmetorControlLoaded = false;
            ZenmetorData = null;

            // The taxpayer and environment objects are handed to the control before the file is
            // loaded.
            UserControlKJGRSDSFB.Instance.NsrBasicInfor = NsrBasicInfor;
            UserControlKJGRSDSFB.Instance.NsrEnvironment = NsrEnvironment;

            // Returns already sent are read from SentDirectory; any other folder value falls back
            // to ToSendDirectory.
            string zenmetorFile = (NsrEnvironment.CurFolder == FolderType.SentFolder) ?
                Path.Combine(NsrEnvironment.SentDirectory, sbFileName)
                : Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName);  

            LoadZenmetorFile(zenmetorFile); 
        }
        /// <summary>
        /// One name serves load, save, export, listing and deletion: SB1_, the taxpayer id, the
        /// return code twice, and the six-digit year-month of SBNY; e.g. id 123 with code 075 gives
        /// SB1_123_075_075_ followed by that year-month and .xml. Changing it leaves files saved
        /// under the old name unfound.
        /// </summary>
        private string sbFileName
        {
            get
            {
                return "SB1_" + NsrBasicInfor.Nsrsbh + "_"
                    + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + "_"
                    + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
            }
        }

        /// <summary>
        /// 在将数据文件装载入控件之后和显示之间被调用,派生类实现中可以对其继承的owner属性
        /// 控件进行适当修改
        /// </summary>
        public override void LoadZenmetorControl()
        {
            
            // The inherited background goes on both the panel and the hosted control, so the area
            // around the control matches it.
            panelContent.BackColor = BackGroundColor;
            panelContent.BackgroundImage = BackGroundImage;
            UserControlKJGRSDSFB.Instance.BackgroundImage = BackGroundImage;
            UserControlKJGRSDSFB.Instance.BackColor = BackGroundColor;

           
            // The loaded flag is set only after the control has loaded; if that call throws, the
            // flag stays false from LoadZenmetorData.
            UserControlKJGRSDSFB.Instance.LoadZenmetorControl();
            ZenmetorControlLoaded = true;          
            //判断工具栏是否有保存按钮
            toolBarSave.Enabled = (NsrEnvironment.CurFolder == FolderType.ToSendFolder);
            // Delete follows the same rule as Save, so returns in the Sent folder cannot be
            // changed here; ProcessCmdKey checks the Save button's state before handling Ctrl+S.
            toolBarDelete.Enabled = (NsrEnvironment.CurFolder == FolderType.ToSendFolder);
        }

        /// <summary>
        /// 删除校验不通过文件
        /// </summary>
        public override void DeleteVerifyFailedFiles()
        {
            // Failed returns are parked under DataDirectory\000, which is created on first use.
            string failedPath = Path.Combine(NsrEnvironment.DataDirectory, "000");
            if (!Directory.Exists(failedPath))
                Directory.CreateDirectory(failedPath);
            // The destination has no extension, just return code plus year-month, so a later
            // failure for the same code and month replaces the earlier one; the delete comes first
            // because File.Move throws when the destination exists.
            string destFileName = Path.Combine(failedPath,
                NsrEnvironment.SBXMDM + NsrEnvironment.SBNY.ToString("yyyyMM"));
            if (File.Exists(destFileName))
                File.Delete(destFileName);
            File.Move(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName), destFileName);

            // After the move, files in ToSend matching caFileSearchPattern are removed; if the
            // return file is missing, File.Move throws first and these files remain.
            string[] fileNames = Directory.GetFiles(NsrEnvironment.ToSendDirectory, caFileSearchPattern);
            foreach (string fileName in fileNames)
                File.Delete(fileName);
        }

        public override String[] GetDataFileList()
        {
            // Reads from ToSend only when that folder is current; otherwise from SentDirectory.
            string dataDir = (NsrEnvironment.CurFolder == FolderType.ToSendFolder) ?
                NsrEnvironment.ToSendDirectory
                : NsrEnvironment.SentDirectory;

            string[] tmpFiles = Directory.GetFiles(dataDir, caFileSearchPattern);
            // One extra slot holds the return file, appended last whether or not it exists; e.g.
            // two pattern matches give a three-element array with the return path at index 2.
            string[] resultFiles = new string[tmpFiles.Length + 1];

            Array.Copy(tmpFiles, resultFiles, tmpFiles.Length);
            resultFiles[resultFiles.Length - 1] = Path.Combine(dataDir, sbFileName);

            return resultFiles;
        }

        public override bool DeleteToSendSbxm()
        {
            // Deletes whatever GetDataFileList reports, so the directory follows CurFolder;
            // File.Delete does not throw for a missing file, so an unsaved return raises nothing,
            // and the result is always true.
            string[] fileNames = GetDataFileList();
            foreach (string fileName in fileNames)
                File.Delete(fileName);
            return true;
        }

        public override DeclarationControlRow[] GenerateSBKZRows(string path)
        {
            // Overwrites any copy already in path; the source is always the ToSend copy, and a
            // missing source makes File.Copy throw before any row is built.
            File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName),
                Path.Combine(path, sbFileName), true);

            // A single control row describes the one XML file this return produces.
            DeclarationControlRow sbkzRow = new DeclarationControlRow();
            sbkzRow.FILENAME = this.sbFileName;
            sbkzRow.SBBDM = NsrEnvironment.SBXMDM;
            sbkzRow.SBBMC = NsrEnvironment.SBXMMC;    

            return new DeclarationControlRow[]{sbkzRow};
        }

        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Buttons are matched by reference; a click on any button not listed here does
            // nothing.
            if (e.Button.Equals(toolBarClose))
                this.Close();
            else if (e.Button.Equals(toolBarSave))
                Save();
            else if (e.Button.Equals(toolBarPreview))
                PrintPreview();
            else if (e.Button.Equals(toolBarPrint))
               Print();
            else if (e.Button.Equals(toolBarDelete))
                this.Delete();
            else if (e.Button.Equals(this.toolBarImport))
                this.Import();
        }
        //导入excel
        private void Import()
        {
            // Only one .xls file can be chosen; cancelling leaves the data untouched, and reading
            // the workbook is left to the control.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "上市公司派发股息红利申报表导入文件(*.xls)|*.xls";
            openFileDialog.Multiselect = false;
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                UserControlKJGRSDSFB.Instance.ImportExcel(openFileDialog.FileName);
            }
        }
        //删除
        private void Delete()
        {
            // Delete, print preview and print act through the hosted control; this form adds no
            // checks around them.
            UserControlKJGRSDSFB.Instance.Delete();
        }

        private void PrintPreview()
        {
            UserControlKJGRSDSFB.Instance.PrintPreview();
        }

        private void Print()
        {
            UserControlKJGRSDSFB.Instance.Print();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+S is consumed even when saving is disabled, so in the Sent folder it never
            // reaches the base handler.
            if (keyData == (Keys.S | Keys.Control))
            {
                if (toolBarSave.Enabled)
                    this.Save();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        public override SbxmAbstract GetSbxmAbstract()
        {
            SbxmAbstract sbxmAbstract = new SbxmAbstract();
            sbxmAbstract.Nsrmc = NsrEnvironment.Nsrmc;
            sbxmAbstract.Nsrsbh = NsrBasicInfor.Nsrsbh;
            sbxmAbstract.Sbbdm = NsrEnvironment.SBXMDM;
            sbxmAbstract.Sbblx = "0";
            sbxmAbstract.Sbbmc = NsrEnvironment.SBXMMC;
            sbxmAbstract.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            sbxmAbstract.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            sbxmAbstract.SE = se.ToString("#0.00");
            sbxmAbstract.SSQS = ssqs.ToString("yyyyMMdd");
            sbxmAbstract.SSQZ = ssqz.ToString("yyyyMMdd");
            // Sbblx "0" and ZSXMDM "06" are the same constants Save writes into Head.ReturnType
            // and Head.TaxItemCode; change them together to keep summary and file in step.
            sbxmAbstract.ZSXMDM = "06";
            sbxmAbstract.ZSXMMC = NsrEnvironment.SBSZ;           
            // With signing on, ",CASign" and ",CA签名" are appended to code and name; e.g. code 075
            // becomes 075,CASign.
            if (NsrEnvironment.SaveCASign)
            {
                sbxmAbstract.Sbbdm += ",CASign";
                sbxmAbstract.Sbbmc += ",CA签名";
            }
            return sbxmAbstract; 
        }

        /// <summary>
        /// Maps null, DBNull and blank or whitespace text to 0 and parses everything else with
        /// decimal.Parse under the current culture, so "12.50" gives 12.5 while non-numeric text
        /// throws FormatException.
        /// </summary>
        private decimal objToDecimal(object arg)
        {
            if (arg == System.DBNull.Value || arg == null)
                return 0;
            else if (arg.ToString().Trim() == "")
                return 0;
            else
                return decimal.Parse(arg.ToString());
        }

        /// <summary>
        /// 保存临时变量
        /// </summary>
        private void SaveFBToZB()
        {
             // Rebuilds the other control's ZbTable from the detail table; clearing it first keeps
             // repeated calls from stacking rows.
             DataTable fbTable= UserControlKJGRSDSFB.Instance.FbTable;
             DataTable zbTable = UserControlKJGRSDS.Instance.ZbTable;
             zbTable.Clear();

             int count = fbTable.Rows.Count;
             //合并行
             for (int i = 0; i < count; i++)
             {
                 string nsrbm = fbTable.Rows[i]["NSRBM"].ToString().Trim();
                 string sdqj = fbTable.Rows[i]["SDQJ"].ToString().Trim();
                 string wbbzdm = fbTable.Rows[i]["WBBZDM"].ToString().Trim();
                 string jsbl = fbTable.Rows[i]["JSBLMC"].ToString().Trim();
                 
                 decimal rmbje = objToDecimal(fbTable.Rows[i]["RMBJE"]);
                 decimal wbje = objToDecimal(fbTable.Rows[i]["WBJE"]);
                 decimal zhrmbje = objToDecimal(fbTable.Rows[i]["ZHRMBJE"]);
                 decimal rmbhj = objToDecimal(fbTable.Rows[i]["RMBHJ"]);
                 // Read from the detail column YNSSDE but written to the summary column YNSDSE;
                 // the two tables spell it differently.
                 decimal ynsdse = objToDecimal(fbTable.Rows[i]["YNSSDE"]);
                 decimal kjsdse = objToDecimal(fbTable.Rows[i]["KJSDSE"]);
               
                 DataRow row = zbTable.NewRow();
            
                 // Each detail row i yields one summary row holding its own amounts plus those of
                 // every later row whose trimmed NSRBM, SDQJ, WBBZDM and JSBLMC all match; e.g.
                 // rows A, A, B with RMBJE 10, 20, 5 give summary rows 30, 20 and 5.
                 for (int j = i + 1; j < count; j++)
                 {
                     string nsrbm1 = fbTable.Rows[j]["NSRBM"].ToString().Trim();
                     string sdqj1 = fbTable.Rows[j]["SDQJ"].ToString().Trim();
                     string wbbzdm1 = fbTable.Rows[j]["WBBZDM"].ToString().Trim();
                     string jsbl1 = fbTable.Rows[j]["JSBLMC"].ToString().Trim();
                     if (nsrbm == nsrbm1 && sdqj == sdqj1 && wbbzdm == wbbzdm1 && jsbl == jsbl1)
                     {
                         decimal rmbje1 = objToDecimal(fbTable.Rows[j]["RMBJE"]);
                         decimal wbje1 = objToDecimal(fbTable.Rows[j]["WBJE"]);
                         decimal zhrmbje1 = objToDecimal(fbTable.Rows[j]["ZHRMBJE"]);
                         decimal rmbhj1 = objToDecimal(fbTable.Rows[j]["RMBHJ"]);
                         decimal ynsdse1 = objToDecimal(fbTable.Rows[j]["YNSSDE"]);
                         decimal kjsdse1 = objToDecimal(fbTable.Rows[j]["KJSDSE"]);

                         rmbje += rmbje1;
                         wbje += wbje1;
                         zhrmbje += zhrmbje1;
                         rmbhj += rmbhj1;
                         ynsdse += ynsdse1;
                         kjsdse += kjsdse1;
                     }                    
                 }
                 // Text fields come from row i only; matching later rows contribute just their
                 // amounts. SSGSJC from the detail row fills NSYWRXM.
                 row["NSYWRXM"] = fbTable.Rows[i]["SSGSJC"].ToString();
                 row["NSRBM"] = fbTable.Rows[i]["NSRBM"].ToString();
                 row["SDXM"] = fbTable.Rows[i]["SDXM"].ToString();
                 row["SDQJ"] = fbTable.Rows[i]["SDQJ"].ToString();
                 row["RMBJE"] = rmbje.ToString();
                 // Currency name is looked up in HbTable by code; single quotes are doubled for
                 // the DataTable filter syntax, and an unknown code leaves WBMC empty.
                 DataRow[] rows = UserControlKJGRSDSFB.Instance.HbTable.Select("BZ_DM='"+fbTable.Rows[i]["WBBZDM"].ToString().Replace("'", "''")+"'");
                 if (rows.Length > 0)
                     row["WBMC"] = rows[0]["WBMC"].ToString();
                 else
                     row["WBMC"] = "";
                 row["WBJE"] = wbje.ToString();
                 row["WHPJ"] = fbTable.Rows[i]["WHPJ"].ToString();
                 row["ZHRMBJE"] = zhrmbje.ToString();
                 row["RMBHJ"] = rmbhj.ToString();
                 row["JCFYE"] = "";//扣除费用
                 row["YNSDSE"] = ynsdse.ToString();
                 row["SL"] = fbTable.Rows[i]["SL"].ToString();
                 // Columns with no counterpart in the detail rows are written as empty strings.
                 row["SSKCS"] = ""; 
                 row["KJSDSE"] = kjsdse.ToString(); 
                 row["WSZZH"] = ""; //完税证号
                 row["NSRQ"] = ""; //纳税日期

                 zbTable.Rows.Add(row);
             }
        }
        private void SaveZB(object sender)
        {
            // The as cast yields null for anything other than a DividendReturn, and the next line
            // then throws NullReferenceException.
            DividendReturn obj = sender as DividendReturn;
            obj.Datazb = new DatazbRow[1];
            obj.Datazb[0] = new DatazbRow();

            DataTable fbTable = UserControlKJGRSDSFB.Instance.FbTable;
            int count = fbTable.Rows.Count;
            decimal rmbje =0;
            decimal wbje = 0;
            decimal zhrmbje = 0;
            decimal rmbhj = 0;
            decimal ynsdse = 0;
            decimal kjsdse = 0;

            // Sums every detail row into the single totals row; with no rows all totals are 0 and
            // format as 0.00.
            for (int i = 0; i < count; i++)
            {
                rmbje = rmbje  + objToDecimal(fbTable.Rows[i]["RMBJE"]);
                wbje = wbje + objToDecimal(fbTable.Rows[i]["WBJE"]);
                zhrmbje = zhrmbje + objToDecimal(fbTable.Rows[i]["ZHRMBJE"]);
                rmbhj = rmbhj + objToDecimal(fbTable.Rows[i]["RMBHJ"]);
                ynsdse = ynsdse + objToDecimal(fbTable.Rows[i]["YNSSDE"]);
                kjsdse = kjsdse + objToDecimal(fbTable.Rows[i]["KJSDSE"]);
            }           
            //合计行

            obj.Datazb[0].SeqNo = "1";
            // Product code, rate 0.2 and relief 0 are fixed here rather than read from the detail
            // rows; YNSE and CurrentPaidTax both carry the summed KJSDSE, and TaxableAmount the
            // summed YNSSDE.
            obj.Datazb[0].ProductCode = "0730";
            // "#0.00" keeps at least one integer digit and two decimals: 1234.567 becomes 1234.57,
            // 0 becomes 0.00.
            obj.Datazb[0].CnyTotalAmount = rmbhj.ToString("#0.00");
            obj.Datazb[0].TaxableAmount = ynsdse.ToString("#0.00");
            obj.Datazb[0].TaxRate = "0.2";
            obj.Datazb[0].YNSE = kjsdse.ToString("#0.00");
            obj.Datazb[0].ReliefAmount = "0";
            obj.Datazb[0].CurrentPaidTax = kjsdse.ToString("#0.00");
            // Rounded the same way as the totals row, so se and YNSE agree; Save reads se right
            // after this call.
            se = decimalCL(kjsdse);

        }
        /// <summary>
        /// Rounds to two places by formatting with #0.00 and parsing back through objToDecimal;
        /// e.g. 12.3456 becomes "12.35" and then 12.35. Both steps use the current culture.
        /// </summary>
        private decimal decimalCL(decimal d)
        {
            decimal returnNumber = objToDecimal(d.ToString("#0.00"));
            return returnNumber;

        }
        private void Save()
        {
            // A failed check stops the save before anything is built or written.
            if (!UserControlKJGRSDSFB.Instance.Check())
                return;            
            DividendReturn obj = new DividendReturn();
            // SaveZB must run before the head is filled, since TaxAmount reads the se it sets.
            SaveZB(obj);//税额 
            obj.Head = new Head();
            obj.Head.TaxpayerId = this.NsrBasicInfor.Nsrsbh;
            obj.Head.TaxpayerName = this.NsrBasicInfor.Nsrmc;
            obj.Head.ReturnMonth = NsrEnvironment.SBNY.ToString("yyyyMM");
            obj.Head.ReturnName = NsrEnvironment.SBXMMC;
            obj.Head.ReturnCode = NsrEnvironment.SBXMDM;
            obj.Head.ReturnType = "0";
            // The return date comes from the other control, UserControlKJGRSDS, not from
            // NsrEnvironment.CurDate as in GetSbxmAbstract.
            obj.Head.ReturnDate = UserControlKJGRSDS.Instance.getTBRQ().ToString("yyyyMMdd");
            obj.Head.TaxPeriodStart = ssqs.ToString("yyyyMMdd");
            obj.Head.TaxPeriodEnd = ssqz.ToString("yyyyMMdd");
            obj.Head.TaxItemCode = "06";
            obj.Head.TaxItemName = "";
            obj.Head.TaxAmount = se.ToString("#0.00");
            // The control's Save receives the object after Head and Datazb are set and before
            // signing and serialization, so whatever it adds ends up in ZenmetorStream and in the
            // file.
            UserControlKJGRSDSFB.Instance.Save(obj);

            // With signing on, the return is serialized into ZenmetorStream before CASign is attached,
            // so that stream holds the unsigned content. The signature item is then added to the
            // same object, which is what gets written to disk.
            if (NsrEnvironment.SaveCASign)
            {
                this.ZenmetorStream = new MemoryStream();
                StaticLib.Serial(obj, ZenmetorStream);
                // A null password ends the save with no file written and ZenmetorData not cleared,
                // while ZenmetorStream already holds the new unsigned content.
                string caPassword = GetCAPassword();
                if (caPassword == null)
                    return;

                obj.CASign = new CASign();
                obj.CASign.BDList = new CASignItem[1];
                obj.CASign.BDList[0] = UserControlKJGRSDSFB.Instance.GetCASignItem(caPassword);                           
            }

            try
            {
                // Overwrites the ToSend file; the success message and TriggerSaveEvent run only if
                // serialization did not throw.
                StaticLib.Serial(obj, Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
                StaticLib.PromptMsg("申报表保存成功！\r\n税额：" + se.ToString("#0.00") + "元");
                base.TriggerSaveEvent();
            }
            catch (Exception e)
            {
                // Failures are logged and reported with the full exception text and are not
                // rethrown.
                StaticLib.WrtieErrorLog(e.ToString());
                StaticLib.ErrMsg("申报表保存失败，原因： " + e.ToString());
            }

            // Runs after success and failure alike, so cached data is not reused after any save
            // attempt.
            ZenmetorData = null;// clear cache
        }
        /// <summary>
        /// Repeats SaveFBToZB's merge after running Check and hiding the Delete button; a change to
        /// the merge rule has to be made in both places.
        /// </summary>
        private void tabControl1_SelectionChanged(object sender, System.EventArgs e)
        {
            if (!UserControlKJGRSDSFB.Instance.Check())
                return;
            toolBarDelete.Visible = false;
            DataTable fbTable = UserControlKJGRSDSFB.Instance.FbTable;
            DataTable zbTable = UserControlKJGRSDS.Instance.ZbTable;//获取主表变量
            
            zbTable.Clear();
            
            int count = fbTable.Rows.Count;
            //合并行
            for (int i = 0; i < count; i++)
            {
                string nsrbm = fbTable.Rows[i]["NSRBM"].ToString().Trim();
                string sdqj = fbTable.Rows[i]["SDQJ"].ToString().Trim();
                string wbbzdm = fbTable.Rows[i]["WBBZDM"].ToString().Trim();
                string jsbl = fbTable.Rows[i]["JSBLMC"].ToString().Trim();

                decimal rmbje = objToDecimal(fbTable.Rows[i]["RMBJE"]);
                decimal wbje = objToDecimal(fbTable.Rows[i]["WBJE"]);
                decimal zhrmbje = objToDecimal(fbTable.Rows[i]["ZHRMBJE"]);
                decimal rmbhj = objToDecimal(fbTable.Rows[i]["RMBHJ"]);
                decimal ynsdse = objToDecimal(fbTable.Rows[i]["YNSSDE"]);
                decimal kjsdse = objToDecimal(fbTable.Rows[i]["KJSDSE"]);

                DataRow row = zbTable.NewRow();

                for (int j = i + 1; j < count; j++)
                {
                    string nsrbm1 = fbTable.Rows[j]["NSRBM"].ToString().Trim();
                    string sdqj1 = fbTable.Rows[j]["SDQJ"].ToString().Trim();
                    string wbbzdm1 = fbTable.Rows[j]["WBBZDM"].ToString().Trim();
                    string jsbl1 = fbTable.Rows[j]["JSBLMC"].ToString().Trim();
                    if (nsrbm == nsrbm1 && sdqj == sdqj1 && wbbzdm == wbbzdm1 && jsbl == jsbl1)
                    {
                        decimal rmbje1 = objToDecimal(fbTable.Rows[j]["RMBJE"]);
                        decimal wbje1 = objToDecimal(fbTable.Rows[j]["WBJE"]);
                        decimal zhrmbje1 = objToDecimal(fbTable.Rows[j]["ZHRMBJE"]);
                        decimal rmbhj1 = objToDecimal(fbTable.Rows[j]["RMBHJ"]);
                        decimal ynsdse1 = objToDecimal(fbTable.Rows[j]["YNSSDE"]);
                        decimal kjsdse1 = objToDecimal(fbTable.Rows[j]["KJSDSE"]);

                        rmbje += rmbje1;
                        wbje += wbje1;
                        zhrmbje += zhrmbje1;
                        rmbhj += rmbhj1;
                        ynsdse += ynsdse1;
                        kjsdse += kjsdse1;
                    }
                }
                row["NSYWRXM"] = fbTable.Rows[i]["SSGSJC"].ToString();
                row["NSRBM"] = fbTable.Rows[i]["NSRBM"].ToString();
                row["SDXM"] = fbTable.Rows[i]["SDXM"].ToString();
                row["SDQJ"] = fbTable.Rows[i]["SDQJ"].ToString();
                row["RMBJE"] = rmbje.ToString();
                DataRow[] rows = UserControlKJGRSDSFB.Instance.HbTable.Select("BZ_DM='" + fbTable.Rows[i]["WBBZDM"].ToString().Replace("'", "''") + "'");
                if (rows.Length > 0)
                    row["WBMC"] = rows[0]["WBMC"].ToString();
                else
                    row["WBMC"] = "";
                row["WBJE"] = wbje.ToString();
                row["WHPJ"] = fbTable.Rows[i]["WHPJ"].ToString();
                row["ZHRMBJE"] = zhrmbje.ToString();
                row["RMBHJ"] = rmbhj.ToString();
                row["JCFYE"] = "";//扣除费用
                row["YNSDSE"] = ynsdse.ToString();
                row["SL"] = fbTable.Rows[i]["SL"].ToString();
                row["SSKCS"] = "";
                row["KJSDSE"] = kjsdse.ToString();
                row["WSZZH"] = ""; //完税证号
                row["NSRQ"] = ""; //纳税日期

                zbTable.Rows.Add(row);
            }
        }

        private void PageSetup(object sender, System.EventArgs e)
        {
            // Page settings are keyed by return code and account directory; landscape is forced
            // before the dialog opens.
            FormZenmetorPageSetup pageSetup = new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, NsrEnvironment.AccountDirectory);            
            pageSetup.Landscape = true;
            pageSetup.ShowDialog();
        }

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            this.PrintPreview();
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            this.PageSetup(sender, e);
        }

        private void menuItem3_Click(object sender, System.EventArgs e)
        {
            Panel panelContentTemp = this.panelContent;
            FormHtmlPrint htmlPreview = new FormHtmlPrint();
            htmlPreview.PrintControls = new Control[1];
            // Scroll is reset to the top-left before the panel is handed over, so it is passed
            // with its content at the origin.
            panelContentTemp.AutoScrollPosition = new Point(0, 0);
            htmlPreview.PrintControls[0] = panelContentTemp;
            // The temp folder under the startup path is created on demand; the file is named after
            // the return code, so each export overwrites the last one for that code.
            if(!Directory.Exists(Application.StartupPath + "\\temp\\"))
                Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
            htmlPreview.FileName = Application.StartupPath + "\\temp\\"+NsrEnvironment.SBXMDM+".htm";
            htmlPreview.ShowDialog(this);
        }

        private void ListedCompanyDividendForm_Resize(object sender, EventArgs e)
        {
            // Centers the control vertically when the panel is taller; e.g. panel 600 and control
            // 400 give Top 100. Otherwise the control sits 8 pixels from the top.
            if (panelContent.Height > UserControlKJGRSDSFB.Instance.Height)
                UserControlKJGRSDSFB.Instance.Top = (panelContent.Height - UserControlKJGRSDSFB.Instance.Height) / 2;
            else
                UserControlKJGRSDSFB.Instance.Top = 8;

            // Horizontal centering happens only when the panel is wider; otherwise Left keeps its
            // last value, initially 0 from the constructor.
            if (panelContent.Width > UserControlKJGRSDSFB.Instance.Width)
                UserControlKJGRSDSFB.Instance.Left = (panelContent.Width - UserControlKJGRSDSFB.Instance.Width) / 2;

        }
    }

    /// <summary>
    /// Root of the saved XML; XmlSerializer writes public fields under their XmlElement names, and
    /// fields left null, such as CASign when signing is off, produce no element.
    /// </summary>
    [XmlRoot("Ssgspfgxhlsbb")]
    public class DividendReturn
    {
        public Head Head;
        public DatazbRow[] Datazb;
        public DatafbRow[] Datafb;
        public CASign CASign;
    }

    /// <summary>
    /// Header of the return; every value is a preformatted string, dates as yyyyMMdd, the month as
    /// yyyyMM and TaxAmount as #0.00.
    /// </summary>
    public class Head
    {
        [XmlElement("NSRSBH")]
        public string TaxpayerId;
        [XmlElement("NSRMC")]
        public string TaxpayerName;
        [XmlElement("SBBDM")]
        public string ReturnCode;
        [XmlElement("SBBMC")]
        public string ReturnName;
        [XmlElement("SBBLX")]
        public string ReturnType;
        [XmlElement("SBNY")]
        public string ReturnMonth;
        [XmlElement("SSQS")]
        public string TaxPeriodStart;
        [XmlElement("SSQZ")]
        public string TaxPeriodEnd;
        [XmlElement("SBRQ")]
        public string ReturnDate;
        [XmlElement("ZSXMDM")]
        public string TaxItemCode;
        [XmlElement("ZSXMMC")]
        public string TaxItemName;
        [XmlElement("SE")]
        public string TaxAmount;
    }

    /// <summary>
    /// Totals row; SaveZB always writes exactly one, with XH 1.
    /// </summary>
    public class DatazbRow
    {
        [XmlElement("XH")]
        public string SeqNo;
        [XmlElement("ZSPMDM")]
        public string ProductCode;
        [XmlElement("RMBHJJE")]
        public string CnyTotalAmount;
        [XmlElement("JSJE")]
        public string TaxableAmount;
        [XmlElement("SL")]
        public string TaxRate;
        /// <summary>
        /// With no XmlElement attribute, this field is written under its own name, YNSE, as are
        /// RMBJE and YNSSDE in DatafbRow.
        /// </summary>
        public string YNSE;
        [XmlElement("JMJE")]
        public string ReliefAmount;
        [XmlElement("BQYBTSE")]
        public string CurrentPaidTax;
    }

    /// <summary>
    /// Detail row of the saved return; its NSRBM, SDQJ, WBBZDM and JSBLMC element names match the
    /// detail table columns the merge in SaveFBToZB compares.
    /// </summary>
    public class DatafbRow
    {
        [XmlElement("XH")]
        public string SeqNo;
        [XmlElement("SSGSJC")]
        public string CompanyShortName;
        [XmlElement("GPDM")]
        public string StockCode;
        [XmlElement("NSRBM")]
        public string TaxpayerCode;
        [XmlElement("ZSPMDM")]
        public string ProductCode;
        [XmlElement("SDQJ")]
        public string IncomePeriod;
        public string RMBJE;
        [XmlElement("WBBZDM")]
        public string ForeignCurrencyCode;
        [XmlElement("WBJE")]
        public string ForeignAmount;
        [XmlElement("WHPJ")]
        public string ExchangeRate;
        [XmlElement("ZHRMBJE")]
        public string CnyConverted;
        [XmlElement("RMBHJ")]
        public string CnyTotal;
        [XmlElement("JSBL")]
        public string TaxRatio;
        [XmlElement("JSBLMC")]
        public string TaxRatioName;
        public string YNSSDE;
        [XmlElement("SL")]
        public string TaxRateValue;
        [XmlElement("KJSDSE")]
        public string WithheldTax;
    }

}
