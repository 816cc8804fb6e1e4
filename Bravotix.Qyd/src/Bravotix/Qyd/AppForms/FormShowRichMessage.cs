/*
 * A fixed-size dialog that shows read-only text in a RichTextBox above an OK button. The caller
 * sets the plain text first with SetMessages and then adds highlighted lines with SetSpecialText.
 * The order matters because SetMessages replaces the whole text, including any styled part already
 * added.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.AppForms
{
	/// <summary>
	/// 显示一段说明文字，其中一段以指定的字体和颜色突出显示（如申报表保存后的税额，092 的 FormZenmetorZzs03.Save）：
	/// SetMessages gives the text, SetSpecialText the highlighted part, which is added after it.
	/// </summary>
	public class FormShowRichMessage : Form
	{
		private RichTextBox richTextBox;
		private Button buttonOK;

		public FormShowRichMessage()
		{
			Text = Application.ProductName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(420, 220);
			richTextBox = new RichTextBox();
			richTextBox.ReadOnly = true;
			richTextBox.BorderStyle = BorderStyle.None;
			richTextBox.BackColor = SystemColors.Control;
			richTextBox.SetBounds(12, 12, 396, 160);
			buttonOK = new Button();
			buttonOK.Text = "确定";
			buttonOK.SetBounds(170, 184, 80, 26);
			buttonOK.DialogResult = DialogResult.OK;
			Controls.Add(richTextBox);
			Controls.Add(buttonOK);
			// Enter and Esc both close the dialog with DialogResult.OK.
			AcceptButton = CancelButton = buttonOK;
		}

		/// <summary>显示的文字（取代原有的）</summary>
		public void SetMessages(string message)
		{
			richTextBox.Text = message;
		}

		/// <summary>在文字之后加一段突出显示的文字</summary>
		public void SetSpecialText(string text, Font font, Color color)
		{
			// The line break comes first, so each highlighted part starts on its own line. Several
			// calls add several lines, each with its own font and color.
			richTextBox.AppendText("\r\n");
			int start = richTextBox.TextLength;
			richTextBox.AppendText(text);
			richTextBox.Select(start, text.Length);
			richTextBox.SelectionFont = font;
			richTextBox.SelectionColor = color;
			// Clearing the selection leaves the caret at the start with nothing shown as selected.
			richTextBox.Select(0, 0);
		}
	}
}
