/*
 * Drives a form of numbered rows, each with a cellNcs{row} and a cellQms{row} EditBox that
 * GetEditBox finds by name. LoadZenmetorControl sets read-only state and colours first, then
 * SetControlParam wires validation and keyboard navigation, and last it marks the control loaded
 * so later edits hide the CA signature. Edits pass through cell_Validated into Calculate and the
 * modified flags. Check writes warnings and errors into the parent FormKjbbltqy's lists and
 * compares against the previous month's data when that data is present. The period picker is
 * snapped to month ends and copied to zenmetorSyb.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data.Zenmetor.Kjbb;
using DevExpress.XtraPrinting;
using System.Reflection;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm.Kjbbltqy
{
	/// <summary>
	/// UserControlZcfzb 的摘要说明。
	/// </summary>
	public partial class UserControlZcfzb : Bravotix.Qyd.Data.UserControlSBXMBase
	{
		#region 公有方法
		public void Check()
		{
			// Rows 1 to 90 are scanned; each row that is checked and holds a negative value adds
			// exactly one warning, even when both of its cells are negative.
			for(int i=1;i<=90;i++)
			{
				// Rows excluded from the sign test are 17, 22, 23, 27, 29–35, 38–40, 43–45, 55,
				// 72, 78–80, 82 and 85–90. Every row that remains falls into one branch of the
				// message chain below; for example, row 18 reaches the i<=20 branch and row 36
				// reaches the i<=37 branch.
				if(i == 17 || i == 22 || i== 23 || i == 27 || (i >28 && i <36 ) || (i >37 && i <41) || (i >42 && i <46)
					|| i == 55 || i == 72 || (i >77 && i <81) ||i == 82 ||i > 84)
					continue;

				// A missing cell counts as non-negative, so a row without cells raises no warning.
				EditBox cell = GetEditBox("cellNcs" , i.ToString());
				bool bIsMinusNumber = (cell != null) && cell.Value < 0;

				if(!bIsMinusNumber)
				{
					// The Qms cell is read only when the Ncs cell is not negative.
					cell = GetEditBox("cellQms" , i.ToString());
					bIsMinusNumber = (cell != null) && cell.Value < 0;
				}

				if(!bIsMinusNumber)
					continue;

				if(i<=20)
					parentForm.WarnList.Add("第"+i.ToString()+"行流动资产类科目（除待处理流动资产净损失）应非负数");
				else if(i == 21)
					parentForm.WarnList.Add("第"+i.ToString()+"行长期投资科目应非负数");
				else if(i <= 28)
					parentForm.WarnList.Add("第"+i.ToString()+"行固定资产类科目（除固定资产清理、待处理固定资产净损失）应非负数");
				else if(i <= 37)
					parentForm.WarnList.Add("第"+i.ToString()+"行无形资产及递延资产各项科目应非负数");
				else if(i == 41)
					parentForm.WarnList.Add("第"+i.ToString()+"行其他长期资产科目应非负数");
				else if(i == 42)
					parentForm.WarnList.Add("第"+i.ToString()+"行递延税款借项科目应非负数");
				else if(i <= 65)
					parentForm.WarnList.Add("第"+i.ToString()+"行流动负债类科目（除未交税金）应非负数");
				else if(i <= 76)
					parentForm.WarnList.Add("第"+i.ToString()+"行长期负债类各项科目应非负数");
				else if(i == 77)
					parentForm.WarnList.Add("第"+i.ToString()+"行递延税款贷项科目应非负数");
				else if(i == 81)
					parentForm.WarnList.Add("第"+i.ToString()+"行实收资本科目应非负数");
				else if(i == 83)
					parentForm.WarnList.Add("第"+i.ToString()+"行盈余公积科目应非负数");
				else if(i == 84)
					parentForm.WarnList.Add("第"+i.ToString()+"行公益金科目应非负数");
			}

			// The Qms comparison runs only when the Ncs pair passes, so at most one of these two
			// errors is added.
			if(cellNcs83.Value < cellNcs84.Value)
				parentForm.ErrorList.Add("第83行盈余公积应大于等于第84公益金");
			else if(cellQms83.Value < cellQms84.Value)
				parentForm.ErrorList.Add("第83行盈余公积应大于等于第84行公益金");

			if(cellNcs45.Value != cellNcs90.Value)
				parentForm.ErrorList.Add("错误！第45行“资产总计”的年初数应与第90行“负债及所有者权益总计”的年初数不等");

			if(cellQms45.Value != cellQms90.Value)
				parentForm.ErrorList.Add("错误！第45行“资产总计”的期末数应与第90行“负债及所有者权益总计”的期末数不等");

			// The comparison with the previous month runs only when that month's data is loaded.
			if(parentForm.PreMonthZenmetor != null)
			{
				// The position in rows2Save is 1-based here because it forms the field name on the
				// previous month's row, so the third entry is compared with field A3 or B3.
				for(int i = 1; i <= rows2Save.Length; i++)
				{
					string row = rows2Save[i - 1];
					EditBox eb = GetEditBox("cellNcs" , row);
					if(eb.ReadOnly)
						continue;
					string strCurValue = eb.Value.ToString();
					// Reads a public field by name through reflection. In month 1 the Ncs cell is
					// compared with the previous month's B field, and in other months with its A
					// field. The comparison is on the decimal's ToString text.
					string strPreValue = typeof(TypeZcfzbData).InvokeMember(
						(dateTimePickerSsq.Value.Month==1?"B":"A")+i.ToString() 
						, BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetField 
						, null 
						, parentForm.PreMonthZenmetor.Body.ZCFZB.ZcfzbRow 
						, null)
						as string;
					if(string.Compare(strCurValue, strPreValue) != 0)
						parentForm.WarnList.Add("资产负债表第"+row.Replace('_', '-')+(dateTimePickerSsq.Value.Month==1? "行本年1月年初数与上年12月期末数不相同":"行本月年初数与上月年初数不相同"));
				}

				// Any Qms cell that differs from the previous month's B field ends Check at once.
				// The warning below is added only when every editable Qms cell matches.
				for(int i = 1; i <= rows2Save.Length; i++)
				{
					string row = rows2Save[i - 1];
					EditBox eb = GetEditBox("cellQms" , row);
					if(eb.ReadOnly)
						continue;
					string strCurValue = eb.Value.ToString();
					string strPreValue = typeof(TypeZcfzbData).InvokeMember(
						"B"+i.ToString() 
						, BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetField 
						, null 
						, parentForm.PreMonthZenmetor.Body.ZCFZB.ZcfzbRow 
						, null)
						as string;
					if(string.Compare(strCurValue, strPreValue) != 0)
						return;
				}
				parentForm.WarnList.Add("资产负债表连续两月报表相同");
			}
		}

		/// <summary>
		/// The as-cast yields null when the parent is not a FormKjbbltqy.
		/// </summary>
		FormKjbbltqy parentForm
		{
			get
			{
				return this.ParentSbxmBase as FormKjbbltqy;
			}
		}

		/// <summary>
		/// 空表判断
		/// </summary>
		public bool IsEmpty()
		{
			// Only EditBoxes whose names start with cellNcs or cellQms are inspected, and the
			// first non-zero value ends the scan with false. Shorter names are skipped before
			// Substring(0,7) could fail.
			for(int i=0 ; i< panelContent.Controls.Count; i++)
			{
				if(panelContent.Controls[i].GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
					continue;
				string s = panelContent.Controls[i].Name;
				if(s.Length < 7)
					continue;
				if(s.Substring(0,7) == "cellNcs")
				{
					EditBox eb = (EditBox)panelContent.Controls[i];
					if(eb.Value != 0)
						return false;
				}

				if(s.Substring(0,7) == "cellQms")
				{
					EditBox eb = (EditBox)panelContent.Controls[i];
					if(eb.Value != 0)
						return false;
				}
			}
			return true;
		}
		#endregion

		#region 私有方法
		/// <summary>
		/// 设置控件的参数
		/// </summary>
		private void SetControlParam()
		{
			// The list is rebuilt on each call and maps KeyUpDownIndex to its cell, which gives
			// Up/Down their order.
			sortedList = new SortedList();

			this.BackColor = SbxmBase.ZenmetorBackColor;
			for(int i=0 ; i< panelContent.Controls.Count; i++)
			{				
				Control ctrl = panelContent.Controls[i];
				
				if(ctrl.GetType().FullName == "System.Windows.Forms.Label")
					ctrl.BackColor = colGround;

				if(ctrl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
				{
					EditBox eb = (EditBox) ctrl;

					eb.Enabled = true;

					// Relies on ReadOnly having already been set by LoadZenmetorControl.
					if(eb.ReadOnly)
						eb.BackColor = SbxmBase.InActiveTextBoxBackColor;
					else
						eb.EnterBackColor = SbxmBase.ActiveTextBoxBackColor; 

					eb.Validated += new EventHandler(cell_Validated);

					// Takes the first seven characters of the name, so each EditBox name here is
					// expected to be at least seven characters long.
					if(eb.Name.Substring(0,7) == "cellNcs")
						eb.TabStop = false;

					// SortedList.Add throws if two cells share a KeyUpDownIndex, so indexes of 1
					// or more must be unique. Cells with 0 or less take no part in arrow or
					// Enter/Tab handling.
					if(eb.KeyUpDownIndex >= 1)
					{
						sortedList.Add(eb.KeyUpDownIndex, eb);
						eb.KeyUp += new KeyEventHandler(editBox_KeyUp);
						eb.KeyDown += new KeyEventHandler(editBox_KeyDown);
					}

					eb.Font = this.cellNcs1.Font;
				}
			}
		}

		

		/// <summary>
		/// KeyDown事件用于上下左右快捷移动
		/// </summary>
		private void editBox_KeyDown(object sender, KeyEventArgs e)
		{
			if(sender.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
			{
				EditBox eb = (EditBox)sender;
				// Left moves only when the caret is at the start and the text is not fully
				// selected, unless the box is empty. Otherwise the key edits the text as usual.
				if(e.KeyCode == Keys.Left && eb.SelectionStart==0)
					if((eb.SelectionLength  != eb.Text.Length) || ((eb.SelectionLength  == eb.Text.Length) && (eb.Text.Length == 0) ))
					{
						// Walks backward in tab order, skipping read-only EditBoxes and
						// non-EditBox controls. Running out after a non-EditBox focuses the first
						// cell instead; running out after a read-only EditBox leaves focus
						// unchanged.
						Control ctrl = GetNextControl(eb,false);
	
						while(true)
						{
							if(ctrl == null)
     						{
     							return;
     						}
     						else
     						{
     							if(ctrl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
     							{
     								if(((EditBox)ctrl).ReadOnly)
     									ctrl = GetNextControl(ctrl,false);
     								else
     									break;
     							}
     							else
     							{
     								ctrl = GetNextControl(ctrl,false);
     								if(ctrl == null)
     								{
     									SetFirstControlFocus();
     									return;
     								}
     							}
     						}
						}
						ctrl.Focus();
					}

				// Right mirrors Left: the caret must be at the end of the text, and the walk goes
				// forward.
				if(e.KeyCode == Keys.Right && eb.SelectionStart == eb.Text.Length)
				{
					Control ctrl = GetNextControl(eb,true);
	
					while(true)
					{
						if(ctrl == null)
     					{
     						return;
     					}
     					else
     					{
     						if(ctrl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
     						{
     							if(((EditBox)ctrl).ReadOnly)
     								ctrl = GetNextControl(ctrl,true);
     							else
     								break;
     						}
     						else
     						{
     							ctrl = GetNextControl(ctrl,true);
     							if(ctrl == null)
     							{
     								SetFirstControlFocus();
     								return;
     							}
     						}
     					}
					}
					ctrl.Focus();
				}

				if(sortedList.Count != 0)
				{
					if(e.KeyCode == Keys.Down)
					{
						// Up and Down follow KeyUpDownIndex order and wrap around at both ends. If
						// every cell in the list is read-only, focus stays where it is.
						int index = sortedList.IndexOfKey(eb.KeyUpDownIndex);
						// Example: with keys 3, 5 and 9, Down on key 9 is at the last index and
						// wraps to index 0, which is key 3.
						if(index == sortedList.Count -1)
							index = 0;
						else
							index++;
						EditBox ebnext = (EditBox)sortedList.GetByIndex(index);
						// The tries count caps the skip loop at one pass over the list.
						int tries = 0;
						while(ebnext.ReadOnly)
						{
							if(++tries >= sortedList.Count)
								return;
							index = sortedList.IndexOfKey(ebnext.KeyUpDownIndex);
							if(index == sortedList.Count -1)
								index = 0;
							else
								index++;
							ebnext = (EditBox)sortedList.GetByIndex(index);
						}
						ebnext.Focus();
					}
					if(e.KeyCode == Keys.Up)
					{
						int index = sortedList.IndexOfKey(eb.KeyUpDownIndex);
						if(index == 0)
							index = sortedList.Count -1;
						else
							index--;
						EditBox ebnext = (EditBox)sortedList.GetByIndex(index);
						int tries = 0;
						while(ebnext.ReadOnly)
						{
							if(++tries >= sortedList.Count)
								return;
							index = sortedList.IndexOfKey(ebnext.KeyUpDownIndex);
							if(index == 0)
								index = sortedList.Count - 1;
							else
								index--;
							ebnext = (EditBox)sortedList.GetByIndex(index);
						}
						ebnext.Focus();
					}
				}
			}
		}

		/// <summary>
		/// KeyUp事件用于回车和Tab键快捷移动
		/// </summary>
		private void editBox_KeyUp(object sender, KeyEventArgs e)
		{
			if(sender.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
			{
				EditBox eb = (EditBox)sender;
				if(e.KeyCode == Keys.Enter)
				{
					// Enter moves forward to the next editable EditBox, using the same skip rules
					// as Right.
					Control ctrl = GetNextControl(eb,true);
	
					while(true)
					{
						if(ctrl == null)
     					{
     						return;
     					}
     					else
     					{
     						if(ctrl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
     						{
     							if(((EditBox)ctrl).ReadOnly)
     								ctrl = GetNextControl(ctrl,true);
     							else
     								break;
     						}
     						else
     						{
     							ctrl = GetNextControl(ctrl,true);
     							if(ctrl == null)
     							{
     								SetFirstControlFocus();
     								return;
     							}
     						}
     					}
					}
					ctrl.Focus();
				}

				if(e.KeyCode == Keys.Tab && e.Shift == false)
				{
					
					// The walk starts at eb itself, so an editable tab-stop cell keeps focus.
					// Forward Tab also skips cells whose TabStop is false, which includes every
					// cellNcs cell.
					Control ctrl = eb;

					while(true)
					{
						if(ctrl == null)
     					{
     						return;
     					}
     					else
     					{
     						if(ctrl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
     						{
     							if( ((EditBox)ctrl).ReadOnly || ((EditBox)ctrl).TabStop==false)
     								ctrl = GetNextControl(ctrl,true);
     							else
     								break;
     						}
     						else
     						{
     							ctrl = GetNextControl(ctrl,true);
     							if(ctrl == null)
     							{
     								SetFirstControlFocus();
     								return;
     							}
     						}
     					}
					}
					ctrl.Focus();
				}

				if(e.KeyCode == Keys.Tab && e.Shift == true)
				{
					
					// Shift+Tab starts from eb and skips only read-only cells, so a cellNcs cell
					// can receive focus going backward.
					Control ctrl = eb;

					while(true)
					{
						if(ctrl == null)
     					{
     						return;
     					}
     					else
     					{
     						if(ctrl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
     						{
     							if(((EditBox)ctrl).ReadOnly)
     								ctrl = GetNextControl(ctrl,false);
     							else
     								break;
     						}
     						else
     						{
     							ctrl = GetNextControl(ctrl,false);
     							if(ctrl == null)
     							{
     								SetFirstControlFocus();
     								return;
     							}
     						}
     					}
					}
					ctrl.Focus();
				}
			}
		}
		public void SetFirstControlFocus()
		{
			// Row 1's Qms cell gets focus, except when SBNY's month is 2, in which case row 1's
			// Ncs cell does.
			if (NsrEnvironment.SBNY.Month != 2)
			{
				this.ActiveControl = this.cellQms1;
				this.cellQms1.Focus();
			}
			else
			{
				this.ActiveControl = this.cellNcs1;
				this.cellNcs1.Focus();
			}
		}
		
		private void cell_Validated(object sender, EventArgs e)
		{
			// Unchanged cells trigger nothing, so tabbing through the form neither recalculates
			// nor hides the signature.
			if(((EditBox)sender).IsModified)
			{
				bModified = true;
				this.Calculate();

				SetCAModifiedState();
			}
		}

		/// <summary>
		/// 设置单元格的值，供初始化调用
		/// </summary>
		public void SetCellValue(string line , decimal ncs , decimal qms)
		{
			EditBox cell = GetEditBox("cellNcs" , line);
			cell.Value = ncs;	
			cell = GetEditBox("cellQms" , line);
			cell.Value = qms;	

			// The flag and the CA hiding are applied only on the first change, not on every call.
			if(!this.Modified)
			{
				bModified = true;
				SetCAModifiedState();
			}
		}

		private EditBox GetEditBox(string colname , string colcount)
		{
			EditBox eb;
			// Example: ("cellQms", "12") finds the control named cellQms12. Names are trimmed
			// before the exact, case-sensitive match, and the method returns null when no control
			// matches.
			string sname = colname + colcount;

			for(int i=0 ; i< panelContent.Controls.Count; i++)
			{
				string s = panelContent.Controls[i].Name.ToString().Trim();

				if(s.Equals(sname))
				{
					eb = (EditBox)panelContent.Controls[i] ;
					return eb;
				}				
			}
			return null;
		}
		#endregion

		#region 事件处理

		private void UserControlZcfzb_Resize(object sender, EventArgs e)
		{
			this.cellNcs1.Focus();
		}

		#endregion

		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();

			this.labelbzdw.Text = NsrEnvironment.Nsrmc;

			foreach(Control ctrl in this.panelContent.Controls)
			{
				if(ctrl is EditBox)
				{
					// The text after the seven-character prefix is the row number. Every cell is
					// read-only in the SwUser folder, and rows 6, 20, 26, 35, 40, 45, 65, 76, 80,
					// 88 and 90 are read-only in every folder.
					string columnid = ctrl.Name.Substring(7);
					bool bReadOnly = 
						(NsrEnvironment.CurFolder == FolderType.SwUser
						|| columnid == "6" || columnid == "20" || columnid == "26" || columnid == "35" || columnid == "40" || columnid == "45" || columnid == "65" || columnid == "76" || columnid == "80" || columnid == "88")
						|| columnid == "90";
					(ctrl as EditBox).ReadOnly = bReadOnly;
					ctrl.BackColor = bReadOnly ? SbxmBase.InActiveTextBoxBackColor : Color.White;
				}
				else if(ctrl is DateTimePicker)
				{
					ctrl.Enabled = NsrEnvironment.CurFolder == FolderType.User;
					ctrl.BackColor = ctrl.Enabled ? Color.White : SbxmBase.InActiveTextBoxBackColor;
				}
			}
			
			// Must follow the read-only pass, because SetControlParam picks colours from ReadOnly.
			SetControlParam();


			this.labelbzdw.ForeColor = SbxmBase.TitleForColor;
			
			// For a new sheet the period becomes the last day of the month before SBNY. For
			// example, a SBNY in March parses to March 1, and subtracting one day gives the last
			// day of February.
			if(NewModified)
				this.SetDateTimePickerSsq(
					DateTime.ParseExact(
					NsrEnvironment.SBNY.ToString("yyyyMM"),
					"yyyyMM",
					null
					).AddDays(-1)
					);

			this.printingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
			this.printingSystem.PageSettings.Landscape = false;

			if(imgGround!=null)
				this.BackgroundImage = imgGround;
			this.panelContent.BackColor = colorGround;
			// Set last so the value changes made during loading do not grey the label or hide the
			// CA signature.
			ZenmetorControlLoaded = true;
		}


		public void LoadComplete()
		{
			for(int i=0 ; i< panelContent.Controls.Count; i++)
			{
				Control ctrl = panelContent.Controls[i];
				if(ctrl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
				{
					EditBox eb = (EditBox) ctrl;
					eb.Value = 0;
				}
			}
		}

		public void LoadComplete1()
		{
			// Both load-complete methods zero every cell. This one first re-enables the cells and
			// sets their background to the window colour, unless Browsed is true.
			if(!Browsed)
			{
				this.SetReadwrite();
			}
			for(int i=0 ; i< panelContent.Controls.Count; i++)
			{
				Control ctrl = panelContent.Controls[i];
				if(ctrl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
				{
					EditBox eb = (EditBox) ctrl;
					eb.Value = 0;
				}
			}
		}

		private void SetReadwrite()
		{
			for(int i=0 ; i< panelContent.Controls.Count; i++)
			{
				Control ctrl = panelContent.Controls[i];
				if(ctrl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
				{
					EditBox eb = (EditBox) ctrl;
					eb.Enabled = true;
					eb.BackColor = System.Drawing.SystemColors.Window;
				}
			}	
		}

		private void dateTimePickerSsq_ValueChanged(object sender, System.EventArgs e)
		{
			this.isSsqModified = true;
			// Snaps the picked date to the last day of its month, capped at the last day of the
			// month before SBNY. For example, a pick in May with SBNY in July goes to June 1 minus
			// one day, which is May 31. A pick in July exceeds the cap and becomes June 30.
			DateTime EndDay = dateTimePickerSsq.Value.AddMonths(1);
			if(EndDay.ToString("yyyyMM").CompareTo(NsrEnvironment.SBNY.ToString("yyyyMM")) > 0)
			{
				dateTimePickerSsq.Value = DateTime.ParseExact(
					NsrEnvironment.SBNY.ToString("yyyyMM"),
					"yyyyMM",
					null
					).AddDays(-1);
			}
			else
			{
				dateTimePickerSsq.Value = DateTime.ParseExact(
						EndDay.ToString("yyyyMM"),
						"yyyyMM",
						null
						).AddDays(-1);
			}
			bModified = true;
			DateTime ssq = dateTimePickerSsq.Value;
			// The snapped period is passed to zenmetorSyb so both controls show the same date.
			zenmetorSyb.SetDateTimePickerSsq(ssq);
		}
			
		private void dateTimePickerSsq_Leave(object sender, System.EventArgs e)
		{
		}
		public void SetDateTimePickerSsq(DateTime date)
		{
			// Detaching the handler lets callers set the date without snapping it, marking the
			// sheet modified or syncing zenmetorSyb.
			this.dateTimePickerSsq.ValueChanged -= new System.EventHandler(this.dateTimePickerSsq_ValueChanged);
			this.dateTimePickerSsq.Value = date;
			this.dateTimePickerSsq.ValueChanged += new System.EventHandler(this.dateTimePickerSsq_ValueChanged);
		}

		public DateTime GetDateTimePickerSsq()
		{
			// Returns DateTime.MinValue when the picker does not exist.
			DateTime datetime = DateTime.MinValue;
			if(this.dateTimePickerSsq!=null)
				datetime = this.dateTimePickerSsq.Value;

			return datetime;
		}

		#region 电子签名控件状态更改时隐藏CA签名
		private void SetCAModifiedState()
		{
			// Ignored until loading finishes. After that, any change greys the signature label and
			// hides the CA signature.
			if(ZenmetorControlLoaded)
			{
				labelCASignContent.ForeColor = Color.Gray;
				HideCA();				
			}
		}

		public override Point CALocation
		{
			get
			{
				return new Point(20, 10);
			}
		}

		protected override System.Windows.Forms.Label caLabel
		{
			get
			{
				return this.labelCASignContent;
			}
		}
		#endregion

		protected override string XSLKey
		{
			get
			{
				// This key selects this sheet's entry in the signature's BDList.
				return "FB501";
			}
		}

		protected override CASignItem ZenmetorCASignItem
		{
			get
			{
				// Returns the first non-null BDList item whose BDID equals XSLKey. It returns null
				// when the data is not a Kjbb, or when it has no CASign or an empty BDList.
				if(ZenmetorData is Bravotix.Qyd.Data.Zenmetor.Kjbb.Kjbb && (ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Kjbb.Kjbb).CASign != null
					 && (ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Kjbb.Kjbb).CASign.BDList != null
					 && (ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Kjbb.Kjbb).CASign.BDList.Length > 0)
				{
					foreach(Bravotix.Qyd.Data.CASignItem item in (ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Kjbb.Kjbb).CASign.BDList)
						if(item!=null && item.BDID == this.XSLKey)
							return item;
					return null;
				}
				else
					return null;
			}
		}
	}

}
