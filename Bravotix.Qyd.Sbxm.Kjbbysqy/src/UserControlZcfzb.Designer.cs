using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm.Kjbbysqy
{
    /// <summary>
    /// 运输企业 资产负债表（FB561）的界面部分：the controls the page's code
    /// names (年初数 cellNcs and 期末数 cellQms for the 62 行次 it saves, the
    /// 6 补充资料 boxes editBoxBczl), the 编制单位, the period picker, the signature labels, the page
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
        private EditBox cellNcs1, cellNcs2, cellNcs3, cellNcs4, cellNcs5, cellNcs6, cellNcs7, cellNcs8, cellNcs9, cellNcs10, cellNcs11, cellNcs12, cellNcs13, cellNcs14, cellNcs15, cellNcs16, cellNcs20, cellNcs21, cellNcs23, cellNcs25, cellNcs26, cellNcs27, cellNcs28, cellNcs29, cellNcs35, cellNcs36, cellNcs37, cellNcs40, cellNcs41, cellNcs42, cellNcs50, cellNcs51, cellNcs52, cellNcs53, cellNcs54, cellNcs55, cellNcs56, cellNcs57, cellNcs58, cellNcs59, cellNcs60, cellNcs61, cellNcs62, cellNcs63, cellNcs64, cellNcs67, cellNcs71, cellNcs72, cellNcs73, cellNcs74, cellNcs75, cellNcs76, cellNcs80, cellNcs81, cellNcs82, cellNcs85, cellNcs86, cellNcs87, cellNcs88, cellNcs89, cellNcs90, cellNcs100;
        private EditBox cellQms1, cellQms2, cellQms3, cellQms4, cellQms5, cellQms6, cellQms7, cellQms8, cellQms9, cellQms10, cellQms11, cellQms12, cellQms13, cellQms14, cellQms15, cellQms16, cellQms20, cellQms21, cellQms23, cellQms25, cellQms26, cellQms27, cellQms28, cellQms29, cellQms35, cellQms36, cellQms37, cellQms40, cellQms41, cellQms42, cellQms50, cellQms51, cellQms52, cellQms53, cellQms54, cellQms55, cellQms56, cellQms57, cellQms58, cellQms59, cellQms60, cellQms61, cellQms62, cellQms63, cellQms64, cellQms67, cellQms71, cellQms72, cellQms73, cellQms74, cellQms75, cellQms76, cellQms80, cellQms81, cellQms82, cellQms85, cellQms86, cellQms87, cellQms88, cellQms89, cellQms90, cellQms100;
        private EditBox editBoxBczl1, editBoxBczl2, editBoxBczl3, editBoxBczl4, editBoxBczl5, editBoxBczl6;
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
        private string[] rows2Save = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "20", "21", "23", "25", "26", "27", "28", "29", "35", "36", "37", "40", "41", "42", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59", "60", "61", "62", "63", "64", "67", "71", "72", "73", "74", "75", "76", "80", "81", "82", "85", "86", "87", "88", "89", "90", "100" };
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
            this.labelCode = NewLabel("FB561", 432, 40, 160, 22, ContentAlignment.MiddleRight, false);
            this.dateTimePickerSsq = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerSsq.Name = "dateTimePickerSsq";
            this.dateTimePickerSsq.Location = new System.Drawing.Point(244, 44);
            this.dateTimePickerSsq.Size = new System.Drawing.Size(120, 21);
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
            this.cellQms1 = NewCell("cellQms1", 472, 132, 63);
            NewLabel("2", 16, 154, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 154, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs2 = NewCell("cellNcs2", 352, 154, 2);
            this.cellQms2 = NewCell("cellQms2", 472, 154, 64);
            NewLabel("3", 16, 176, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 176, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs3 = NewCell("cellNcs3", 352, 176, 3);
            this.cellQms3 = NewCell("cellQms3", 472, 176, 65);
            NewLabel("4", 16, 198, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 198, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs4 = NewCell("cellNcs4", 352, 198, 4);
            this.cellQms4 = NewCell("cellQms4", 472, 198, 66);
            NewLabel("5", 16, 220, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 220, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs5 = NewCell("cellNcs5", 352, 220, 5);
            this.cellQms5 = NewCell("cellQms5", 472, 220, 67);
            NewLabel("6", 16, 242, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 242, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs6 = NewCell("cellNcs6", 352, 242, 6);
            this.cellQms6 = NewCell("cellQms6", 472, 242, 68);
            NewLabel("7", 16, 264, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 264, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs7 = NewCell("cellNcs7", 352, 264, 7);
            this.cellQms7 = NewCell("cellQms7", 472, 264, 69);
            NewLabel("8", 16, 286, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 286, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs8 = NewCell("cellNcs8", 352, 286, 8);
            this.cellQms8 = NewCell("cellQms8", 472, 286, 70);
            NewLabel("9", 16, 308, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 308, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs9 = NewCell("cellNcs9", 352, 308, 9);
            this.cellQms9 = NewCell("cellQms9", 472, 308, 71);
            NewLabel("10", 16, 330, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 330, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs10 = NewCell("cellNcs10", 352, 330, 10);
            this.cellQms10 = NewCell("cellQms10", 472, 330, 72);
            NewLabel("11", 16, 352, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 352, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs11 = NewCell("cellNcs11", 352, 352, 11);
            this.cellQms11 = NewCell("cellQms11", 472, 352, 73);
            NewLabel("12", 16, 374, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 374, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs12 = NewCell("cellNcs12", 352, 374, 12);
            this.cellQms12 = NewCell("cellQms12", 472, 374, 74);
            NewLabel("13", 16, 396, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 396, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs13 = NewCell("cellNcs13", 352, 396, 13);
            this.cellQms13 = NewCell("cellQms13", 472, 396, 75);
            NewLabel("14", 16, 418, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 418, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs14 = NewCell("cellNcs14", 352, 418, 14);
            this.cellQms14 = NewCell("cellQms14", 472, 418, 76);
            NewLabel("15", 16, 440, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 440, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs15 = NewCell("cellNcs15", 352, 440, 15);
            this.cellQms15 = NewCell("cellQms15", 472, 440, 77);
            NewLabel("16", 16, 462, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 462, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs16 = NewCell("cellNcs16", 352, 462, 16);
            this.cellQms16 = NewCell("cellQms16", 472, 462, 78);
            NewLabel("20", 16, 484, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 484, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs20 = NewCell("cellNcs20", 352, 484, 17);
            this.cellQms20 = NewCell("cellQms20", 472, 484, 79);
            NewLabel("21", 16, 506, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("长期投资", 72, 506, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs21 = NewCell("cellNcs21", 352, 506, 18);
            this.cellQms21 = NewCell("cellQms21", 472, 506, 80);
            NewLabel("23", 16, 528, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 528, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs23 = NewCell("cellNcs23", 352, 528, 19);
            this.cellQms23 = NewCell("cellQms23", 472, 528, 81);
            NewLabel("25", 16, 550, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 550, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs25 = NewCell("cellNcs25", 352, 550, 20);
            this.cellQms25 = NewCell("cellQms25", 472, 550, 82);
            NewLabel("26", 16, 572, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 572, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs26 = NewCell("cellNcs26", 352, 572, 21);
            this.cellQms26 = NewCell("cellQms26", 472, 572, 83);
            NewLabel("27", 16, 594, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 594, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs27 = NewCell("cellNcs27", 352, 594, 22);
            this.cellQms27 = NewCell("cellQms27", 472, 594, 84);
            NewLabel("28", 16, 616, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 616, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs28 = NewCell("cellNcs28", 352, 616, 23);
            this.cellQms28 = NewCell("cellQms28", 472, 616, 85);
            NewLabel("29", 16, 638, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 638, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs29 = NewCell("cellNcs29", 352, 638, 24);
            this.cellQms29 = NewCell("cellQms29", 472, 638, 86);
            NewLabel("35", 16, 660, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 660, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs35 = NewCell("cellNcs35", 352, 660, 25);
            this.cellQms35 = NewCell("cellQms35", 472, 660, 87);
            NewLabel("36", 16, 682, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 682, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs36 = NewCell("cellNcs36", 352, 682, 26);
            this.cellQms36 = NewCell("cellQms36", 472, 682, 88);
            NewLabel("37", 16, 704, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 704, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs37 = NewCell("cellNcs37", 352, 704, 27);
            this.cellQms37 = NewCell("cellQms37", 472, 704, 89);
            NewLabel("40", 16, 726, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 726, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs40 = NewCell("cellNcs40", 352, 726, 28);
            this.cellQms40 = NewCell("cellQms40", 472, 726, 90);
            NewLabel("41", 16, 748, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("其他长期资产", 72, 748, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs41 = NewCell("cellNcs41", 352, 748, 29);
            this.cellQms41 = NewCell("cellQms41", 472, 748, 91);
            NewLabel("42", 16, 770, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("递延税款借项", 72, 770, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs42 = NewCell("cellNcs42", 352, 770, 30);
            this.cellQms42 = NewCell("cellQms42", 472, 770, 92);
            NewLabel("50", 16, 792, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("资产总计", 72, 792, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs50 = NewCell("cellNcs50", 352, 792, 31);
            this.cellQms50 = NewCell("cellQms50", 472, 792, 93);
            NewLabel("51", 16, 814, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 814, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs51 = NewCell("cellNcs51", 352, 814, 32);
            this.cellQms51 = NewCell("cellQms51", 472, 814, 94);
            NewLabel("52", 16, 836, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 836, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs52 = NewCell("cellNcs52", 352, 836, 33);
            this.cellQms52 = NewCell("cellQms52", 472, 836, 95);
            NewLabel("53", 16, 858, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 858, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs53 = NewCell("cellNcs53", 352, 858, 34);
            this.cellQms53 = NewCell("cellQms53", 472, 858, 96);
            NewLabel("54", 16, 880, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 880, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs54 = NewCell("cellNcs54", 352, 880, 35);
            this.cellQms54 = NewCell("cellQms54", 472, 880, 97);
            NewLabel("55", 16, 902, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 902, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs55 = NewCell("cellNcs55", 352, 902, 36);
            this.cellQms55 = NewCell("cellQms55", 472, 902, 98);
            NewLabel("56", 16, 924, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 924, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs56 = NewCell("cellNcs56", 352, 924, 37);
            this.cellQms56 = NewCell("cellQms56", 472, 924, 99);
            NewLabel("57", 16, 946, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 946, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs57 = NewCell("cellNcs57", 352, 946, 38);
            this.cellQms57 = NewCell("cellQms57", 472, 946, 100);
            NewLabel("58", 16, 968, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 968, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs58 = NewCell("cellNcs58", 352, 968, 39);
            this.cellQms58 = NewCell("cellQms58", 472, 968, 101);
            NewLabel("59", 16, 990, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 990, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs59 = NewCell("cellNcs59", 352, 990, 40);
            this.cellQms59 = NewCell("cellQms59", 472, 990, 102);
            NewLabel("60", 16, 1012, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1012, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs60 = NewCell("cellNcs60", 352, 1012, 41);
            this.cellQms60 = NewCell("cellQms60", 472, 1012, 103);
            NewLabel("61", 16, 1034, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1034, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs61 = NewCell("cellNcs61", 352, 1034, 42);
            this.cellQms61 = NewCell("cellQms61", 472, 1034, 104);
            NewLabel("62", 16, 1056, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1056, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs62 = NewCell("cellNcs62", 352, 1056, 43);
            this.cellQms62 = NewCell("cellQms62", 472, 1056, 105);
            NewLabel("63", 16, 1078, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1078, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs63 = NewCell("cellNcs63", 352, 1078, 44);
            this.cellQms63 = NewCell("cellQms63", 472, 1078, 106);
            NewLabel("64", 16, 1100, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1100, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs64 = NewCell("cellNcs64", 352, 1100, 45);
            this.cellQms64 = NewCell("cellQms64", 472, 1100, 107);
            NewLabel("67", 16, 1122, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1122, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs67 = NewCell("cellNcs67", 352, 1122, 46);
            this.cellQms67 = NewCell("cellQms67", 472, 1122, 108);
            NewLabel("71", 16, 1144, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1144, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs71 = NewCell("cellNcs71", 352, 1144, 47);
            this.cellQms71 = NewCell("cellQms71", 472, 1144, 109);
            NewLabel("72", 16, 1166, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1166, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs72 = NewCell("cellNcs72", 352, 1166, 48);
            this.cellQms72 = NewCell("cellQms72", 472, 1166, 110);
            NewLabel("73", 16, 1188, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1188, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs73 = NewCell("cellNcs73", 352, 1188, 49);
            this.cellQms73 = NewCell("cellQms73", 472, 1188, 111);
            NewLabel("74", 16, 1210, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("其他长期负债", 72, 1210, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs74 = NewCell("cellNcs74", 352, 1210, 50);
            this.cellQms74 = NewCell("cellQms74", 472, 1210, 112);
            NewLabel("75", 16, 1232, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("专项应付款", 72, 1232, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs75 = NewCell("cellNcs75", 352, 1232, 51);
            this.cellQms75 = NewCell("cellQms75", 472, 1232, 113);
            NewLabel("76", 16, 1254, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1254, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs76 = NewCell("cellNcs76", 352, 1254, 52);
            this.cellQms76 = NewCell("cellQms76", 472, 1254, 114);
            NewLabel("80", 16, 1276, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1276, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs80 = NewCell("cellNcs80", 352, 1276, 53);
            this.cellQms80 = NewCell("cellQms80", 472, 1276, 115);
            NewLabel("81", 16, 1298, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("递延税款贷项", 72, 1298, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs81 = NewCell("cellNcs81", 352, 1298, 54);
            this.cellQms81 = NewCell("cellQms81", 472, 1298, 116);
            NewLabel("82", 16, 1320, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1320, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs82 = NewCell("cellNcs82", 352, 1320, 55);
            this.cellQms82 = NewCell("cellQms82", 472, 1320, 117);
            NewLabel("85", 16, 1342, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("实收资本", 72, 1342, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs85 = NewCell("cellNcs85", 352, 1342, 56);
            this.cellQms85 = NewCell("cellQms85", 472, 1342, 118);
            NewLabel("86", 16, 1364, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1364, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs86 = NewCell("cellNcs86", 352, 1364, 57);
            this.cellQms86 = NewCell("cellQms86", 472, 1364, 119);
            NewLabel("87", 16, 1386, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("盈余公积", 72, 1386, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs87 = NewCell("cellNcs87", 352, 1386, 58);
            this.cellQms87 = NewCell("cellQms87", 472, 1386, 120);
            NewLabel("88", 16, 1408, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("公益金", 72, 1408, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs88 = NewCell("cellNcs88", 352, 1408, 59);
            this.cellQms88 = NewCell("cellQms88", 472, 1408, 121);
            NewLabel("89", 16, 1430, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1430, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs89 = NewCell("cellNcs89", 352, 1430, 60);
            this.cellQms89 = NewCell("cellQms89", 472, 1430, 122);
            NewLabel("90", 16, 1452, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1452, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs90 = NewCell("cellNcs90", 352, 1452, 61);
            this.cellQms90 = NewCell("cellQms90", 472, 1452, 123);
            NewLabel("100", 16, 1474, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("负债及所有者权益总计", 72, 1474, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs100 = NewCell("cellNcs100", 352, 1474, 62);
            this.cellQms100 = NewCell("cellQms100", 472, 1474, 124);
            NewLabel("补充资料", 16, 1508, 336, 22, ContentAlignment.MiddleLeft, false);
            NewLabel("补充资料 1", 16, 1530, 336, 22, ContentAlignment.MiddleLeft, true);
            this.editBoxBczl1 = NewCell("editBoxBczl1", 352, 1530, 125);
            NewLabel("补充资料 2", 16, 1552, 336, 22, ContentAlignment.MiddleLeft, true);
            this.editBoxBczl2 = NewCell("editBoxBczl2", 352, 1552, 126);
            NewLabel("补充资料 3", 16, 1574, 336, 22, ContentAlignment.MiddleLeft, true);
            this.editBoxBczl3 = NewCell("editBoxBczl3", 352, 1574, 127);
            NewLabel("补充资料 4", 16, 1596, 336, 22, ContentAlignment.MiddleLeft, true);
            this.editBoxBczl4 = NewCell("editBoxBczl4", 352, 1596, 128);
            NewLabel("补充资料 5", 16, 1618, 336, 22, ContentAlignment.MiddleLeft, true);
            this.editBoxBczl5 = NewCell("editBoxBczl5", 352, 1618, 129);
            NewLabel("补充资料 6", 16, 1640, 336, 22, ContentAlignment.MiddleLeft, true);
            this.editBoxBczl6 = NewCell("editBoxBczl6", 352, 1640, 130);
            this.labelCASignTitle = NewLabel("电子签名串", 16, 1674, 80, 48, ContentAlignment.MiddleCenter, true);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignContent = NewLabel("", 96, 1674, 496, 48, ContentAlignment.MiddleLeft, true);
            this.labelCASignContent.Name = "labelCASignContent";
            this.panelContent.Size = new System.Drawing.Size(608, 1738);
            this.Name = "UserControlZcfzb";
            this.Size = new System.Drawing.Size(632, 1764);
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
