using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB811
{
    /// <summary>
    /// 邮电通信企业 资产负债表（FB811）的界面部分：the controls the page's code
    /// names (年初数 cellNcs and 期末数 cellQms for 行次 1..50, 50-1..50-3
    /// and 51..100), the 编制单位, the period picker, the signature labels and the page state the form
    /// sets. Item names shown are those the code gives (its checks).
    /// </summary>
    public partial class UserControlZcfzb : IStatementPage
    {
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelCode;
        private System.Windows.Forms.Label labelUnit;
        private System.Windows.Forms.Label labelBZDW;
        private System.Windows.Forms.DateTimePicker dateTimePickerSsq;
        private System.Windows.Forms.Label labelCASignTitle;
        private System.Windows.Forms.Label labelCASignContent;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem;
        private EditBox cellNcs1, cellNcs2, cellNcs3, cellNcs4, cellNcs5, cellNcs6, cellNcs7, cellNcs8, cellNcs9, cellNcs10, cellNcs11, cellNcs12, cellNcs13, cellNcs14, cellNcs15, cellNcs16, cellNcs17, cellNcs18, cellNcs19, cellNcs20, cellNcs21, cellNcs22, cellNcs23, cellNcs24, cellNcs25, cellNcs26, cellNcs27, cellNcs28, cellNcs29, cellNcs30, cellNcs31, cellNcs32, cellNcs33, cellNcs34, cellNcs35, cellNcs36, cellNcs37, cellNcs38, cellNcs39, cellNcs40, cellNcs41, cellNcs42, cellNcs43, cellNcs44, cellNcs45, cellNcs46, cellNcs47, cellNcs48, cellNcs49, cellNcs50, cellNcs50_1, cellNcs50_2, cellNcs50_3, cellNcs51, cellNcs52, cellNcs53, cellNcs54, cellNcs55, cellNcs56, cellNcs57, cellNcs58, cellNcs59, cellNcs60, cellNcs61, cellNcs62, cellNcs63, cellNcs64, cellNcs65, cellNcs66, cellNcs67, cellNcs68, cellNcs69, cellNcs70, cellNcs71, cellNcs72, cellNcs73, cellNcs74, cellNcs75, cellNcs76, cellNcs77, cellNcs78, cellNcs79, cellNcs80, cellNcs81, cellNcs82, cellNcs83, cellNcs84, cellNcs85, cellNcs86, cellNcs87, cellNcs88, cellNcs89, cellNcs90, cellNcs91, cellNcs92, cellNcs93, cellNcs94, cellNcs95, cellNcs96, cellNcs97, cellNcs98, cellNcs99, cellNcs100;
        private EditBox cellQms1, cellQms2, cellQms3, cellQms4, cellQms5, cellQms6, cellQms7, cellQms8, cellQms9, cellQms10, cellQms11, cellQms12, cellQms13, cellQms14, cellQms15, cellQms16, cellQms17, cellQms18, cellQms19, cellQms20, cellQms21, cellQms22, cellQms23, cellQms24, cellQms25, cellQms26, cellQms27, cellQms28, cellQms29, cellQms30, cellQms31, cellQms32, cellQms33, cellQms34, cellQms35, cellQms36, cellQms37, cellQms38, cellQms39, cellQms40, cellQms41, cellQms42, cellQms43, cellQms44, cellQms45, cellQms46, cellQms47, cellQms48, cellQms49, cellQms50, cellQms50_1, cellQms50_2, cellQms50_3, cellQms51, cellQms52, cellQms53, cellQms54, cellQms55, cellQms56, cellQms57, cellQms58, cellQms59, cellQms60, cellQms61, cellQms62, cellQms63, cellQms64, cellQms65, cellQms66, cellQms67, cellQms68, cellQms69, cellQms70, cellQms71, cellQms72, cellQms73, cellQms74, cellQms75, cellQms76, cellQms77, cellQms78, cellQms79, cellQms80, cellQms81, cellQms82, cellQms83, cellQms84, cellQms85, cellQms86, cellQms87, cellQms88, cellQms89, cellQms90, cellQms91, cellQms92, cellQms93, cellQms94, cellQms95, cellQms96, cellQms97, cellQms98, cellQms99, cellQms100;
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
            this.labelCode = NewLabel("FB811", 432, 40, 160, 22, ContentAlignment.MiddleRight, false);
            this.dateTimePickerSsq = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerSsq.Name = "dateTimePickerSsq";
            this.dateTimePickerSsq.Location = new System.Drawing.Point(244, 44);
            this.dateTimePickerSsq.Size = new System.Drawing.Size(120, 21);
            this.dateTimePickerSsq.ValueChanged += new System.EventHandler(this.dateTimePickerSsq_ValueChanged);
            this.dateTimePickerSsq.Leave += new System.EventHandler(this.dateTimePickerSsq_Leave);
            this.panelContent.Controls.Add(this.dateTimePickerSsq);
            this.labelBZDW = NewLabel("", 16, 72, 432, 22, ContentAlignment.MiddleLeft, false);
            this.labelBZDW.Name = "labelBZDW";
            this.labelUnit = NewLabel("单位：元", 432, 72, 160, 22, ContentAlignment.MiddleRight, false);
            NewLabel("行次", 16, 100, 56, 32, ContentAlignment.MiddleCenter, true);
            NewLabel("项    目", 72, 100, 280, 32, ContentAlignment.MiddleCenter, true);
            NewLabel("年初数", 352, 100, 120, 32, ContentAlignment.MiddleCenter, true);
            NewLabel("期末数", 472, 100, 120, 32, ContentAlignment.MiddleCenter, true);
            NewLabel("1", 16, 132, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 132, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs1 = NewCell("cellNcs1", 352, 132, 1);
            this.cellQms1 = NewCell("cellQms1", 472, 132, 104);
            NewLabel("2", 16, 154, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 154, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs2 = NewCell("cellNcs2", 352, 154, 2);
            this.cellQms2 = NewCell("cellQms2", 472, 154, 105);
            NewLabel("3", 16, 176, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 176, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs3 = NewCell("cellNcs3", 352, 176, 3);
            this.cellQms3 = NewCell("cellQms3", 472, 176, 106);
            NewLabel("4", 16, 198, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 198, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs4 = NewCell("cellNcs4", 352, 198, 4);
            this.cellQms4 = NewCell("cellQms4", 472, 198, 107);
            NewLabel("5", 16, 220, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 220, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs5 = NewCell("cellNcs5", 352, 220, 5);
            this.cellQms5 = NewCell("cellQms5", 472, 220, 108);
            NewLabel("6", 16, 242, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 242, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs6 = NewCell("cellNcs6", 352, 242, 6);
            this.cellQms6 = NewCell("cellQms6", 472, 242, 109);
            NewLabel("7", 16, 264, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 264, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs7 = NewCell("cellNcs7", 352, 264, 7);
            this.cellQms7 = NewCell("cellQms7", 472, 264, 110);
            NewLabel("8", 16, 286, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 286, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs8 = NewCell("cellNcs8", 352, 286, 8);
            this.cellQms8 = NewCell("cellQms8", 472, 286, 111);
            NewLabel("9", 16, 308, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 308, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs9 = NewCell("cellNcs9", 352, 308, 9);
            this.cellQms9 = NewCell("cellQms9", 472, 308, 112);
            NewLabel("10", 16, 330, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 330, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs10 = NewCell("cellNcs10", 352, 330, 10);
            this.cellQms10 = NewCell("cellQms10", 472, 330, 113);
            NewLabel("11", 16, 352, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 352, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs11 = NewCell("cellNcs11", 352, 352, 11);
            this.cellQms11 = NewCell("cellQms11", 472, 352, 114);
            NewLabel("12", 16, 374, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 374, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs12 = NewCell("cellNcs12", 352, 374, 12);
            this.cellQms12 = NewCell("cellQms12", 472, 374, 115);
            NewLabel("13", 16, 396, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 396, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs13 = NewCell("cellNcs13", 352, 396, 13);
            this.cellQms13 = NewCell("cellQms13", 472, 396, 116);
            NewLabel("14", 16, 418, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 418, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs14 = NewCell("cellNcs14", 352, 418, 14);
            this.cellQms14 = NewCell("cellQms14", 472, 418, 117);
            NewLabel("15", 16, 440, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 440, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs15 = NewCell("cellNcs15", 352, 440, 15);
            this.cellQms15 = NewCell("cellQms15", 472, 440, 118);
            NewLabel("16", 16, 462, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 462, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs16 = NewCell("cellNcs16", 352, 462, 16);
            this.cellQms16 = NewCell("cellQms16", 472, 462, 119);
            NewLabel("17", 16, 484, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 484, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs17 = NewCell("cellNcs17", 352, 484, 17);
            this.cellQms17 = NewCell("cellQms17", 472, 484, 120);
            NewLabel("18", 16, 506, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 506, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs18 = NewCell("cellNcs18", 352, 506, 18);
            this.cellQms18 = NewCell("cellQms18", 472, 506, 121);
            NewLabel("19", 16, 528, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 528, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs19 = NewCell("cellNcs19", 352, 528, 19);
            this.cellQms19 = NewCell("cellQms19", 472, 528, 122);
            NewLabel("20", 16, 550, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 550, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs20 = NewCell("cellNcs20", 352, 550, 20);
            this.cellQms20 = NewCell("cellQms20", 472, 550, 123);
            NewLabel("21", 16, 572, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("长期投资", 72, 572, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs21 = NewCell("cellNcs21", 352, 572, 21);
            this.cellQms21 = NewCell("cellQms21", 472, 572, 124);
            NewLabel("22", 16, 594, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 594, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs22 = NewCell("cellNcs22", 352, 594, 22);
            this.cellQms22 = NewCell("cellQms22", 472, 594, 125);
            NewLabel("23", 16, 616, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 616, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs23 = NewCell("cellNcs23", 352, 616, 23);
            this.cellQms23 = NewCell("cellQms23", 472, 616, 126);
            NewLabel("24", 16, 638, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 638, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs24 = NewCell("cellNcs24", 352, 638, 24);
            this.cellQms24 = NewCell("cellQms24", 472, 638, 127);
            NewLabel("25", 16, 660, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 660, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs25 = NewCell("cellNcs25", 352, 660, 25);
            this.cellQms25 = NewCell("cellQms25", 472, 660, 128);
            NewLabel("26", 16, 682, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 682, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs26 = NewCell("cellNcs26", 352, 682, 26);
            this.cellQms26 = NewCell("cellQms26", 472, 682, 129);
            NewLabel("27", 16, 704, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 704, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs27 = NewCell("cellNcs27", 352, 704, 27);
            this.cellQms27 = NewCell("cellQms27", 472, 704, 130);
            NewLabel("28", 16, 726, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 726, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs28 = NewCell("cellNcs28", 352, 726, 28);
            this.cellQms28 = NewCell("cellQms28", 472, 726, 131);
            NewLabel("29", 16, 748, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 748, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs29 = NewCell("cellNcs29", 352, 748, 29);
            this.cellQms29 = NewCell("cellQms29", 472, 748, 132);
            NewLabel("30", 16, 770, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 770, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs30 = NewCell("cellNcs30", 352, 770, 30);
            this.cellQms30 = NewCell("cellQms30", 472, 770, 133);
            NewLabel("31", 16, 792, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 792, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs31 = NewCell("cellNcs31", 352, 792, 31);
            this.cellQms31 = NewCell("cellQms31", 472, 792, 134);
            NewLabel("32", 16, 814, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 814, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs32 = NewCell("cellNcs32", 352, 814, 32);
            this.cellQms32 = NewCell("cellQms32", 472, 814, 135);
            NewLabel("33", 16, 836, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 836, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs33 = NewCell("cellNcs33", 352, 836, 33);
            this.cellQms33 = NewCell("cellQms33", 472, 836, 136);
            NewLabel("34", 16, 858, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 858, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs34 = NewCell("cellNcs34", 352, 858, 34);
            this.cellQms34 = NewCell("cellQms34", 472, 858, 137);
            NewLabel("35", 16, 880, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 880, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs35 = NewCell("cellNcs35", 352, 880, 35);
            this.cellQms35 = NewCell("cellQms35", 472, 880, 138);
            NewLabel("36", 16, 902, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 902, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs36 = NewCell("cellNcs36", 352, 902, 36);
            this.cellQms36 = NewCell("cellQms36", 472, 902, 139);
            NewLabel("37", 16, 924, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 924, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs37 = NewCell("cellNcs37", 352, 924, 37);
            this.cellQms37 = NewCell("cellQms37", 472, 924, 140);
            NewLabel("38", 16, 946, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 946, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs38 = NewCell("cellNcs38", 352, 946, 38);
            this.cellQms38 = NewCell("cellQms38", 472, 946, 141);
            NewLabel("39", 16, 968, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 968, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs39 = NewCell("cellNcs39", 352, 968, 39);
            this.cellQms39 = NewCell("cellQms39", 472, 968, 142);
            NewLabel("40", 16, 990, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 990, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs40 = NewCell("cellNcs40", 352, 990, 40);
            this.cellQms40 = NewCell("cellQms40", 472, 990, 143);
            NewLabel("41", 16, 1012, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1012, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs41 = NewCell("cellNcs41", 352, 1012, 41);
            this.cellQms41 = NewCell("cellQms41", 472, 1012, 144);
            NewLabel("42", 16, 1034, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1034, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs42 = NewCell("cellNcs42", 352, 1034, 42);
            this.cellQms42 = NewCell("cellQms42", 472, 1034, 145);
            NewLabel("43", 16, 1056, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("递延税款借项", 72, 1056, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs43 = NewCell("cellNcs43", 352, 1056, 43);
            this.cellQms43 = NewCell("cellQms43", 472, 1056, 146);
            NewLabel("44", 16, 1078, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1078, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs44 = NewCell("cellNcs44", 352, 1078, 44);
            this.cellQms44 = NewCell("cellQms44", 472, 1078, 147);
            NewLabel("45", 16, 1100, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1100, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs45 = NewCell("cellNcs45", 352, 1100, 45);
            this.cellQms45 = NewCell("cellQms45", 472, 1100, 148);
            NewLabel("46", 16, 1122, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1122, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs46 = NewCell("cellNcs46", 352, 1122, 46);
            this.cellQms46 = NewCell("cellQms46", 472, 1122, 149);
            NewLabel("47", 16, 1144, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1144, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs47 = NewCell("cellNcs47", 352, 1144, 47);
            this.cellQms47 = NewCell("cellQms47", 472, 1144, 150);
            NewLabel("48", 16, 1166, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1166, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs48 = NewCell("cellNcs48", 352, 1166, 48);
            this.cellQms48 = NewCell("cellQms48", 472, 1166, 151);
            NewLabel("49", 16, 1188, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1188, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs49 = NewCell("cellNcs49", 352, 1188, 49);
            this.cellQms49 = NewCell("cellQms49", 472, 1188, 152);
            NewLabel("50", 16, 1210, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("资产总计", 72, 1210, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs50 = NewCell("cellNcs50", 352, 1210, 50);
            this.cellQms50 = NewCell("cellQms50", 472, 1210, 153);
            NewLabel("50-1", 16, 1232, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1232, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs50_1 = NewCell("cellNcs50_1", 352, 1232, 51);
            this.cellQms50_1 = NewCell("cellQms50_1", 472, 1232, 154);
            NewLabel("50-2", 16, 1254, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1254, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs50_2 = NewCell("cellNcs50_2", 352, 1254, 52);
            this.cellQms50_2 = NewCell("cellQms50_2", 472, 1254, 155);
            NewLabel("50-3", 16, 1276, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1276, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs50_3 = NewCell("cellNcs50_3", 352, 1276, 53);
            this.cellQms50_3 = NewCell("cellQms50_3", 472, 1276, 156);
            NewLabel("51", 16, 1298, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1298, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs51 = NewCell("cellNcs51", 352, 1298, 54);
            this.cellQms51 = NewCell("cellQms51", 472, 1298, 157);
            NewLabel("52", 16, 1320, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1320, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs52 = NewCell("cellNcs52", 352, 1320, 55);
            this.cellQms52 = NewCell("cellQms52", 472, 1320, 158);
            NewLabel("53", 16, 1342, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1342, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs53 = NewCell("cellNcs53", 352, 1342, 56);
            this.cellQms53 = NewCell("cellQms53", 472, 1342, 159);
            NewLabel("54", 16, 1364, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1364, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs54 = NewCell("cellNcs54", 352, 1364, 57);
            this.cellQms54 = NewCell("cellQms54", 472, 1364, 160);
            NewLabel("55", 16, 1386, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1386, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs55 = NewCell("cellNcs55", 352, 1386, 58);
            this.cellQms55 = NewCell("cellQms55", 472, 1386, 161);
            NewLabel("56", 16, 1408, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1408, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs56 = NewCell("cellNcs56", 352, 1408, 59);
            this.cellQms56 = NewCell("cellQms56", 472, 1408, 162);
            NewLabel("57", 16, 1430, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1430, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs57 = NewCell("cellNcs57", 352, 1430, 60);
            this.cellQms57 = NewCell("cellQms57", 472, 1430, 163);
            NewLabel("58", 16, 1452, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1452, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs58 = NewCell("cellNcs58", 352, 1452, 61);
            this.cellQms58 = NewCell("cellQms58", 472, 1452, 164);
            NewLabel("59", 16, 1474, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1474, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs59 = NewCell("cellNcs59", 352, 1474, 62);
            this.cellQms59 = NewCell("cellQms59", 472, 1474, 165);
            NewLabel("60", 16, 1496, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1496, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs60 = NewCell("cellNcs60", 352, 1496, 63);
            this.cellQms60 = NewCell("cellQms60", 472, 1496, 166);
            NewLabel("61", 16, 1518, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1518, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs61 = NewCell("cellNcs61", 352, 1518, 64);
            this.cellQms61 = NewCell("cellQms61", 472, 1518, 167);
            NewLabel("62", 16, 1540, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1540, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs62 = NewCell("cellNcs62", 352, 1540, 65);
            this.cellQms62 = NewCell("cellQms62", 472, 1540, 168);
            NewLabel("63", 16, 1562, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1562, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs63 = NewCell("cellNcs63", 352, 1562, 66);
            this.cellQms63 = NewCell("cellQms63", 472, 1562, 169);
            NewLabel("64", 16, 1584, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1584, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs64 = NewCell("cellNcs64", 352, 1584, 67);
            this.cellQms64 = NewCell("cellQms64", 472, 1584, 170);
            NewLabel("65", 16, 1606, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1606, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs65 = NewCell("cellNcs65", 352, 1606, 68);
            this.cellQms65 = NewCell("cellQms65", 472, 1606, 171);
            NewLabel("66", 16, 1628, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1628, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs66 = NewCell("cellNcs66", 352, 1628, 69);
            this.cellQms66 = NewCell("cellQms66", 472, 1628, 172);
            NewLabel("67", 16, 1650, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1650, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs67 = NewCell("cellNcs67", 352, 1650, 70);
            this.cellQms67 = NewCell("cellQms67", 472, 1650, 173);
            NewLabel("68", 16, 1672, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1672, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs68 = NewCell("cellNcs68", 352, 1672, 71);
            this.cellQms68 = NewCell("cellQms68", 472, 1672, 174);
            NewLabel("69", 16, 1694, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1694, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs69 = NewCell("cellNcs69", 352, 1694, 72);
            this.cellQms69 = NewCell("cellQms69", 472, 1694, 175);
            NewLabel("70", 16, 1716, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1716, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs70 = NewCell("cellNcs70", 352, 1716, 73);
            this.cellQms70 = NewCell("cellQms70", 472, 1716, 176);
            NewLabel("71", 16, 1738, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1738, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs71 = NewCell("cellNcs71", 352, 1738, 74);
            this.cellQms71 = NewCell("cellQms71", 472, 1738, 177);
            NewLabel("72", 16, 1760, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1760, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs72 = NewCell("cellNcs72", 352, 1760, 75);
            this.cellQms72 = NewCell("cellQms72", 472, 1760, 178);
            NewLabel("73", 16, 1782, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1782, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs73 = NewCell("cellNcs73", 352, 1782, 76);
            this.cellQms73 = NewCell("cellQms73", 472, 1782, 179);
            NewLabel("74", 16, 1804, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1804, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs74 = NewCell("cellNcs74", 352, 1804, 77);
            this.cellQms74 = NewCell("cellQms74", 472, 1804, 180);
            NewLabel("75", 16, 1826, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1826, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs75 = NewCell("cellNcs75", 352, 1826, 78);
            this.cellQms75 = NewCell("cellQms75", 472, 1826, 181);
            NewLabel("76", 16, 1848, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1848, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs76 = NewCell("cellNcs76", 352, 1848, 79);
            this.cellQms76 = NewCell("cellQms76", 472, 1848, 182);
            NewLabel("77", 16, 1870, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1870, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs77 = NewCell("cellNcs77", 352, 1870, 80);
            this.cellQms77 = NewCell("cellQms77", 472, 1870, 183);
            NewLabel("78", 16, 1892, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1892, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs78 = NewCell("cellNcs78", 352, 1892, 81);
            this.cellQms78 = NewCell("cellQms78", 472, 1892, 184);
            NewLabel("79", 16, 1914, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1914, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs79 = NewCell("cellNcs79", 352, 1914, 82);
            this.cellQms79 = NewCell("cellQms79", 472, 1914, 185);
            NewLabel("80", 16, 1936, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1936, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs80 = NewCell("cellNcs80", 352, 1936, 83);
            this.cellQms80 = NewCell("cellQms80", 472, 1936, 186);
            NewLabel("81", 16, 1958, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1958, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs81 = NewCell("cellNcs81", 352, 1958, 84);
            this.cellQms81 = NewCell("cellQms81", 472, 1958, 187);
            NewLabel("82", 16, 1980, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1980, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs82 = NewCell("cellNcs82", 352, 1980, 85);
            this.cellQms82 = NewCell("cellQms82", 472, 1980, 188);
            NewLabel("83", 16, 2002, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2002, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs83 = NewCell("cellNcs83", 352, 2002, 86);
            this.cellQms83 = NewCell("cellQms83", 472, 2002, 189);
            NewLabel("84", 16, 2024, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2024, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs84 = NewCell("cellNcs84", 352, 2024, 87);
            this.cellQms84 = NewCell("cellQms84", 472, 2024, 190);
            NewLabel("85", 16, 2046, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2046, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs85 = NewCell("cellNcs85", 352, 2046, 88);
            this.cellQms85 = NewCell("cellQms85", 472, 2046, 191);
            NewLabel("86", 16, 2068, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2068, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs86 = NewCell("cellNcs86", 352, 2068, 89);
            this.cellQms86 = NewCell("cellQms86", 472, 2068, 192);
            NewLabel("87", 16, 2090, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2090, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs87 = NewCell("cellNcs87", 352, 2090, 90);
            this.cellQms87 = NewCell("cellQms87", 472, 2090, 193);
            NewLabel("88", 16, 2112, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2112, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs88 = NewCell("cellNcs88", 352, 2112, 91);
            this.cellQms88 = NewCell("cellQms88", 472, 2112, 194);
            NewLabel("89", 16, 2134, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2134, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs89 = NewCell("cellNcs89", 352, 2134, 92);
            this.cellQms89 = NewCell("cellQms89", 472, 2134, 195);
            NewLabel("90", 16, 2156, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2156, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs90 = NewCell("cellNcs90", 352, 2156, 93);
            this.cellQms90 = NewCell("cellQms90", 472, 2156, 196);
            NewLabel("91", 16, 2178, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2178, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs91 = NewCell("cellNcs91", 352, 2178, 94);
            this.cellQms91 = NewCell("cellQms91", 472, 2178, 197);
            NewLabel("92", 16, 2200, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2200, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs92 = NewCell("cellNcs92", 352, 2200, 95);
            this.cellQms92 = NewCell("cellQms92", 472, 2200, 198);
            NewLabel("93", 16, 2222, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2222, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs93 = NewCell("cellNcs93", 352, 2222, 96);
            this.cellQms93 = NewCell("cellQms93", 472, 2222, 199);
            NewLabel("94", 16, 2244, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2244, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs94 = NewCell("cellNcs94", 352, 2244, 97);
            this.cellQms94 = NewCell("cellQms94", 472, 2244, 200);
            NewLabel("95", 16, 2266, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2266, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs95 = NewCell("cellNcs95", 352, 2266, 98);
            this.cellQms95 = NewCell("cellQms95", 472, 2266, 201);
            NewLabel("96", 16, 2288, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2288, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs96 = NewCell("cellNcs96", 352, 2288, 99);
            this.cellQms96 = NewCell("cellQms96", 472, 2288, 202);
            NewLabel("97", 16, 2310, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2310, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs97 = NewCell("cellNcs97", 352, 2310, 100);
            this.cellQms97 = NewCell("cellQms97", 472, 2310, 203);
            NewLabel("98", 16, 2332, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2332, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs98 = NewCell("cellNcs98", 352, 2332, 101);
            this.cellQms98 = NewCell("cellQms98", 472, 2332, 204);
            NewLabel("99", 16, 2354, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2354, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs99 = NewCell("cellNcs99", 352, 2354, 102);
            this.cellQms99 = NewCell("cellQms99", 472, 2354, 205);
            NewLabel("100", 16, 2376, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("负债及所有者权益(或股东权益)总计", 72, 2376, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs100 = NewCell("cellNcs100", 352, 2376, 103);
            this.cellQms100 = NewCell("cellQms100", 472, 2376, 206);
            this.labelCASignTitle = NewLabel("电子签名串", 16, 2410, 80, 48, ContentAlignment.MiddleCenter, true);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignContent = NewLabel("", 96, 2410, 496, 48, ContentAlignment.MiddleLeft, true);
            this.labelCASignContent.Name = "labelCASignContent";
            this.panelContent.Size = new System.Drawing.Size(608, 2474);
            this.Name = "UserControlZcfzb";
            this.Size = new System.Drawing.Size(632, 2500);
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
