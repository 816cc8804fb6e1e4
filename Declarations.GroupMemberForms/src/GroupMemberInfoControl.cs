/*
 * Edits a half-year sheet of group member companies in a DevExpress grid bound to the private
 * DataTable dt. Each row holds a serial, taxpayer name, taxpayer id, enterprise type and share
 * ratio, and dt is the state that loading, saving and importing all read or rewrite.
 * LoadZenmetorData fills dt from ZenmetorData, or from the latest sent FB222 report found through
 * the account's partition file, and Save copies dt back into a GroupMemberReport row by row.
 * ImportExcel replaces dt from the first table of an Excel workbook and checks each row, while the
 * grid handlers keep row 0 as the parent company and keep ratios within 0 to 100. Cell edits made
 * after loading set Modified, which hides the stored signature; ZenmetorControlLoaded gates this.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;

namespace Declarations.GroupMemberForms
{
    public partial class GroupMemberInfoControl : UserControlSBXMBase 
    {

        /// <summary>
        /// Seeds dt with one parent-company row (母公司, ratio 0) so the grid never starts empty. The
        /// designer's grid column order (XH 0, NSRMC 1, NSRSBH 2, QYLX 3, CGBL 4) matches these
        /// fields, and the handlers rely on it when they index Columns[0], [3] and [4].
        /// </summary>
        public GroupMemberInfoControl()
        {
            InitializeComponent();
            label7.ForeColor = System.Drawing.Color.Blue;
            label9.ForeColor = System.Drawing.Color.Blue;
            lblYear.ForeColor = System.Drawing.Color.Blue;
            label5.ForeColor = System.Drawing.Color.Blue;
            label9.Text = "";
            panelContent.BackColor = BackGroundColor;

            dt = new DataTable();
            dt.Columns.Add("XH", Type.GetType("System.String"));
            dt.Columns.Add("NSRMC", Type.GetType("System.String"));
            dt.Columns.Add("NSRSBH", Type.GetType("System.String"));
            dt.Columns.Add("QYLX", Type.GetType("System.String"));
            // CGBL is the only numeric column and the other four hold strings, so Save and
            // LoadToTable convert ratios through StaticLib.ToDecimal.
            dt.Columns.Add("CGBL", typeof(float));

            DataRow dr = dt.NewRow();
            dr["XH"] = "1";
            dr["NSRMC"] = "";
            dr["NSRSBH"] = "";
            dr["QYLX"] = "母公司";
            dr["CGBL"] = 0d;
            dt.Rows.Add(dr);

            gridControl1.DataSource = dt;
        }

        /// <summary>
        /// Typed view of ZenmetorData; it is null when no data is attached or the data is not a
        /// GroupMemberReport.
        /// </summary>
        GroupMemberReport Bsqyjtcygcxxb
        {
            get
            {
                return this.ZenmetorData as GroupMemberReport;
            }
        }
     
       

        public decimal DefaultAmount
        {
            get
            {
                return new decimal(0);
            }
        }
        /// <summary>
        /// Backs Modified. Setting true hides the CA signature and disables its label, while
        /// setting false only clears the flag and leaves the signature display as it is.
        /// </summary>
        bool bModify = false;
        public bool Modified
        {
            get
            {
                return this.bModify;
            }
            set
            {
                bModify = value;
                if (value)
                {
                    this.HideCA();
                    this.DisableCALabel();
                }
            }
        }

        protected override Label caLabel
        {
            get
            {
                return labelCASignContent;
            }
        }

        public override System.Drawing.Point CALocation
        {
            get
            {
                return new System.Drawing.Point(20, 48);
            }
        }

        protected override string XslVersion
        {
            get
            {
                return "1.0";
            }
        }
        protected override string XSLKey
        {
            get
            {
                return "FB222";
            }
        }

        private DataTable dt;
        /// <summary>
        /// Returns the first item in CASign.BDList whose BDID equals XSLKey. It returns null when
        /// ZenmetorData is not a GroupMemberReport, has no CASign, or its list is null, empty or
        /// has no match.
        /// </summary>
        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                if (this.ZenmetorData is GroupMemberReport && (this.ZenmetorData as GroupMemberReport).CASign != null && (this.ZenmetorData as GroupMemberReport).CASign.BDList != null && (this.ZenmetorData as GroupMemberReport).CASign.BDList.Length > 0)
                {
                    foreach (CASignItem item in (this.ZenmetorData as GroupMemberReport).CASign.BDList)
                        if (item.BDID == this.XSLKey)
                            return item;
                    return null;
                }
                else
                    return null;
            }
        }

        protected override Control caRefreshControl
        {
            get
            {
                return labelCASignContent;
            }

        }

        /// <summary>
        /// LoadZenmetorControl shows this in label5 as 年/月/日 text; nothing in this class assigns
        /// it.
        /// </summary>
        public DateTime FillDate;

        public override string Title
        {
            get
            {
                return "废弃电器电子产品处理基金申报表";
            }
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // WParam 13 is the Enter key code. It is turned into a Tab so that Enter moves to the
            // next field, and returning true keeps the key from being handled any further.
            if (msg.WParam.ToInt32() == 13)
            {
                SendKeys.Send("{Tab}");
                return true;

            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public override void Save(object sender)
        {
            // Closing the editor and updating the current row push a value still open in a cell
            // into dt; without these two calls the last typed cell would be missing from the
            // report.
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();

            // The sender must be a GroupMemberReport. Its Datazb is replaced with exactly one
            // entry per dt row.
            GroupMemberReport gcxxb = sender as GroupMemberReport;
            gcxxb.Datazb = new DatazbRow[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                gcxxb.Datazb[i] = new DatazbRow();
                gcxxb.Datazb[i].SerialNo = dt.Rows[i]["XH"].ToString();
                // Names and ids are trimmed and then lose every inner space, so " a b c " is
                // stored as "abc".
                gcxxb.Datazb[i].TaxpayerName = dt.Rows[i]["NSRMC"].ToString().Trim();
                gcxxb.Datazb[i].TaxpayerName = gcxxb.Datazb[i].TaxpayerName.Replace(" ", "");
                gcxxb.Datazb[i].TaxpayerId = dt.Rows[i]["NSRSBH"].ToString().Trim();
                gcxxb.Datazb[i].TaxpayerId = gcxxb.Datazb[i].TaxpayerId.Replace(" ", "");
                gcxxb.Datazb[i].EnterpriseType = dt.Rows[i]["QYLX"].ToString();
                decimal d = StaticLib.ToDecimal(dt.Rows[i]["CGBL"].ToString());
                // A ratio that converts to zero is stored as the text "0".
                if (d == 0)
                    gcxxb.Datazb[i].ShareRatio = "0";
                else
                   gcxxb.Datazb[i].ShareRatio = string.Format("{0:N2}", d.ToString());
                // The year and the half both come from SSQS: months 1 to
                // 6 give "0" and months 7 to 12 give "1".
                gcxxb.Datazb[i].ReportYear = SSQS.Year.ToString();
                if (SSQS.Month < 7)
                    gcxxb.Datazb[i].ReportPeriod = "0";
                else
                    gcxxb.Datazb[i].ReportPeriod = "1";
                // The group name and report date come from the environment, not from the grid, and
                // are repeated on every row; the date is the current date as yyyyMMdd.
                gcxxb.Datazb[i].GroupName = NsrEnvironment.Nsrmc;
                gcxxb.Datazb[i].ReportDate = NsrEnvironment.CurDate.ToString("yyyyMMdd");

            }
        }
        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            // The header shows the SSQS year, and 上半年 for months 1 to 6 or 下半年 for months 7 to 12;
            // for example, month 7 gives 下半年.
            lblYear.Text = SSQS.Year.ToString();
            label9.Text = "";
            if (SSQS.Month < 7)
                label9.Text = "上半年";
            else
                label9.Text = "下半年";
            label5.Text = FillDate.ToString("yyyy年MM月dd日");
            // The grid is read-only while the current folder is Confirming and editable in any
            // other folder.
            if (NsrEnvironment.CurFolder == Bravotix.Qyd.Data.FolderType.Confirming)
                gridView1.OptionsBehavior.Editable = false;
            else
                gridView1.OptionsBehavior.Editable = true;

            gridView1.OptionsView.ShowNewItemRow = true;
            label7.Text = NsrEnvironment.Nsrmc;
            // Order matters here. ZenmetorControlLoaded becomes true before Modified is reset, so
            // later cell edits mark the sheet modified, while this reset leaves a freshly loaded
            // sheet unmodified.
            this.ZenmetorControlLoaded = true;
            this.Modified = false;
        }


        /// <summary>
        /// Gives the four data columns (indexes 1 to 4) the inactive background colour when the
        /// grid is read-only and white when it is editable; column 0 keeps its designer style.
        /// </summary>
        private void ChangeViewStyle()
        {
            DevExpress.Utils.ViewStyle viewStyle = new DevExpress.Utils.ViewStyle();
            if (!(gridView1.OptionsBehavior.Editable))
                viewStyle.BackColor = SbxmBase.InActiveTextBoxBackColor;
            else
                viewStyle.BackColor = System.Drawing.Color.White;
            this.gridView1.Columns[1].Style = viewStyle;
            this.gridView1.Columns[2].Style = viewStyle;
            this.gridView1.Columns[3].Style = viewStyle;
            this.gridView1.Columns[4].Style = viewStyle;
        
        }

        /// <summary>
        /// ZenmetorControlLoaded is cleared first, so CellValueChanged events fired while the table
        /// refills do not mark the sheet as modified.
        /// </summary>
        public override void LoadZenmetorData()
        {
            ZenmetorControlLoaded = false;
            dt.Clear();

            // When no report is attached, LoadFB222 tries to read one from disk into ZenmetorData.
            // That is why the property is checked again instead of reusing the first result.
            if (Bsqyjtcygcxxb == null)
                LoadFB222();
            if (Bsqyjtcygcxxb != null)
                LoadToTable(Bsqyjtcygcxxb);
            else
            {
                // With no report from either source, dt falls back to the same single
                // parent-company row the constructor seeds.
                DataRow dr = dt.NewRow();
                dr["XH"] = "1";
                dr["NSRMC"] = "";
                dr["NSRSBH"] = "";
                dr["QYLX"] = "母公司";
                dr["CGBL"] = 0d;
                dt.Rows.Add(dr);
            }

            this.gridControl1.DataSource = dt;
           
        }

        /// <summary>
        /// Appends one dt row per Datazb entry, converting ShareRatio text to decimal; the caller
        /// must already have cleared dt. It also resets SSQS and SSQZ from the report head, whose
        /// dates must be yyyyMMdd text or ParseExact throws.
        /// </summary>
        private void LoadToTable(GroupMemberReport gcxxb)
        {
            if (gcxxb == null)
                return;

            if (gcxxb.Head != null)
            {
                this.SSQS = DateTime.ParseExact(gcxxb.Head.TaxPeriodStart, "yyyyMMdd", null);
                this.SSQZ = DateTime.ParseExact(gcxxb.Head.TaxPeriodEnd, "yyyyMMdd", null);
            }
            if (gcxxb.Datazb != null)
            {
                for (int i = 0; i < gcxxb.Datazb.Length; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["XH"] = gcxxb.Datazb[i].SerialNo;
                    dr["NSRMC"] = gcxxb.Datazb[i].TaxpayerName;
                    dr["NSRSBH"] = gcxxb.Datazb[i].TaxpayerId;
                    dr["QYLX"] = gcxxb.Datazb[i].EnterpriseType;
                    dr["CGBL"] = StaticLib.ToDecimal(gcxxb.Datazb[i].ShareRatio);

                    dt.Rows.Add(dr);
                }
            }

        }
       
        /// <summary>
        /// Looks up the latest FB222 record with status code 0000 for this SSQS–SSQZ period in the
        /// partition file. It then maps that record's SBXH to its Sent row, builds the folder from
        /// SBNY+SBCS, and deserializes the stored report into ZenmetorData. It returns false at the
        /// first step that finds nothing.
        /// </summary>
        bool LoadFB222()
        {
            // The partition file is named from Dzbszhh plus "_Partition.xml" in the account
            // directory; when that file is missing there is nothing to load.
            string newPath = Path.Combine(NsrEnvironment.AccountDirectory, NsrEnvironment.Dzbszhh + "_Partition.xml");

            if (!File.Exists(newPath))
                return false;
            // The file is read with the system default encoding; a read failure closes the reader
            // and returns false.
            StreamReader sr = new StreamReader(newPath, System.Text.Encoding.Default);
            string buff;
            try
            {
                buff = sr.ReadToEnd();
                sr.Close();
            }
            catch
            {
                sr.Close();
                return false;
            }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(buff);
            XmlElement root = doc.DocumentElement;
            // SSQS and SSQZ must already hold the period being loaded, because they go into the
            // XPath filter as yyyyMMdd text.
            XmlNodeList partitionXmls = root.SelectNodes("/Partition/SBQK/SBQKRow[SBXMDM='" + "FB222" + "' and SBQKDM='" + "0000" + "' and SSQS='" + this.SSQS.ToString("yyyyMMdd") + "' and SSQZ='" + this.SSQZ.ToString("yyyyMMdd") + "']");

            if (partitionXmls.Count == 0)
                return false;

            // The last match in document order is taken as the latest submission.
            XmlNode partitionXml = partitionXmls[partitionXmls.Count - 1];

            partitionXml = doc.DocumentElement.SelectSingleNode("/Partition/Sent/SentRow[SBXH='" + partitionXml["SBXH"].InnerText + "']");

            if (partitionXml == null)
                return false;
            string zenmetorDir = Path.Combine(NsrEnvironment.SentDirectory, partitionXml["SBNY"].InnerText + partitionXml["SBCS"].InnerText);

            if (!Directory.Exists(zenmetorDir))
                return false;

            // SBNY appears again in the file name, together with the taxpayer id from
            // NsrBasicInfor.
            string zenmetorPath = Path.Combine(zenmetorDir, "FB1_" + NsrBasicInfor.Nsrsbh + "_FB222_FB222_" + partitionXml["SBNY"].InnerText + ".xml");
            if (!File.Exists(zenmetorPath))
                return false;
            try
            {
                // A deserialization failure is logged and returns false, and ZenmetorData keeps
                // its previous value because the assignment never happens.
                this.ZenmetorData = StaticLib.DeSerialize(zenmetorPath, typeof(GroupMemberReport));
            }
            catch (Exception e)
            {
                StaticLib.WriteLog(e.ToString());
                return false;
            }
            return true;

        }

        public void PrintPreview()
        {
            // Page settings come from a saved setup keyed by this control's type name under the
            // account directory. Without a saved setup the page uses margins of 1 and landscape,
            // and panel1 prints as the header while panel3 prints as the footer.
            DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();
            string gslZSFPath = NsrEnvironment.AccountDirectory;
            Bravotix.Qyd.AppForms.FormZenmetorPageSetup frmPageSetup = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(this.GetType().Name, gslZSFPath);
            frmPageSetup.ZenmetorPageSetup(ref ps);
            if (!frmPageSetup.ExistConfig)
            {
                ps.PageSettings.LeftMargin = ps.PageSettings.RightMargin = 1;
                ps.PageSettings.Landscape = true;
            }
            Bravotix.Qyd.Print.GridReportLink gr = new Bravotix.Qyd.Print.GridReportLink(ps, this.gridControl1);
            gr.UserControlSBXM = this;
            gr.HeadContainer = this.panel1;
            gr.FootContainer = this.panel3;
            gr.PrintPreview(this);
        }
        public void Print()
        {
            // Uses the same setup as PrintPreview but sends the page straight to the printer.
            DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();
            string gslZSFPath = NsrEnvironment.AccountDirectory;
            Bravotix.Qyd.AppForms.FormZenmetorPageSetup frmPageSetup = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(this.GetType().Name, gslZSFPath);
            frmPageSetup.ZenmetorPageSetup(ref ps);
            if (!frmPageSetup.ExistConfig)
            {
                ps.PageSettings.LeftMargin = ps.PageSettings.RightMargin = 1;
                ps.PageSettings.Landscape = true;
            }
            Bravotix.Qyd.Print.GridReportLink gr = new Bravotix.Qyd.Print.GridReportLink(ps, this.gridControl1);
            gr.UserControlSBXM = this;
            gr.HeadContainer = this.panel1;
            gr.FootContainer = this.panel3;
            gr.Print();

        }
        /// <summary>
        /// 
        /// 从Excel文件导入数据。
        /// 
        /// </summary>
        /// <param name="fileName"></param>
        public void ImportExcel(String fileName)
        {
            // The overwrite prompt is skipped only when dt holds at most one row and that row has
            // neither a name nor an id. Cancel returns with dt untouched.
            if (dt.Rows.Count <= 1)
            {
                if (dt.Rows.Count == 1 && (dt.Rows[0]["NSRMC"].ToString() != string.Empty || dt.Rows[0]["NSRSBH"].ToString() != string.Empty))
                    if (System.Windows.Forms.MessageBox.Show("是否要覆盖申报表中的内容", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.OK)
                        return;
            }
            else
            {
                if (System.Windows.Forms.MessageBox.Show("是否要覆盖申报表中的内容", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.OK)
                    return;
            }

            System.Collections.ArrayList arr_error = new System.Collections.ArrayList();
            System.Data.DataTable dataSheet = new System.Data.DataTable();


            // The connection uses Jet 4.0 with Excel 8.0 and IMEX=1, so mixed-type columns are
            // read as text; the first table in the schema list is taken as the sheet.
            string connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + @";;Extended Properties=""Excel 8.0;IMEX=1"";Persist Security Info=False;";
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(connectionString);

            System.Data.DataSet ds1 = new System.Data.DataSet();
            try
            {
                conn.Open();

                // 获得第一个工作簿的名称 
                System.Data.DataTable dtSheetName = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null);
                string firstSheetName = dtSheetName.Rows[0]["TABLE_NAME"] as string;
                System.Data.OleDb.OleDbDataAdapter cmd = new System.Data.OleDb.OleDbDataAdapter();
                cmd.SelectCommand = new System.Data.OleDb.OleDbCommand("SELECT * FROM [" + firstSheetName + "]", conn);
                cmd.Fill(ds1, "GCXXB");

                // The existing rows are removed before the sheet is read, so from here on the old
                // grid contents are gone whatever the result.
                int rows = dt.Rows.Count;
                for (int k = 0; k < rows; k++)
                    dt.Rows.RemoveAt(0);

                dataSheet = ds1.Tables["GCXXB"];
                // Data starts at sheet row index 5, so the first five rows are skipped. Columns 0,
                // 1, 3, 7 and 8 supply the serial, name, id, type and ratio.
                for (int i = 5; i < dataSheet.Rows.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    string xh = "";
                    xh = dataSheet.Rows[i][0].ToString();


                    dr["XH"] = xh;
                    dr["NSRMC"] = dataSheet.Rows[i][1].ToString();
                    dr["NSRSBH"] = dataSheet.Rows[i][3].ToString();
                    string led = dataSheet.Rows[i][7].ToString();
                    // The type cell loses its first two characters; for example, a six-character
                    // cell keeps its last four.
                    if (led != string.Empty)
                        dr["QYLX"] = led.Substring(2);
                    else
                        dr["QYLX"] = "";
                    // An empty ratio cell becomes 0.
                    if (dataSheet.Rows[i][8] == System.DBNull.Value)
                        dr["CGBL"] =0;
                    else
                        dr["CGBL"] = StaticLib.ToDecimal(dataSheet.Rows[i][8].ToString());
                    // The first row with no name, number or type ends the data.
                    if (dr["NSRMC"].ToString() == string.Empty && dr["NSRSBH"].ToString() == "" && dr["QYLX"].ToString() == "")
                    {
                        break;
                    }
                    dt.Rows.Add(dr);
                }
                //进一步校验
                string innerLog = "";
                string logFormat = "";
                // The first-row checks are gathered once and are added only to the message for row
                // 1.
                if (dt.Rows.Count > 0 && string.Compare( dt.Rows[0]["QYLX"].ToString(),"母公司")!=0)
                    logFormat += "第一行企业类型必须是母公司， ";
                if (dt.Rows.Count > 0 && StaticLib.ToDecimal(dt.Rows[0]["CGBL"].ToString()) != 0)
                    logFormat += "第一行持股比例应为0， ";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    innerLog = "";
                    if (i==0&&logFormat!="")
                    {
                        innerLog += logFormat;
                    }
                    // Each row collects messages for a missing name or id, an id not starting with
                    // 31, an empty type, a ratio given for type 其他成员公司, and a ratio outside 0 to
                    // 100 or not a number.
                    if (string .Compare( dt.Rows[i]["NSRMC"].ToString(),"")==0||string.Compare( dt.Rows[i]["NSRSBH"].ToString(),"")==0 )
                        innerLog+="纳税人名称或纳税人识别号不能有空项，";
                    string sbh =dt.Rows[i]["NSRSBH"].ToString();
                    if (!sbh.StartsWith("31"))
                        innerLog += "纳税人识别号必须以31开头，";
                    if (string.Compare(dt.Rows [i]["QYLX"].ToString(),"")==0)
                        innerLog += "企业类型内容不能为空，";
                    if (string.Compare(dt.Rows[i]["QYLX"].ToString(), "其他成员公司") == 0 && dt.Rows[i]["CGBL"].ToString()!="")
                        innerLog += "其他成员公司不能填写持股比例，";

                    try
                    {
                        decimal de = StaticLib.ToDecimal(dt.Rows[i]["CGBL"].ToString());
                        if (de < 0 || de > 100)
                            innerLog += "持股比例范围为0.00到100.00，";
                    }
                    catch (Exception)
                    {
                        innerLog += "持股比例内容应为数字，";
                    }

                    // Drops the trailing separator comma, so "A，B，" becomes "A，B". Each failing
                    // row then adds an entry pairing its DataRow with "序号：n 错误原因：…", where n is
                    // the row's 1-based position.
                    if (innerLog != "")
                        innerLog = innerLog.Substring(0, innerLog.Length - 1);
                    if (innerLog != "")
                        arr_error.Add(new System.Collections.DictionaryEntry(dt.Rows[i], "序号：" + (i + 1) + " 错误原因：" + innerLog));
                }

            }
            finally
            {
                // The connection closes even when opening, reading or checking throws; the
                // exception still reaches the caller.
                conn.Close();
            }


            // Success needs both no errors and at least one row. It sets Modified, which hides the
            // signature.
            if (arr_error.Count == 0)
            {
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show(this, "导入成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Modified = true;
                }
                else
                    MessageBox.Show(this, "无可导入记录！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // After the error list is shown, dt is reset to the single parent-company row, so
                // a failed import keeps none of the imported rows.
                FormImportResult frmImportResult = new FormImportResult();
                frmImportResult.ErrorList = arr_error;
                frmImportResult.ShowDialog(this);
                dt.Clear();
                DataRow dr1 = dt.NewRow();
                dr1["XH"] = "1";
                dr1["NSRMC"] = "";
                dr1["NSRSBH"] = "";
                dr1["QYLX"] = "母公司";
                dr1["CGBL"] = 0d;
                dt.Rows.Add(dr1);
            }
            gridControl1.DataSource = dt;
        }
        /// <summary>
        /// Row handle 0 is the parent company, so its type and ratio cells cannot be opened. For
        /// any row except the one at RowCount minus one, the ratio cell is also refused when the
        /// type column (index 3) reads 其他成员单位.
        /// </summary>
        private void gridView1_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.gridView1.FocusedColumn.Name == "colQYLX" && gridView1.FocusedRowHandle == 0)
            {
                MessageBox.Show("第一行企业类型必须是“母公司”，不能修改", "提示",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
                e.Cancel = true;
            }
            if (this.gridView1.FocusedColumn.Name == "colCGBL" && gridView1.FocusedRowHandle == 0)
            {
                MessageBox.Show("母公司持股比例不能填写", "提示",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
                e.Cancel = true;
            }
            if (this.gridView1.FocusedRowHandle != this.gridView1.RowCount - 1)
            {
                if (this.gridView1.FocusedColumn.Name == "colCGBL")
                {
                    DevExpress.XtraGrid.Columns.GridColumn gridColumn = gridView1.Columns[3];
                    string s = (this.gridView1.GetRowCellValue(this.gridView1.FocusedRowHandle, gridColumn)).ToString();
                    if (string.Compare(s, "其他成员单位") == 0)
                    {
                        MessageBox.Show("其他成员单位不能填写持股比例", "提示",
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Warning);
                        e.Cancel = true;
                    }
                }

            }

        }

        

        /// <summary>
        /// The ratio editor converts its value with ToDecimal. A value outside 0 to 100 cancels
        /// validation, which keeps focus in the cell with the error text set.
        /// </summary>
        private void numEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DevExpress.XtraEditors.BaseEdit val = sender as DevExpress.XtraEditors.BaseEdit;
            if (this.gridView1.FocusedColumn.Name == "colCGBL")
            {
                decimal d = StaticLib.ToDecimal((val.EditValue).ToString());
                if (d < 0 || d > 100)
                {
                    MessageBox.Show("持股比例区间范围为0.00至100.00", "提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                    val.ErrorText = "持股比例区间范围为0.00至100.00";
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// textEdit is shared by the XH, NSRMC and NSRSBH columns, so the check runs only when the
        /// id column has focus. An id that does not start with 31 keeps focus in the cell.
        /// </summary>
        private void textEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DevExpress.XtraEditors.BaseEdit val = sender as DevExpress.XtraEditors.BaseEdit;
            if (this.gridView1.FocusedColumn.Name == "colNSRSBH")
            {
                string sbh = (val.EditValue).ToString();
                if (!sbh.StartsWith("31"))
                {
                    MessageBox.Show("识别号不是以31开头", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    val.ErrorText = "识别号不是以31开头";
                    e.Cancel = true;
                }
            }



        }
        private void textEdit_Leave(object sender, EventArgs e)
        {


        }
        private void comboxEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            return;
        }
        /// <summary>
        /// Choosing 其他成员单位 as the type sets the same row's ratio (column 4) to 0. Modified copies
        /// ZenmetorControlLoaded, so a change during loading sets it false, and a change after
        /// loading sets it true and hides the signature.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {

            if (e.Column.Name == "colQYLX" && (e.Value).ToString() == "其他成员单位")
            {
                DevExpress.XtraGrid.Columns.GridColumn gridColumn = gridView1.Columns[4];
                this.gridView1.SetRowCellValue(e.RowHandle, gridColumn, 0);
            }
            this.Modified = this.ZenmetorControlLoaded;

        }

    }
}
