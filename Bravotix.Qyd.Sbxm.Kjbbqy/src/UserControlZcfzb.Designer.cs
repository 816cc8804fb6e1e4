using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm.Kjbbqy
{
    /// <summary>
    /// 企业会计制度 资产负债表（FB521）的界面部分：the controls the page's code
    /// names (年初数 cellNcs and 期末数 cellQms for the 72 行次 it saves), the
    /// 编制单位, the period picker, the signature labels, the page state the form sets and the order of
    /// the saved lines. Item names shown are those the code gives (its sums); other lines show their 行次.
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
        private EditBox cellNcs1, cellNcs2, cellNcs3, cellNcs4, cellNcs5, cellNcs6, cellNcs7, cellNcs8, cellNcs9, cellNcs10, cellNcs11, cellNcs21, cellNcs24, cellNcs31, cellNcs32, cellNcs34, cellNcs38, cellNcs38_1, cellNcs38_2, cellNcs39, cellNcs40, cellNcs41, cellNcs42, cellNcs43, cellNcs44, cellNcs45, cellNcs46, cellNcs50, cellNcs51, cellNcs52, cellNcs53, cellNcs60, cellNcs61, cellNcs67, cellNcs68, cellNcs69, cellNcs70, cellNcs71, cellNcs72, cellNcs73, cellNcs74, cellNcs75, cellNcs76, cellNcs80, cellNcs81, cellNcs82, cellNcs83, cellNcs84, cellNcs86, cellNcs90, cellNcs100, cellNcs101, cellNcs102, cellNcs103, cellNcs106, cellNcs107, cellNcs108, cellNcs110, cellNcs111, cellNcs114, cellNcs114_1, cellNcs115, cellNcs116, cellNcs117, cellNcs118, cellNcs119, cellNcs120, cellNcs120_1, cellNcs121, cellNcs121_1, cellNcs122, cellNcs135;
        private EditBox cellQms1, cellQms2, cellQms3, cellQms4, cellQms5, cellQms6, cellQms7, cellQms8, cellQms9, cellQms10, cellQms11, cellQms21, cellQms24, cellQms31, cellQms32, cellQms34, cellQms38, cellQms38_1, cellQms38_2, cellQms39, cellQms40, cellQms41, cellQms42, cellQms43, cellQms44, cellQms45, cellQms46, cellQms50, cellQms51, cellQms52, cellQms53, cellQms60, cellQms61, cellQms67, cellQms68, cellQms69, cellQms70, cellQms71, cellQms72, cellQms73, cellQms74, cellQms75, cellQms76, cellQms80, cellQms81, cellQms82, cellQms83, cellQms84, cellQms86, cellQms90, cellQms100, cellQms101, cellQms102, cellQms103, cellQms106, cellQms107, cellQms108, cellQms110, cellQms111, cellQms114, cellQms114_1, cellQms115, cellQms116, cellQms117, cellQms118, cellQms119, cellQms120, cellQms120_1, cellQms121, cellQms121_1, cellQms122, cellQms135;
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
        /// 保存的行次（TypeZcfzbData 的 A1、B1 起依次对应的行次），as SetZCFZB and GetZCFZB pair them;
        /// Check compares them with last month's by this order.
        /// </summary>
        private string[] rows2Save = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "21", "24", "31", "32", "34", "38", "38_1", "38_2", "39", "40", "41", "42", "43", "44", "45", "46", "50", "51", "52", "53", "60", "61", "67", "68", "69", "70", "71", "72", "73", "74", "75", "76", "80", "81", "82", "83", "84", "86", "90", "100", "101", "102", "103", "106", "107", "108", "110", "111", "114", "114_1", "115", "116", "117", "118", "119", "120", "120_1", "121", "121_1", "122", "135" };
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
            this.labelCode = NewLabel("FB521", 432, 40, 160, 22, ContentAlignment.MiddleRight, false);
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
            this.cellQms1 = NewCell("cellQms1", 472, 132, 73);
            NewLabel("2", 16, 154, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 154, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs2 = NewCell("cellNcs2", 352, 154, 2);
            this.cellQms2 = NewCell("cellQms2", 472, 154, 74);
            NewLabel("3", 16, 176, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 176, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs3 = NewCell("cellNcs3", 352, 176, 3);
            this.cellQms3 = NewCell("cellQms3", 472, 176, 75);
            NewLabel("4", 16, 198, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 198, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs4 = NewCell("cellNcs4", 352, 198, 4);
            this.cellQms4 = NewCell("cellQms4", 472, 198, 76);
            NewLabel("5", 16, 220, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 220, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs5 = NewCell("cellNcs5", 352, 220, 5);
            this.cellQms5 = NewCell("cellQms5", 472, 220, 77);
            NewLabel("6", 16, 242, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 242, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs6 = NewCell("cellNcs6", 352, 242, 6);
            this.cellQms6 = NewCell("cellQms6", 472, 242, 78);
            NewLabel("7", 16, 264, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 264, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs7 = NewCell("cellNcs7", 352, 264, 7);
            this.cellQms7 = NewCell("cellQms7", 472, 264, 79);
            NewLabel("8", 16, 286, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 286, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs8 = NewCell("cellNcs8", 352, 286, 8);
            this.cellQms8 = NewCell("cellQms8", 472, 286, 80);
            NewLabel("9", 16, 308, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 308, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs9 = NewCell("cellNcs9", 352, 308, 9);
            this.cellQms9 = NewCell("cellQms9", 472, 308, 81);
            NewLabel("10", 16, 330, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 330, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs10 = NewCell("cellNcs10", 352, 330, 10);
            this.cellQms10 = NewCell("cellQms10", 472, 330, 82);
            NewLabel("11", 16, 352, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 352, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs11 = NewCell("cellNcs11", 352, 352, 11);
            this.cellQms11 = NewCell("cellQms11", 472, 352, 83);
            NewLabel("21", 16, 374, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 374, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs21 = NewCell("cellNcs21", 352, 374, 12);
            this.cellQms21 = NewCell("cellQms21", 472, 374, 84);
            NewLabel("24", 16, 396, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 396, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs24 = NewCell("cellNcs24", 352, 396, 13);
            this.cellQms24 = NewCell("cellQms24", 472, 396, 85);
            NewLabel("31", 16, 418, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("流动资产合计", 72, 418, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs31 = NewCell("cellNcs31", 352, 418, 14);
            this.cellQms31 = NewCell("cellQms31", 472, 418, 86);
            NewLabel("32", 16, 440, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 440, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs32 = NewCell("cellNcs32", 352, 440, 15);
            this.cellQms32 = NewCell("cellQms32", 472, 440, 87);
            NewLabel("34", 16, 462, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 462, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs34 = NewCell("cellNcs34", 352, 462, 16);
            this.cellQms34 = NewCell("cellQms34", 472, 462, 88);
            NewLabel("38", 16, 484, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 484, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs38 = NewCell("cellNcs38", 352, 484, 17);
            this.cellQms38 = NewCell("cellQms38", 472, 484, 89);
            NewLabel("38-1", 16, 506, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 506, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs38_1 = NewCell("cellNcs38_1", 352, 506, 18);
            this.cellQms38_1 = NewCell("cellQms38_1", 472, 506, 90);
            NewLabel("38-2", 16, 528, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 528, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs38_2 = NewCell("cellNcs38_2", 352, 528, 19);
            this.cellQms38_2 = NewCell("cellQms38_2", 472, 528, 91);
            NewLabel("39", 16, 550, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 550, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs39 = NewCell("cellNcs39", 352, 550, 20);
            this.cellQms39 = NewCell("cellQms39", 472, 550, 92);
            NewLabel("40", 16, 572, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 572, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs40 = NewCell("cellNcs40", 352, 572, 21);
            this.cellQms40 = NewCell("cellQms40", 472, 572, 93);
            NewLabel("41", 16, 594, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 594, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs41 = NewCell("cellNcs41", 352, 594, 22);
            this.cellQms41 = NewCell("cellQms41", 472, 594, 94);
            NewLabel("42", 16, 616, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 616, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs42 = NewCell("cellNcs42", 352, 616, 23);
            this.cellQms42 = NewCell("cellQms42", 472, 616, 95);
            NewLabel("43", 16, 638, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 638, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs43 = NewCell("cellNcs43", 352, 638, 24);
            this.cellQms43 = NewCell("cellQms43", 472, 638, 96);
            NewLabel("44", 16, 660, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 660, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs44 = NewCell("cellNcs44", 352, 660, 25);
            this.cellQms44 = NewCell("cellQms44", 472, 660, 97);
            NewLabel("45", 16, 682, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 682, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs45 = NewCell("cellNcs45", 352, 682, 26);
            this.cellQms45 = NewCell("cellQms45", 472, 682, 98);
            NewLabel("46", 16, 704, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 704, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs46 = NewCell("cellNcs46", 352, 704, 27);
            this.cellQms46 = NewCell("cellQms46", 472, 704, 99);
            NewLabel("50", 16, 726, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 726, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs50 = NewCell("cellNcs50", 352, 726, 28);
            this.cellQms50 = NewCell("cellQms50", 472, 726, 100);
            NewLabel("51", 16, 748, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 748, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs51 = NewCell("cellNcs51", 352, 748, 29);
            this.cellQms51 = NewCell("cellQms51", 472, 748, 101);
            NewLabel("52", 16, 770, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 770, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs52 = NewCell("cellNcs52", 352, 770, 30);
            this.cellQms52 = NewCell("cellQms52", 472, 770, 102);
            NewLabel("53", 16, 792, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 792, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs53 = NewCell("cellNcs53", 352, 792, 31);
            this.cellQms53 = NewCell("cellQms53", 472, 792, 103);
            NewLabel("60", 16, 814, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 814, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs60 = NewCell("cellNcs60", 352, 814, 32);
            this.cellQms60 = NewCell("cellQms60", 472, 814, 104);
            NewLabel("61", 16, 836, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 836, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs61 = NewCell("cellNcs61", 352, 836, 33);
            this.cellQms61 = NewCell("cellQms61", 472, 836, 105);
            NewLabel("67", 16, 858, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("资产总计", 72, 858, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs67 = NewCell("cellNcs67", 352, 858, 34);
            this.cellQms67 = NewCell("cellQms67", 472, 858, 106);
            NewLabel("68", 16, 880, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 880, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs68 = NewCell("cellNcs68", 352, 880, 35);
            this.cellQms68 = NewCell("cellQms68", 472, 880, 107);
            NewLabel("69", 16, 902, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 902, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs69 = NewCell("cellNcs69", 352, 902, 36);
            this.cellQms69 = NewCell("cellQms69", 472, 902, 108);
            NewLabel("70", 16, 924, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 924, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs70 = NewCell("cellNcs70", 352, 924, 37);
            this.cellQms70 = NewCell("cellQms70", 472, 924, 109);
            NewLabel("71", 16, 946, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 946, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs71 = NewCell("cellNcs71", 352, 946, 38);
            this.cellQms71 = NewCell("cellQms71", 472, 946, 110);
            NewLabel("72", 16, 968, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 968, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs72 = NewCell("cellNcs72", 352, 968, 39);
            this.cellQms72 = NewCell("cellQms72", 472, 968, 111);
            NewLabel("73", 16, 990, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 990, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs73 = NewCell("cellNcs73", 352, 990, 40);
            this.cellQms73 = NewCell("cellQms73", 472, 990, 112);
            NewLabel("74", 16, 1012, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1012, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs74 = NewCell("cellNcs74", 352, 1012, 41);
            this.cellQms74 = NewCell("cellQms74", 472, 1012, 113);
            NewLabel("75", 16, 1034, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1034, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs75 = NewCell("cellNcs75", 352, 1034, 42);
            this.cellQms75 = NewCell("cellQms75", 472, 1034, 114);
            NewLabel("76", 16, 1056, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1056, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs76 = NewCell("cellNcs76", 352, 1056, 43);
            this.cellQms76 = NewCell("cellQms76", 472, 1056, 115);
            NewLabel("80", 16, 1078, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1078, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs80 = NewCell("cellNcs80", 352, 1078, 44);
            this.cellQms80 = NewCell("cellQms80", 472, 1078, 116);
            NewLabel("81", 16, 1100, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1100, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs81 = NewCell("cellNcs81", 352, 1100, 45);
            this.cellQms81 = NewCell("cellQms81", 472, 1100, 117);
            NewLabel("82", 16, 1122, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1122, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs82 = NewCell("cellNcs82", 352, 1122, 46);
            this.cellQms82 = NewCell("cellQms82", 472, 1122, 118);
            NewLabel("83", 16, 1144, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1144, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs83 = NewCell("cellNcs83", 352, 1144, 47);
            this.cellQms83 = NewCell("cellQms83", 472, 1144, 119);
            NewLabel("84", 16, 1166, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1166, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs84 = NewCell("cellNcs84", 352, 1166, 48);
            this.cellQms84 = NewCell("cellQms84", 472, 1166, 120);
            NewLabel("86", 16, 1188, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1188, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs86 = NewCell("cellNcs86", 352, 1188, 49);
            this.cellQms86 = NewCell("cellQms86", 472, 1188, 121);
            NewLabel("90", 16, 1210, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1210, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs90 = NewCell("cellNcs90", 352, 1210, 50);
            this.cellQms90 = NewCell("cellQms90", 472, 1210, 122);
            NewLabel("100", 16, 1232, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("流动负债合计", 72, 1232, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs100 = NewCell("cellNcs100", 352, 1232, 51);
            this.cellQms100 = NewCell("cellQms100", 472, 1232, 123);
            NewLabel("101", 16, 1254, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1254, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs101 = NewCell("cellNcs101", 352, 1254, 52);
            this.cellQms101 = NewCell("cellQms101", 472, 1254, 124);
            NewLabel("102", 16, 1276, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1276, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs102 = NewCell("cellNcs102", 352, 1276, 53);
            this.cellQms102 = NewCell("cellQms102", 472, 1276, 125);
            NewLabel("103", 16, 1298, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1298, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs103 = NewCell("cellNcs103", 352, 1298, 54);
            this.cellQms103 = NewCell("cellQms103", 472, 1298, 126);
            NewLabel("106", 16, 1320, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1320, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs106 = NewCell("cellNcs106", 352, 1320, 55);
            this.cellQms106 = NewCell("cellQms106", 472, 1320, 127);
            NewLabel("107", 16, 1342, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1342, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs107 = NewCell("cellNcs107", 352, 1342, 56);
            this.cellQms107 = NewCell("cellQms107", 472, 1342, 128);
            NewLabel("108", 16, 1364, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1364, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs108 = NewCell("cellNcs108", 352, 1364, 57);
            this.cellQms108 = NewCell("cellQms108", 472, 1364, 129);
            NewLabel("110", 16, 1386, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("非流动负债合计", 72, 1386, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs110 = NewCell("cellNcs110", 352, 1386, 58);
            this.cellQms110 = NewCell("cellQms110", 472, 1386, 130);
            NewLabel("111", 16, 1408, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1408, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs111 = NewCell("cellNcs111", 352, 1408, 59);
            this.cellQms111 = NewCell("cellQms111", 472, 1408, 131);
            NewLabel("114", 16, 1430, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("负债合计", 72, 1430, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs114 = NewCell("cellNcs114", 352, 1430, 60);
            this.cellQms114 = NewCell("cellQms114", 472, 1430, 132);
            NewLabel("114-1", 16, 1452, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1452, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs114_1 = NewCell("cellNcs114_1", 352, 1452, 61);
            this.cellQms114_1 = NewCell("cellQms114_1", 472, 1452, 133);
            NewLabel("115", 16, 1474, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1474, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs115 = NewCell("cellNcs115", 352, 1474, 62);
            this.cellQms115 = NewCell("cellQms115", 472, 1474, 134);
            NewLabel("116", 16, 1496, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1496, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs116 = NewCell("cellNcs116", 352, 1496, 63);
            this.cellQms116 = NewCell("cellQms116", 472, 1496, 135);
            NewLabel("117", 16, 1518, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("实收资本（股本）", 72, 1518, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs117 = NewCell("cellNcs117", 352, 1518, 64);
            this.cellQms117 = NewCell("cellQms117", 472, 1518, 136);
            NewLabel("118", 16, 1540, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1540, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs118 = NewCell("cellNcs118", 352, 1540, 65);
            this.cellQms118 = NewCell("cellQms118", 472, 1540, 137);
            NewLabel("119", 16, 1562, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1562, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs119 = NewCell("cellNcs119", 352, 1562, 66);
            this.cellQms119 = NewCell("cellQms119", 472, 1562, 138);
            NewLabel("120", 16, 1584, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1584, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs120 = NewCell("cellNcs120", 352, 1584, 67);
            this.cellQms120 = NewCell("cellQms120", 472, 1584, 139);
            NewLabel("120-1", 16, 1606, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1606, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs120_1 = NewCell("cellNcs120_1", 352, 1606, 68);
            this.cellQms120_1 = NewCell("cellQms120_1", 472, 1606, 140);
            NewLabel("121", 16, 1628, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1628, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs121 = NewCell("cellNcs121", 352, 1628, 69);
            this.cellQms121 = NewCell("cellQms121", 472, 1628, 141);
            NewLabel("121-1", 16, 1650, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1650, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs121_1 = NewCell("cellNcs121_1", 352, 1650, 70);
            this.cellQms121_1 = NewCell("cellQms121_1", 472, 1650, 142);
            NewLabel("122", 16, 1672, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("股东权益合计", 72, 1672, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs122 = NewCell("cellNcs122", 352, 1672, 71);
            this.cellQms122 = NewCell("cellQms122", 472, 1672, 143);
            NewLabel("135", 16, 1694, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("负债和股东权益合计", 72, 1694, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs135 = NewCell("cellNcs135", 352, 1694, 72);
            this.cellQms135 = NewCell("cellQms135", 472, 1694, 144);
            this.labelCASignTitle = NewLabel("电子签名串", 16, 1728, 80, 48, ContentAlignment.MiddleCenter, true);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignContent = NewLabel("", 96, 1728, 496, 48, ContentAlignment.MiddleLeft, true);
            this.labelCASignContent.Name = "labelCASignContent";
            this.panelContent.Size = new System.Drawing.Size(608, 1792);
            this.Name = "UserControlZcfzb";
            this.Size = new System.Drawing.Size(632, 1818);
            this.Load += new System.EventHandler(this.UserControlZcfzb_Load);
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
