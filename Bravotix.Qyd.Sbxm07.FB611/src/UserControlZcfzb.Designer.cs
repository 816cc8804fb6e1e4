using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB611
{
	/// <summary>
	/// 资产负债表（FB611）的界面部分：the controls the page's code names
	/// (年初数 cellNc1..63 and 期末数 cellQm1..63, shown with the printed 行次 its
	/// SetCellValue maps them from: 1..33, 40..52, 60..65, 70..78, 80 and 90), the 编制单位, the period
	/// picker, the signature labels and the page state. Item names shown are those its check gives.
	/// </summary>
	public partial class UserControlZcfzb
	{
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelCode;
		private System.Windows.Forms.Label labelUnit;
		private System.Windows.Forms.Label labelbzdw;
		private System.Windows.Forms.DateTimePicker dateTimePickerSsq;
		private System.Windows.Forms.Label labelCASignTitle;
		private System.Windows.Forms.Label labelCASignContent;
		private DevExpress.XtraPrinting.PrintingSystem printingSystem;
		private EditBox cellNc1, cellNc2, cellNc3, cellNc4, cellNc5, cellNc6, cellNc7, cellNc8, cellNc9, cellNc10, cellNc11, cellNc12, cellNc13, cellNc14, cellNc15, cellNc16, cellNc17, cellNc18, cellNc19, cellNc20, cellNc21, cellNc22, cellNc23, cellNc24, cellNc25, cellNc26, cellNc27, cellNc28, cellNc29, cellNc30, cellNc31, cellNc32, cellNc33, cellNc34, cellNc35, cellNc36, cellNc37, cellNc38, cellNc39, cellNc40, cellNc41, cellNc42, cellNc43, cellNc44, cellNc45, cellNc46, cellNc47, cellNc48, cellNc49, cellNc50, cellNc51, cellNc52, cellNc53, cellNc54, cellNc55, cellNc56, cellNc57, cellNc58, cellNc59, cellNc60, cellNc61, cellNc62, cellNc63;
		private EditBox cellQm1, cellQm2, cellQm3, cellQm4, cellQm5, cellQm6, cellQm7, cellQm8, cellQm9, cellQm10, cellQm11, cellQm12, cellQm13, cellQm14, cellQm15, cellQm16, cellQm17, cellQm18, cellQm19, cellQm20, cellQm21, cellQm22, cellQm23, cellQm24, cellQm25, cellQm26, cellQm27, cellQm28, cellQm29, cellQm30, cellQm31, cellQm32, cellQm33, cellQm34, cellQm35, cellQm36, cellQm37, cellQm38, cellQm39, cellQm40, cellQm41, cellQm42, cellQm43, cellQm44, cellQm45, cellQm46, cellQm47, cellQm48, cellQm49, cellQm50, cellQm51, cellQm52, cellQm53, cellQm54, cellQm55, cellQm56, cellQm57, cellQm58, cellQm59, cellQm60, cellQm61, cellQm62, cellQm63;
		private System.ComponentModel.Container components = null;

		#region 报表状态
		private bool bModified = false;
		private SortedList sortedList;
		private bool isBrowsed;

		/// <summary>查看已发送的报表（只读）</summary>
		public bool Browsed
		{
			get { return isBrowsed; }
			set { isBrowsed = value; }
		}

		/// <summary>获取或设置修改标志</summary>
		[System.ComponentModel.Description("修改标志")]
		public bool Modified
		{
			get { return bModified; }
			set
			{
				bModified = value;
				if (value && ZenmetorControlLoaded)
					SetCAModifiedState();
			}
		}

		/// <summary>只读时编辑框的底色（框架设置）</summary>
		public System.Drawing.Color colorGround = Bravotix.Qyd.Data.SbxmBase.InActiveTextBoxBackColor;
		#endregion

		public UserControlZcfzb()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码
		private void InitializeComponent()
		{
			this.printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
			this.panelContent.SuspendLayout();
			this.SuspendLayout();
			this.labelTitle = NewLabel("资产负债表", 16, 8, 576, 32, ContentAlignment.MiddleCenter, false);
			this.labelTitle.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelCode = NewLabel("FB611", 432, 40, 160, 22, ContentAlignment.MiddleRight, false);
			this.dateTimePickerSsq = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerSsq.Name = "dateTimePickerSsq";
			this.dateTimePickerSsq.Location = new System.Drawing.Point(244, 44);
			this.dateTimePickerSsq.Size = new System.Drawing.Size(120, 21);
			this.dateTimePickerSsq.ValueChanged += new System.EventHandler(this.dateTimePickerSsq_ValueChanged);
			this.panelContent.Controls.Add(this.dateTimePickerSsq);
			this.labelbzdw = NewLabel("", 16, 72, 432, 22, ContentAlignment.MiddleLeft, false);
			this.labelbzdw.Name = "labelbzdw";
			this.labelUnit = NewLabel("单位：元", 432, 72, 160, 22, ContentAlignment.MiddleRight, false);
			NewLabel("行次", 16, 100, 56, 32, ContentAlignment.MiddleCenter, true);
			NewLabel("项    目", 72, 100, 280, 32, ContentAlignment.MiddleCenter, true);
			NewLabel("年初数", 352, 100, 120, 32, ContentAlignment.MiddleCenter, true);
			NewLabel("期末数", 472, 100, 120, 32, ContentAlignment.MiddleCenter, true);
			NewLabel("1", 16, 132, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 132, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc1 = NewCell("cellNc1", 352, 132, 1);
			this.cellQm1 = NewCell("cellQm1", 472, 132, 64);
			NewLabel("2", 16, 154, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 154, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc2 = NewCell("cellNc2", 352, 154, 2);
			this.cellQm2 = NewCell("cellQm2", 472, 154, 65);
			NewLabel("3", 16, 176, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 176, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc3 = NewCell("cellNc3", 352, 176, 3);
			this.cellQm3 = NewCell("cellQm3", 472, 176, 66);
			NewLabel("4", 16, 198, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 198, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc4 = NewCell("cellNc4", 352, 198, 4);
			this.cellQm4 = NewCell("cellQm4", 472, 198, 67);
			NewLabel("5", 16, 220, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 220, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc5 = NewCell("cellNc5", 352, 220, 5);
			this.cellQm5 = NewCell("cellQm5", 472, 220, 68);
			NewLabel("6", 16, 242, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 242, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc6 = NewCell("cellNc6", 352, 242, 6);
			this.cellQm6 = NewCell("cellQm6", 472, 242, 69);
			NewLabel("7", 16, 264, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 264, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc7 = NewCell("cellNc7", 352, 264, 7);
			this.cellQm7 = NewCell("cellQm7", 472, 264, 70);
			NewLabel("8", 16, 286, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 286, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc8 = NewCell("cellNc8", 352, 286, 8);
			this.cellQm8 = NewCell("cellQm8", 472, 286, 71);
			NewLabel("9", 16, 308, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 308, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc9 = NewCell("cellNc9", 352, 308, 9);
			this.cellQm9 = NewCell("cellQm9", 472, 308, 72);
			NewLabel("10", 16, 330, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 330, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc10 = NewCell("cellNc10", 352, 330, 10);
			this.cellQm10 = NewCell("cellQm10", 472, 330, 73);
			NewLabel("11", 16, 352, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 352, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc11 = NewCell("cellNc11", 352, 352, 11);
			this.cellQm11 = NewCell("cellQm11", 472, 352, 74);
			NewLabel("12", 16, 374, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 374, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc12 = NewCell("cellNc12", 352, 374, 12);
			this.cellQm12 = NewCell("cellQm12", 472, 374, 75);
			NewLabel("13", 16, 396, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 396, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc13 = NewCell("cellNc13", 352, 396, 13);
			this.cellQm13 = NewCell("cellQm13", 472, 396, 76);
			NewLabel("14", 16, 418, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 418, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc14 = NewCell("cellNc14", 352, 418, 14);
			this.cellQm14 = NewCell("cellQm14", 472, 418, 77);
			NewLabel("15", 16, 440, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 440, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc15 = NewCell("cellNc15", 352, 440, 15);
			this.cellQm15 = NewCell("cellQm15", 472, 440, 78);
			NewLabel("16", 16, 462, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 462, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc16 = NewCell("cellNc16", 352, 462, 16);
			this.cellQm16 = NewCell("cellQm16", 472, 462, 79);
			NewLabel("17", 16, 484, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 484, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc17 = NewCell("cellNc17", 352, 484, 17);
			this.cellQm17 = NewCell("cellQm17", 472, 484, 80);
			NewLabel("18", 16, 506, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 506, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc18 = NewCell("cellNc18", 352, 506, 18);
			this.cellQm18 = NewCell("cellQm18", 472, 506, 81);
			NewLabel("19", 16, 528, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 528, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc19 = NewCell("cellNc19", 352, 528, 19);
			this.cellQm19 = NewCell("cellQm19", 472, 528, 82);
			NewLabel("20", 16, 550, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 550, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc20 = NewCell("cellNc20", 352, 550, 20);
			this.cellQm20 = NewCell("cellQm20", 472, 550, 83);
			NewLabel("21", 16, 572, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 572, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc21 = NewCell("cellNc21", 352, 572, 21);
			this.cellQm21 = NewCell("cellQm21", 472, 572, 84);
			NewLabel("22", 16, 594, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 594, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc22 = NewCell("cellNc22", 352, 594, 22);
			this.cellQm22 = NewCell("cellQm22", 472, 594, 85);
			NewLabel("23", 16, 616, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 616, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc23 = NewCell("cellNc23", 352, 616, 23);
			this.cellQm23 = NewCell("cellQm23", 472, 616, 86);
			NewLabel("24", 16, 638, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 638, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc24 = NewCell("cellNc24", 352, 638, 24);
			this.cellQm24 = NewCell("cellQm24", 472, 638, 87);
			NewLabel("25", 16, 660, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 660, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc25 = NewCell("cellNc25", 352, 660, 25);
			this.cellQm25 = NewCell("cellQm25", 472, 660, 88);
			NewLabel("26", 16, 682, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 682, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc26 = NewCell("cellNc26", 352, 682, 26);
			this.cellQm26 = NewCell("cellQm26", 472, 682, 89);
			NewLabel("27", 16, 704, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 704, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc27 = NewCell("cellNc27", 352, 704, 27);
			this.cellQm27 = NewCell("cellQm27", 472, 704, 90);
			NewLabel("28", 16, 726, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 726, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc28 = NewCell("cellNc28", 352, 726, 28);
			this.cellQm28 = NewCell("cellQm28", 472, 726, 91);
			NewLabel("29", 16, 748, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 748, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc29 = NewCell("cellNc29", 352, 748, 29);
			this.cellQm29 = NewCell("cellQm29", 472, 748, 92);
			NewLabel("30", 16, 770, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 770, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc30 = NewCell("cellNc30", 352, 770, 30);
			this.cellQm30 = NewCell("cellQm30", 472, 770, 93);
			NewLabel("31", 16, 792, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 792, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc31 = NewCell("cellNc31", 352, 792, 31);
			this.cellQm31 = NewCell("cellQm31", 472, 792, 94);
			NewLabel("32", 16, 814, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 814, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc32 = NewCell("cellNc32", 352, 814, 32);
			this.cellQm32 = NewCell("cellQm32", 472, 814, 95);
			NewLabel("33", 16, 836, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 836, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc33 = NewCell("cellNc33", 352, 836, 33);
			this.cellQm33 = NewCell("cellQm33", 472, 836, 96);
			NewLabel("40", 16, 858, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("资产总计", 72, 858, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc34 = NewCell("cellNc34", 352, 858, 34);
			this.cellQm34 = NewCell("cellQm34", 472, 858, 97);
			NewLabel("41", 16, 880, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 880, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc35 = NewCell("cellNc35", 352, 880, 35);
			this.cellQm35 = NewCell("cellQm35", 472, 880, 98);
			NewLabel("42", 16, 902, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 902, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc36 = NewCell("cellNc36", 352, 902, 36);
			this.cellQm36 = NewCell("cellQm36", 472, 902, 99);
			NewLabel("43", 16, 924, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 924, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc37 = NewCell("cellNc37", 352, 924, 37);
			this.cellQm37 = NewCell("cellQm37", 472, 924, 100);
			NewLabel("44", 16, 946, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 946, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc38 = NewCell("cellNc38", 352, 946, 38);
			this.cellQm38 = NewCell("cellQm38", 472, 946, 101);
			NewLabel("45", 16, 968, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 968, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc39 = NewCell("cellNc39", 352, 968, 39);
			this.cellQm39 = NewCell("cellQm39", 472, 968, 102);
			NewLabel("46", 16, 990, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 990, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc40 = NewCell("cellNc40", 352, 990, 40);
			this.cellQm40 = NewCell("cellQm40", 472, 990, 103);
			NewLabel("47", 16, 1012, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1012, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc41 = NewCell("cellNc41", 352, 1012, 41);
			this.cellQm41 = NewCell("cellQm41", 472, 1012, 104);
			NewLabel("48", 16, 1034, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1034, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc42 = NewCell("cellNc42", 352, 1034, 42);
			this.cellQm42 = NewCell("cellQm42", 472, 1034, 105);
			NewLabel("49", 16, 1056, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1056, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc43 = NewCell("cellNc43", 352, 1056, 43);
			this.cellQm43 = NewCell("cellQm43", 472, 1056, 106);
			NewLabel("50", 16, 1078, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1078, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc44 = NewCell("cellNc44", 352, 1078, 44);
			this.cellQm44 = NewCell("cellQm44", 472, 1078, 107);
			NewLabel("51", 16, 1100, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1100, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc45 = NewCell("cellNc45", 352, 1100, 45);
			this.cellQm45 = NewCell("cellQm45", 472, 1100, 108);
			NewLabel("52", 16, 1122, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1122, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc46 = NewCell("cellNc46", 352, 1122, 46);
			this.cellQm46 = NewCell("cellQm46", 472, 1122, 109);
			NewLabel("60", 16, 1144, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1144, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc47 = NewCell("cellNc47", 352, 1144, 47);
			this.cellQm47 = NewCell("cellQm47", 472, 1144, 110);
			NewLabel("61", 16, 1166, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1166, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc48 = NewCell("cellNc48", 352, 1166, 48);
			this.cellQm48 = NewCell("cellQm48", 472, 1166, 111);
			NewLabel("62", 16, 1188, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1188, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc49 = NewCell("cellNc49", 352, 1188, 49);
			this.cellQm49 = NewCell("cellQm49", 472, 1188, 112);
			NewLabel("63", 16, 1210, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1210, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc50 = NewCell("cellNc50", 352, 1210, 50);
			this.cellQm50 = NewCell("cellQm50", 472, 1210, 113);
			NewLabel("64", 16, 1232, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1232, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc51 = NewCell("cellNc51", 352, 1232, 51);
			this.cellQm51 = NewCell("cellQm51", 472, 1232, 114);
			NewLabel("65", 16, 1254, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1254, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc52 = NewCell("cellNc52", 352, 1254, 52);
			this.cellQm52 = NewCell("cellQm52", 472, 1254, 115);
			NewLabel("70", 16, 1276, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1276, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc53 = NewCell("cellNc53", 352, 1276, 53);
			this.cellQm53 = NewCell("cellQm53", 472, 1276, 116);
			NewLabel("71", 16, 1298, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1298, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc54 = NewCell("cellNc54", 352, 1298, 54);
			this.cellQm54 = NewCell("cellQm54", 472, 1298, 117);
			NewLabel("72", 16, 1320, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1320, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc55 = NewCell("cellNc55", 352, 1320, 55);
			this.cellQm55 = NewCell("cellQm55", 472, 1320, 118);
			NewLabel("73", 16, 1342, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1342, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc56 = NewCell("cellNc56", 352, 1342, 56);
			this.cellQm56 = NewCell("cellQm56", 472, 1342, 119);
			NewLabel("74", 16, 1364, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1364, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc57 = NewCell("cellNc57", 352, 1364, 57);
			this.cellQm57 = NewCell("cellQm57", 472, 1364, 120);
			NewLabel("75", 16, 1386, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1386, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc58 = NewCell("cellNc58", 352, 1386, 58);
			this.cellQm58 = NewCell("cellQm58", 472, 1386, 121);
			NewLabel("76", 16, 1408, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1408, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc59 = NewCell("cellNc59", 352, 1408, 59);
			this.cellQm59 = NewCell("cellQm59", 472, 1408, 122);
			NewLabel("77", 16, 1430, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1430, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc60 = NewCell("cellNc60", 352, 1430, 60);
			this.cellQm60 = NewCell("cellQm60", 472, 1430, 123);
			NewLabel("78", 16, 1452, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1452, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc61 = NewCell("cellNc61", 352, 1452, 61);
			this.cellQm61 = NewCell("cellQm61", 472, 1452, 124);
			NewLabel("80", 16, 1474, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1474, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc62 = NewCell("cellNc62", 352, 1474, 62);
			this.cellQm62 = NewCell("cellQm62", 472, 1474, 125);
			NewLabel("90", 16, 1496, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("负债及所有者权益总计", 72, 1496, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNc63 = NewCell("cellNc63", 352, 1496, 63);
			this.cellQm63 = NewCell("cellQm63", 472, 1496, 126);
			this.labelCASignTitle = NewLabel("电子签名串", 16, 1530, 80, 48, ContentAlignment.MiddleCenter, true);
			this.labelCASignTitle.Name = "labelCASignTitle";
			this.labelCASignContent = NewLabel("", 96, 1530, 496, 48, ContentAlignment.MiddleLeft, true);
			this.labelCASignContent.Name = "labelCASignContent";
			this.panelContent.Size = new System.Drawing.Size(608, 1594);
			this.Name = "UserControlZcfzb";
			this.Size = new System.Drawing.Size(632, 1620);
			this.panelContent.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Label NewLabel(string text, int left, int top, int width, int height, ContentAlignment align, bool border)
		{
			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.Text = text;
			label.TextAlign = align;
			if (border)
				label.BorderStyle = BorderStyle.FixedSingle;
			label.SetBounds(left, top, width, height);
			this.panelContent.Controls.Add(label);
			return label;
		}

		private EditBox NewCell(string name, int left, int top, int keyUpDownIndex)
		{
			EditBox cell = new EditBox();
			cell.Name = name;
			cell.AutoSize = false;
			cell.SetBounds(left, top, 120, 22);
			cell.KeyUpDownIndex = keyUpDownIndex;
			this.panelContent.Controls.Add(cell);
			return cell;
		}
	}
}
