/*
 * Shows a modal dialog in which the user picks one of two XML invoice lists, then validates and
 * reads it. The list is deserialized as the type the radio buttons select, and its records are
 * counted and their amounts summed across every taxpayer. The file and any .CRC file of the same
 * name beside it are then copied into the outbox. The caller reads Fjlx, the file names, CGLFs and
 * CGLJe after DialogResult.OK. Environment must be set before OK is clicked.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.Yys
{
	/// <summary>
	/// 选择附件：the dialog UserControlYys.addAttachment opens. The user
	/// picks the kind of list (PB006 运输发票开具清单 or PB011 货物运输业营业额扣除发票清单) and its
	/// file; the file and its check file (same name, extension .CRC, when there is one) are copied
	/// into the outbox, and the dialog gives their names, the number of invoices and their amount.
	/// </summary>
	public class AttachmentTypeForm : Form
	{
		private RadioButton radioButtonPB006;
		private RadioButton radioButtonPB011;
		private TextBox textBoxFile;
		private Button buttonBrowse;
		private Button buttonOK;
		private Button buttonCancel;

		/// <summary>申报表运行环境（附件复制到其发件箱）</summary>
		public NsrEnvironment Environment;
		public NsrBasicInfor BasicInfor;
		/// <summary>附件类型代码：PB006 或 PB011</summary>
		public string Fjlx = string.Empty;
		/// <summary>复制到发件箱的清单文件名</summary>
		public string CGLFilePath = string.Empty;
		/// <summary>复制到发件箱的校验文件名</summary>
		public string CRCFilePath = string.Empty;
		/// <summary>发票份数</summary>
		public int CGLFs;
		/// <summary>发票金额合计</summary>
		public decimal CGLJe;

		public AttachmentTypeForm()
		{
			radioButtonPB006 = new RadioButton();
			radioButtonPB006.Text = "运输发票开具清单（PB006）";
			radioButtonPB006.Location = new Point(16, 12);
			radioButtonPB006.Size = new Size(300, 22);
			// PB006 starts checked, so Fjlx is PB006 unless the user switches.
			radioButtonPB006.Checked = true;
			radioButtonPB011 = new RadioButton();
			radioButtonPB011.Text = "货物运输业营业额扣除发票清单（PB011）";
			radioButtonPB011.Location = new Point(16, 38);
			radioButtonPB011.Size = new Size(300, 22);
			textBoxFile = new TextBox();
			textBoxFile.Location = new Point(16, 70);
			textBoxFile.Size = new Size(300, 21);
			buttonBrowse = new Button();
			buttonBrowse.Text = "浏览...";
			buttonBrowse.Location = new Point(324, 68);
			buttonBrowse.Click += new EventHandler(buttonBrowse_Click);
			buttonOK = new Button();
			buttonOK.Text = "确定(&O)";
			buttonOK.Location = new Point(160, 104);
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel = new Button();
			buttonCancel.Text = "取消(&C)";
			// Only Cancel carries a DialogResult, so OK leaves the dialog open until
			// buttonOK_Click sets the result after a successful copy.
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(248, 104);
			Controls.AddRange(new Control[] { radioButtonPB006, radioButtonPB011, textBoxFile, buttonBrowse, buttonOK, buttonCancel });
			CancelButton = buttonCancel;
			ClientSize = new Size(412, 140);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "添加附件";
		}

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			// The filter offers only .xml files, but the path can also be typed, which is why
			// buttonOK_Click checks that the file exists.
			dialog.Filter = "发票清单文件(*.xml)|*.xml";
			if (dialog.ShowDialog(this) == DialogResult.OK)
				textBoxFile.Text = dialog.FileName;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// A blank or missing path shows a message and returns, leaving the dialog open and
			// every result field unchanged.
			if (!File.Exists(textBoxFile.Text))
			{
				MessageBox.Show(this, "请选择附件文件！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			try
			{
				Fjlx = radioButtonPB006.Checked ? "PB006" : "PB011";
				// The counters are reset so that a retry after a failed attempt starts from zero.
				// For example, two taxpayers with 3 and 2 records give CGLFs = 5.
				CGLFs = 0;
				CGLJe = 0;
				if (radioButtonPB006.Checked)
				{
					Bravotix.Qyd.Data.Zenmetor.YSFPCGLJK.SCHEMA list = StaticLib.DeSerialize(textBoxFile.Text, typeof(Bravotix.Qyd.Data.Zenmetor.YSFPCGLJK.SCHEMA)) as Bravotix.Qyd.Data.Zenmetor.YSFPCGLJK.SCHEMA;
					// A null TAXPAYER, Records or Record list is skipped, so a list without
					// records gives 0 invoices and a 0 amount rather than an error.
					if (list.TAXPAYER != null)
						foreach (Bravotix.Qyd.Data.Zenmetor.YSFPCGLJK.TAXPAYERType taxpayer in list.TAXPAYER)
							if (taxpayer.Records != null && taxpayer.Records.Record != null)
								foreach (Bravotix.Qyd.Data.Zenmetor.YSFPCGLJK.RecordType record in taxpayer.Records.Record)
								{
									CGLFs++;
									// PB006 sums KPJE for each record, while the PB011 branch sums
									// YFJE.
									CGLJe += StaticLib.ToDecimal(record.KPJE);
								}
				}
				else
				{
					Bravotix.Qyd.Data.Zenmetor.YSFPDKLJK.SCHEMA list = StaticLib.DeSerialize(textBoxFile.Text, typeof(Bravotix.Qyd.Data.Zenmetor.YSFPDKLJK.SCHEMA)) as Bravotix.Qyd.Data.Zenmetor.YSFPDKLJK.SCHEMA;
					if (list.TAXPAYER != null)
						foreach (Bravotix.Qyd.Data.Zenmetor.YSFPDKLJK.TAXPAYERType taxpayer in list.TAXPAYER)
							if (taxpayer.Records != null && taxpayer.Records.Record != null)
								foreach (Bravotix.Qyd.Data.Zenmetor.YSFPDKLJK.RecordType record in taxpayer.Records.Record)
								{
									CGLFs++;
									CGLJe += StaticLib.ToDecimal(record.YFJE);
								}
				}
				CGLFilePath = Path.GetFileName(textBoxFile.Text);
				// Only the bare file name is kept, and the copy overwrites any outbox file of the
				// same name.
				File.Copy(textBoxFile.Text, Path.Combine(Environment.ToSendDirectory, CGLFilePath), true);
				// For example, list.xml is paired with list.CRC in the same folder. CRCFilePath
				// stays empty when no such file exists.
				string crc = Path.ChangeExtension(textBoxFile.Text, ".CRC");
				CRCFilePath = File.Exists(crc) ? Path.GetFileName(crc) : string.Empty;
				if (CRCFilePath.Length > 0)
					File.Copy(crc, Path.Combine(Environment.ToSendDirectory, CRCFilePath), true);
				// This is reached only after both copies succeed, and setting the result closes
				// the modal dialog.
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				// Any failure in reading, parsing or copying lands here. The dialog stays open,
				// but Fjlx, the counts and CGLFilePath may already hold values from this attempt.
				StaticLib.WrtieErrorLog(ex.ToString());
				MessageBox.Show(this, "附件读取失败：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
