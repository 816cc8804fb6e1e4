/*
 * Shows two numbered columns of EditBox cells in panelContent, prefixed cellNc and cellQm and
 * numbered 1 to 63, plus a date picker, and moves figures in and out of them. SetNcs fills the
 * cellNc column from a data row, and SetCellValue writes both columns from an external line number
 * up to 90 that it first maps onto a cell index. Check and IsEmpty read the cells back.
 * SetReadonly and SetReadwrite toggle editing; SetReadwrite also runs SetControlParam, which
 * rebuilds sortedList and attaches the key handlers, so arrow, Enter and Tab navigation only works
 * after SetReadwrite has run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Data.Zenmetor07.FB611;

namespace Bravotix.Qyd.Sbxm07.FB611
{
	public partial class UserControlZcfzb : UserControlSBXMBase
	{
		/// <summary>
		/// Copies fields A1 to A63 of the row into cellNc1 to cellNc63 in order, one field per
		/// cell; the cellQm column is left as it was. When ZcfzbRow is null nothing is changed, so
		/// the cells keep their earlier values.
		/// </summary>
		public void SetNcs(KjbbBodyZCFZB zcfzb)
		{
			if (zcfzb.ZcfzbRow != null)
			{
				cellNc1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A1);
				cellNc2.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A2);
				cellNc3.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A3);
				cellNc4.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A4);
				cellNc5.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A5);
				cellNc6.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A6);
				cellNc7.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A7);
				cellNc8.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A8);
				cellNc9.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A9);
				cellNc10.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A10);
				cellNc11.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A11);
				cellNc12.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A12);
				cellNc13.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A13);
				cellNc14.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A14);
				cellNc15.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A15);
				cellNc16.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A16);
				cellNc17.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A17);
				cellNc18.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A18);
				cellNc19.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A19);
				cellNc20.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A20);
				cellNc21.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A21);
				cellNc22.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A22);
				cellNc23.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A23);
				cellNc24.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A24);
				cellNc25.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A25);
				cellNc26.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A26);
				cellNc27.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A27);
				cellNc28.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A28);
				cellNc29.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A29);
				cellNc30.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A30);
				cellNc31.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A31);
				cellNc32.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A32);
				cellNc33.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A33);
				cellNc34.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A34);
				cellNc35.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A35);
				cellNc36.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A36);
				cellNc37.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A37);
				cellNc38.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A38);
				cellNc39.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A39);
				cellNc40.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A40);
				cellNc41.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A41);
				cellNc42.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A42);
				cellNc43.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A43);
				cellNc44.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A44);
				cellNc45.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A45);
				cellNc46.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A46);
				cellNc47.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A47);
				cellNc48.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A48);
				cellNc49.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A49);
				cellNc50.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A50);
				cellNc51.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A51);
				cellNc52.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A52);
				cellNc53.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A53);
				cellNc54.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A54);
				cellNc55.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A55);
				cellNc56.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A56);
				cellNc57.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A57);
				cellNc58.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A58);
				cellNc59.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A59);
				cellNc60.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A60);
				cellNc61.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A61);
				cellNc62.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A62);
				cellNc63.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A63);
			}
		}
		public string Check()
		{
      string strCheckError="";

      if(cellNc34.Value!=cellNc63.Value)
          strCheckError+="校验错误！第40行“资产总计”的年初数应与第90行“负债及所有者权益总计”的年初数相等；\n";

      if(cellQm34.Value!=cellQm63.Value)
          strCheckError+="校验错误！第40行“资产总计”的期末数应与第90行“负债及所有者权益总计”的期末数相等。\n";

      return strCheckError; 
		}

		/// <summary>判断资产负债表是否全部为0.0
		/// </summary>
		public bool IsEmpty()
		{
			// Only EditBox controls named with a cellNc or cellQm prefix are tested; other
			// controls, and names shorter than six characters (which Substring(0,6) could not
			// take), are skipped. The method returns false at the first nonzero cell and true when
			// none is found, including when the panel holds no cells.
			for (int i=0; i<panelContent.Controls.Count; i++)
			{
				if (panelContent.Controls[i].GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
					continue;
				string name = panelContent.Controls[i].Name;
				if (name.Length < 6)
					continue;

				if (name.Substring(0,6) == "cellNc")
				{
					EditBox edit = (EditBox)panelContent.Controls[i];
					if (edit.Value != 0.0M)
						return false;
				}

				if (name.Substring(0,6) == "cellQm")
				{
					EditBox edit = (EditBox)panelContent.Controls[i];
					if (edit.Value != 0.0M)
						return false;
				}
			}

			return true;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{

			return base.ProcessCmdKey (ref msg, keyData);
		}

		/// <summary>
		/// When the month of NsrEnvironment.SBNY is not 2, focus starts at the first cellQm cell;
		/// in month 2 it starts at cellNc1 instead. The navigation handlers also call this as a
		/// fallback when a search runs off the end of the control order.
		/// </summary>
		public void SetFirstControlFocus()
		{
			if (NsrEnvironment.SBNY.Month != 2)
			{
				this.ActiveControl = cellQm1;
				cellQm1.Focus();
			}
			else
			{
				this.ActiveControl = cellNc1;
				cellNc1.Focus();
			}
		}

		/// <summary>
		/// Linear search of panelContent for the control whose trimmed Name equals colname followed
		/// by colcount, for example "cellQm" and "12" give cellQm12. Returns null when there is no
		/// match, and casts the match to EditBox without checking its type.
		/// </summary>
		private EditBox GetEditBox(string colname, string colcount)
		{
			EditBox editBox;
			string strCount = colname + colcount;
			for (int i = 0; i < this.panelContent.Controls.Count; i++)
			{
				string name = this.panelContent.Controls[i].Name.ToString().Trim();
				if (name.Equals(strCount))
				{
					editBox = (EditBox)this.panelContent.Controls[i];
					return editBox;
				}
			}
			return null;
		}


		/// <summary>按行进行显示
		/// </summary>
		public void SetCellValue(string line, decimal ncs, decimal qms)
		{
			// An empty or null line is ignored; a line that is not numeric makes Convert.ToInt32
			// throw.
			if (line == null || line == "")
				return;

			int i = Convert.ToInt32(line);
			// External lines above 90, and those in 34–39, 53–59, 66–69, 79 and 81–89, have no
			// cell here and are dropped without any change.
			if (i > 90)
				return;
			if (i >= 34 && i <= 39)
				return;
			if (i >= 53 && i <= 59)
				return;
			if (i >= 66 && i <= 69)
				return;
			if (i == 79)
				return;
			//如果是权益类的项目要单独处理
			if (i >= 81 && i <= 89)
				return;

			if (i >= 40 && i <= 52)
				line = Convert.ToString(i-6);
			if (i >= 60 && i <= 65)
				line = Convert.ToString(i-13);
			if (i >= 70 && i <= 78)
				line = Convert.ToString(i-17);	
			if (i == 80)
				line = Convert.ToString(i - 18);
			//权益类
			if (i == 90)
				line = Convert.ToString(i - 27);
		

			EditBox editBox;
			editBox = GetEditBox("cellNc", line);
			editBox.Value = ncs;
			editBox = GetEditBox("cellQm", line);
			editBox.Value = qms;

			// The modified state is raised only on the first write after the control was
			// unmodified, so SetCAModifiedState runs once per change of state and not on every
			// cell written.
			if (!this.Modified)
			{
				bModified = true;
				this.SetCAModifiedState();
			}
		}

		/// <summary>
		/// Locks the cells first when Browsed is set, then sets every EditBox to zero, whether it
		/// is editable or not.
		/// </summary>
		public void LoadComplete()
		{
			if(Browsed)
				SetReadonly();

			for (int i=0; i<panelContent.Controls.Count; i++)
			{
				Control control = panelContent.Controls[i];
				if (control.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
				{
					EditBox editBox = (EditBox)control;
					editBox.Value = 0.0M;
				}
			}

		}

		/// <summary>
		/// Only EditBox and DateTimePicker controls are disabled and recoloured with colorGround;
		/// labels and any other controls are left unchanged.
		/// </summary>
		public void SetReadonly()
		{
			for (int i=0; i<panelContent.Controls.Count; i++)
			{
				Control control = panelContent.Controls[i];
				if (control.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
				{
					EditBox editBox = (EditBox)control;
					editBox.Enabled = false;
					editBox.BackColor = this.colorGround;
				}
				if (control.GetType().FullName == "System.Windows.Forms.DateTimePicker")
				{
					DateTimePicker datePicker = (DateTimePicker)control;
					datePicker.Enabled = false;
					datePicker.BackColor = this.colorGround;
				}
			}
		}
		public void SetReadwrite()
		{
			for (int i = 0; i < panelContent.Controls.Count; i++)
			{
				Control control = panelContent.Controls[i];

				if (control.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
				{
					EditBox editBox = (EditBox)control;
					editBox.Enabled = true;
					editBox.BackColor = SystemColors.Window;
				}
				if (control.GetType().FullName == "System.Windows.Forms.DateTimePicker")
				{
					DateTimePicker datePicker = (DateTimePicker)control;
					datePicker.Enabled = true;
					datePicker.BackColor = SystemColors.Window;
				}
			}
			// Runs the navigation setup again each time the control is made writable.
			SetControlParam();
		}
		private void SetControlParam()
		{
			// sortedList maps each KeyUpDownIndex to its EditBox and is rebuilt from scratch here.
			// Its ascending key order is the ring that the Up and Down keys walk.
			sortedList = new SortedList();

			this.BackColor = SbxmBase.ZenmetorBackColor;

			for (int i = 0; i < panelContent.Controls.Count; i++)
			{
				Control control = panelContent.Controls[i];

				if (control.GetType().FullName == "System.Windows.Forms.Label")
					control.BackColor = panelContent.BackColor;

				if (control.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
				{
					EditBox edit = (EditBox)control;
					edit.Enabled = true;
					if (edit.ReadOnly)
						edit.BackColor = SbxmBase.InActiveTextBoxBackColor;
					else
						edit.EnterBackColor = SbxmBase.ActiveTextBoxBackColor;

					// Read-only cells get the inactive colour, while the others get the active
					// colour only for when they take focus; every cell is enabled here regardless
					// of ReadOnly.
					edit.Validated += new System.EventHandler(this.cell_Validated);
					//将年初数设置为不能被Tab
					if (control.Name.Substring(0, 7) == "cellNcs")
						control.TabStop = false;
					//上下箭头键方式控制
					if (edit.KeyUpDownIndex >= 1)
					{
						// When two cells share a KeyUpDownIndex, only the first one is kept in the
						// list, but both get the key handlers. Cells with an index below 1 get no
						// arrow-key handling at all.
						if (!sortedList.ContainsKey(edit.KeyUpDownIndex))
						{
							sortedList.Add(edit.KeyUpDownIndex, edit);
						}
						edit.KeyUp += new KeyEventHandler(this.editBox_KeyUp);
						edit.KeyDown += new KeyEventHandler(this.editBox_KeyDown);
					}
					//固定字体
					edit.Font = this.cellNc1.Font;
				}
			}
		}

		private void editBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (sender.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
			{
				EditBox edit = (EditBox)sender;
				//表格中左右箭头键将焦点移动到下一个单元格
				if (e.KeyCode == Keys.Left && edit.SelectionStart == 0)
					if (edit.SelectionLength != edit.Text.Length || (edit.SelectionLength == edit.Text.Length && edit.Text.Length == 0))
					{
						Control control = GetNextControl(edit, false);
						while (true)
						{
							if (control == null) return;
							if (control.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
							{
								control = GetNextControl(control, false);
								if (control == null)
								{
									SetFirstControlFocus();
									return;
								}
								continue;
							}
							else if (((EditBox)control).ReadOnly)
							{
								control = GetNextControl(control, false);
								continue;
							}
							else
								break;
						}
						control.Focus();
					}
				// Right mirrors the Left case and leaves the cell only when the caret is after the
				// last character.
				if (e.KeyCode == Keys.Right && edit.SelectionStart == edit.Text.Length)
				{
					Control control = GetNextControl(edit, true);
					while (true)
					{
						if (control == null) return;
						if (control.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
						{
							control = GetNextControl(control, true);
							if (control == null)
							{
								SetFirstControlFocus();
								return;
							}
							continue;
						}
						else if (((EditBox)control).ReadOnly)
						{
							control = GetNextControl(control, true);
							continue;
						}
						else
							break;
					}
					control.Focus();
				}

				//表格中上下箭头键
				if (sortedList.Count != 0)
				{
					if (e.KeyCode == Keys.Down)
					{
						#region KeyCode=40
						// Down steps to the next key in sortedList and wraps from the last entry
						// to the first. For example, with keys 1, 2 and 3, pressing Down on key 3
						// gives index 2, which equals Count-1, so the new index is 0 and focus
						// goes to key 1. Read-only targets are passed over in the same direction.
						int index = sortedList.IndexOfKey(((EditBox)edit).KeyUpDownIndex);
						if (index == sortedList.Count - 1)
							index = 0;
						else
							index++;
						EditBox inputKeyConbo;
						inputKeyConbo = (EditBox)sortedList.GetByIndex(index);
						while (inputKeyConbo.ReadOnly)
						{
							index = sortedList.IndexOfKey(((EditBox)inputKeyConbo).KeyUpDownIndex);
							if (index == sortedList.Count - 1)
								index = 0;
							else
								index++;
							inputKeyConbo = (EditBox)sortedList.GetByIndex(index);
						}
						inputKeyConbo.Focus();
                        #endregion
					}

					if (e.KeyCode == Keys.Up)
					{
						#region KeyCode=38
						// Up is the mirror case and wraps from index 0 to the last entry.
						int index = sortedList.IndexOfKey(((EditBox)edit).KeyUpDownIndex);
						if (index == 0)
							index = sortedList.Count - 1;
						else
							index--;
						EditBox inputKeyConbo;
						inputKeyConbo = (EditBox)sortedList.GetByIndex(index);
						while (inputKeyConbo.ReadOnly)
						{
							index = sortedList.IndexOfKey(((EditBox)inputKeyConbo).KeyUpDownIndex);
							if (index == 0)
								index = sortedList.Count - 1;
							else
								index--;
							inputKeyConbo = (EditBox)sortedList.GetByIndex(index);
						}
						inputKeyConbo.Focus();
                        #endregion
					}
				}
			}
		}

		private void editBox_KeyUp(object sender, KeyEventArgs e)
		{
			if (sender.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
			{
				EditBox edit = (EditBox)sender;

				//回车表示跳到下一项
				if (e.KeyCode == Keys.Enter)
				{
					// Enter also skips cells whose TabStop is false, such as the ones
					// SetControlParam takes out of the tab order, so those cells are never reached
					// this way.
					Control control = GetNextControl(edit, true);
					while (true)
					{
						if (control == null) return;
						if (control.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
						{
							control = GetNextControl(control, true);
							if (control == null)
							{
								SetFirstControlFocus();
								return;
							}
							continue;
						}
						else if (((EditBox)control).ReadOnly || !((EditBox)control).TabStop)
						{
							control = GetNextControl(control, true);
							continue;
						}
						else
							break;
					}
					control.Focus();
				}

				//表格中的TAB键跳转
				if (e.KeyCode == Keys.Tab && e.Shift == false)
				{
					// Unlike Enter, the search starts at edit itself. When edit is an editable
					// EditBox, focus is set back on it, and the walk only moves on when edit is
					// read-only.
					Control control = edit;
					while (true)
					{
						if (control == null) return;
						if (control.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
						{
							control = GetNextControl(control, true);
							if (control == null)
							{
								SetFirstControlFocus();
								return;
							}
							continue;
						}
						else if (((EditBox)control).ReadOnly)
						{
							control = GetNextControl(control, true);
							continue;
						}
						else
							break;
					}
					control.Focus();
				}
				//表格中TAB键和上格键组合使用	
				if (e.KeyCode == Keys.Tab && e.Shift == true)
				{
					// Shift+Tab runs the same search as Tab but walks backwards through the
					// control order.
					Control control = edit;
					while (true)
					{
						if (control == null) return;
						if (control.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
						{
							control = GetNextControl(control, false);
							if (control == null)
							{
								SetFirstControlFocus();
								return;
							}
							continue;
						}
						else if (((EditBox)control).ReadOnly)
						{
							control = GetNextControl(control, false);
							continue;
						}
						else
							break;
					}
					control.Focus();
				}

			}
		}

        /// <summary>
        /// Counterpart of LoadComplete: it makes the cells writable (and wires navigation) only
        /// when not browsing, and then sets every EditBox to zero.
        /// </summary>
        public void LoadComplete1()
        {
            if (!Browsed)
                SetReadwrite();
            for (int i = 0; i < panelContent.Controls.Count; i++)
            {
                Control control = panelContent.Controls[i];
                if (control.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox editBox = (EditBox)control;
                    editBox.Value = 0.0M;
                }
            }
        }

        public void SetDateTimePickerSsq(DateTime date)
        {
            // The handler is detached while the value is set so that setting the date from code
            // does not run dateTimePickerSsq_ValueChanged. It is attached again afterwards, so the
            // handler stays registered once.
            dateTimePickerSsq.ValueChanged -= new EventHandler(dateTimePickerSsq_ValueChanged);

            dateTimePickerSsq.Value = date;

            dateTimePickerSsq.ValueChanged += new EventHandler(dateTimePickerSsq_ValueChanged);
        }
        public DateTime GetDateTimePickerSsq()
        {
            // DateTime.MinValue is returned when the picker has not been created.
            DateTime dateSsq = DateTime.MinValue;
            if (dateTimePickerSsq != null)
                dateSsq = dateTimePickerSsq.Value;

            return dateSsq;
        }
	}
}
