/*
 * Shows a small dialog for exporting controls to an HTML file and opening the result. Export2Html
 * is the entry point: it puts the single given control in PrintControls, sets FileName to a file
 * in a Temp folder beside the executable, and shows the form modally. On confirm, the chosen scale
 * and the controls go to SortedControl.ControlToHtml, and the written file is then launched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using Bravotix.Qyd.AppForms;

namespace Bravotix.Qyd.AppForms
{
	public class FormHtmlPrint : System.Windows.Forms.Form{
    
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button buttonShowHtml;
    private System.Windows.Forms.Button buttonCancel;
    private Bravotix.Qyd.Forms.EditBox editBoxRate;
    private System.Windows.Forms.RadioButton radioButtonOnePage;
    private System.Windows.Forms.RadioButton radioButtonRate;
    public System.Windows.Forms.Control[]PrintControls;
    public string FileName;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormHtmlPrint(){
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
    private void InitializeComponent()
    {
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.editBoxRate = new Bravotix.Qyd.Forms.EditBox();
      this.radioButtonRate = new System.Windows.Forms.RadioButton();
      this.radioButtonOnePage = new System.Windows.Forms.RadioButton();
      this.buttonShowHtml = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.editBoxRate);
      this.groupBox1.Controls.Add(this.radioButtonRate);
      this.groupBox1.Controls.Add(this.radioButtonOnePage);
      this.groupBox1.Location = new System.Drawing.Point(16, 24);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(256, 96);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "比例";
      // 
      // editBoxRate
      // 
      this.editBoxRate.IsModified = false;
      this.editBoxRate.Location = new System.Drawing.Point(96, 56);
      this.editBoxRate.Name = "editBoxRate";
      this.editBoxRate.Size = new System.Drawing.Size(72, 21);
      this.editBoxRate.TabIndex = 2;
      // 
      // radioButtonRate
      // 
      this.radioButtonRate.Location = new System.Drawing.Point(32, 56);
      this.radioButtonRate.Name = "radioButtonRate";
      this.radioButtonRate.Size = new System.Drawing.Size(72, 16);
      this.radioButtonRate.TabIndex = 1;
      this.radioButtonRate.Text = "比率";
      // 
      // radioButtonOnePage
      // 
      this.radioButtonOnePage.Checked = true;
      this.radioButtonOnePage.Location = new System.Drawing.Point(32, 24);
      this.radioButtonOnePage.Name = "radioButtonOnePage";
      this.radioButtonOnePage.Size = new System.Drawing.Size(144, 24);
      this.radioButtonOnePage.TabIndex = 0;
      this.radioButtonOnePage.TabStop = true;
      this.radioButtonOnePage.Text = "调整到一页";
      // 
      // buttonShowHtml
      // 
      this.buttonShowHtml.Location = new System.Drawing.Point(72, 136);
      this.buttonShowHtml.Name = "buttonShowHtml";
      this.buttonShowHtml.Size = new System.Drawing.Size(72, 24);
      this.buttonShowHtml.TabIndex = 1;
      this.buttonShowHtml.Text = "确定";
      this.buttonShowHtml.Click += new System.EventHandler(this.buttonShowHtml_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(152, 136);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(64, 24);
      this.buttonCancel.TabIndex = 3;
      this.buttonCancel.Text = "取消";
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // FormHtmlPrint
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
      this.ClientSize = new System.Drawing.Size(292, 181);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonShowHtml);
      this.Controls.Add(this.groupBox1);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormHtmlPrint";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "申报表转Html";
      this.Load += new System.EventHandler(this.FormHtmlPrint_Load);
      this.groupBox1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #region 其他函数
    private void buttonShowHtml_Click(object sender, System.EventArgs e)
    {
      if (PrintControls!=null){
        double Rate;
        // A rate of 0 means fit to one page; otherwise the edit box value is used, which Load
        // starts at 1.
        if (this.radioButtonOnePage.Checked) Rate =0; else Rate = (double)this.editBoxRate.Value;
        Control[] Cs=null;
        // A panel that wraps exactly one child is skipped, and its child is exported in its place.
        if ((PrintControls.Length==1)&&(PrintControls[0] is Panel)&&(PrintControls[0].Controls.Count==1)){
          Cs=new Control[1];
          Cs[0]=PrintControls[0].Controls[0];
        }
        if (Cs==null) Cs = PrintControls; 
        SortedControl.ControlToHtml(Cs, FileName, Rate); 
        try
        {
          // Internet Explorer is tried first, maximized; if starting it throws, the catch opens
          // the file with the system's default handler.
          ProcessStartInfo Info = new ProcessStartInfo("IExplore.exe");
          Info.WindowStyle = ProcessWindowStyle.Maximized;
          // Doubled backslashes are collapsed to single ones before the path is passed.
          Info.Arguments = FileName.Replace("\\\\", "\\");
          System.Diagnostics.Process.Start(Info);
        }
        catch { System.Diagnostics.Process.Start(FileName.Replace("\\\\", "\\"));}
        // Closing happens only when PrintControls is set; with null the button does nothing.
        this.Close();
      }
    }

    private void buttonCancel_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }
    private void FormHtmlPrint_Load(object sender, System.EventArgs e)
    {
      this.editBoxRate.Value = 1;
    }
    /// <summary>
    /// 导出到Html
    /// </summary>
    /// <param name="owner">父窗口</param>
    /// <param name="control">要导出的控件</param>
    /// <param name="name">输出名称，除去所在路径及扩展名，用于生成报表文件用</param>
    public static void Export2Html(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Control control, string name){
      Bravotix.Qyd.AppForms.FormHtmlPrint Form= new Bravotix.Qyd.AppForms.FormHtmlPrint();
      Form.PrintControls = new Control[1];      
      Form.PrintControls[0]=control;
      string Path = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Temp"); 
      if (!Directory.Exists(Path)) Directory.CreateDirectory(Path);
      // The same name always maps to the same file, so a later export replaces an earlier one.
      Form.FileName = System.IO.Path.Combine(Path, name + ".htm");
      Form.ShowDialog(owner);
    }
    #endregion
  }
}
