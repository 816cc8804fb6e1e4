/*
 * Loads a form's numbers from an XML file into numeric edit boxes spread over three panels,
 * recomputes the derived boxes, and writes them back to the same file. LoadZenmetorData must run
 * first: ChuSH builds the path kept in fileNDNZSDS and reads it, then ChuL attaches the focus and
 * key handlers. Reading and saving both map data row n to the boxes with TabIndex 2n (SBS) and
 * 2n+1 (SHS), using panelOne for rows 0–33, panelTwo for 34–76 and panelThree after that. Leaving
 * an editable box runs Calculate, and the file-generation, summary and delete methods all use the
 * same fileNDNZSDS path.
 */
namespace Bravotix.Qyd.Sbxm.Ndnzsds
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml.Serialization;
	using Bravotix.Qyd.Forms;
	using Bravotix.Qyd.Data;
	using Bravotix.Qyd.Data.Zenmetor.NzsdsNd;

	public partial class UserControlNdnzsds : UserControl
	{
		#region 读取和保存
		/// <summary>
		/// reading .xml file
		/// </summary>
		private void ReadNDNZSDS(string filename)
		{
			// A missing file leaves every box at its current value, so a new form opens empty
			// instead of failing.
			if (!File.Exists(filename))
				return;
			XmlSerializer ser = new XmlSerializer(typeof(NzsdsNd));
			// The reader uses Encoding.Default, the system's ANSI code page, so the file has to be
			// written in a matching encoding.
			TextReader textReader = new StreamReader(filename, System.Text.Encoding.Default);
			NzsdsNd nzsdsNd = (NzsdsNd)ser.Deserialize(textReader);

			for (int i = 0; i < nzsdsNd.Body.Bczl.Length; i++)
			{
				// Fills the four BC boxes from the first four Bczl entries. decimal.Parse uses the
				// current culture and throws FormatException on text that is not a number.
				calcEditBC1.Value = decimal.Parse(nzsdsNd.Body.Bczl[0].SBS);
				calcEditBC2.Value = decimal.Parse(nzsdsNd.Body.Bczl[1].SBS);
				calcEditBC3.Value = decimal.Parse(nzsdsNd.Body.Bczl[2].SBS);
				calcEditBC4.Value = decimal.Parse(nzsdsNd.Body.Bczl[3].SBS);
			}

			Control control;
			int index = 0;
			for (; index < nzsdsNd.Body.DataRows.Length; index++)
			{
				// For example, row 40 falls in panelTwo, so its SBS box has TabIndex 80 and its
				// SHS box has TabIndex 81.
				if (index < 34)
					control = panelOne;
				else if (index >= 34 && index < 77)
					control = panelTwo;
				else
					control = panelThree;

				int i;
				// Only the first box with the wanted TabIndex is used. If no box in the panel
				// matches, the row's value is skipped without an error, and a match that is not an
				// EditBox throws InvalidCastException.
				for (i = 0; i < control.Controls.Count; i++)
					if (control.Controls[i].TabIndex.Equals(index * 2))
					{
						((EditBox)control.Controls[i]).Value = decimal.Parse(nzsdsNd.Body.DataRows[index].SBS);
						break;
					}
				for (i = 0; i < control.Controls.Count; i++)
					if (control.Controls[i].TabIndex.Equals((index * 2) + 1))
					{
						((EditBox)control.Controls[i]).Value = decimal.Parse(nzsdsNd.Body.DataRows[index].SHS);
						break;
					}
			}
			textReader.Close();
		}


		public void Save()
		{
			// Builds a fresh document, so any Head fields not set below keep their defaults rather
			// than the values read from the file.
			NzsdsNd nzsdsNd = new NzsdsNd();
			nzsdsNd.Body = new TypeBody();
			nzsdsNd.Head = new TypeHead();

			nzsdsNd.Head.NSRMC = NsrBasicInfor.Nsrmc;
			nzsdsNd.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
			// Dates are written as eight-digit year, month and day strings.
			nzsdsNd.Head.SSQS = dateTimePickerSSQQ.Value.ToString("yyyyMMdd");
			nzsdsNd.Head.SSQZ = dateTimePickerSSQZ.Value.ToString("yyyyMMdd");
			nzsdsNd.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMMdd");

			nzsdsNd.Body.DataHead = new TypeNzsdsNdHead();

			nzsdsNd.Body.Bczl = new TypeBczlLine[4];

			// Writes four Bczl lines with XH "1" to "4", taken from the panelThree boxes with
			// TabIndex 201–204. These lie above the highest row index pair, 194 and 195 for row
			// 97, so the two sets cannot collide.
			for (int i = 0; i < nzsdsNd.Body.Bczl.Length; i++)
			{
				nzsdsNd.Body.Bczl[i] = new TypeBczlLine();
				nzsdsNd.Body.Bczl[i].XH = "" + (i + 1);
				for (int j = 0; j < panelThree.Controls.Count; j++)
					if (panelThree.Controls[j].TabIndex.Equals(201 + i))
					{
						nzsdsNd.Body.Bczl[i].SBS = ((EditBox)panelThree.Controls[j]).Value.ToString();
						break;
					}
			}
			// The count is fixed at 98 rows, 0–97. A row with no matching box keeps null SBS, SHS
			// and XH.
			nzsdsNd.Body.DataRows = new TypeNzsdsNdLine[98];

			Control control;
			for (int i = 0; i < nzsdsNd.Body.DataRows.Length; i++)
			{
				nzsdsNd.Body.DataRows[i] = new TypeNzsdsNdLine();

				if (i < 34)
					control = panelOne;
				else if (i >= 34 && i < 77)
					control = panelTwo;
				else
					control = panelThree;

				for (int j = 0; j < control.Controls.Count; j++)
					if (control.Controls[j].TabIndex.Equals(i * 2))
					{
						nzsdsNd.Body.DataRows[i].SBS = ((EditBox)control.Controls[j]).Value.ToString();
						// XH is the box name after its first 11 characters, so "calcEditSBS12_1"
						// gives "12_1". A name shorter than 11 characters would throw.
						nzsdsNd.Body.DataRows[i].XH = control.Controls[j].Name.Substring(11);
						break;
					}

				for (int j = 0; j < control.Controls.Count; j++)
					if (control.Controls[j].TabIndex.Equals((i * 2) + 1))
					{
						nzsdsNd.Body.DataRows[i].SHS = ((EditBox)control.Controls[j]).Value.ToString();
						break;
					}
			}

			// Writes to the path built by ChuSH, so that method must already have run.
			nzsdsNd.Serial(fileNDNZSDS);
		}

		private void ChuSH()
		{
			// These cached values feed the file names built here and in GenerateSbFiles.
			strNSRNM = NsrBasicInfor.Nsrnm;
			strNSRMC = NsrBasicInfor.Nsrmc;

			labelNSRMC.Text = NsrBasicInfor.Nsrmc;
			labelNSRNM.Text = NsrBasicInfor.Nsrnm;
			labelNSRDZ.Text = NsrBasicInfor.Zcdz;

			// 生成申报文件名
			if (NsrEnvironment.CurFolder == FolderType.ToSend)
				fileNDNZSDS = Path.Combine(NsrEnvironment.ToSendDirectory, "Dzgrsds_" + strNSRNM+ "_" + NsrEnvironment.SBNY.ToString("yyyyMMdd") + ".xml");
			else
			{
				// For sent forms, the file sits in a subfolder named by the date string followed
				// directly by SBXH, for example the date followed by "3" when SBXH is 3.
				fileNDNZSDS = Path.Combine(NsrEnvironment.SentDirectory, NsrEnvironment.SBNY.ToString("yyyyMMdd") + NsrEnvironment.SBXH.ToString());
				fileNDNZSDS = Path.Combine(fileNDNZSDS, "Dzgrsds_" + strNSRNM+ "_" + NsrEnvironment.SBNY.ToString("yyyyMMdd") + ".xml");
			}
			ReadNDNZSDS(fileNDNZSDS);

		}
		#endregion

		#region 计算列表

		/// <summary>
		/// Recomputes totals in dependency order: 4 from 1–3, 14 as 4 plus 6–13, 16 as the sum of
		/// 17–41_2, 42 as 14 minus 15, 15_1 and 16, and 43 as the sum of 44–58_1. Later values are
		/// then clamped against earlier ones.
		/// </summary>
		public void Calculate()
		{
			calcEditSBS4.Value = calcEditSBS1.Value - calcEditSBS2.Value - calcEditSBS3.Value;
			calcEditSBS14.Value = calcEditSBS4.Value + calcEditSBS6.Value + calcEditSBS7.Value
				+ calcEditSBS7_1.Value + calcEditSBS8.Value + calcEditSBS9.Value + calcEditSBS10.Value
				+ calcEditSBS11.Value + calcEditSBS12.Value + calcEditSBS12_1.Value + calcEditSBS13.Value;
			calcEditSBS16.Value = calcEditSBS17.Value + calcEditSBS18.Value + calcEditSBS19.Value + calcEditSBS20.Value + calcEditSBS21.Value
				+ calcEditSBS22.Value + calcEditSBS23.Value + calcEditSBS24.Value + calcEditSBS25.Value + calcEditSBS26.Value
				+ calcEditSBS27.Value + calcEditSBS28.Value + calcEditSBS29.Value + calcEditSBS30.Value + calcEditSBS31.Value
				+ calcEditSBS32.Value + calcEditSBS33.Value + calcEditSBS34.Value + calcEditSBS35.Value + calcEditSBS36.Value
				+ calcEditSBS37.Value + calcEditSBS38.Value + calcEditSBS39.Value + calcEditSBS40.Value + calcEditSBS41.Value + calcEditSBS41_2.Value;
			calcEditSBS42.Value = calcEditSBS14.Value - calcEditSBS15.Value - calcEditSBS15_1.Value - calcEditSBS16.Value;
			calcEditSBS43.Value = calcEditSBS44.Value + calcEditSBS45.Value + calcEditSBS45_1.Value + calcEditSBS46.Value
				+ calcEditSBS47.Value + calcEditSBS48.Value + calcEditSBS48_1.Value + calcEditSBS48_2.Value + calcEditSBS49.Value
				+ calcEditSBS50.Value + calcEditSBS50_1.Value + calcEditSBS51.Value + calcEditSBS52.Value + calcEditSBS53.Value
				+ calcEditSBS54.Value + calcEditSBS55.Value + calcEditSBS56.Value + calcEditSBS57.Value + calcEditSBS58.Value + calcEditSBS58_1.Value;
			// Caps 60 so that 60 plus 61 stays within 42 plus 43. For example, if 42+43 is 100, 61
			// is 30 and 60 is 90, then 60 becomes 70. If 61 alone exceeds 100, 60 becomes 0.
			if (calcEditSBS42.Value + calcEditSBS43.Value < calcEditSBS61.Value)
				calcEditSBS60.Value = 0;
			else if (calcEditSBS42.Value + calcEditSBS43.Value - calcEditSBS61.Value < calcEditSBS60.Value)
				calcEditSBS60.Value = calcEditSBS42.Value + calcEditSBS43.Value - calcEditSBS61.Value;
			calcEditSBS59.Value = calcEditSBS60.Value + calcEditSBS61.Value;
			calcEditSBS62.Value = calcEditSBS42.Value + calcEditSBS43.Value - calcEditSBS59.Value;
			if (calcEditSBS62.Value < 0)
				calcEditSBS62.Value = 0;
			// Capping 63 at 62 also clears 64 and 77_2.
			if (calcEditSBS63.Value > calcEditSBS62.Value)
			{
				calcEditSBS63.Value = calcEditSBS62.Value;
				calcEditSBS64.Value = 0;
				calcEditSBS77_2.Value = 0;
			}
			calcEditSBS72.Value = calcEditSBS62.Value - calcEditSBS63.Value - calcEditSBS64.Value;
			if (calcEditSBS72.Value < 0)
				calcEditSBS72.Value = 0;
			// 74 is 72 times 73. After that, 75, 76 and 77 are capped in turn so their running sum
			// stays within 74, and each cap on 76 or 77 clears 77_2. For example, with 74=100,
			// 75=40, 76=50 and 77=30, 77 becomes 10.
			calcEditSBS74.Value = calcEditSBS72.Value * calcEditSBS73.Value;
			if (calcEditSBS75.Value > calcEditSBS74.Value)
				calcEditSBS75.Value = calcEditSBS74.Value;
			if (calcEditSBS75.Value + calcEditSBS76.Value > calcEditSBS74.Value)
			{
				calcEditSBS76.Value = calcEditSBS74.Value - calcEditSBS75.Value;
				calcEditSBS77_2.Value = 0;
			}
			if (calcEditSBS75.Value + calcEditSBS76.Value + calcEditSBS77.Value > calcEditSBS74.Value)
			{
				calcEditSBS77.Value = calcEditSBS74.Value - calcEditSBS75.Value - calcEditSBS76.Value;
				calcEditSBS77_2.Value = 0;
			}
			// 77_1 is what remains of 74. 77_2 is capped at 77_1, and 77_3 takes the rest.
			calcEditSBS77_1.Value = calcEditSBS74.Value - calcEditSBS75.Value - calcEditSBS76.Value - calcEditSBS77.Value;
			if (calcEditSBS77_2.Value > calcEditSBS77_1.Value)
				calcEditSBS77_2.Value = calcEditSBS77_1.Value;
			calcEditSBS77_3.Value = calcEditSBS77_1.Value - calcEditSBS77_2.Value;
			calcEditSBS77_4.Value = 100;
			// No floor is applied here, so 80 can go negative.
			calcEditSBS80.Value = calcEditSBS77_3.Value - calcEditSBS78.Value - calcEditSBS79.Value - calcEditSBS79_1.Value - calcEditBC3.Value;
		}
		#endregion


		#region 公共区域
		#region 过程
		/// <summary>
		/// Handlers are added on each call, so calling it twice makes every event fire twice.
		/// LoadZenmetorData calls it once, after ChuSH.
		/// </summary>
		private void ChuL()
		{
			for (int i = 0; i < panelOne.Controls.Count; i++)
				if (panelOne.Controls[i].Name.StartsWith("calcEdit"))
				{
					((EditBox)panelOne.Controls[i]).KeyDown += new KeyEventHandler(FoucsChanage);
					((EditBox)panelOne.Controls[i]).Leave += new EventHandler(LeaveColor);
					((EditBox)panelOne.Controls[i]).Enter += new EventHandler(EnterColor);
				}

			for (int i = 0; i < panelTwo.Controls.Count; i++)
				if (panelTwo.Controls[i].Name.StartsWith("calcEdit"))
				{
					((EditBox)panelTwo.Controls[i]).KeyDown += new KeyEventHandler(FoucsChanage);
					((EditBox)panelTwo.Controls[i]).Leave += new EventHandler(LeaveColor);
					((EditBox)panelTwo.Controls[i]).Enter += new EventHandler(EnterColor);
				}

			for (int i = 0; i < panelThree.Controls.Count; i++)
				if (panelThree.Controls[i].Name.StartsWith("calcEdit"))
				{
					((EditBox)panelThree.Controls[i]).KeyDown += new KeyEventHandler(FoucsChanage);
					((EditBox)panelThree.Controls[i]).Leave += new EventHandler(LeaveColor);
					((EditBox)panelThree.Controls[i]).Enter += new EventHandler(EnterColor);
				}

		}

		private void EnterColor(object sender, EventArgs e)
		{
			// Read-only boxes keep their colour.
			if (((EditBox)sender).ReadOnly == false)
				((EditBox)sender).BackColor = Color.LightCyan;
		}
		private void LeaveColor(object sender, EventArgs e)
		{
			if (!((EditBox)sender).ReadOnly)
			{
				((EditBox)sender).BackColor = Color.White;
				// Recalculates on every leave from an editable box, so derived boxes refresh after
				// each edit.
				Calculate();
			}
		}

		/// <summary>
		/// Enter moves one tab stop. Down sends two Tabs, which skips the paired SHS box and
		/// reaches the same column of the next row under the 2n/2n+1 layout. Up steps back by 2
		/// through the same parent until it finds an editable box, passing over read-only ones, and
		/// stops at TabIndex 0.
		/// </summary>
		private void FoucsChanage(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				SendKeys.Send("{TAB}");
			else if (e.KeyCode == Keys.Down)
			{
				SendKeys.Send("{TAB}");
				SendKeys.Send("{TAB}");
			}
			else if (e.KeyCode == Keys.Up)
			{
				int source = ((EditBox)sender).TabIndex;
				for (int i = source - 2; i >= 0; i -= 2)
				{
					for (int k = 0; k < ((EditBox)sender).Parent.Controls.Count; k++)
						if (((EditBox)sender).Parent.Controls[k].TabIndex == i)
						{
							if (((EditBox)((EditBox)sender).Parent.Controls[k]).ReadOnly == false)
							{
								((EditBox)sender).Parent.Controls[k].Focus();
								return;
							}
							break;
						}
				}
			}
		}

		#endregion


		public string[] Check()
		{
			// Always returns null.
			return null;
		}
		#endregion

		#region

		public string[] GenerateSbFiles(string path)
		{
			// Returns null when nothing has been saved. Otherwise it overwrites any existing file
			// at newPath.
			string newPath = Path.Combine(path, "SB_"+ strNSRNM + "_SB006_SB006_SB006.xml");
			if (!File.Exists(fileNDNZSDS))
				return null;
			File.Copy(fileNDNZSDS, newPath, true);
			return new string[] { newPath };
		}

		/// <summary>
		/// Reads only the header. Fields that Save never sets come back with whatever the file
		/// holds.
		/// </summary>
		public SbxmAbstract GetSbxmAbstract()
		{
			if (!File.Exists(fileNDNZSDS))
				return null;
			XmlSerializer ser = new XmlSerializer(typeof(NzsdsNd));
			TextReader textReader = new StreamReader(fileNDNZSDS, System.Text.Encoding.Default);
			NzsdsNd nzsdsNd = (NzsdsNd)ser.Deserialize(textReader);
			textReader.Close();

			SbxmAbstract sbxmAbstract = new SbxmAbstract();
			sbxmAbstract.Nsrmc = nzsdsNd.Head.NSRMC;
			sbxmAbstract.Nsrsbh = nzsdsNd.Head.NSRSBH;
			sbxmAbstract.Sbbdm = nzsdsNd.Head.SBBDM;
			sbxmAbstract.Sbblx = nzsdsNd.Head.SBBLX;
			sbxmAbstract.Sbbmc = nzsdsNd.Head.SBBMC;
			sbxmAbstract.SBNY = nzsdsNd.Head.SBNY;
			sbxmAbstract.SBRQ = nzsdsNd.Head.SBRQ;
			sbxmAbstract.SE = nzsdsNd.Head.SE;
			sbxmAbstract.SSQS = nzsdsNd.Head.SSQS;
			sbxmAbstract.SSQZ = nzsdsNd.Head.SSQZ;
			sbxmAbstract.ZSXMDM = nzsdsNd.Head.ZSXMDM;
			sbxmAbstract.ZSXMMC = nzsdsNd.Head.ZSXMMC;
			return sbxmAbstract;
		}

		public string[] GetDataFileList()
		{
			string[] array = new string[1];
			array[0] = fileNDNZSDS;
			return array;
		}

		public void LoadZenmetorData()
		{
			ChuSH();
			ChuL();
		}

		public bool DeleteToSendSbxm()
		{
			try
			{
				// File.Delete does not throw when the file is absent, so this also returns true
				// when nothing was deleted.
				File.Delete(fileNDNZSDS);
				return true;
			}
			catch
			{
				return false;
			}
		}
		#endregion
		private void UserControlNdnzsds_SizeChanged(object sender, EventArgs e)
		{
			// Centres the panels: each left spacer gets (Width − width − 80) / 2. For example,
			// Width 1000 and width 400 give 260. The spacers drop to 0 when the control is barely
			// wider than the labels.
			int width = labelNSR.Width + labelNSRMC.Width;
			if (this.Width - 30 > width)
			{
				panelOneLeft.Width = (this.Width - width - 80) / 2;
				panelTwoLeft.Width = (this.Width - width - 80) / 2;
				panelThreeLeft.Width = (this.Width - width - 80) / 2;
			}
			else
			{
				panelOneLeft.Width = 0;
				panelTwoLeft.Width = 0;
				panelThreeLeft.Width = 0;
			}
		}
	}
}
