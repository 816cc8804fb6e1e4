/*
 * Shows the rejected import records, given through SetDataSource, in a fixed read-only dialog
 * closed by its OK button, one line per record with its line number and reason.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.Sbxm07.JH001
{
	/// <summary>
	/// 导入错误信息：lists the records that the XML import rejected, one line each, with the
	/// record's line number (column HC) and the reason (column NR). UserControlHGWSPZ.ImportXml
	/// shows it.
	/// </summary>
	public class FormErrorShow : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.DataGridView gridErrors;
		private System.Windows.Forms.Button buttonOK;

		public FormErrorShow()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.gridErrors = new System.Windows.Forms.DataGridView();
			this.buttonOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.gridErrors)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Location = new System.Drawing.Point(8, 8);
			this.labelTitle.Size = new System.Drawing.Size(496, 20);
			this.labelTitle.Text = "以下记录有错误，未导入：";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gridErrors
			// 
			this.gridErrors.AllowUserToAddRows = false;
			this.gridErrors.AllowUserToDeleteRows = false;
			this.gridErrors.AutoGenerateColumns = false;
			this.gridErrors.BackgroundColor = System.Drawing.SystemColors.Control;
			this.gridErrors.Location = new System.Drawing.Point(8, 32);
			this.gridErrors.ReadOnly = true;
			this.gridErrors.RowHeadersVisible = false;
			this.gridErrors.Size = new System.Drawing.Size(496, 232);
			DataGridViewTextBoxColumn hc = new DataGridViewTextBoxColumn();
			hc.DataPropertyName = "HC";
			hc.HeaderText = "行次";
			hc.Width = 60;
			DataGridViewTextBoxColumn nr = new DataGridViewTextBoxColumn();
			nr.DataPropertyName = "NR";
			nr.HeaderText = "错误原因";
			nr.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.gridErrors.Columns.AddRange(new DataGridViewColumn[] { hc, nr });
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(216, 276);
			this.buttonOK.Size = new System.Drawing.Size(80, 24);
			this.buttonOK.Text = "确定(&O)";
			// 
			// FormErrorShow
			// 
			this.AcceptButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(512, 310);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.gridErrors);
			this.Controls.Add(this.labelTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "导入错误信息";
			((System.ComponentModel.ISupportInitialize)(this.gridErrors)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>要显示的错误：a table with the columns HC (行次) and NR (错误原因)</summary>
		public void SetDataSource(DataTable errors)
		{
			// Columns bind by name to HC and NR, and automatic column generation is off, so any
			// other columns of the table stay hidden.
			gridErrors.DataSource = errors;
		}
	}
}
