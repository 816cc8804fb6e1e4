/*
 * Builds the VAT prepayment return form. The constructor places a prepayment-type selection box
 * above a row of fixed-width column captions. LoadZenmetorData must run first, filling szpmTable
 * with the assessed items and reading any saved return, because LoadZenmetorControl then uses both
 * to stack one UserControlSB051Row per item or saved line. The two-character type code in the
 * selection box is pushed into every row, at load and whenever the selection changes, and each row
 * is then recalculated. Rows raise BeforeZSPMSelect, which the form cancels for a code already
 * used elsewhere, and ValueChanged, which refreshes the total label. Save builds a ValueAddedTax
 * from the filled rows, optionally signs it and writes it to the to-send directory.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data.Zenmetor07.SB051;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;
using DevExpress.XtraPrinting;

namespace Bravotix.Qyd.Sbxm07.SB051
{
    /// <summary>
    /// 增值税预缴申报表窗体（SB051）：the host of UserControlSB051Row, laid out as FormSB055
    /// and 061's FormSB050: the head's selection box 预缴类型
    /// (the rows' YJLX: 10 辅导期预缴 at 4%, else 一般增值税预缴 at the item's rate), one row per
    /// assessed VAT item (DJ_SZPM), each picking its item in the row's list (an item chosen in another
    /// row is refused); the head's tax is the rows' 预缴税额. Saved as
    /// SB版本_纳税人识别号_SB051_SB051_yyyyMM.xml (ValueAddedTax, root Zzs).
    /// </summary>
    public class FormSB051 : SbxmBase
    {
        /// <summary>
        /// Column captions, index-aligned with widths; their count decides how many header labels
        /// the constructor makes.
        /// </summary>
        private static readonly string[] titles = { "税目", "货物名称", "规格型号", "数量", "单价", "销售额", "征收率(%)", "预缴税额" };
        /// <summary>
        /// Pixel widths that add up to 872, the width LoadZenmetorControl gives panelRows and
        /// labelSE, so a change here needs that figure updated.
        /// </summary>
        private static readonly int[] widths = { 104, 144, 104, 104, 104, 104, 104, 104 };

        private ToolBar toolBar;
        private ToolBarButton toolBarSave, toolBarPrint, toolBarPreview, toolBarClose;
        private Panel panelContent;
        private Panel panelRows;
        private Label labelSE;
        /// <summary>
        /// Holds the prepayment type; its text's first two characters are the code that YJLX passes
        /// to the rows.
        /// </summary>
        private ComboBox comboBoxYJLX;
        /// <summary>
        /// The row controls in display order; LoadZenmetorControl rebuilds the list, and SE, Save,
        /// the type change and the duplicate check all walk it.
        /// </summary>
        private ArrayList rows = new ArrayList();
        /// <summary>
        /// Assessed items keyed by ZSPMDM, filled by LoadZenmetorData and handed to each row as its
        /// pick list.
        /// </summary>
        private DataTable szpmTable;

        public FormSB051()
        {
            toolBar = new ToolBar();
            toolBarSave = NewButton("保存", 1);
            toolBarPrint = NewButton("打印", 3);
            toolBarPreview = NewButton("预览", 4);
            toolBarClose = NewButton("关闭", 6);
            toolBar.Appearance = ToolBarAppearance.Flat;
            toolBar.ImageList = imageListToolBar;
            toolBar.ButtonClick += new ToolBarButtonClickEventHandler(toolBar_ButtonClick);
            panelContent = new Panel();
            panelContent.AutoScroll = true;
            panelContent.Dock = DockStyle.Fill;
            panelRows = new Panel();
            panelRows.BackColor = Color.White;
            // The table starts at y 40, leaving room above it for the type label and box at y 8.
            panelRows.Location = new Point(8, 40);
            int x = 0;
            for (int i = 0; i < titles.Length; i++)
            {
                Label label = new Label();
                label.Text = titles[i];
                label.BorderStyle = BorderStyle.FixedSingle;
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.SetBounds(x, 0, widths[i], 40);
                panelRows.Controls.Add(label);
                x += widths[i];
            }
            Label labelYJLX = new Label();
            labelYJLX.Text = "预缴类型：";
            labelYJLX.SetBounds(8, 8, 70, 23);
            comboBoxYJLX = new ComboBox();
            comboBoxYJLX.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxYJLX.SetBounds(80, 8, 144, 23);
            // Each item begins with its two-character code, which YJLX cuts off.
            comboBoxYJLX.Items.AddRange(new object[] { "10 辅导期预缴", "20 一般增值税预缴" });
            comboBoxYJLX.SelectedIndex = 0;
            // The handler is attached only after the first selection, so constructing the form
            // triggers no recalculation.
            comboBoxYJLX.SelectedIndexChanged += new EventHandler(comboBoxYJLX_SelectedIndexChanged);
            panelContent.Controls.Add(labelYJLX);
            panelContent.Controls.Add(comboBoxYJLX);
            labelSE = new Label();
            panelRows.Controls.Add(labelSE);
            panelContent.Controls.Add(panelRows);
            Controls.Add(panelContent);
            Controls.Add(toolBar);
            ClientSize = new Size(900, 420);
            Text = "增值税预缴申报表";
            WindowState = FormWindowState.Maximized;
        }

        private ToolBarButton NewButton(string text, int imageIndex)
        {
            ToolBarButton button = new ToolBarButton(text);
            button.ImageIndex = imageIndex;
            toolBar.Buttons.Add(button);
            return button;
        }

        private string sbFileName
        {
            // The same name is used both to read the saved return and to write it on save.
            get { return GetZenmetorFileName(NsrEnvironment.SBXMDM, NsrEnvironment.SBNY.ToString("yyyyMM")); }
        }

        private string dataDirectory
        {
            // Reading follows the current folder, while Save always writes to the to-send
            // directory.
            get { return NsrEnvironment.CurFolder == FolderType.Sent ? NsrEnvironment.SentDirectory : NsrEnvironment.ToSendDirectory; }
        }

        /// <summary>读取核定的增值税品目（品目代码、名称、税率）与保存过的申报表</summary>
        public override void LoadZenmetorData()
        {
            szpmTable = new DataTable();
            szpmTable.Columns.Add("ZSPMDM");
            szpmTable.Columns.Add("ZSPMMC");
            szpmTable.Columns.Add("SL");
            // The primary key lets Rows.Find spot a code already added, so a code repeated in
            // DJ_SZPM keeps only its first name and rate.
            szpmTable.PrimaryKey = new DataColumn[] { szpmTable.Columns[0] };
            DJ_SZPM szpm = LoadSZPM(false);
            if (szpm != null && szpm.SZPM != null)
                foreach (DJ_SZPMRow row in szpm.SZPM)
                    if (szpmTable.Rows.Find(row.ZSPMDM) == null)
                        szpmTable.Rows.Add(row.ZSPMDM, row.ZSPMDM_MC, row.SL);
            string fileName = Path.Combine(dataDirectory, sbFileName);
            // VerifyCA is true exactly when a saved return exists in the directory being read.
            VerifyCA = File.Exists(fileName);
            ZenmetorData = File.Exists(fileName) ? StaticLib.DeSerialize(fileName, typeof(ValueAddedTax)) : null;
            ValueAddedTax zzs = ZenmetorData as ValueAddedTax;
            // Period dates are read from the file only for sent returns; a to-send return keeps
            // the form's SSQS and SSQZ, which Save writes into the head.
            if (zzs != null && NsrEnvironment.CurFolder == FolderType.Sent)
            {
                SSQS = DateTime.ParseExact(zzs.Head.SSQS, "yyyyMMdd", null);
                SSQZ = DateTime.ParseExact(zzs.Head.SSQZ, "yyyyMMdd", null);
            }
        }

        /// <summary>每个核定品目一行（保存过的行在前）</summary>
        public override void LoadZenmetorControl()
        {
            // Old rows come off the panel before the rebuild so that reloading does not stack
            // controls.
            foreach (UserControlSB051Row row in rows)
                panelRows.Controls.Remove(row);
            rows.Clear();
            ValueAddedTax zzs = ZenmetorData as ValueAddedTax;
            // A missing body or missing rows count as zero saved lines.
            ZzsBodyDataRowsRow[] saved = zzs == null || zzs.Body == null || zzs.Body.DataRows == null ? new ZzsBodyDataRowsRow[0] : zzs.Body.DataRows;
            // The first saved line decides the type: any code other than "10" selects the second
            // item, and a return with no saved lines starts at "10". Rows are cleared just above,
            // so the change handler fired here walks an empty list.
            comboBoxYJLX.SelectedIndex = saved.Length > 0 && saved[0].YJLX != "10" ? 1 : 0;
            // The type is locked for sent returns.
            comboBoxYJLX.Enabled = NsrEnvironment.CurFolder == FolderType.ToSend;
            // Whichever is larger decides the row count: 2 saved lines and 5 items give 5 rows,
            // the first two loaded from the file and three blank.
            int count = Math.Max(saved.Length, szpmTable.Rows.Count);
            for (int i = 0; i < count; i++)
            {
                UserControlSB051Row row = new UserControlSB051Row();
                row.NsrEnvironment = NsrEnvironment;
                // The type is set before the row loads, so the row's loading already sees the
                // chosen type.
                row.YJLX = YJLX;
                // Rows are 23 pixels tall beneath the 40-pixel header: row 0 sits at y 40, row 2
                // at y 86.
                row.Location = new Point(0, 40 + i * 23);
                row.BeforeZSPMSelect += new CancelEventHandler(row_BeforeZSPMSelect);
                row.ValueChanged += new EventHandler(row_ValueChanged);
                panelRows.Controls.Add(row);
                rows.Add(row);
                // Handlers are wired and the row added before it loads, so a ValueChanged raised
                // during loading reaches the form.
                row.LoadZenmetorControl(szpmTable, i < saved.Length ? saved[i] : null);
            }
            // The total label sits 8 pixels below the last row. With 5 rows, the label starts at
            // 163 and panelRows becomes 872 by 186.
            labelSE.SetBounds(0, 48 + count * 23, 872, 23);
            panelRows.Size = new Size(872, labelSE.Bottom);
            // Shows the total for the freshly loaded rows even if none of them raised
            // ValueChanged.
            row_ValueChanged(null, null);
            // Only a to-send return can be saved; a sent one opens for viewing and printing.
            toolBarSave.Enabled = NsrEnvironment.CurFolder == FolderType.ToSend;
        }

        public override string GetLoadError()
        {
            // A new return cannot be filled without assessment data, but a sent return still
            // opens.
            if (NsrEnvironment.CurFolder == FolderType.ToSend && !ExistHeDing)
                return "本期该申报表无核定信息，不能填写！";
            return string.Empty;
        }

        /// <summary>已在其他行选择的品目不能再选</summary>
        private void row_BeforeZSPMSelect(object sender, CancelEventArgs e)
        {
            // An empty code is never counted as taken, and only other rows are compared with the
            // sender.
            UserControlSB051Row current = (UserControlSB051Row)sender;
            foreach (UserControlSB051Row row in rows)
                if (row != current && row.ZSPMDM != null && row.ZSPMDM.Length > 0 && row.ZSPMDM == current.ZSPMDM)
                {
                    MessageBox.Show(this, "该征税项目已经选择！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    e.Cancel = true;
                }
        }

        /// <summary>预缴类型代码（表头的选择框）</summary>
        private string YJLX
        {
            // Takes the code from the selected text, so "20 一般增值税预缴" yields "20". The list holds
            // only two items and one is selected from construction on, so the text is never
            // shorter than two characters.
            get { return comboBoxYJLX.Text.Substring(0, 2); }
        }

        private void comboBoxYJLX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every row gets the new code first and is then recalculated with it.
            foreach (UserControlSB051Row row in rows)
            {
                row.YJLX = YJLX;
                row.Caculate();
            }
        }

        /// <summary>预缴税额合计（申报表的税额）</summary>
        public decimal SE
        {
            get
            {
                // Adds the SE of every row, blank rows included.
                decimal se = 0;
                foreach (UserControlSB051Row row in rows)
                    se += row.SE;
                return se;
            }
        }

        private void row_ValueChanged(object sender, EventArgs e)
        {
            // Shared by every row and also called directly with nulls, so it ignores its
            // arguments.
            labelSE.Text = "合计税额：" + SE.ToString("#,##0.00");
        }

        private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            if (e.Button == toolBarSave)
                Save();
            else if (e.Button == toolBarPrint || e.Button == toolBarPreview)
            {
                // Prints or previews panelRows at its own size; the type box lies outside that
                // panel and is not printed.
                ContainerPrintLink link = new ContainerPrintLink(new PrintingSystem());
                link.DrawAreaSize = panelRows.Size;
                link.Container = panelRows;
                if (e.Button == toolBarPrint)
                    link.Print();
                else
                    link.PrintPreview(this);
            }
            else if (e.Button == toolBarClose)
                Close();
        }

        /// <summary>保存：选了品目的行，表头（税额为预缴税额合计），签名，写入发件箱</summary>
        public bool Save()
        {
            // Validate commits the focused control's pending edit before the row values are read.
            Validate();
            ValueAddedTax zzs = new ValueAddedTax();
            zzs.Head = new ZzsHead();
            zzs.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
            zzs.Head.NSRMC = NsrBasicInfor.Nsrmc;
            zzs.Head.SBBDM = NsrEnvironment.SBXMDM;
            zzs.Head.SBBMC = NsrEnvironment.SBXMMC;
            zzs.Head.SBBLX = "0";
            zzs.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            zzs.Head.SSQS = SSQS.ToString("yyyyMMdd");
            zzs.Head.SSQZ = SSQZ.ToString("yyyyMMdd");
            zzs.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            zzs.Head.ZSXMDM = NsrEnvironment.SBSZDM;
            zzs.Head.ZSXMMC = "增值税";
            zzs.Head.SE = SE.ToString();
            zzs.Body = new ValueAddedTaxBody();
            zzs.Body.DataHead = new ZzsBodyDataHead();
            zzs.Body.DataHead.NSRNM = NsrBasicInfor.Nsrnm;
            zzs.Body.DataHead.NSRSBH = NsrBasicInfor.Nsrsbh;
            zzs.Body.DataHead.SWGLM = NsrBasicInfor.Nsrnm;
            zzs.Body.DataHead.ZCLX = NsrBasicInfor.Djlxmc;
            zzs.Body.DataHead.DZ = NsrBasicInfor.Jydz;
            zzs.Body.DataHead.KHYH = NsrBasicInfor.Khyhmc;
            zzs.Body.DataHead.KHZH = NsrBasicInfor.Khzh;
            ArrayList dataRows = new ArrayList();
            foreach (UserControlSB051Row row in rows)
            {
                ZzsBodyDataRowsRow dataRow = row.DataRow;
                // A row returning null is left out of the saved lines.
                if (dataRow == null)
                    continue;
                // XH is renumbered over the kept rows: if rows 2 and 4 are filled, they are saved
                // as 1 and 2.
                dataRow.XH = (dataRows.Count + 1).ToString();
                dataRows.Add(dataRow);
            }
            zzs.Body.DataRows = (ZzsBodyDataRowsRow[])dataRows.ToArray(typeof(ZzsBodyDataRowsRow));
            if (NsrEnvironment.SaveCASign)
            {
                // A null password ends the save before anything is written.
                string password = GetCAPassword();
                if (password == null)
                    return false;
                // ZenmetorStream receives the report before CASign is set, so the stream holds it
                // without a signature block; the signature item is built right after.
                ZenmetorStream = new MemoryStream();
                StaticLib.Serial(zzs, ZenmetorStream);
                zzs.CASign = new CASign();
                zzs.CASign.BDList = new CASignItem[] { UserControlSBXMBase.GetCASignItem(this, NsrEnvironment.SBXMDM, null, password) };
            }
            // The file is written to the to-send directory, and ZenmetorData then holds what was
            // saved, so GetSbxmAbstract reports the tax just saved.
            StaticLib.Serial(zzs, Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
            ZenmetorData = zzs;
            TriggerSaveEvent();
            // The message reads SE from the current rows, the same sum written into the head.
            MessageBox.Show(this, "申报表保存成功！\r\n税额：" + SE.ToString("#,##0.00") + "元", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        public override SbxmAbstract GetSbxmAbstract()
        {
            ValueAddedTax zzs = ZenmetorData as ValueAddedTax;
            SbxmAbstract sa = new SbxmAbstract();
            sa.Nsrmc = NsrBasicInfor.Nsrmc;
            sa.Nsrsbh = NsrBasicInfor.Nsrsbh;
            sa.Sbbdm = NsrEnvironment.SBXMDM;
            sa.Sbbmc = NsrEnvironment.SBXMMC;
            sa.Sbblx = "0";
            if (NsrEnvironment.SaveCASign)
            {
                // A signed return is marked by suffixes on the code and name.
                sa.Sbbdm += ",CASign";
                sa.Sbbmc += ",CA签名";
            }
            sa.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            sa.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            sa.SSQS = SSQS.ToString("yyyyMMdd");
            sa.SSQZ = SSQZ.ToString("yyyyMMdd");
            sa.ZSXMDM = NsrEnvironment.SBSZDM;
            sa.ZSXMMC = "增值税";
            // The tax comes from the loaded or last saved return, not from unsaved edits, and is
            // "0" when nothing is saved.
            sa.SE = zzs == null ? "0" : zzs.Head.SE;
            return sa;
        }

        /// <summary>签名文件在前，申报表文件在后</summary>
        public override string[] GetDataFileList()
        {
            // Signature files come first and the report path last; the report path is listed even
            // when no report file exists.
            string[] caFiles = Directory.GetFiles(dataDirectory, caFileSearchPattern);
            string[] files = new string[caFiles.Length + 1];
            Array.Copy(caFiles, files, caFiles.Length);
            files[files.Length - 1] = Path.Combine(dataDirectory, sbFileName);
            return files;
        }

        public override bool DeleteToSendSbxm()
        {
            // File.Delete does nothing for a missing file, and the method always reports success.
            foreach (string file in GetDataFileList())
                File.Delete(file);
            return true;
        }
    }
}
