/*
 * Runs a balance-sheet page. The load and save overrides pass straight to the base class, and the
 * print methods render this control itself through a DevExpress print link. Print, PrintPreview
 * and PageSetup share the printingSystem field and the settings stored for form code "FB601" in
 * the account directory. PageSetup only edits those settings, and the next Print or PrintPreview
 * applies them before building its link. GetZCFZB fills a header from a label, the period picker
 * and the taxpayer data, then 103 A fields from the Ncs cells and 103 B fields from the Nms cells.
 * On any exception it logs, shows the message and returns an empty body.
 */
using DevExpress.XtraPrinting;
using System;
using System.Drawing;
using System.IO.Compression;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.FB601;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.FB601 {
    public partial class UserControlZcfzb : UserControlSBXMBase {
        #region 接口方法
        
        /// <summary>
        /// The base load runs first, so SetControlParam works on controls the base has already set
        /// up.
        /// </summary>
        public override void LoadZenmetorControl() {
            base.LoadZenmetorControl();
            SetControlParam();
        }

        /// <summary>
        /// Only forwards to the base class; this class reads no data of its own here.
        /// </summary>
        public override void LoadZenmetorData() {
            base.LoadZenmetorData();
        }

        /// <summary>
        /// Only forwards the sender to the base; this override does not call GetZCFZB.
        /// </summary>
        public override void Save(object sender) {
            base.Save(sender);
        }

        #region 按钮事件相关方法

        /// <summary>
        /// 打印
        /// </summary>
        public void Print() {
            // Validate commits any value still being edited in the focused cell, so the printout
            // shows what the user last typed and not the value from before the edit.
            this.Validate();
            // Read fresh on each call and passed with the form code, so the settings used are
            // those stored for the account directory current at print time.
            string accountDr = NsrEnvironment.AccountDirectory; //获取账户路径账户路径
            FormZenmetorPageSetup formZenmetorPageSetup = new FormZenmetorPageSetup("FB601", accountDr);
            // Page settings saved for "FB601" under the account directory are applied to
            // printingSystem before the link is built. The argument is passed by ref, so the call
            // may replace the instance, and the link must be created after it.
            formZenmetorPageSetup.ZenmetorPageSetup(ref printingSystem);

            // The link is local and made anew on each call; only the printingSystem field carries
            // from one call to the next, holding whatever ZenmetorPageSetup last set on it.
            ContainerPrintLink link = new ContainerPrintLink(this.printingSystem);
            // Only this 1040 by 1400 area of the control is captured for the page, and anything
            // drawn outside it does not print.
            link.DrawAreaSize = new System.Drawing.Size(1040, 1400);
            // The whole control is the print source, so the printed sheet follows the on-screen
            // layout, starting at its top-left corner.
            link.Container = this;
            link.ContainerTopLeft = new Point(0, 0);
            // Print and PrintPreview differ only in this final call, so a change to the draw area
            // or origin must be made in both methods to keep printout and preview alike.
            link.Print();
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        public void PrintPreview() {
            // As in Print, pending edits are committed and the saved page settings are applied
            // before the link is created.
            this.Validate();
            string accountDr = NsrEnvironment.AccountDirectory; //获取账户路径账户路径
            FormZenmetorPageSetup formZenmetorPageSetup = new FormZenmetorPageSetup("FB601", accountDr);
            formZenmetorPageSetup.ZenmetorPageSetup(ref printingSystem);

            ContainerPrintLink link = new ContainerPrintLink(this.printingSystem);
            // The same 1040 by 1400 area as in Print; the preview matches the paper only while the
            // two sizes stay equal.
            link.DrawAreaSize = new System.Drawing.Size(1040, 1400);
            link.Container = this;
            link.ContainerTopLeft = new Point(0, 0);
            // The preview opens with this control as its owner.
            link.PrintPreview(this);
        }

        /// <summary>
        /// 页面设置
        /// </summary>
        public void PageSetup() {
            // The same form code and directory as in Print and PrintPreview, so the dialog edits
            // the very settings those methods read; a different code here would save settings that
            // neither of them uses.
            string accountDr = NsrEnvironment.AccountDirectory; //获取账户路径账户路径
            FormZenmetorPageSetup formZenmetorPageSetup = new FormZenmetorPageSetup("FB601", accountDr);
            // This dialog only edits the stored settings. They take effect the next time Print or
            // PrintPreview calls ZenmetorPageSetup.
            formZenmetorPageSetup.ShowDialog();
        }

        public void Calculate() {
        }
        #endregion

        #endregion

        /// <summary>
        /// 获取报表填报表头信息
        /// </summary>
        public KjbbBodyZCFZB GetZCFZB() {
            // The try covers all of the building, so a failure at any cell never hands the caller
            // a half-filled body: the catch returns a new, empty one instead.
            try {
                // The warning does not stop the method: after it is shown, the body is still built
                // from the cells and returned as usual.
                if (IsEmpty()) StaticLib.WarningMsg("资产负债表数据为空！");

                KjbbBodyZCFZB kjbbBodyZCFZB = new KjbbBodyZCFZB();

                kjbbBodyZCFZB.ZcfzbHead = new KjbbBodyZCFZBZcfzbHead();
                // "FB601" is the same form code used for the page settings, which keeps print
                // layout and submission tied to this form.
                kjbbBodyZCFZB.ZcfzbHead.FBDM = "FB601";
                // The unit name is taken from the label's text as shown on screen, not from the
                // taxpayer data used on the next two lines.
                kjbbBodyZCFZB.ZcfzbHead.BZDW = this.labelbzdw.Text;
                kjbbBodyZCFZB.ZcfzbHead.NSRNM = NsrBasicInfor.Nsrnm;
                kjbbBodyZCFZB.ZcfzbHead.NSRSBH = NsrBasicInfor.Nsrsbh;
                // The period date goes out as eight digits, year then month then day, with no
                // separators, whatever the picker's display format is.
                kjbbBodyZCFZB.ZcfzbHead.SSRQ = dateTimePickerSsq.Value.ToString("yyyyMMdd");
                // ZGBM is set to a fixed empty string and is not read from any control.
                kjbbBodyZCFZB.ZcfzbHead.ZGBM = "";
                // The row is created before the copies below, which fill 103 A fields and then 103
                // B fields in it.
                kjbbBodyZCFZB.ZcfzbRow = new KjbbBodyZCFZBZcfzbRow();

                // Each A field takes the value of the Ncs cell with the same number, and each B
                // field takes the Nms cell with the same number. If a cell's Value is null,
                // ToString throws and control passes to the catch below.
                kjbbBodyZCFZB.ZcfzbRow.A1 = cellNcs1.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A2 = cellNcs2.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A3 = cellNcs3.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A4 = cellNcs4.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A5 = cellNcs5.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A6 = cellNcs6.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A7 = cellNcs7.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A8 = cellNcs8.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A9 = cellNcs9.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A10 = cellNcs10.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A11 = cellNcs11.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A12 = cellNcs12.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A13 = cellNcs13.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A14 = cellNcs14.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A15 = cellNcs15.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A16 = cellNcs16.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A17 = cellNcs17.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A18 = cellNcs18.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A19 = cellNcs19.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A20 = cellNcs20.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A21 = cellNcs21.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A22 = cellNcs22.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A23 = cellNcs23.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A24 = cellNcs24.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A25 = cellNcs25.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A26 = cellNcs26.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A27 = cellNcs27.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A28 = cellNcs28.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A29 = cellNcs29.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A30 = cellNcs30.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A31 = cellNcs31.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A32 = cellNcs32.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A33 = cellNcs33.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A34 = cellNcs34.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A35 = cellNcs35.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A36 = cellNcs36.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A37 = cellNcs37.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A38 = cellNcs38.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A39 = cellNcs39.Value.ToString();
                // Nothing is checked or summed here: each field gets the ToString text of the
                // cell's Value, so a wrong figure on screen is passed on as it stands.
                kjbbBodyZCFZB.ZcfzbRow.A40 = cellNcs40.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A41 = cellNcs41.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A42 = cellNcs42.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A43 = cellNcs43.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A44 = cellNcs44.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A45 = cellNcs45.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A46 = cellNcs46.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A47 = cellNcs47.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A48 = cellNcs48.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A49 = cellNcs49.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A50 = cellNcs50.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A51 = cellNcs51.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A52 = cellNcs52.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A53 = cellNcs53.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A54 = cellNcs54.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A55 = cellNcs55.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A56 = cellNcs56.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A57 = cellNcs57.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A58 = cellNcs58.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A59 = cellNcs59.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A60 = cellNcs60.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A61 = cellNcs61.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A62 = cellNcs62.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A63 = cellNcs63.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A64 = cellNcs64.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A65 = cellNcs65.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A66 = cellNcs66.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A67 = cellNcs67.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A68 = cellNcs68.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A69 = cellNcs69.Value.ToString();
                // Cells and fields are paired by number alone; renumbering a cell without changing
                // its line here would put its value in another field.
                kjbbBodyZCFZB.ZcfzbRow.A70 = cellNcs70.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A71 = cellNcs71.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A72 = cellNcs72.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A73 = cellNcs73.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A74 = cellNcs74.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A75 = cellNcs75.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A76 = cellNcs76.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A77 = cellNcs77.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A78 = cellNcs78.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A79 = cellNcs79.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A80 = cellNcs80.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A81 = cellNcs81.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A82 = cellNcs82.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A83 = cellNcs83.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A84 = cellNcs84.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A85 = cellNcs85.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A86 = cellNcs86.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A87 = cellNcs87.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A88 = cellNcs88.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A89 = cellNcs89.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A90 = cellNcs90.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A91 = cellNcs91.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A92 = cellNcs92.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A93 = cellNcs93.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A94 = cellNcs94.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A95 = cellNcs95.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A96 = cellNcs96.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A97 = cellNcs97.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A98 = cellNcs98.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A99 = cellNcs99.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A100 = cellNcs100.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A101 = cellNcs101.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.A102 = cellNcs102.Value.ToString();
                // A103 is the last A field; a new balance-sheet line needs a new Ncs and Nms cell
                // and an assignment in each of the two blocks.
                kjbbBodyZCFZB.ZcfzbRow.A103 = cellNcs103.Value.ToString();

                // The B fields run over the same numbers, 1 to 103, as the A fields above.
                kjbbBodyZCFZB.ZcfzbRow.B1 = cellNms1.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B2 = cellNms2.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B3 = cellNms3.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B4 = cellNms4.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B5 = cellNms5.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B6 = cellNms6.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B7 = cellNms7.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B8 = cellNms8.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B9 = cellNms9.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B10 = cellNms10.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B11 = cellNms11.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B12 = cellNms12.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B13 = cellNms13.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B14 = cellNms14.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B15 = cellNms15.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B16 = cellNms16.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B17 = cellNms17.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B18 = cellNms18.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B19 = cellNms19.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B20 = cellNms20.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B21 = cellNms21.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B22 = cellNms22.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B23 = cellNms23.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B24 = cellNms24.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B25 = cellNms25.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B26 = cellNms26.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B27 = cellNms27.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B28 = cellNms28.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B29 = cellNms29.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B30 = cellNms30.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B31 = cellNms31.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B32 = cellNms32.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B33 = cellNms33.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B34 = cellNms34.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B35 = cellNms35.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B36 = cellNms36.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B37 = cellNms37.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B38 = cellNms38.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B39 = cellNms39.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B40 = cellNms40.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B41 = cellNms41.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B42 = cellNms42.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B43 = cellNms43.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B44 = cellNms44.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B45 = cellNms45.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B46 = cellNms46.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B47 = cellNms47.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B48 = cellNms48.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B49 = cellNms49.Value.ToString();
                // As with the A block, a null Value in any Nms cell throws here and sends control
                // to the catch, discarding every field already filled.
                kjbbBodyZCFZB.ZcfzbRow.B50 = cellNms50.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B51 = cellNms51.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B52 = cellNms52.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B53 = cellNms53.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B54 = cellNms54.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B55 = cellNms55.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B56 = cellNms56.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B57 = cellNms57.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B58 = cellNms58.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B59 = cellNms59.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B60 = cellNms60.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B61 = cellNms61.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B62 = cellNms62.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B63 = cellNms63.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B64 = cellNms64.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B65 = cellNms65.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B66 = cellNms66.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B67 = cellNms67.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B68 = cellNms68.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B69 = cellNms69.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B70 = cellNms70.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B71 = cellNms71.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B72 = cellNms72.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B73 = cellNms73.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B74 = cellNms74.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B75 = cellNms75.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B76 = cellNms76.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B77 = cellNms77.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B78 = cellNms78.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B79 = cellNms79.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B80 = cellNms80.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B81 = cellNms81.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B82 = cellNms82.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B83 = cellNms83.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B84 = cellNms84.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B85 = cellNms85.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B86 = cellNms86.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B87 = cellNms87.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B88 = cellNms88.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B89 = cellNms89.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B90 = cellNms90.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B91 = cellNms91.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B92 = cellNms92.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B93 = cellNms93.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B94 = cellNms94.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B95 = cellNms95.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B96 = cellNms96.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B97 = cellNms97.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B98 = cellNms98.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B99 = cellNms99.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B100 = cellNms100.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B101 = cellNms101.Value.ToString();
                kjbbBodyZCFZB.ZcfzbRow.B102 = cellNms102.Value.ToString();
                // B103 closes the copy; with both blocks done the row holds 206 values next to the
                // filled header.
                kjbbBodyZCFZB.ZcfzbRow.B103 = cellNms103.Value.ToString();


                // Reached only when no read above threw, so a caller that gets a body with
                // ZcfzbHead set can take its row as fully filled.
                return kjbbBodyZCFZB;
            } catch (Exception exc) {
                // The full exception text, with its stack trace, is written to the log, while the
                // user sees only the message.
                StaticLib.WrtieErrorLog(exc.ToString());
                // MessageBox.Show is modal, so the return below waits until the user closes the
                // message.
                MessageBox.Show(exc.Message);
                // The returned object has no header and no row set, so callers must check for that
                // and not assume both are present.
                return new KjbbBodyZCFZB();
            }
        }

    }
}
