/*
 * A tax return form control that lets the user attach up to two file groups through a dialog and
 * then collects the saved return file and those attachments for sending. addAttachment writes the
 * chosen file names into labels and sets ExistsAttachment or ExistsAttachment2. GetDataFileList
 * later joins those label texts to the send directory, so the labels double as the stored
 * attachment names. GenerateSbFiles copies that list into a target folder. Adding or deleting an
 * attachment sets cellA0.Modified, and the Load handler and SetDisabledMode adjust colors and
 * which inputs are editable.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Bravotix.Qyd;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data.Zenmetor.Yys;
using Bravotix.Qyd.Print;

namespace Bravotix.Qyd.Sbxm07.Yys
{
    public partial class UserControlYys :  UserControlSBXMBase
	{
        public static string SzpmFileNamePattern = "*DJ_SZPM*";  //使用签名机进行加密后文件名称的匹配模式
        public static string TransportTaxCodes = "0121|0131";//0121,货物运输服务（港口码头）0131,货物运输服务（其他）

        public static string TaxItemCode = "02";
        public static string TaxItemName = "营业税";
        public static string FormCode = "SB004";
        public static string FormName = "营业税纳税申报表";
        public static string ReturnTypeCode = "0";

        /// <summary>
        /// The same code also appears as a literal in addAttachment, which tests Fjlx against the
        /// literal and does not read this field.
        /// </summary>
        public static string AttachmentFormCode = "PB006";
        public static string AttachmentFormName = "营业税运输业发票开具清单采集数据";

        public override string Title
        {
            get { return "上海市营业税纳税申报表"; }
        }
      
        /// <summary>
        /// Does nothing unless the dialog returns OK. Both branches read the same dialog properties
        /// (CGLFilePath, CRCFilePath, CGLFs, CGLJe), so the two groups differ only in which labels
        /// and flag they fill.
        /// </summary>
        public void addAttachment()
        { 
            AttachmentTypeForm form = new AttachmentTypeForm();
            form.Environment = NsrEnvironment;
            form.BasicInfor = this.NsrBasicInfor;

            DialogResult dr = form.ShowDialog();
            if (dr == DialogResult.OK)
            {
           
                // Fjlx is searched as a substring, so one selection string that contains both
                // codes fills both groups with the same paths, count and amount.
                if (form.Fjlx.IndexOf("PB006") != -1)
                {
                    labelCGL.Text = form.CGLFilePath;
                    labelCRC.Text = form.CRCFilePath;
                    labelCglFs.Text = form.CGLFs.ToString();
                    textBoxCglJe.Value = form.CGLJe;
                    this.ExistsAttachment = true;
                    groupBoxAttach.Show();
                }

                if (form.Fjlx.IndexOf("PB011") != -1)
                {
                    labelKcfpqd.Text = form.CGLFilePath;
                    labelKcfpqdCRC.Text = form.CRCFilePath;
                    labelKcfpqdFs.Text = form.CGLFs.ToString();
                    labelKcfpqdJe.Value = form.CGLJe;
                    groupBoxAttach2.Show();
                    this.ExistsAttachment2 = true;
                }
                

                // cellA0 is marked modified whenever the dialog returns OK, even if Fjlx matched
                // neither code.
                textBoxCglJe.Focus();
                cellA0.Modified = true; 
            }
        }

        /// <summary>
        /// Clears the first attachment group after a Yes answer. Resetting ExistsAttachment is what
        /// makes GetDataFileList stop including the CGL and CRC files.
        /// </summary>
        private void Labellink1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            DialogResult result = MessageBox.Show("确实要删除附件吗？", "提示", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                labelCGL.Text = "";
                labelCRC.Text = "";
                labelCglFs.Text = "";
                textBoxCglJe.Value = 0;
                groupBoxAttach.Hide();
                this.ExistsAttachment = false;
                cellA0.Modified = true;
            }
        }
           
        /// <summary>
        /// An existing file of the same name in destfolder is overwritten. A missing source returns
        /// an empty string rather than throwing.
        /// </summary>
        private string copyFile(string sourcefilepath, string destfolder)
        {
            if (System.IO.File.Exists(sourcefilepath))
            {
                System.IO.FileInfo fileinfo = new System.IO.FileInfo(sourcefilepath);
                string destfilepath = System.IO.Path.Combine(destfolder, fileinfo.Name);
                fileinfo.CopyTo(destfilepath, true);
                return destfilepath;
            }
            else
                return "";
        }

        /// <summary>
        /// Returns null when GetDataFileList finds no return file. Otherwise each source is copied
        /// under its own file name. A source that disappeared before copying still takes up an
        /// element, but that element is an empty string, so the result has the same length as the
        /// source list.
        /// </summary>
        public string[] GenerateSbFiles(string path)
        {
            string[] YhsFiles = GetDataFileList();
            if (YhsFiles != null && YhsFiles.Length > 0)
            {
                System.Collections.ArrayList fileList = new System.Collections.ArrayList(YhsFiles.Length);
                string destfile;
                foreach (string yhsfile in YhsFiles)
                {
                    destfile = copyFile(yhsfile, path);
                    fileList.Add(destfile);
                }
                return (string[])fileList.ToArray(typeof(string));
            }
            else
                return null;
        }

        /// <summary>
        /// The return file SBFileName in ToSendDirectory must exist, or the result is null. When it
        /// exists it is always the first element, followed by the first group's list and CRC files
        /// and then the second group's. An attachment file is added only if its group flag is set
        /// and the file exists. If a label is empty, Path.Combine yields the directory path itself,
        /// and File.Exists returns false for a directory, so that entry is skipped.
        /// </summary>
        public string[] GetDataFileList()
        {
           
            string sbsjFile = System.IO.Path.Combine(this.NsrEnvironment.ToSendDirectory, this.SBFileName);

            if (System.IO.File.Exists(sbsjFile))
            {
                System.Collections.ArrayList fileList = new System.Collections.ArrayList();
                fileList.Add(sbsjFile);
                if (this.ExistsAttachment)
                {
                    string file1 = System.IO.Path.Combine(this.NsrEnvironment.ToSendDirectory, this.labelCGL.Text);
                    if (System.IO.File.Exists(file1))
                        fileList.Add(file1);
                    string file2 = System.IO.Path.Combine(this.NsrEnvironment.ToSendDirectory, this.labelCRC.Text);
                    if (System.IO.File.Exists(file2))
                        fileList.Add(file2);
                }

                if (this.ExistsAttachment2)
                {
                    string file3 = System.IO.Path.Combine(this.NsrEnvironment.ToSendDirectory, this.labelKcfpqd.Text);
                    if (System.IO.File.Exists(file3))
                        fileList.Add(file3);
                    string file4 = System.IO.Path.Combine(this.NsrEnvironment.ToSendDirectory, this.labelKcfpqdCRC.Text);
                    if (System.IO.File.Exists(file4))
                        fileList.Add(file4);
                }
                return (string[])fileList.ToArray(typeof(string));
            }
            else
                return null;
        }
     

        /// <summary>
        /// Only direct children of panelContent and groupBoxAttach that are TextBox or ComboBox are
        /// affected. groupBoxAttach2 is not touched. Re-enabling does not restore the background
        /// colors set when disabling. It calls LoadComplete instead.
        /// </summary>
        public void SetDisabledMode(bool disabled)
        {
            if (disabled)
            {
                panelContent.BackColor = this.colorGround;
                foreach (Control ctrl in panelContent.Controls)
                {
                    if (ctrl is System.Windows.Forms.TextBox
                        || ctrl is System.Windows.Forms.ComboBox
                        )
                    {
                        ctrl.Enabled = !disabled;
                        ctrl.BackColor = panelContent.BackColor;
                    }
                }

                groupBoxAttach.BackColor = panelContent.BackColor;
                foreach(Control ctrl in groupBoxAttach.Controls)
                {
                    if (ctrl is System.Windows.Forms.TextBox
                        || ctrl is System.Windows.Forms.ComboBox )
                    {
                        ctrl.Enabled = !disabled;
                        ctrl.BackColor = panelContent.BackColor;
                    }
                }
            }
            else
            {
                foreach (Control ctrl in panelContent.Controls)
                {
                    if (ctrl is System.Windows.Forms.TextBox
                        || ctrl is System.Windows.Forms.ComboBox
                        )
                    {
                        ctrl.Enabled = !disabled;
                    }
                }
                foreach (Control ctrl in groupBoxAttach.Controls)
                {
                    if (ctrl is System.Windows.Forms.TextBox
                        || ctrl is System.Windows.Forms.ComboBox)
                    {
                        ctrl.Enabled = !disabled;
                    }
                }
                this.LoadComplete();
            }
        }

        
		/// <summary>
		/// ws_yhjhpj is cleared and every child whose name starts with "label" gets the background
		/// color in all three containers. Modified is reset last so these setup changes do not
		/// count as user edits.
		/// </summary>
		private void UserControlYys_Load(object sender, System.EventArgs e)
		{
            this.ws_yhjhpj = null;

            if (this.imgGround != null)
                this.BackgroundImage = this.imgGround;

            this.panelContent.BackColor = colorGround;
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
                if (this.panelContent.Controls[i].Name.ToString().StartsWith("label"))
                    this.panelContent.Controls[i].BackColor = colorGround;

            this.groupBoxAttach.BackColor = colorGround;
            for (int i = 0; i < this.groupBoxAttach.Controls.Count; i++)
                if (this.groupBoxAttach.Controls[i].Name.ToString().StartsWith("label"))
                    this.groupBoxAttach.Controls[i].BackColor = colorGround;

            this.groupBoxAttach2.BackColor = colorGround;
            for (int i = 0; i < this.groupBoxAttach2.Controls.Count; i++)
                if (this.groupBoxAttach2.Controls[i].Name.ToString().StartsWith("label"))
                    this.groupBoxAttach2.Controls[i].BackColor = colorGround;

            this.Labellink1.BackColor = colorGround;

            // Starts input focus at cellC0.
            this.ActiveControl = cellC0;

            Modified = false;
		}

        /// <summary>
        /// Returns true only when all six B cells are exactly empty strings. A cell holding only
        /// spaces counts as filled.
        /// </summary>
        public bool checkshuju()
        {
            if (cellB0.Text == "" && cellB1.Text == "" && cellB2.Text == "" && cellB3.Text == "" && cellB4.Text == "" && cellB5.Text == "")
                return true;
            else
                return false;
        }


        /// <summary>
        /// Mirrors Labellink1_LinkClicked for the second group: clears its labels, hides it and
        /// resets ExistsAttachment2, so GetDataFileList drops its files.
        /// </summary>
        private void linkLabelDelete_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            DialogResult result = MessageBox.Show("确实要删除附件吗？", "提示", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                labelKcfpqd.Text = "";
                labelKcfpqdCRC.Text = "";
                labelKcfpqdFs.Text = "";
                labelKcfpqdJe.Value = 0;
                groupBoxAttach2.Hide();
                this.ExistsAttachment2 = false;
                cellA0.Modified = true;
            }
        }

        protected override Label caLabel
        {
            get { return this.labelCASignContent; }
        }

        public override Point CALocation
        {
            // A fixed position, not derived from the layout of other controls.
            get { return new Point(100, 411); }
        }

        protected override string XSLKey
        {
            get { return "SB004"; }
        }

        /// <summary>
        /// Gives the first entry of CASign.BDList. It returns null when ZenmetorData is not a
        /// BusinessTaxReturnData (the is test also covers a null from the as cast), or when CASign
        /// or BDList is missing or empty.
        /// </summary>
        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                BusinessTaxReturnData zenmetor = this.ZenmetorData as BusinessTaxReturnData;
                if (zenmetor is BusinessTaxReturnData && zenmetor.CASign != null && zenmetor.CASign.BDList != null && zenmetor.CASign.BDList.Length > 0)
                    return zenmetor.CASign.BDList[0];
                else
                    return null;
            }
        }

		/// <summary>
		/// In the Undeclared folder no change event is raised. Elsewhere the event is raised only
		/// when the validated EditBox reports IsModified.
		/// </summary>
		private void UserControlYys_Validated(object sender, System.EventArgs e)
        {
            if (NsrEnvironment.CurFolder == FolderType.Undeclared)
                return;

            EditBox edit = sender as EditBox;
            if (edit.IsModified)
                this.TrigZenmetorChangedEvent();
        }
    }
}
