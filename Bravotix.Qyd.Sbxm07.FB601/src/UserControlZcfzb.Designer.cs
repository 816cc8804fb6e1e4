using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB601
{
    /// <summary>
    /// 资产负债表（FB601）的界面部分：the controls the page's code names
    /// (年初数 cellNcs1..103 and 年末数 cellNms1..103, one line a 行次, the
    /// 编制单位, the period picker, the signature labels) and the two members its code calls
    /// (IsEmpty, SetControlParam) and its period, which the form sets and reads. Lines show their 行次.
    /// </summary>
    public partial class UserControlZcfzb : IPrintablePage
    {
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelCode;
        private System.Windows.Forms.Label labelUnit;
        private System.Windows.Forms.Label labelbzdw;
        private System.Windows.Forms.DateTimePicker dateTimePickerSsq;
        private System.Windows.Forms.Label labelCASignTitle;
        private System.Windows.Forms.Label labelCASignContent;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem;
        private EditBox cellNcs1, cellNcs2, cellNcs3, cellNcs4, cellNcs5, cellNcs6, cellNcs7, cellNcs8, cellNcs9, cellNcs10, cellNcs11, cellNcs12, cellNcs13, cellNcs14, cellNcs15, cellNcs16, cellNcs17, cellNcs18, cellNcs19, cellNcs20, cellNcs21, cellNcs22, cellNcs23, cellNcs24, cellNcs25, cellNcs26, cellNcs27, cellNcs28, cellNcs29, cellNcs30, cellNcs31, cellNcs32, cellNcs33, cellNcs34, cellNcs35, cellNcs36, cellNcs37, cellNcs38, cellNcs39, cellNcs40, cellNcs41, cellNcs42, cellNcs43, cellNcs44, cellNcs45, cellNcs46, cellNcs47, cellNcs48, cellNcs49, cellNcs50, cellNcs51, cellNcs52, cellNcs53, cellNcs54, cellNcs55, cellNcs56, cellNcs57, cellNcs58, cellNcs59, cellNcs60, cellNcs61, cellNcs62, cellNcs63, cellNcs64, cellNcs65, cellNcs66, cellNcs67, cellNcs68, cellNcs69, cellNcs70, cellNcs71, cellNcs72, cellNcs73, cellNcs74, cellNcs75, cellNcs76, cellNcs77, cellNcs78, cellNcs79, cellNcs80, cellNcs81, cellNcs82, cellNcs83, cellNcs84, cellNcs85, cellNcs86, cellNcs87, cellNcs88, cellNcs89, cellNcs90, cellNcs91, cellNcs92, cellNcs93, cellNcs94, cellNcs95, cellNcs96, cellNcs97, cellNcs98, cellNcs99, cellNcs100, cellNcs101, cellNcs102, cellNcs103;
        private EditBox cellNms1, cellNms2, cellNms3, cellNms4, cellNms5, cellNms6, cellNms7, cellNms8, cellNms9, cellNms10, cellNms11, cellNms12, cellNms13, cellNms14, cellNms15, cellNms16, cellNms17, cellNms18, cellNms19, cellNms20, cellNms21, cellNms22, cellNms23, cellNms24, cellNms25, cellNms26, cellNms27, cellNms28, cellNms29, cellNms30, cellNms31, cellNms32, cellNms33, cellNms34, cellNms35, cellNms36, cellNms37, cellNms38, cellNms39, cellNms40, cellNms41, cellNms42, cellNms43, cellNms44, cellNms45, cellNms46, cellNms47, cellNms48, cellNms49, cellNms50, cellNms51, cellNms52, cellNms53, cellNms54, cellNms55, cellNms56, cellNms57, cellNms58, cellNms59, cellNms60, cellNms61, cellNms62, cellNms63, cellNms64, cellNms65, cellNms66, cellNms67, cellNms68, cellNms69, cellNms70, cellNms71, cellNms72, cellNms73, cellNms74, cellNms75, cellNms76, cellNms77, cellNms78, cellNms79, cellNms80, cellNms81, cellNms82, cellNms83, cellNms84, cellNms85, cellNms86, cellNms87, cellNms88, cellNms89, cellNms90, cellNms91, cellNms92, cellNms93, cellNms94, cellNms95, cellNms96, cellNms97, cellNms98, cellNms99, cellNms100, cellNms101, cellNms102, cellNms103;
        private System.ComponentModel.Container components = null;

        #region 其他成员
        /// <summary>空表判断：全部金额为0</summary>
        public bool IsEmpty()
        {
            foreach (Control control in panelContent.Controls)
                if (control is EditBox && ((EditBox)control).Value != 0)
                    return false;
            return true;
        }

        /// <summary>设置控件的参数：发件箱中的报表可以填写，其他只读</summary>
        private void SetControlParam()
        {
            bool editable = NsrEnvironment.CurFolder == Bravotix.Qyd.Data.FolderType.ToSend;
            BackColor = Bravotix.Qyd.Data.SbxmBase.ZenmetorBackColor;
            labelbzdw.Text = NsrEnvironment.Nsrmc;
            labelbzdw.ForeColor = Bravotix.Qyd.Data.SbxmBase.TitleForColor;
            foreach (Control control in panelContent.Controls)
                if (control is EditBox)
                {
                    ((EditBox)control).ReadOnly = !editable;
                    SetEditControlBackColor((EditBox)control);
                }
            dateTimePickerSsq.Enabled = editable;
        }

        /// <summary>所属日期（报表日期，保存为SSRQ）</summary>
        public void SetDateTimePickerSsq(DateTime date)
        {
            dateTimePickerSsq.Value = date;
        }

        public DateTime GetDateTimePickerSsq()
        {
            return dateTimePickerSsq.Value;
        }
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
            this.labelCode = NewLabel("FB601", 432, 40, 160, 22, ContentAlignment.MiddleRight, false);
            this.dateTimePickerSsq = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerSsq.Name = "dateTimePickerSsq";
            this.dateTimePickerSsq.Location = new System.Drawing.Point(244, 44);
            this.dateTimePickerSsq.Size = new System.Drawing.Size(120, 21);
            this.panelContent.Controls.Add(this.dateTimePickerSsq);
            this.labelbzdw = NewLabel("", 16, 72, 432, 22, ContentAlignment.MiddleLeft, false);
            this.labelbzdw.Name = "labelbzdw";
            this.labelUnit = NewLabel("单位：元", 432, 72, 160, 22, ContentAlignment.MiddleRight, false);
            NewLabel("行次", 16, 100, 56, 32, ContentAlignment.MiddleCenter, true);
            NewLabel("项    目", 72, 100, 280, 32, ContentAlignment.MiddleCenter, true);
            NewLabel("年初数", 352, 100, 120, 32, ContentAlignment.MiddleCenter, true);
            NewLabel("年末数", 472, 100, 120, 32, ContentAlignment.MiddleCenter, true);
            NewLabel("1", 16, 132, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 132, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs1 = NewCell("cellNcs1", 352, 132, 1);
            this.cellNms1 = NewCell("cellNms1", 472, 132, 104);
            NewLabel("2", 16, 154, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 154, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs2 = NewCell("cellNcs2", 352, 154, 2);
            this.cellNms2 = NewCell("cellNms2", 472, 154, 105);
            NewLabel("3", 16, 176, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 176, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs3 = NewCell("cellNcs3", 352, 176, 3);
            this.cellNms3 = NewCell("cellNms3", 472, 176, 106);
            NewLabel("4", 16, 198, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 198, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs4 = NewCell("cellNcs4", 352, 198, 4);
            this.cellNms4 = NewCell("cellNms4", 472, 198, 107);
            NewLabel("5", 16, 220, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 220, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs5 = NewCell("cellNcs5", 352, 220, 5);
            this.cellNms5 = NewCell("cellNms5", 472, 220, 108);
            NewLabel("6", 16, 242, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 242, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs6 = NewCell("cellNcs6", 352, 242, 6);
            this.cellNms6 = NewCell("cellNms6", 472, 242, 109);
            NewLabel("7", 16, 264, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 264, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs7 = NewCell("cellNcs7", 352, 264, 7);
            this.cellNms7 = NewCell("cellNms7", 472, 264, 110);
            NewLabel("8", 16, 286, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 286, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs8 = NewCell("cellNcs8", 352, 286, 8);
            this.cellNms8 = NewCell("cellNms8", 472, 286, 111);
            NewLabel("9", 16, 308, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 308, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs9 = NewCell("cellNcs9", 352, 308, 9);
            this.cellNms9 = NewCell("cellNms9", 472, 308, 112);
            NewLabel("10", 16, 330, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 330, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs10 = NewCell("cellNcs10", 352, 330, 10);
            this.cellNms10 = NewCell("cellNms10", 472, 330, 113);
            NewLabel("11", 16, 352, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 352, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs11 = NewCell("cellNcs11", 352, 352, 11);
            this.cellNms11 = NewCell("cellNms11", 472, 352, 114);
            NewLabel("12", 16, 374, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 374, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs12 = NewCell("cellNcs12", 352, 374, 12);
            this.cellNms12 = NewCell("cellNms12", 472, 374, 115);
            NewLabel("13", 16, 396, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 396, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs13 = NewCell("cellNcs13", 352, 396, 13);
            this.cellNms13 = NewCell("cellNms13", 472, 396, 116);
            NewLabel("14", 16, 418, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 418, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs14 = NewCell("cellNcs14", 352, 418, 14);
            this.cellNms14 = NewCell("cellNms14", 472, 418, 117);
            NewLabel("15", 16, 440, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 440, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs15 = NewCell("cellNcs15", 352, 440, 15);
            this.cellNms15 = NewCell("cellNms15", 472, 440, 118);
            NewLabel("16", 16, 462, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 462, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs16 = NewCell("cellNcs16", 352, 462, 16);
            this.cellNms16 = NewCell("cellNms16", 472, 462, 119);
            NewLabel("17", 16, 484, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 484, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs17 = NewCell("cellNcs17", 352, 484, 17);
            this.cellNms17 = NewCell("cellNms17", 472, 484, 120);
            NewLabel("18", 16, 506, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 506, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs18 = NewCell("cellNcs18", 352, 506, 18);
            this.cellNms18 = NewCell("cellNms18", 472, 506, 121);
            NewLabel("19", 16, 528, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 528, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs19 = NewCell("cellNcs19", 352, 528, 19);
            this.cellNms19 = NewCell("cellNms19", 472, 528, 122);
            NewLabel("20", 16, 550, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 550, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs20 = NewCell("cellNcs20", 352, 550, 20);
            this.cellNms20 = NewCell("cellNms20", 472, 550, 123);
            NewLabel("21", 16, 572, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 572, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs21 = NewCell("cellNcs21", 352, 572, 21);
            this.cellNms21 = NewCell("cellNms21", 472, 572, 124);
            NewLabel("22", 16, 594, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 594, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs22 = NewCell("cellNcs22", 352, 594, 22);
            this.cellNms22 = NewCell("cellNms22", 472, 594, 125);
            NewLabel("23", 16, 616, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 616, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs23 = NewCell("cellNcs23", 352, 616, 23);
            this.cellNms23 = NewCell("cellNms23", 472, 616, 126);
            NewLabel("24", 16, 638, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 638, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs24 = NewCell("cellNcs24", 352, 638, 24);
            this.cellNms24 = NewCell("cellNms24", 472, 638, 127);
            NewLabel("25", 16, 660, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 660, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs25 = NewCell("cellNcs25", 352, 660, 25);
            this.cellNms25 = NewCell("cellNms25", 472, 660, 128);
            NewLabel("26", 16, 682, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 682, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs26 = NewCell("cellNcs26", 352, 682, 26);
            this.cellNms26 = NewCell("cellNms26", 472, 682, 129);
            NewLabel("27", 16, 704, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 704, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs27 = NewCell("cellNcs27", 352, 704, 27);
            this.cellNms27 = NewCell("cellNms27", 472, 704, 130);
            NewLabel("28", 16, 726, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 726, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs28 = NewCell("cellNcs28", 352, 726, 28);
            this.cellNms28 = NewCell("cellNms28", 472, 726, 131);
            NewLabel("29", 16, 748, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 748, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs29 = NewCell("cellNcs29", 352, 748, 29);
            this.cellNms29 = NewCell("cellNms29", 472, 748, 132);
            NewLabel("30", 16, 770, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 770, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs30 = NewCell("cellNcs30", 352, 770, 30);
            this.cellNms30 = NewCell("cellNms30", 472, 770, 133);
            NewLabel("31", 16, 792, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 792, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs31 = NewCell("cellNcs31", 352, 792, 31);
            this.cellNms31 = NewCell("cellNms31", 472, 792, 134);
            NewLabel("32", 16, 814, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 814, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs32 = NewCell("cellNcs32", 352, 814, 32);
            this.cellNms32 = NewCell("cellNms32", 472, 814, 135);
            NewLabel("33", 16, 836, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 836, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs33 = NewCell("cellNcs33", 352, 836, 33);
            this.cellNms33 = NewCell("cellNms33", 472, 836, 136);
            NewLabel("34", 16, 858, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 858, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs34 = NewCell("cellNcs34", 352, 858, 34);
            this.cellNms34 = NewCell("cellNms34", 472, 858, 137);
            NewLabel("35", 16, 880, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 880, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs35 = NewCell("cellNcs35", 352, 880, 35);
            this.cellNms35 = NewCell("cellNms35", 472, 880, 138);
            NewLabel("36", 16, 902, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 902, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs36 = NewCell("cellNcs36", 352, 902, 36);
            this.cellNms36 = NewCell("cellNms36", 472, 902, 139);
            NewLabel("37", 16, 924, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 924, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs37 = NewCell("cellNcs37", 352, 924, 37);
            this.cellNms37 = NewCell("cellNms37", 472, 924, 140);
            NewLabel("38", 16, 946, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 946, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs38 = NewCell("cellNcs38", 352, 946, 38);
            this.cellNms38 = NewCell("cellNms38", 472, 946, 141);
            NewLabel("39", 16, 968, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 968, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs39 = NewCell("cellNcs39", 352, 968, 39);
            this.cellNms39 = NewCell("cellNms39", 472, 968, 142);
            NewLabel("40", 16, 990, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 990, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs40 = NewCell("cellNcs40", 352, 990, 40);
            this.cellNms40 = NewCell("cellNms40", 472, 990, 143);
            NewLabel("41", 16, 1012, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1012, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs41 = NewCell("cellNcs41", 352, 1012, 41);
            this.cellNms41 = NewCell("cellNms41", 472, 1012, 144);
            NewLabel("42", 16, 1034, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1034, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs42 = NewCell("cellNcs42", 352, 1034, 42);
            this.cellNms42 = NewCell("cellNms42", 472, 1034, 145);
            NewLabel("43", 16, 1056, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1056, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs43 = NewCell("cellNcs43", 352, 1056, 43);
            this.cellNms43 = NewCell("cellNms43", 472, 1056, 146);
            NewLabel("44", 16, 1078, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1078, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs44 = NewCell("cellNcs44", 352, 1078, 44);
            this.cellNms44 = NewCell("cellNms44", 472, 1078, 147);
            NewLabel("45", 16, 1100, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1100, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs45 = NewCell("cellNcs45", 352, 1100, 45);
            this.cellNms45 = NewCell("cellNms45", 472, 1100, 148);
            NewLabel("46", 16, 1122, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1122, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs46 = NewCell("cellNcs46", 352, 1122, 46);
            this.cellNms46 = NewCell("cellNms46", 472, 1122, 149);
            NewLabel("47", 16, 1144, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1144, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs47 = NewCell("cellNcs47", 352, 1144, 47);
            this.cellNms47 = NewCell("cellNms47", 472, 1144, 150);
            NewLabel("48", 16, 1166, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1166, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs48 = NewCell("cellNcs48", 352, 1166, 48);
            this.cellNms48 = NewCell("cellNms48", 472, 1166, 151);
            NewLabel("49", 16, 1188, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1188, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs49 = NewCell("cellNcs49", 352, 1188, 49);
            this.cellNms49 = NewCell("cellNms49", 472, 1188, 152);
            NewLabel("50", 16, 1210, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1210, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs50 = NewCell("cellNcs50", 352, 1210, 50);
            this.cellNms50 = NewCell("cellNms50", 472, 1210, 153);
            NewLabel("51", 16, 1232, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1232, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs51 = NewCell("cellNcs51", 352, 1232, 51);
            this.cellNms51 = NewCell("cellNms51", 472, 1232, 154);
            NewLabel("52", 16, 1254, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1254, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs52 = NewCell("cellNcs52", 352, 1254, 52);
            this.cellNms52 = NewCell("cellNms52", 472, 1254, 155);
            NewLabel("53", 16, 1276, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1276, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs53 = NewCell("cellNcs53", 352, 1276, 53);
            this.cellNms53 = NewCell("cellNms53", 472, 1276, 156);
            NewLabel("54", 16, 1298, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1298, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs54 = NewCell("cellNcs54", 352, 1298, 54);
            this.cellNms54 = NewCell("cellNms54", 472, 1298, 157);
            NewLabel("55", 16, 1320, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1320, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs55 = NewCell("cellNcs55", 352, 1320, 55);
            this.cellNms55 = NewCell("cellNms55", 472, 1320, 158);
            NewLabel("56", 16, 1342, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1342, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs56 = NewCell("cellNcs56", 352, 1342, 56);
            this.cellNms56 = NewCell("cellNms56", 472, 1342, 159);
            NewLabel("57", 16, 1364, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1364, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs57 = NewCell("cellNcs57", 352, 1364, 57);
            this.cellNms57 = NewCell("cellNms57", 472, 1364, 160);
            NewLabel("58", 16, 1386, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1386, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs58 = NewCell("cellNcs58", 352, 1386, 58);
            this.cellNms58 = NewCell("cellNms58", 472, 1386, 161);
            NewLabel("59", 16, 1408, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1408, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs59 = NewCell("cellNcs59", 352, 1408, 59);
            this.cellNms59 = NewCell("cellNms59", 472, 1408, 162);
            NewLabel("60", 16, 1430, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1430, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs60 = NewCell("cellNcs60", 352, 1430, 60);
            this.cellNms60 = NewCell("cellNms60", 472, 1430, 163);
            NewLabel("61", 16, 1452, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1452, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs61 = NewCell("cellNcs61", 352, 1452, 61);
            this.cellNms61 = NewCell("cellNms61", 472, 1452, 164);
            NewLabel("62", 16, 1474, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1474, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs62 = NewCell("cellNcs62", 352, 1474, 62);
            this.cellNms62 = NewCell("cellNms62", 472, 1474, 165);
            NewLabel("63", 16, 1496, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1496, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs63 = NewCell("cellNcs63", 352, 1496, 63);
            this.cellNms63 = NewCell("cellNms63", 472, 1496, 166);
            NewLabel("64", 16, 1518, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1518, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs64 = NewCell("cellNcs64", 352, 1518, 64);
            this.cellNms64 = NewCell("cellNms64", 472, 1518, 167);
            NewLabel("65", 16, 1540, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1540, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs65 = NewCell("cellNcs65", 352, 1540, 65);
            this.cellNms65 = NewCell("cellNms65", 472, 1540, 168);
            NewLabel("66", 16, 1562, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1562, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs66 = NewCell("cellNcs66", 352, 1562, 66);
            this.cellNms66 = NewCell("cellNms66", 472, 1562, 169);
            NewLabel("67", 16, 1584, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1584, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs67 = NewCell("cellNcs67", 352, 1584, 67);
            this.cellNms67 = NewCell("cellNms67", 472, 1584, 170);
            NewLabel("68", 16, 1606, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1606, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs68 = NewCell("cellNcs68", 352, 1606, 68);
            this.cellNms68 = NewCell("cellNms68", 472, 1606, 171);
            NewLabel("69", 16, 1628, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1628, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs69 = NewCell("cellNcs69", 352, 1628, 69);
            this.cellNms69 = NewCell("cellNms69", 472, 1628, 172);
            NewLabel("70", 16, 1650, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1650, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs70 = NewCell("cellNcs70", 352, 1650, 70);
            this.cellNms70 = NewCell("cellNms70", 472, 1650, 173);
            NewLabel("71", 16, 1672, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1672, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs71 = NewCell("cellNcs71", 352, 1672, 71);
            this.cellNms71 = NewCell("cellNms71", 472, 1672, 174);
            NewLabel("72", 16, 1694, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1694, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs72 = NewCell("cellNcs72", 352, 1694, 72);
            this.cellNms72 = NewCell("cellNms72", 472, 1694, 175);
            NewLabel("73", 16, 1716, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1716, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs73 = NewCell("cellNcs73", 352, 1716, 73);
            this.cellNms73 = NewCell("cellNms73", 472, 1716, 176);
            NewLabel("74", 16, 1738, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1738, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs74 = NewCell("cellNcs74", 352, 1738, 74);
            this.cellNms74 = NewCell("cellNms74", 472, 1738, 177);
            NewLabel("75", 16, 1760, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1760, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs75 = NewCell("cellNcs75", 352, 1760, 75);
            this.cellNms75 = NewCell("cellNms75", 472, 1760, 178);
            NewLabel("76", 16, 1782, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1782, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs76 = NewCell("cellNcs76", 352, 1782, 76);
            this.cellNms76 = NewCell("cellNms76", 472, 1782, 179);
            NewLabel("77", 16, 1804, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1804, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs77 = NewCell("cellNcs77", 352, 1804, 77);
            this.cellNms77 = NewCell("cellNms77", 472, 1804, 180);
            NewLabel("78", 16, 1826, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1826, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs78 = NewCell("cellNcs78", 352, 1826, 78);
            this.cellNms78 = NewCell("cellNms78", 472, 1826, 181);
            NewLabel("79", 16, 1848, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1848, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs79 = NewCell("cellNcs79", 352, 1848, 79);
            this.cellNms79 = NewCell("cellNms79", 472, 1848, 182);
            NewLabel("80", 16, 1870, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1870, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs80 = NewCell("cellNcs80", 352, 1870, 80);
            this.cellNms80 = NewCell("cellNms80", 472, 1870, 183);
            NewLabel("81", 16, 1892, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1892, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs81 = NewCell("cellNcs81", 352, 1892, 81);
            this.cellNms81 = NewCell("cellNms81", 472, 1892, 184);
            NewLabel("82", 16, 1914, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1914, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs82 = NewCell("cellNcs82", 352, 1914, 82);
            this.cellNms82 = NewCell("cellNms82", 472, 1914, 185);
            NewLabel("83", 16, 1936, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1936, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs83 = NewCell("cellNcs83", 352, 1936, 83);
            this.cellNms83 = NewCell("cellNms83", 472, 1936, 186);
            NewLabel("84", 16, 1958, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1958, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs84 = NewCell("cellNcs84", 352, 1958, 84);
            this.cellNms84 = NewCell("cellNms84", 472, 1958, 187);
            NewLabel("85", 16, 1980, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 1980, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs85 = NewCell("cellNcs85", 352, 1980, 85);
            this.cellNms85 = NewCell("cellNms85", 472, 1980, 188);
            NewLabel("86", 16, 2002, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2002, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs86 = NewCell("cellNcs86", 352, 2002, 86);
            this.cellNms86 = NewCell("cellNms86", 472, 2002, 189);
            NewLabel("87", 16, 2024, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2024, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs87 = NewCell("cellNcs87", 352, 2024, 87);
            this.cellNms87 = NewCell("cellNms87", 472, 2024, 190);
            NewLabel("88", 16, 2046, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2046, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs88 = NewCell("cellNcs88", 352, 2046, 88);
            this.cellNms88 = NewCell("cellNms88", 472, 2046, 191);
            NewLabel("89", 16, 2068, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2068, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs89 = NewCell("cellNcs89", 352, 2068, 89);
            this.cellNms89 = NewCell("cellNms89", 472, 2068, 192);
            NewLabel("90", 16, 2090, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2090, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs90 = NewCell("cellNcs90", 352, 2090, 90);
            this.cellNms90 = NewCell("cellNms90", 472, 2090, 193);
            NewLabel("91", 16, 2112, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2112, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs91 = NewCell("cellNcs91", 352, 2112, 91);
            this.cellNms91 = NewCell("cellNms91", 472, 2112, 194);
            NewLabel("92", 16, 2134, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2134, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs92 = NewCell("cellNcs92", 352, 2134, 92);
            this.cellNms92 = NewCell("cellNms92", 472, 2134, 195);
            NewLabel("93", 16, 2156, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2156, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs93 = NewCell("cellNcs93", 352, 2156, 93);
            this.cellNms93 = NewCell("cellNms93", 472, 2156, 196);
            NewLabel("94", 16, 2178, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2178, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs94 = NewCell("cellNcs94", 352, 2178, 94);
            this.cellNms94 = NewCell("cellNms94", 472, 2178, 197);
            NewLabel("95", 16, 2200, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2200, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs95 = NewCell("cellNcs95", 352, 2200, 95);
            this.cellNms95 = NewCell("cellNms95", 472, 2200, 198);
            NewLabel("96", 16, 2222, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2222, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs96 = NewCell("cellNcs96", 352, 2222, 96);
            this.cellNms96 = NewCell("cellNms96", 472, 2222, 199);
            NewLabel("97", 16, 2244, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2244, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs97 = NewCell("cellNcs97", 352, 2244, 97);
            this.cellNms97 = NewCell("cellNms97", 472, 2244, 200);
            NewLabel("98", 16, 2266, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2266, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs98 = NewCell("cellNcs98", 352, 2266, 98);
            this.cellNms98 = NewCell("cellNms98", 472, 2266, 201);
            NewLabel("99", 16, 2288, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2288, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs99 = NewCell("cellNcs99", 352, 2288, 99);
            this.cellNms99 = NewCell("cellNms99", 472, 2288, 202);
            NewLabel("100", 16, 2310, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2310, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs100 = NewCell("cellNcs100", 352, 2310, 100);
            this.cellNms100 = NewCell("cellNms100", 472, 2310, 203);
            NewLabel("101", 16, 2332, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2332, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs101 = NewCell("cellNcs101", 352, 2332, 101);
            this.cellNms101 = NewCell("cellNms101", 472, 2332, 204);
            NewLabel("102", 16, 2354, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2354, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs102 = NewCell("cellNcs102", 352, 2354, 102);
            this.cellNms102 = NewCell("cellNms102", 472, 2354, 205);
            NewLabel("103", 16, 2376, 56, 22, ContentAlignment.MiddleCenter, true);
            NewLabel("", 72, 2376, 280, 22, ContentAlignment.MiddleLeft, true);
            this.cellNcs103 = NewCell("cellNcs103", 352, 2376, 103);
            this.cellNms103 = NewCell("cellNms103", 472, 2376, 206);
            this.labelCASignTitle = NewLabel("电子签名串", 16, 2410, 80, 48, ContentAlignment.MiddleCenter, true);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignContent = NewLabel("", 96, 2410, 496, 48, ContentAlignment.MiddleLeft, true);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Click += new System.EventHandler(this.labelCASignContent_Click);
            this.panelContent.Size = new System.Drawing.Size(608, 2474);
            this.Name = "UserControlZcfzb";
            this.Size = new System.Drawing.Size(632, 2500);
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
