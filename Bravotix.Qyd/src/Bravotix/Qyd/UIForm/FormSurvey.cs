/*
 * Builds a fixed-size modal dialog that asks for one of three satisfaction choices plus a contact
 * name, a phone number and a free-text opinion. The answers are read back as trimmed strings
 * through read-only properties. Nothing is read inside the form itself; the caller checks the
 * value returned by ShowDialog first. The OK and Cancel buttons carry DialogResult values, so
 * clicking either one closes a ShowDialog call without any click handler. Enter and Esc are mapped
 * to the same two buttons through AcceptButton and CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 满意度调查（每月一次，HDReceiveProgress.CheckSurvey）：对电子报税服务的满意程度（MYDLX：1 满意，
	/// 2 基本满意，3 不满意）、联系人、联系电话和意见。
	/// </summary>
	public class FormSurvey : Form
	{
		private Label labelQuestion;
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private RadioButton radioButton3;
		private Label labelLXR;
		private TextBox textBoxLXR;
		private Label labelLXDH;
		private TextBox textBoxLXDH;
		private Label labelBZ;
		private TextBox textBoxBZ;
		private Button buttonOK;
		private Button buttonCancel;

		public FormSurvey()
		{
			labelQuestion = new Label();
			radioButton1 = new RadioButton();
			radioButton2 = new RadioButton();
			radioButton3 = new RadioButton();
			labelLXR = new Label();
			textBoxLXR = new TextBox();
			labelLXDH = new Label();
			textBoxLXDH = new TextBox();
			labelBZ = new Label();
			textBoxBZ = new TextBox();
			buttonOK = new Button();
			buttonCancel = new Button();
			SuspendLayout();
			labelQuestion.Location = new Point(12, 12);
			labelQuestion.Size = new Size(360, 20);
			labelQuestion.Text = "您对本月的电子报税服务是否满意？";
			// The first choice starts checked, and the three radio buttons share one container, so
			// exactly one of them is always selected.
			radioButton1.Checked = true;
			radioButton1.Location = new Point(24, 36);
			radioButton1.Text = "满意";
			radioButton2.Location = new Point(136, 36);
			radioButton2.Text = "基本满意";
			radioButton3.Location = new Point(248, 36);
			radioButton3.Text = "不满意";
			labelLXR.Location = new Point(12, 72);
			labelLXR.Size = new Size(64, 20);
			labelLXR.Text = "联系人";
			textBoxLXR.Location = new Point(80, 70);
			textBoxLXR.Size = new Size(100, 21);
			labelLXDH.Location = new Point(188, 72);
			labelLXDH.Size = new Size(64, 20);
			labelLXDH.Text = "联系电话";
			textBoxLXDH.Location = new Point(256, 70);
			textBoxLXDH.Size = new Size(116, 21);
			labelBZ.Location = new Point(12, 104);
			labelBZ.Size = new Size(64, 20);
			labelBZ.Text = "意见";
			textBoxBZ.Location = new Point(80, 102);
			textBoxBZ.Multiline = true;
			textBoxBZ.Size = new Size(292, 60);
			// Setting DialogResult on the button is what ends ShowDialog.
			// HDReceiveProgress.CheckSurvey builds a survey only when the result is OK; the other
			// button yields Cancel and no survey.
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Location = new Point(216, 176);
			buttonOK.Text = "提交(&O)";
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(297, 176);
			buttonCancel.Text = "以后再说";
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(384, 212);
			Controls.AddRange(new Control[] { labelQuestion, radioButton1, radioButton2, radioButton3, labelLXR, textBoxLXR,
				labelLXDH, textBoxLXDH, labelBZ, textBoxBZ, buttonOK, buttonCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormSurvey";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "满意度调查";
			ResumeLayout(false);
		}

		public string MYDLX
		{
			// Maps the checked button to a code: the first gives "1", the second "2", and anything
			// else "3". There is no empty result, because the first button starts checked.
			get { return radioButton1.Checked ? "1" : (radioButton2.Checked ? "2" : "3"); }
		}

		public string LXR
		{
			// This property, LXDH and BZ each read their box's current text and trim it, so input
			// made only of spaces comes back as an empty string.
			get { return textBoxLXR.Text.Trim(); }
		}

		public string LXDH
		{
			get { return textBoxLXDH.Text.Trim(); }
		}

		public string BZ
		{
			get { return textBoxBZ.Text.Trim(); }
		}
	}
}
