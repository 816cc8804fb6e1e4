/*
 * Builds a list of invoice-detail archive files, extracts them into a tmp folder under the
 * application directory, and merges the extracted XML reports into one file whose path is returned
 * to the caller. Add opens FileSelectionForm with this form's radioIndex and DeclarationCode and
 * appends the chosen paths. Delete removes the selected path, and Next extracts according to
 * radioIndex and calls GetSumFile. GetSumFile folds each later report into the first: it adds
 * summary counts and amounts, widens the date range, and appends invoice, lost-invoice and
 * cancelled-invoice rows after duplicate checks. The form closes with OK only when GetSumFile
 * returns a non-empty path.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd.Util;
using System.IO;
using Tykp.Qyd.SBSJCheck;
using Tykp.Qyd.SBSJCheck.DataFPP;
using Tykp.Qyd.SBSJCheck.Zip;

namespace Invoices.DetailReporting
{
	/// <summary>
	/// Set radioIndex and DeclarationCode before showing the dialog, and read InputFileName after
	/// it returns DialogResult.OK.
	/// </summary>
	public class FormAddSJWJ : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox listBoxFileName;
        private System.Windows.Forms.Button buttonDel;
        private System.Windows.Forms.Button buttonAdd;
        /// <summary>
        /// Path of the merged XML file. It is an empty string when merging stopped on an error, and
        /// null until Next gets as far as merging.
        /// </summary>
        public String InputFileName;
        /// <summary>
        /// Chooses the extraction method: 2 uses CheckSBSJ.UpZipFiles, and 3 uses ZipUtility.UnZip2
        /// and then picks every *.xml file. Any other value yields no files at Next. The value is
        /// also copied into FileSelectionForm.
        /// </summary>
        public int radioIndex;
        public string DeclarationCode;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Holds the paths in the same order as the listBoxFileName items, so an index in one is
        /// valid in the other. buttonAdd and buttonDel always change both together.
        /// </summary>
        private ArrayList inputFileList = new ArrayList();
        public FormAddSJWJ()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only on an explicit Dispose call, not on the
			// finalizer path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        private void InitializeComponent()
        {
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.listBoxFileName = new System.Windows.Forms.ListBox();
            this.buttonDel = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonNext
            // 
            this.buttonNext.Location = new System.Drawing.Point(192, 208);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(57, 28);
            this.buttonNext.TabIndex = 27;
            this.buttonNext.Text = "下一步";
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(80, 208);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(57, 28);
            this.buttonCancel.TabIndex = 26;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(40, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 15);
            this.label1.TabIndex = 25;
            this.label1.Text = "文件路径";
            // 
            // listBoxFileName
            // 
            this.listBoxFileName.HorizontalScrollbar = true;
            this.listBoxFileName.ItemHeight = 12;
            this.listBoxFileName.Location = new System.Drawing.Point(24, 40);
            this.listBoxFileName.Name = "listBoxFileName";
            this.listBoxFileName.Size = new System.Drawing.Size(248, 148);
            this.listBoxFileName.TabIndex = 28;
            // 
            // buttonDel
            // 
            this.buttonDel.Location = new System.Drawing.Point(288, 64);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(56, 32);
            this.buttonDel.TabIndex = 29;
            this.buttonDel.Text = "删除";
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(288, 115);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(56, 32);
            this.buttonAdd.TabIndex = 30;
            this.buttonAdd.Text = "添加";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // FormAddSJWJ
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(354, 262);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonDel);
            this.Controls.Add(this.listBoxFileName);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddSJWJ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择数据文件 – 开票明细报送";
            this.ResumeLayout(false);

        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a modal form closes it with that result.
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Deserializes every extracted file first and, if any fails, prompts and returns ""
        /// without writing anything. A single file is returned unchanged. Otherwise dataFPPs[0] is
        /// changed in place with each later report and written back over tmpfpmxFiles[0]. Callers
        /// must pass a non-empty array.
        /// </summary>
        private String GetSumFile(string[] tmpfpmxFiles)
        {
            InvoiceReport dataFPP = null;
            InvoiceReport[] dataFPPs = new InvoiceReport[tmpfpmxFiles.Length];
            for (int i = 0; i < tmpfpmxFiles.Length; i++)
            {
                dataFPPs[i] = CheckSBSJ.DeSerializeSBSJ(tmpfpmxFiles[i]);
                if (dataFPPs[i] == null)
                {
                    StaticLib.PromptMsg("压缩包中的xml文件" + tmpfpmxFiles[i] + "格式不正确，请重新添加!");
                    return "";
                }
            }
            dataFPP = dataFPPs[0];
            if (dataFPPs.Length == 1)
                return tmpfpmxFiles[0];
            if (dataFPPs.Length > 1)
            {
                for (int i = 1; i < dataFPPs.Length; i++)
                {
                    #region 明细合计
                    // The period is widened only when both reports carry both bounds. KSSJ keeps
                    // the smaller value and JSSJ the larger, as ordered by CompareTo.
                    if (dataFPP.FPSY.KSSJ != null && dataFPP.FPSY.JSSJ != null && dataFPPs[i].FPSY.KSSJ != null && dataFPPs[i].FPSY.JSSJ != null)
                    {
                        if (dataFPP.FPSY.KSSJ.CompareTo(dataFPPs[i].FPSY.KSSJ) > 0)
                            dataFPP.FPSY.KSSJ = dataFPPs[i].FPSY.KSSJ;
                        if (dataFPP.FPSY.JSSJ.CompareTo(dataFPPs[i].FPSY.JSSJ) < 0)
                            dataFPP.FPSY.JSSJ = dataFPPs[i].FPSY.JSSJ;
                    }
                    // Counts and amounts are stored as strings, so each is converted, added and
                    // written back. For example, ZPFS values "3" and "5" give "8"; the amount
                    // fields are added as decimals.
                    dataFPP.FPSY.ZPFS = "" + (StaticLib.ToInt(dataFPP.FPSY.ZPFS) + StaticLib.ToInt(dataFPPs[i].FPSY.ZPFS));
                    dataFPP.FPSY.ZPJE = "" + (StaticLib.ToDecimal(dataFPP.FPSY.ZPJE) + StaticLib.ToDecimal(dataFPPs[i].FPSY.ZPJE));
                    dataFPP.FPSY.TPFS = "" + (StaticLib.ToInt(dataFPP.FPSY.TPFS) + StaticLib.ToInt(dataFPPs[i].FPSY.TPFS));
                    dataFPP.FPSY.TPJE = "" + (StaticLib.ToDecimal(dataFPP.FPSY.TPJE) + StaticLib.ToDecimal(dataFPPs[i].FPSY.TPJE));
                    dataFPP.FPSY.FPFS = "" + (StaticLib.ToInt(dataFPP.FPSY.FPFS) + StaticLib.ToInt(dataFPPs[i].FPSY.FPFS));
                    dataFPP.FPSY.YSFS = "" + (StaticLib.ToInt(dataFPP.FPSY.YSFS) + StaticLib.ToInt(dataFPPs[i].FPSY.YSFS));
                    dataFPP.FPSY.JXFS = "" + (StaticLib.ToInt(dataFPP.FPSY.JXFS) + StaticLib.ToInt(dataFPPs[i].FPSY.JXFS));
                    dataFPP.FPSY.JLS = "" + (StaticLib.ToInt(dataFPP.FPSY.JLS) + StaticLib.ToInt(dataFPPs[i].FPSY.JLS));
                    #endregion
                    #region 发票明细
                    // KP.RecNum is kept as the number of categories in KPZL, not invoice rows.
                    // Incoming categories whose own RecNum is not positive are skipped.
                    if (StaticLib.ToInt(dataFPPs[i].KP.RecNum) > 0)
                    {
                        for (int j = 0; j < dataFPPs[i].KP.KPZL.Length; j++)
                        {
                            InvoiceCategoryRecord kpzl = dataFPPs[i].KP.KPZL[j];
                            if (StaticLib.ToInt(dataFPPs[i].KP.KPZL[j].RecNum) <= 0)
                                continue;
                            // When the merged report has no categories yet, the incoming category
                            // becomes the whole array. Later categories from the same file then go
                            // through the matching path below.
                            if (StaticLib.ToInt(dataFPP.KP.RecNum) <= 0)
                            {
                                dataFPP.KP.KPZL = new InvoiceCategoryRecord[1];
                                dataFPP.KP.KPZL[0] = kpzl;
                                dataFPP.KP.RecNum = 1 + "";
                                continue;
                            }
                            else
                            {
                                int index = 0;
                                // Linear search for a category with the same KPZLDM. If the loop
                                // finishes with index equal to Length, no category matched.
                                for (; index < dataFPP.KP.KPZL.Length; index++)
                                {
                                    if (kpzl.KPZLDM == dataFPP.KP.KPZL[index].KPZLDM)
                                        break;
                                }
                                if (index < dataFPP.KP.KPZL.Length)
                                {
                                    InvoiceCategoryRecord dataKpzl = dataFPP.KP.KPZL[index];
                                    // Any invoice whose number and code pair already exists in the
                                    // matching category rejects the whole merge. The return skips
                                    // serialization, so the first file stays as it was extracted.
                                    for (int m = 0; m < kpzl.DataRows.Length; m++)
                                    {
                                        for (int n = 0; n < dataKpzl.DataRows.Length; n++)
                                        {
                                            if (kpzl.DataRows[m].FPHM == dataKpzl.DataRows[n].FPHM && kpzl.DataRows[m].FPDM == dataKpzl.DataRows[n].FPDM)
                                            {
                                                StaticLib.PromptMsg("发票号码(" + kpzl.DataRows[m].FPHM + ")与发票代码(" + kpzl.DataRows[m].FPDM + ")存在重复,不能导入!");
                                                return "";
                                            }
                                        }
                                    }
                                    // Existing rows come first and incoming rows follow. For
                                    // example, 3 existing and 2 new rows give 5 rows and RecNum
                                    // "5".
                                    InvoiceIssueRecord[] ss = new InvoiceIssueRecord[dataKpzl.DataRows.Length + kpzl.DataRows.Length];
                                    for (int m = 0; m < dataKpzl.DataRows.Length; m++)
                                        ss[m] = dataKpzl.DataRows[m];
                                    for (int n = 0; n < kpzl.DataRows.Length; n++)
                                        ss[n + dataKpzl.DataRows.Length] = kpzl.DataRows[n];
                                    dataKpzl.DataRows = ss;
                                    dataKpzl.RecNum = "" + dataKpzl.DataRows.Length;
                                }
                                else
                                {
                                    // With no matching category, the incoming one is appended and
                                    // RecNum is set to the new category count.
                                    InvoiceCategoryRecord[] ss = new InvoiceCategoryRecord[dataFPP.KP.KPZL.Length + 1];
                                    for (int m = 0; m < dataFPP.KP.KPZL.Length; m++)
                                        ss[m] = dataFPP.KP.KPZL[m];
                                    ss[dataFPP.KP.KPZL.Length] = kpzl;
                                    dataFPP.KP.KPZL = ss;
                                    dataFPP.KP.RecNum = "" + dataFPP.KP.KPZL.Length;
                                }
                            }
                        }
                    }
                    #endregion
                    #region 遗失发票
                    // An empty merged section is replaced by the incoming section object itself,
                    // which may be null. Otherwise rows are appended only when the incoming
                    // section has records.
                    if (dataFPP.YSFP == null || dataFPP.YSFP.RecNum == null || StaticLib.ToInt(dataFPP.YSFP.RecNum) == 0)
                        dataFPP.YSFP = dataFPPs[i].YSFP;
                    else if (dataFPPs[i].YSFP != null && StaticLib.ToInt(dataFPPs[i].YSFP.RecNum) > 0)
                    {
                        for (int j = 0; j < dataFPPs[i].YSFP.DataRows.Length; j++)
                        {
                            for (int k = 0; k < dataFPP.YSFP.DataRows.Length; k++)
                            {
                                if (dataFPPs[i].YSFP.DataRows[j].FPDM == dataFPP.YSFP.DataRows[k].FPDM)
                                {
                                    // Rows with the same FPDM are treated as number ranges from
                                    // FPHS to FPHZ and are accepted only when the ranges do not
                                    // overlap. For example, take existing 100–199 and incoming
                                    // 150–250: 150 is not above 199 and 250 is not below 100, so
                                    // the merge is rejected.
                                    if (dataFPPs[i].YSFP.DataRows[j].FPHS.CompareTo(dataFPP.YSFP.DataRows[k].FPHZ) > 0 ||
                                        dataFPPs[i].YSFP.DataRows[j].FPHZ.CompareTo(dataFPP.YSFP.DataRows[k].FPHS) < 0)
                                        continue;
                                    StaticLib.PromptMsg("遗失发票存在重复,不能导入!");
                                    return "";
                                }
                            }
                        }
                        YSFPRow[] ysfp = new YSFPRow[dataFPP.YSFP.DataRows.Length + dataFPPs[i].YSFP.DataRows.Length];
                        for (int j = 0; j < dataFPP.YSFP.DataRows.Length; j++)
                            ysfp[j] = dataFPP.YSFP.DataRows[j];
                        for (int j = 0; j < dataFPPs[i].YSFP.DataRows.Length; j++)
                            ysfp[j + dataFPP.YSFP.DataRows.Length] = dataFPPs[i].YSFP.DataRows[j];
                        dataFPP.YSFP.DataRows = ysfp;
                        dataFPP.YSFP.RecNum = "" + dataFPP.YSFP.DataRows.Length;
                    }
                    #endregion
                    #region 缴销发票
                    // Cancelled invoices follow the same replace-or-append and range-overlap rules
                    // as the lost-invoice section.
                    if (dataFPP.JXFP == null || dataFPP.JXFP.RecNum == null || StaticLib.ToInt(dataFPP.JXFP.RecNum) == 0)
                        dataFPP.JXFP = dataFPPs[i].JXFP;
                    else if (dataFPPs[i].JXFP != null && StaticLib.ToInt(dataFPPs[i].JXFP.RecNum) > 0)
                    {
                        for (int j = 0; j < dataFPPs[i].JXFP.DataRows.Length; j++)
                        {
                            for (int k = 0; k < dataFPP.JXFP.DataRows.Length; k++)
                            {
                                if (dataFPPs[i].JXFP.DataRows[j].FPDM == dataFPP.JXFP.DataRows[k].FPDM)
                                {
                                    if (dataFPPs[i].JXFP.DataRows[j].FPHS.CompareTo(dataFPP.JXFP.DataRows[k].FPHZ) > 0 ||
                                        dataFPPs[i].JXFP.DataRows[j].FPHZ.CompareTo(dataFPP.JXFP.DataRows[k].FPHS) < 0)
                                        continue;
                                    StaticLib.PromptMsg("缴销发票存在重复,不能导入!");
                                    return "";
                                }
                            }
                        }
                        JXFPRow[] jxfp = new JXFPRow[dataFPP.JXFP.DataRows.Length + dataFPPs[i].JXFP.DataRows.Length];
                        for (int j = 0; j < dataFPP.JXFP.DataRows.Length; j++)
                            jxfp[j] = dataFPP.JXFP.DataRows[j];
                        for (int j = 0; j < dataFPPs[i].JXFP.DataRows.Length; j++)
                            jxfp[j + dataFPP.JXFP.DataRows.Length] = dataFPPs[i].JXFP.DataRows[j];
                        dataFPP.JXFP.DataRows = jxfp;
                        dataFPP.JXFP.RecNum = "" + dataFPP.JXFP.DataRows.Length;
                    }
                    #endregion
                }
            }
            // Reached only when every report merged without a duplicate. The merged data
            // overwrites the first extracted file, and that path is the result.
            StaticLib.Serial(dataFPP, tmpfpmxFiles[0]);
            return tmpfpmxFiles[0];
        }
        private void buttonNext_Click(object sender, System.EventArgs e)
        {
            if (listBoxFileName.Items.Count == 0)
                StaticLib.PromptMsg("请先添加文件!");
            else
            {
                string path = Path.Combine(Application.StartupPath, "tmp");
                // Files left in tmp from an earlier run are deleted so the *.xml scan sees only
                // this extraction. Subfolders are left in place.
                if (Directory.Exists(path))
                {
                    string[] fs = Directory.GetFiles(path);
                    foreach (string f in fs)
                        File.Delete(f);
                }
                else
                    Directory.CreateDirectory(path);
                string[] tmpfpmxFiles = null;
                if (radioIndex == 2)
                {
                    // Each call's returned array replaces tmpfpmxFiles, so after the loop it holds
                    // the array returned for the last listed file.
                    for (int i = 0; i < inputFileList.Count; i++)
                        tmpfpmxFiles = CheckSBSJ.UpZipFiles((string)inputFileList[i], path);
                }
                if (radioIndex == 3)
                {
                    for (int i = 0; i < inputFileList.Count; i++)
                    {
                        try
                        {
                            // A failing archive stops the whole step with a prompt. Files already
                            // extracted stay in tmp until the next click on Next clears them.
                            ZipUtility.UnZip2((string)inputFileList[i], path);
                        }
                        catch (Exception)
                        {
                            StaticLib.PromptMsg("zip文件格式不对,请重新添加!");
                            return;
                        }
                    }
                    tmpfpmxFiles = Directory.GetFiles(path, "*.xml");
                    if (tmpfpmxFiles == null || tmpfpmxFiles.Length == 0)
                    {
                        StaticLib.PromptMsg("压缩包中的文件应为xml格式文件，请重新添加！");
                        return;
                    }
                }
                // This check also catches a radioIndex other than 2 or 3, which leaves
                // tmpfpmxFiles null.
                if (tmpfpmxFiles == null || tmpfpmxFiles.Length == 0)
                    StaticLib.PromptMsg("导入文件纳税人识别号不一致.");
                else
                {
                    // An empty result means GetSumFile has already shown a prompt. The dialog
                    // stays open so the list can be edited and Next tried again.
                    InputFileName = GetSumFile(tmpfpmxFiles);
                    if (InputFileName == "")
                        return;
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void buttonAdd_Click(object sender, System.EventArgs e)
        {
            FileSelectionForm xzForm = new FileSelectionForm();
            xzForm.radioIndex = this.radioIndex;
            xzForm.DeclarationCode = this.DeclarationCode;
            // Cancelling the picker leaves the list unchanged.
            if (xzForm.ShowDialog(this) != DialogResult.OK)
                return;
            string[] inputs = xzForm.InputFileName;

            bool exists = false;
            // If any chosen path is already listed, the whole batch is rejected. Paths repeated
            // within the new batch are not compared with each other.
            for (int index = 0; index < inputFileList.Count && !exists; index++)
            {
                for (int i = 0; i < inputs.Length; i++)
                    if (inputs[i] == (string)inputFileList[index])
                    {
                        exists = true;
                        break;
                    }
            }
            if (exists)
                StaticLib.PromptMsg("相同文件已添加过了,无需再次添加!");
            else
            {
                for (int i = 0; i < inputs.Length; i++)
                {
                    inputFileList.Add(inputs[i]);
                    listBoxFileName.Items.Add(inputs[i]);
                }
            }
        }

        private void buttonDel_Click(object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected. Because the two lists run in parallel,
            // the same index removes the matching path from inputFileList.
            int index = listBoxFileName.SelectedIndex;
            if (index < 0)
                StaticLib.PromptMsg("请选择要删除的文件!");
            else
            {
                inputFileList.RemoveAt(index);
                listBoxFileName.Items.RemoveAt(index);
            }
        }
    }
}
