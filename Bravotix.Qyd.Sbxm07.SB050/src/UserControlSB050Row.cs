/*
 * Shows and edits one line of the SB050 table: a ZSXM item combo followed by code, SL, XSE,
 * WGJGYNSE and six result boxes. LoadZenmetorControl fills the row, and it must run before use,
 * because it sets the lookup table that Calculate and DataRow search by the selected code. Picking
 * an item flows through ComboBox_SelectedValueChanged into Calculate and then
 * editBoxXSE_Validated, and each step raises ValueChanged. Callers can veto an item choice through
 * BeforeZSPMSelect, and the row then returns to the value held when the list was opened.
 */
namespace Bravotix.Qyd.Sbxm07.SB050
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Bravotix.Qyd.Util;
	using Bravotix.Qyd.Data;
	using Bravotix.Qyd.Data.Zenmetor07;
	using Bravotix.Qyd.Forms;
	using Bravotix.Qyd.Controls;

	public class UserControlSB050Row : UserControl
	{
		/// <summary>
		/// Boxes 1–6 are read-only results; only the combo, XSE and WGJGYNSE take input.
		/// </summary>
		private UserControlComboEditBox editBoxZSXM;
		private EditBox editBoxSL;
		private EditBox editBox6;
		private EditBox editBox5;
		private EditBox editBox4;
		private EditBox editBox3;
		private EditBox editBox2;
		private EditBox editBox1;
		private EditBox editBoxPMDM;
		public NsrEnvironment NsrEnvironment;
		private EditBox editBoxXSE;
		private EditBox editBoxWGJGYNSE;
		private System.ComponentModel.Container components = null;

		#region UserControlSB050Row方法
		public UserControlSB050Row()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Hooked after InitializeComponent, since the combo exists only once that has run.
			this.editBoxZSXM.ComboBox.SelectedValueChanged += new EventHandler(this.ComboBox_SelectedValueChanged);
			this.editBoxZSXM.ComboBox.DropDown += new EventHandler(this.ComboBox_DropDown);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region UserControlSB050Row属性
		/// <summary>
		/// Builds a record for saving, or null when no item is chosen; ZSPMMC and SL come from the
		/// lookup row, so SL is the raw table string, not the percentage shown in editBoxSL.
		/// </summary>
		public XfsBodyDataRowsRow DataRow
		{
			get
			{
				if (this.editBoxZSXM.ComboBox.SelectedValue != null && this.editBoxZSXM.ComboBox.SelectedValue as string != string.Empty)
				{
					DataRow dataRow = this.sourceZSPMTable.Rows.Find(this.editBoxZSXM.ComboBox.SelectedValue);
					XfsBodyDataRowsRow row = new XfsBodyDataRowsRow();
					row.ZSPMDM = this.editBoxZSXM.ComboBox.SelectedValue as string;
					row.ZSPMMC = dataRow["ZSPMMC"] as string;
					row.XSE = this.editBoxXSE.Value.ToString();
					row.SL = dataRow["SL"] as string;
					row.WGJGYNSE = this.editBoxWGJGYNSE.Value.ToString();
					row.YJDYS = this.editBox1.Value.ToString();
					row.YJLJS = this.editBox2.Value.ToString();
					row.YIJDYS = this.editBox3.Value.ToString();
					row.YIJLJS = this.editBox4.Value.ToString();				
					row.WJDYS = this.editBox5.Value.ToString();
					row.WJLJS = this.editBox6.Value.ToString();			
					return row;
				}
				else
					return null;
			}
		}

		public string ZSPMDM
		{
			get
			{
				return this.editBoxZSXM.ComboBox.SelectedValue as string;
			}
		}

		public decimal XSE
		{
			get
			{
				return this.editBoxXSE.Value;
			}
		}

		/// <summary>
		/// Reads the unscaled SL that Calculate keeps in the Tag; it is 0 until Calculate has found
		/// an item, so it is always 0 outside the Zenmetor folder.
		/// </summary>
		public decimal SL
		{
			get
			{
				if (this.editBoxSL.Tag is decimal)
					return (decimal) this.editBoxSL.Tag;
				else
					return 0;
			}
		}

		public decimal WGJGYNSE
		{
			get
			{
				return this.editBoxWGJGYNSE.Value;
			}
		}

		public decimal YJDYS
		{
			get
			{
				return this.editBox1.Value;
			}
		}

		public decimal YJLJS
		{
			get
			{
				return this.editBox2.Value;
			}
		}

		public decimal YIJDYS
		{
			get
			{
				return this.editBox3.Value;
			}
		}

		public decimal YIJLJS
		{
			get
			{
				return this.editBox4.Value;
			}
		}

		public decimal WJDYS
		{
			get
			{
				return this.editBox5.Value;
			}
		}

		public decimal WJLJS
		{
			get
			{
				return this.editBox6.Value;
			}
		}
		
		public UserControlComboEditBox ZSXMControl
		{
			get
			{
				return this.editBoxZSXM;
			}
		}
		#endregion

		#region 私有字段
		/// <summary>
		/// Set only by LoadZenmetorControl in the Zenmetor folder; Rows.Find on it needs a primary
		/// key on the code column.
		/// </summary>
		private DataTable sourceZSPMTable = null;
		#endregion

		/// <summary>
		/// Fills the row from a saved record, or with zeros when dataRow is null. In the Zenmetor folder
		/// the item list is bound and the row stays editable; otherwise code, name and rate are
		/// shown as saved (the rate as a percentage, as in the editable mode) and the row is disabled.
		/// </summary>
		public void LoadZenmetorControl(DataTable szpmTable, XfsBodyDataRowsRow dataRow)
		{
			if ( this.NsrEnvironment.CurFolder == FolderType.Zenmetor )
			{			
				this.sourceZSPMTable = szpmTable;
				// Detached while binding and presetting the value, so loading raises neither
				// BeforeZSPMSelect nor ZSPMChanged; Calculate is called directly instead.
				this.editBoxZSXM.ComboBox.SelectedValueChanged -= new EventHandler(this.ComboBox_SelectedValueChanged);
				this.editBoxZSXM.ComboBox.DisplayMember = "ZSPMMC";
				this.editBoxZSXM.ComboBox.ValueMember = "ZSPMDM";
				this.editBoxZSXM.ComboBox.DataSource = new DataView(szpmTable);
				this.editBoxZSXM.Value = dataRow == null ? string.Empty : dataRow.ZSPMDM;
				this.editBoxZSXM.ComboBox.SelectedValueChanged += new EventHandler(this.ComboBox_SelectedValueChanged);
				Calculate();
			}
			else
			{
				this.editBoxPMDM.Text = dataRow == null ? string.Empty : dataRow.ZSPMDM;
				this.editBoxZSXM.TextBox.Text = dataRow == null ? string.Empty : dataRow.ZSPMMC;
				this.editBoxSL.Value = dataRow == null ? 0 : StaticLib.ToDecimal(dataRow.SL);
				// A stored SL below 1 is shown scaled by 100, e.g. 0.03 becomes 3.
				if ( this.editBoxSL.Value < 1 )
					this.editBoxSL.Value = this.editBoxSL.Value * 100;
			}
			
			this.editBox1.Value = dataRow == null ? 0 : StaticLib.ToDecimal(dataRow.YJDYS);
			this.editBox2.Value = dataRow == null ? 0 : StaticLib.ToDecimal(dataRow.YJLJS);
			this.editBox3.Value = dataRow == null ? 0 : StaticLib.ToDecimal(dataRow.YIJDYS);
			this.editBox4.Value = dataRow == null ? 0 : StaticLib.ToDecimal(dataRow.YIJLJS);
			this.editBox5.Value = dataRow == null ? 0 : StaticLib.ToDecimal(dataRow.WJDYS);
			this.editBox6.Value = dataRow == null ? 0 : StaticLib.ToDecimal(dataRow.WJLJS);
			this.editBoxXSE.Value = dataRow == null ? 0 : StaticLib.ToDecimal(dataRow.XSE);
			this.editBoxWGJGYNSE.Value = dataRow == null ? 0 : StaticLib.ToDecimal(dataRow.WGJGYNSE);
			// Recomputes boxes 1 and 5 from XSE, SL and WGJGYNSE, overwriting the YJDYS and WJDYS
			// just loaded.
			if ( this.NsrEnvironment.CurFolder == FolderType.Zenmetor)
				editBoxXSE_Validated(null, null);
			
			// Outside the Zenmetor folder the whole row is disabled, which makes it read-only.
			this.Enabled = this.NsrEnvironment.CurFolder == FolderType.Zenmetor;
			// Read-only TextBox children get the inactive color and the rest white.
			foreach( Control ctrl in this.Controls )
			{
				if ( ctrl is TextBox )
					(ctrl as TextBox).BackColor = ((TextBox)ctrl).ReadOnly ? SbxmBase.InActiveTextBoxBackColor : Color.White;
			}
		}

		#region TextBox Control
		private void InitializeComponent()
		{
			this.editBoxZSXM = new UserControlComboEditBox();
			this.editBox6 = new EditBox();
			this.editBox5 = new EditBox();
			this.editBox4 = new EditBox();
			this.editBox3 = new EditBox();
			this.editBox2 = new EditBox();
			this.editBox1 = new EditBox();
			this.editBoxWGJGYNSE = new EditBox();
			this.editBoxSL = new EditBox();
			this.editBoxXSE = new EditBox();
			this.editBoxPMDM = new EditBox();
			this.SuspendLayout();
			// 
			// editBoxZSXM
			// 
			this.editBoxZSXM.Location = new System.Drawing.Point(72, 0);
			this.editBoxZSXM.Name = "editBoxZSXM";
			this.editBoxZSXM.Size = new System.Drawing.Size(104, 23);
			this.editBoxZSXM.TabIndex = 1;
			this.editBoxZSXM.Value = "";
			// 
			// editBox6
			// 
			this.editBox6.AutoSize = false;
			this.editBox6.IsModified = false;
			this.editBox6.Location = new System.Drawing.Point(886, 0);
			this.editBox6.Name = "editBox6";
			this.editBox6.ReadOnly = true;
			this.editBox6.Size = new System.Drawing.Size(98, 23);
			this.editBox6.TabIndex = 10;
			// 
			// editBox5
			// 
			this.editBox5.AutoSize = false;
			this.editBox5.IsModified = false;
			this.editBox5.Location = new System.Drawing.Point(788, 0);
			this.editBox5.Name = "editBox5";
			this.editBox5.ReadOnly = true;
			this.editBox5.Size = new System.Drawing.Size(98, 23);
			this.editBox5.TabIndex = 9;
			// 
			// editBox4
			// 
			this.editBox4.AutoSize = false;
			this.editBox4.IsModified = false;
			this.editBox4.Location = new System.Drawing.Point(690, 0);
			this.editBox4.Name = "editBox4";
			this.editBox4.ReadOnly = true;
			this.editBox4.Size = new System.Drawing.Size(98, 23);
			this.editBox4.TabIndex = 8;
			// 
			// editBox3
			// 
			this.editBox3.AutoSize = false;
			this.editBox3.IsModified = false;
			this.editBox3.Location = new System.Drawing.Point(592, 0);
			this.editBox3.Name = "editBox3";
			this.editBox3.ReadOnly = true;
			this.editBox3.Size = new System.Drawing.Size(98, 23);
			this.editBox3.TabIndex = 7;
			// 
			// editBox2
			// 
			this.editBox2.AutoSize = false;
			this.editBox2.IsModified = false;
			this.editBox2.Location = new System.Drawing.Point(494, 0);
			this.editBox2.Name = "editBox2";
			this.editBox2.ReadOnly = true;
			this.editBox2.Size = new System.Drawing.Size(98, 23);
			this.editBox2.TabIndex = 6;
			// 
			// editBox1
			// 
			this.editBox1.AutoSize = false;
			this.editBox1.IsModified = false;
			this.editBox1.Location = new System.Drawing.Point(396, 0);
			this.editBox1.Name = "editBox1";
			this.editBox1.ReadOnly = true;
			this.editBox1.Size = new System.Drawing.Size(98, 23);
			this.editBox1.TabIndex = 5;
			// 
			// editBoxWGJGYNSE
			// 
			this.editBoxWGJGYNSE.AutoSize = false;
			this.editBoxWGJGYNSE.IsModified = false;
			this.editBoxWGJGYNSE.Location = new System.Drawing.Point(308, 0);
			this.editBoxWGJGYNSE.Name = "editBoxWGJGYNSE";
			this.editBoxWGJGYNSE.Size = new System.Drawing.Size(88, 23);
			this.editBoxWGJGYNSE.TabIndex = 4;
			this.editBoxWGJGYNSE.Validated += new System.EventHandler(this.editBoxXSE_Validated);
			this.editBoxWGJGYNSE.Enter += new System.EventHandler(this.editBoxXSE_Enter);
			// 
			// editBoxSL
			// 
			this.editBoxSL.AutoSize = false;
			this.editBoxSL.IsModified = false;
			this.editBoxSL.Location = new System.Drawing.Point(264, 0);
			this.editBoxSL.Name = "editBoxSL";
			this.editBoxSL.ReadOnly = true;
			this.editBoxSL.Size = new System.Drawing.Size(44, 23);
			this.editBoxSL.TabIndex = 3;
			// 
			// editBoxXSE
			// 
			this.editBoxXSE.AutoSize = false;
			this.editBoxXSE.DecimalFormat = "#,##0.#0##";
			this.editBoxXSE.DecimalRound = 4;
			this.editBoxXSE.IsModified = false;
			this.editBoxXSE.Location = new System.Drawing.Point(176, 0);
			this.editBoxXSE.Name = "editBoxXSE";
			this.editBoxXSE.Size = new System.Drawing.Size(88, 23);
			this.editBoxXSE.TabIndex = 2;
			this.editBoxXSE.Validated += new System.EventHandler(this.editBoxXSE_Validated);
			this.editBoxXSE.Enter += new System.EventHandler(this.editBoxXSE_Enter);
			// 
			// editBoxPMDM
			// 
			this.editBoxPMDM.AutoSize = false;
			this.editBoxPMDM.IsModified = false;
			this.editBoxPMDM.Location = new System.Drawing.Point(0, 0);
			this.editBoxPMDM.Name = "editBoxPMDM";
			this.editBoxPMDM.ReadOnly = true;
			this.editBoxPMDM.Size = new System.Drawing.Size(72, 23);
			this.editBoxPMDM.TabIndex = 0;
			// 
			// UserControlSB050Row
			// 
			this.Controls.Add(this.editBoxZSXM);
			this.Controls.Add(this.editBox6);
			this.Controls.Add(this.editBox5);
			this.Controls.Add(this.editBox4);
			this.Controls.Add(this.editBox3);
			this.Controls.Add(this.editBox2);
			this.Controls.Add(this.editBox1);
			this.Controls.Add(this.editBoxWGJGYNSE);
			this.Controls.Add(this.editBoxSL);
			this.Controls.Add(this.editBoxXSE);
			this.Controls.Add(this.editBoxPMDM);
			this.Name = "UserControlSB050Row";
			this.Size = new System.Drawing.Size(984, 23);
			this.ResumeLayout(false);
		}
		#endregion
		#region
		/// <summary>
		/// ZSPMChanged follows an item change; ValueChanged follows every recalculation;
		/// BeforeZSPMSelect lets a handler cancel an item change.
		/// </summary>
		public event System.EventHandler ZSPMChanged;
		public event System.EventHandler ValueChanged;
		public event System.ComponentModel.CancelEventHandler BeforeZSPMSelect;
		/// <summary>
		/// Captured by ComboBox_DropDown so a cancelled choice can be undone.
		/// </summary>
		object previousValue = string.Empty;
		private void ComboBox_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if (BeforeZSPMSelect != null)
			{
				CancelEventArgs ce = new CancelEventArgs();
				BeforeZSPMSelect(this, ce);
				if ( ce.Cancel )
				{
					// Detached so restoring the old value does not re-enter this handler; a null
					// previous value becomes an empty selection.
					this.editBoxZSXM.ComboBox.SelectedValueChanged -= new EventHandler(this.ComboBox_SelectedValueChanged);
                    if (previousValue == null)
                        this.editBoxZSXM.Value = string.Empty;
                    else
                        this.editBoxZSXM.Value = previousValue;
					this.editBoxZSXM.ComboBox.SelectedValueChanged += new EventHandler(this.ComboBox_SelectedValueChanged);
				}
			}
			// Runs even after a cancel, so the recomputed boxes match the restored item.
			Calculate();
			editBoxXSE_Validated(null, null);
			if ( ZSPMChanged != null )
				ZSPMChanged( this, e );
		}

		/// <summary>
		/// With an item chosen, takes its SL from the lookup table, keeps the raw value in the Tag
		/// and shows a value below 1 as a percentage. With no item, every EditBox child is zeroed
		/// instead.
		/// </summary>
		private void Calculate()
		{
			string zspmdm = editBoxZSXM.ComboBox.SelectedValue as string;
			if ( zspmdm != null && zspmdm != string.Empty )
			{
				DataRow dataRow = this.sourceZSPMTable.Rows.Find(zspmdm);			
				this.editBoxSL.Value = StaticLib.ToDecimal(dataRow["SL"] as string);
				this.editBoxSL.Tag = this.editBoxSL.Value;
				if ( this.editBoxSL.Value < 1 )
					this.editBoxSL.Value = this.editBoxSL.Value * 100;
				this.editBoxPMDM.Text = this.editBoxZSXM.ComboBox.SelectedValue as string;
			}
			else
			{
				foreach ( Control control in this.Controls )
				{
					if ( control is EditBox )
						(control as EditBox).Value = 0;				
				}
			}
			if ( ValueChanged != null )
				ValueChanged( this, null );
		}
		#endregion


		/// <summary>
		/// Turns Enter into moving to the next field: an EditForm parent, matched by its runtime
		/// type name, handles it through DoTabFoc, and any other parent gets a Tab keystroke.
		/// Either way the Enter is consumed.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if ( msg.WParam.ToInt32() == (int)Keys.Enter )
			{
				if(this.Parent.GetType().ToString() == "Bravotix.Qyd.AppForms.EditForm")
				{
					Bravotix.Qyd.AppForms.EditForm frmParent = (Bravotix.Qyd.AppForms.EditForm)this.Parent;
					frmParent.DoTabFoc();
					return true;
				}
				SendKeys.Send("{Tab}");
				return true;
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}

		/// <summary>
		/// Shared by the XSE and WGJGYNSE boxes; with no item chosen, it shows an error and sends
		/// focus back to the combo.
		/// </summary>
		private void editBoxXSE_Enter(object sender, EventArgs e)
		{
			string zspmdm = editBoxZSXM.ComboBox.SelectedValue as string;
			if ( zspmdm == null || zspmdm == string.Empty )
			{
				MessageBox.Show(this, "请先选择征税项目！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.editBoxZSXM.Focus();
			}
		}

		private void editBoxXSE_Validated(object sender, EventArgs e)
		{
			// Uses the unscaled SL. For example, XSE 1000, SL 0.03 and WGJGYNSE 10 give box 1 =
			// 20, and with box 3 at 5, box 5 = 15.
			this.editBox1.Value = this.editBoxXSE.Value * this.SL - this.editBoxWGJGYNSE.Value;
			this.editBox5.Value = this.editBox1.Value - this.editBox3.Value;
			if (this.ValueChanged != null)
				this.ValueChanged(sender, e);
		}

        private void ComboBox_DropDown(object sender, EventArgs e)
        {
            previousValue = this.editBoxZSXM.ComboBox.SelectedValue;
        }
	}
}
