using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm.Kjbbltqy
{
	/// <summary>
	/// 商品流通企业 资产负债表（FB501）的界面部分：the controls the page's code
	/// names (年初数 cellNcs and 期末数 cellQms for the 68 行次 it saves, the
	/// 5 补充资料 boxes editBoxBczl), the 编制单位, the period picker, the signature labels, the page
	/// state the form sets and the order of the saved lines. Item names shown are those the code gives.
	/// </summary>
	public partial class UserControlZcfzb : IStatementPage, Bravotix.Qyd.Sbxm.KjbbXqyNew.IKjbbBalanceSheet
	{
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelCode;
		private System.Windows.Forms.Label labelUnit;
		private System.Windows.Forms.Label labelbzdw;
		private System.Windows.Forms.DateTimePicker dateTimePickerSsq;
		private System.Windows.Forms.Label labelCASignTitle;
		private System.Windows.Forms.Label labelCASignContent;
		private DevExpress.XtraPrinting.PrintingSystem printingSystem;
		private EditBox cellNcs1, cellNcs2, cellNcs3, cellNcs4, cellNcs5, cellNcs6, cellNcs7, cellNcs8, cellNcs9, cellNcs10, cellNcs11, cellNcs12, cellNcs13, cellNcs14, cellNcs15, cellNcs16, cellNcs17, cellNcs18, cellNcs19, cellNcs20, cellNcs21, cellNcs24, cellNcs25, cellNcs26, cellNcs27, cellNcs28, cellNcs29, cellNcs35, cellNcs36, cellNcs37, cellNcs40, cellNcs41, cellNcs42, cellNcs45, cellNcs46, cellNcs47, cellNcs48, cellNcs49, cellNcs50, cellNcs51, cellNcs52, cellNcs53, cellNcs54, cellNcs55, cellNcs56, cellNcs57, cellNcs58, cellNcs59, cellNcs60, cellNcs61, cellNcs65, cellNcs66, cellNcs67, cellNcs68, cellNcs69, cellNcs70, cellNcs71, cellNcs72, cellNcs76, cellNcs77, cellNcs80, cellNcs81, cellNcs82, cellNcs83, cellNcs84, cellNcs85, cellNcs88, cellNcs90;
		private EditBox cellQms1, cellQms2, cellQms3, cellQms4, cellQms5, cellQms6, cellQms7, cellQms8, cellQms9, cellQms10, cellQms11, cellQms12, cellQms13, cellQms14, cellQms15, cellQms16, cellQms17, cellQms18, cellQms19, cellQms20, cellQms21, cellQms24, cellQms25, cellQms26, cellQms27, cellQms28, cellQms29, cellQms35, cellQms36, cellQms37, cellQms40, cellQms41, cellQms42, cellQms45, cellQms46, cellQms47, cellQms48, cellQms49, cellQms50, cellQms51, cellQms52, cellQms53, cellQms54, cellQms55, cellQms56, cellQms57, cellQms58, cellQms59, cellQms60, cellQms61, cellQms65, cellQms66, cellQms67, cellQms68, cellQms69, cellQms70, cellQms71, cellQms72, cellQms76, cellQms77, cellQms80, cellQms81, cellQms82, cellQms83, cellQms84, cellQms85, cellQms88, cellQms90;
		private EditBox editBoxBczl1, editBoxBczl2, editBoxBczl3, editBoxBczl4, editBoxBczl5;
		private System.ComponentModel.Container components = null;

		#region 报表状态
		private bool bModified = false;
		private bool isSsqModified;
		private SortedList sortedList;
		private System.Drawing.Image imgGround;
		private System.Drawing.Color colGround;
		private bool isBrowsed;
		private bool newModified;

		/// <summary>查看已发送的报表（只读）</summary>
		public bool Browsed
		{
			get { return isBrowsed; }
			set { isBrowsed = value; }
		}

		/// <summary>新填的报表（没有保存过）</summary>
		public bool NewModified
		{
			get { return newModified; }
			set { newModified = value; }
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

		/// <summary>报表底图（框架设置）</summary>
		public System.Drawing.Image imgGroundColor
		{
			get { return imgGround; }
			set { imgGround = value; }
		}

		/// <summary>报表底色（框架设置）</summary>
		public System.Drawing.Color colorGround
		{
			get { return colGround; }
			set { colGround = value; }
		}

		/// <summary>同一报表的损益表（框架设置）：所属期随资产负债表改变</summary>
		public UserControlSyb zenmetorSyb;

		/// <summary>
		/// 保存的行次（TypeZcfzbData 的 A1、B1 起依次对应的行次），as SetZCFZB pairs them; Check
		/// compares them with last month's by this order and GetZCFZB writes them so.
		/// </summary>
		private string[] rows2Save = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "24", "25", "26", "27", "28", "29", "35", "36", "37", "40", "41", "42", "45", "46", "47", "48", "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59", "60", "61", "65", "66", "67", "68", "69", "70", "71", "72", "76", "77", "80", "81", "82", "83", "84", "85", "88", "90" };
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
			this.labelCode = NewLabel("FB501", 432, 40, 160, 22, ContentAlignment.MiddleRight, false);
			this.dateTimePickerSsq = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerSsq.Name = "dateTimePickerSsq";
			this.dateTimePickerSsq.Location = new System.Drawing.Point(244, 44);
			this.dateTimePickerSsq.Size = new System.Drawing.Size(120, 21);
			this.dateTimePickerSsq.ValueChanged += new System.EventHandler(this.dateTimePickerSsq_ValueChanged);
			this.dateTimePickerSsq.Leave += new System.EventHandler(this.dateTimePickerSsq_Leave);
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
			this.cellNcs1 = NewCell("cellNcs1", 352, 132, 1);
			this.cellQms1 = NewCell("cellQms1", 472, 132, 69);
			NewLabel("2", 16, 154, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 154, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs2 = NewCell("cellNcs2", 352, 154, 2);
			this.cellQms2 = NewCell("cellQms2", 472, 154, 70);
			NewLabel("3", 16, 176, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 176, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs3 = NewCell("cellNcs3", 352, 176, 3);
			this.cellQms3 = NewCell("cellQms3", 472, 176, 71);
			NewLabel("4", 16, 198, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 198, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs4 = NewCell("cellNcs4", 352, 198, 4);
			this.cellQms4 = NewCell("cellQms4", 472, 198, 72);
			NewLabel("5", 16, 220, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 220, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs5 = NewCell("cellNcs5", 352, 220, 5);
			this.cellQms5 = NewCell("cellQms5", 472, 220, 73);
			NewLabel("6", 16, 242, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 242, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs6 = NewCell("cellNcs6", 352, 242, 6);
			this.cellQms6 = NewCell("cellQms6", 472, 242, 74);
			NewLabel("7", 16, 264, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 264, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs7 = NewCell("cellNcs7", 352, 264, 7);
			this.cellQms7 = NewCell("cellQms7", 472, 264, 75);
			NewLabel("8", 16, 286, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 286, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs8 = NewCell("cellNcs8", 352, 286, 8);
			this.cellQms8 = NewCell("cellQms8", 472, 286, 76);
			NewLabel("9", 16, 308, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 308, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs9 = NewCell("cellNcs9", 352, 308, 9);
			this.cellQms9 = NewCell("cellQms9", 472, 308, 77);
			NewLabel("10", 16, 330, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 330, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs10 = NewCell("cellNcs10", 352, 330, 10);
			this.cellQms10 = NewCell("cellQms10", 472, 330, 78);
			NewLabel("11", 16, 352, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 352, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs11 = NewCell("cellNcs11", 352, 352, 11);
			this.cellQms11 = NewCell("cellQms11", 472, 352, 79);
			NewLabel("12", 16, 374, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 374, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs12 = NewCell("cellNcs12", 352, 374, 12);
			this.cellQms12 = NewCell("cellQms12", 472, 374, 80);
			NewLabel("13", 16, 396, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 396, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs13 = NewCell("cellNcs13", 352, 396, 13);
			this.cellQms13 = NewCell("cellQms13", 472, 396, 81);
			NewLabel("14", 16, 418, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 418, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs14 = NewCell("cellNcs14", 352, 418, 14);
			this.cellQms14 = NewCell("cellQms14", 472, 418, 82);
			NewLabel("15", 16, 440, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 440, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs15 = NewCell("cellNcs15", 352, 440, 15);
			this.cellQms15 = NewCell("cellQms15", 472, 440, 83);
			NewLabel("16", 16, 462, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 462, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs16 = NewCell("cellNcs16", 352, 462, 16);
			this.cellQms16 = NewCell("cellQms16", 472, 462, 84);
			NewLabel("17", 16, 484, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 484, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs17 = NewCell("cellNcs17", 352, 484, 17);
			this.cellQms17 = NewCell("cellQms17", 472, 484, 85);
			NewLabel("18", 16, 506, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 506, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs18 = NewCell("cellNcs18", 352, 506, 18);
			this.cellQms18 = NewCell("cellQms18", 472, 506, 86);
			NewLabel("19", 16, 528, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 528, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs19 = NewCell("cellNcs19", 352, 528, 19);
			this.cellQms19 = NewCell("cellQms19", 472, 528, 87);
			NewLabel("20", 16, 550, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 550, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs20 = NewCell("cellNcs20", 352, 550, 20);
			this.cellQms20 = NewCell("cellQms20", 472, 550, 88);
			NewLabel("21", 16, 572, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("长期投资", 72, 572, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs21 = NewCell("cellNcs21", 352, 572, 21);
			this.cellQms21 = NewCell("cellQms21", 472, 572, 89);
			NewLabel("24", 16, 594, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 594, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs24 = NewCell("cellNcs24", 352, 594, 22);
			this.cellQms24 = NewCell("cellQms24", 472, 594, 90);
			NewLabel("25", 16, 616, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 616, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs25 = NewCell("cellNcs25", 352, 616, 23);
			this.cellQms25 = NewCell("cellQms25", 472, 616, 91);
			NewLabel("26", 16, 638, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 638, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs26 = NewCell("cellNcs26", 352, 638, 24);
			this.cellQms26 = NewCell("cellQms26", 472, 638, 92);
			NewLabel("27", 16, 660, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 660, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs27 = NewCell("cellNcs27", 352, 660, 25);
			this.cellQms27 = NewCell("cellQms27", 472, 660, 93);
			NewLabel("28", 16, 682, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 682, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs28 = NewCell("cellNcs28", 352, 682, 26);
			this.cellQms28 = NewCell("cellQms28", 472, 682, 94);
			NewLabel("29", 16, 704, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 704, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs29 = NewCell("cellNcs29", 352, 704, 27);
			this.cellQms29 = NewCell("cellQms29", 472, 704, 95);
			NewLabel("35", 16, 726, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 726, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs35 = NewCell("cellNcs35", 352, 726, 28);
			this.cellQms35 = NewCell("cellQms35", 472, 726, 96);
			NewLabel("36", 16, 748, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 748, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs36 = NewCell("cellNcs36", 352, 748, 29);
			this.cellQms36 = NewCell("cellQms36", 472, 748, 97);
			NewLabel("37", 16, 770, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 770, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs37 = NewCell("cellNcs37", 352, 770, 30);
			this.cellQms37 = NewCell("cellQms37", 472, 770, 98);
			NewLabel("40", 16, 792, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 792, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs40 = NewCell("cellNcs40", 352, 792, 31);
			this.cellQms40 = NewCell("cellQms40", 472, 792, 99);
			NewLabel("41", 16, 814, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("其他长期资产", 72, 814, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs41 = NewCell("cellNcs41", 352, 814, 32);
			this.cellQms41 = NewCell("cellQms41", 472, 814, 100);
			NewLabel("42", 16, 836, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("递延税款借项", 72, 836, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs42 = NewCell("cellNcs42", 352, 836, 33);
			this.cellQms42 = NewCell("cellQms42", 472, 836, 101);
			NewLabel("45", 16, 858, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("资产总计", 72, 858, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs45 = NewCell("cellNcs45", 352, 858, 34);
			this.cellQms45 = NewCell("cellQms45", 472, 858, 102);
			NewLabel("46", 16, 880, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 880, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs46 = NewCell("cellNcs46", 352, 880, 35);
			this.cellQms46 = NewCell("cellQms46", 472, 880, 103);
			NewLabel("47", 16, 902, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 902, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs47 = NewCell("cellNcs47", 352, 902, 36);
			this.cellQms47 = NewCell("cellQms47", 472, 902, 104);
			NewLabel("48", 16, 924, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 924, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs48 = NewCell("cellNcs48", 352, 924, 37);
			this.cellQms48 = NewCell("cellQms48", 472, 924, 105);
			NewLabel("49", 16, 946, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 946, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs49 = NewCell("cellNcs49", 352, 946, 38);
			this.cellQms49 = NewCell("cellQms49", 472, 946, 106);
			NewLabel("50", 16, 968, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 968, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs50 = NewCell("cellNcs50", 352, 968, 39);
			this.cellQms50 = NewCell("cellQms50", 472, 968, 107);
			NewLabel("51", 16, 990, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 990, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs51 = NewCell("cellNcs51", 352, 990, 40);
			this.cellQms51 = NewCell("cellQms51", 472, 990, 108);
			NewLabel("52", 16, 1012, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1012, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs52 = NewCell("cellNcs52", 352, 1012, 41);
			this.cellQms52 = NewCell("cellQms52", 472, 1012, 109);
			NewLabel("53", 16, 1034, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1034, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs53 = NewCell("cellNcs53", 352, 1034, 42);
			this.cellQms53 = NewCell("cellQms53", 472, 1034, 110);
			NewLabel("54", 16, 1056, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1056, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs54 = NewCell("cellNcs54", 352, 1056, 43);
			this.cellQms54 = NewCell("cellQms54", 472, 1056, 111);
			NewLabel("55", 16, 1078, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1078, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs55 = NewCell("cellNcs55", 352, 1078, 44);
			this.cellQms55 = NewCell("cellQms55", 472, 1078, 112);
			NewLabel("56", 16, 1100, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1100, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs56 = NewCell("cellNcs56", 352, 1100, 45);
			this.cellQms56 = NewCell("cellQms56", 472, 1100, 113);
			NewLabel("57", 16, 1122, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1122, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs57 = NewCell("cellNcs57", 352, 1122, 46);
			this.cellQms57 = NewCell("cellQms57", 472, 1122, 114);
			NewLabel("58", 16, 1144, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1144, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs58 = NewCell("cellNcs58", 352, 1144, 47);
			this.cellQms58 = NewCell("cellQms58", 472, 1144, 115);
			NewLabel("59", 16, 1166, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1166, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs59 = NewCell("cellNcs59", 352, 1166, 48);
			this.cellQms59 = NewCell("cellQms59", 472, 1166, 116);
			NewLabel("60", 16, 1188, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1188, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs60 = NewCell("cellNcs60", 352, 1188, 49);
			this.cellQms60 = NewCell("cellQms60", 472, 1188, 117);
			NewLabel("61", 16, 1210, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1210, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs61 = NewCell("cellNcs61", 352, 1210, 50);
			this.cellQms61 = NewCell("cellQms61", 472, 1210, 118);
			NewLabel("65", 16, 1232, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1232, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs65 = NewCell("cellNcs65", 352, 1232, 51);
			this.cellQms65 = NewCell("cellQms65", 472, 1232, 119);
			NewLabel("66", 16, 1254, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1254, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs66 = NewCell("cellNcs66", 352, 1254, 52);
			this.cellQms66 = NewCell("cellQms66", 472, 1254, 120);
			NewLabel("67", 16, 1276, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1276, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs67 = NewCell("cellNcs67", 352, 1276, 53);
			this.cellQms67 = NewCell("cellQms67", 472, 1276, 121);
			NewLabel("68", 16, 1298, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1298, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs68 = NewCell("cellNcs68", 352, 1298, 54);
			this.cellQms68 = NewCell("cellQms68", 472, 1298, 122);
			NewLabel("69", 16, 1320, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1320, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs69 = NewCell("cellNcs69", 352, 1320, 55);
			this.cellQms69 = NewCell("cellQms69", 472, 1320, 123);
			NewLabel("70", 16, 1342, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1342, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs70 = NewCell("cellNcs70", 352, 1342, 56);
			this.cellQms70 = NewCell("cellQms70", 472, 1342, 124);
			NewLabel("71", 16, 1364, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1364, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs71 = NewCell("cellNcs71", 352, 1364, 57);
			this.cellQms71 = NewCell("cellQms71", 472, 1364, 125);
			NewLabel("72", 16, 1386, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1386, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs72 = NewCell("cellNcs72", 352, 1386, 58);
			this.cellQms72 = NewCell("cellQms72", 472, 1386, 126);
			NewLabel("76", 16, 1408, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1408, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs76 = NewCell("cellNcs76", 352, 1408, 59);
			this.cellQms76 = NewCell("cellQms76", 472, 1408, 127);
			NewLabel("77", 16, 1430, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("递延税款贷项", 72, 1430, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs77 = NewCell("cellNcs77", 352, 1430, 60);
			this.cellQms77 = NewCell("cellQms77", 472, 1430, 128);
			NewLabel("80", 16, 1452, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1452, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs80 = NewCell("cellNcs80", 352, 1452, 61);
			this.cellQms80 = NewCell("cellQms80", 472, 1452, 129);
			NewLabel("81", 16, 1474, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("实收资本", 72, 1474, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs81 = NewCell("cellNcs81", 352, 1474, 62);
			this.cellQms81 = NewCell("cellQms81", 472, 1474, 130);
			NewLabel("82", 16, 1496, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1496, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs82 = NewCell("cellNcs82", 352, 1496, 63);
			this.cellQms82 = NewCell("cellQms82", 472, 1496, 131);
			NewLabel("83", 16, 1518, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("盈余公积", 72, 1518, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs83 = NewCell("cellNcs83", 352, 1518, 64);
			this.cellQms83 = NewCell("cellQms83", 472, 1518, 132);
			NewLabel("84", 16, 1540, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("公益金", 72, 1540, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs84 = NewCell("cellNcs84", 352, 1540, 65);
			this.cellQms84 = NewCell("cellQms84", 472, 1540, 133);
			NewLabel("85", 16, 1562, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1562, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs85 = NewCell("cellNcs85", 352, 1562, 66);
			this.cellQms85 = NewCell("cellQms85", 472, 1562, 134);
			NewLabel("88", 16, 1584, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("", 72, 1584, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs88 = NewCell("cellNcs88", 352, 1584, 67);
			this.cellQms88 = NewCell("cellQms88", 472, 1584, 135);
			NewLabel("90", 16, 1606, 56, 22, ContentAlignment.MiddleCenter, true);
			NewLabel("负债及所有者权益总计", 72, 1606, 280, 22, ContentAlignment.MiddleLeft, true);
			this.cellNcs90 = NewCell("cellNcs90", 352, 1606, 68);
			this.cellQms90 = NewCell("cellQms90", 472, 1606, 136);
			NewLabel("补充资料", 16, 1640, 336, 22, ContentAlignment.MiddleLeft, false);
			NewLabel("补充资料 1", 16, 1662, 336, 22, ContentAlignment.MiddleLeft, true);
			this.editBoxBczl1 = NewCell("editBoxBczl1", 352, 1662, 137);
			NewLabel("补充资料 2", 16, 1684, 336, 22, ContentAlignment.MiddleLeft, true);
			this.editBoxBczl2 = NewCell("editBoxBczl2", 352, 1684, 138);
			NewLabel("补充资料 3", 16, 1706, 336, 22, ContentAlignment.MiddleLeft, true);
			this.editBoxBczl3 = NewCell("editBoxBczl3", 352, 1706, 139);
			NewLabel("补充资料 4", 16, 1728, 336, 22, ContentAlignment.MiddleLeft, true);
			this.editBoxBczl4 = NewCell("editBoxBczl4", 352, 1728, 140);
			NewLabel("补充资料 5", 16, 1750, 336, 22, ContentAlignment.MiddleLeft, true);
			this.editBoxBczl5 = NewCell("editBoxBczl5", 352, 1750, 141);
			this.labelCASignTitle = NewLabel("电子签名串", 16, 1784, 80, 48, ContentAlignment.MiddleCenter, true);
			this.labelCASignTitle.Name = "labelCASignTitle";
			this.labelCASignContent = NewLabel("", 96, 1784, 496, 48, ContentAlignment.MiddleLeft, true);
			this.labelCASignContent.Name = "labelCASignContent";
			this.panelContent.Size = new System.Drawing.Size(608, 1848);
			this.Name = "UserControlZcfzb";
			this.Size = new System.Drawing.Size(632, 1874);
			this.Resize += new System.EventHandler(this.UserControlZcfzb_Resize);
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
