/*
 * Drives a balance-sheet form whose cells come in two parallel columns, the cellNcs and cellQms
 * controls inside panelContent. LoadZenmetorControl decides which cells are editable while
 * ZenmetorControlLoaded is false, so loading cannot raise the Modified flag. Calculate then fills
 * the subtotal and total cells from the entered ones. GetZCFZB copies both columns into a
 * TypeZcfzbBody, with a header built from taxpayer settings. PrintPreview and Print render
 * panelContent through a ContainerPrintLink sized by the CA signature labels, and read the page
 * configuration for this XSLKey that PageSetup shows.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Bravotix.Qyd.Util;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor.Kjbb;
using DevExpress.XtraPrinting;
using Bravotix.Qyd.AppForms;

namespace Bravotix.Qyd.Sbxm.Kjbbqy
{
    public partial class UserControlZcfzb : UserControlSBXMBase
    {
        [System.ComponentModel.Description("修改标志")]
        public bool Modified
        {
            // bModified can only become true once ZenmetorControlLoaded is set. A set to false is
            // always accepted.
            get { return bModified; }
            set
            {
                // 当申报表界面尚未初始化时，保持原始值为false
                if (!this.ZenmetorControlLoaded && value) return;
                bModified = value;
            }
        }

        #region 控制操作
        // 显示打印预览
        public void PrintPreview()
        {
            // Each call builds a fresh FormZenmetorPageSetup keyed by XSLKey and the account
            // directory, so the page configuration is read again on every preview and no page
            // state is kept in this class.
            string workDirectory = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup fZenmetorPageSetup = new FormZenmetorPageSetup(this.XSLKey, workDirectory);
            // ZenmetorPageSetup runs before the no-config defaults below. When ExistConfig is
            // false, the margins and landscape set next replace anything it put on printingSystem.
            fZenmetorPageSetup.ZenmetorPageSetup(ref this.printingSystem);
            if (!(fZenmetorPageSetup.ExistConfig))
            {
                // Without a saved configuration the preview uses 1-unit margins on all four sides
                // and landscape, overriding the portrait orientation set in the Load handler; the
                // A4 paper kind is left as it was.
                this.printingSystem.PageSettings.TopMargin = this.printingSystem.PageSettings.BottomMargin =
                    this.printingSystem.PageSettings.RightMargin = this.printingSystem.PageSettings.LeftMargin = 1;
                this.printingSystem.PageSettings.Landscape = true;
            }

            ContainerPrintLink fContainerPrintLink = new ContainerPrintLink(this.printingSystem);
            if (fZenmetorPageSetup.ExistConfig)
            {
                // Both CA signature labels get one shared Tag: null when PrintCA is set and
                // "noprint" otherwise, so the title and the content are never marked differently.
                this.labelCASignContent.Tag = this.labelCASignTitle.Tag = fZenmetorPageSetup.PrintCA ? null : "noprint";
                // The height expression reduces to one edge of labelCASignContent. For a panel 900
                // high with the label spanning 820 to 850, PrintCA gives 900 - (900 - 850) = 850,
                // and no CA gives 820, which stops the area above the label. The width adds 4 to
                // the panel width.
                fContainerPrintLink.DrawAreaSize = new Size(this.panelContent.Width + 4,
                    this.panelContent.Height - (this.panelContent.Height - (fZenmetorPageSetup.PrintCA ? this.labelCASignContent.Bottom : this.labelCASignContent.Top)));
            }
            else
            {
                // With no configuration Zoom9 is switched on and the CA labels are always marked
                // "noprint", so the draw area always ends at the top of labelCASignContent.
                fContainerPrintLink.Zoom9 = true;
                this.labelCASignContent.Tag = this.labelCASignTitle.Tag = "noprint";
                fContainerPrintLink.DrawAreaSize = new Size(this.panelContent.Width + 4,
                    this.panelContent.Height - (this.panelContent.Height - this.labelCASignContent.Top));
            }


            // The whole panelContent is the container, drawn from its top-left corner; only the
            // DrawAreaSize set above limits how much of it appears.
            fContainerPrintLink.Container = this.panelContent;
            fContainerPrintLink.ContainerTopLeft = new System.Drawing.Point(0, 0);
            fContainerPrintLink.PrintPreview(this);
        }

        // 打印
        public void Print()
        {
            string workDirectory = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup fZenmetorPageSetup = new FormZenmetorPageSetup(this.XSLKey, workDirectory);
            // Here the defaults are set before ZenmetorPageSetup runs, the reverse of PrintPreview's
            // order. Whatever ZenmetorPageSetup sets on printingSystem can therefore override the
            // 1-unit margins and landscape.
            if (!(fZenmetorPageSetup.ExistConfig))
            {
                this.printingSystem.PageSettings.TopMargin = this.printingSystem.PageSettings.BottomMargin =
                    this.printingSystem.PageSettings.RightMargin = this.printingSystem.PageSettings.LeftMargin = 1;
                this.printingSystem.PageSettings.Landscape = true;
            }
            
            fZenmetorPageSetup.ZenmetorPageSetup(ref this.printingSystem);

            // The label tagging and draw-area sizing below match PrintPreview exactly, so a change
            // to one branch has to be made in both methods to keep preview and print output alike.
            ContainerPrintLink fContainerPrintLink = new ContainerPrintLink(this.printingSystem);
            if (fZenmetorPageSetup.ExistConfig)
            {
                this.labelCASignContent.Tag = this.labelCASignTitle.Tag = fZenmetorPageSetup.PrintCA ? null : "noprint";
                fContainerPrintLink.DrawAreaSize = new Size(this.panelContent.Width + 4,
                    this.panelContent.Height - (this.panelContent.Height - (fZenmetorPageSetup.PrintCA ? this.labelCASignContent.Bottom : this.labelCASignContent.Top)));
            }
            else
            {
                fContainerPrintLink.Zoom9 = true;
                this.labelCASignContent.Tag = this.labelCASignTitle.Tag = "noprint";
                fContainerPrintLink.DrawAreaSize = new Size(this.panelContent.Width + 4,
                    this.panelContent.Height - (this.panelContent.Height - this.labelCASignContent.Top));
            }

            fContainerPrintLink.Container = this.panelContent;
            fContainerPrintLink.ContainerTopLeft = new System.Drawing.Point(0, 0);
            // Unlike PrintPreview, no owner control is passed here; the link is printed directly.
            fContainerPrintLink.Print();
        }

        // 页面设置
        public void PageSetup()
        {
            string workDirectory = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup fZenmetorPageSetup = new FormZenmetorPageSetup(this.XSLKey, workDirectory);
            // The dialog's result is not used in this method and nothing is applied to
            // printingSystem. Print and PrintPreview read the configuration again through their
            // own FormZenmetorPageSetup instances with the same key and directory.
            fZenmetorPageSetup.ShowZoomOption = fZenmetorPageSetup.ShowCAOption = true;
            fZenmetorPageSetup.ShowDialog();
        }
        #endregion

        #region 初始化处理
        private void UserControlZcfzb_Load(object sender, EventArgs e)
        {
            // SetControlParam runs first. The header label then takes the taxpayer name from
            // NsrEnvironment.Nsrmc, and that label text is what GetZCFZB later sends as BZDW.
            this.SetControlParam();
            this.labelbzdw.Text = NsrEnvironment.Nsrmc;
            this.labelbzdw.ForeColor = SbxmBase.TitleForColor;
            // The defaults are A4 portrait. PrintPreview and Print switch to landscape only when
            // no saved page configuration exists.
            this.printingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.printingSystem.PageSettings.Landscape = false;
            // The background image is assigned only when one exists, while panelContent always
            // takes colorGround.
            if (imgGround != null)
                this.BackgroundImage = imgGround;
            this.panelContent.BackColor = this.colorGround;
        }

        public override void LoadZenmetorControl()
        {
            // Clearing ZenmetorControlLoaded before the base load makes the Modified setter ignore
            // true while values are being filled in. The flag is set back only after the loop
            // below has finished.
            this.ZenmetorControlLoaded = false;
            base.LoadZenmetorControl();

            // Only direct children of panelContent are visited. Controls nested inside other
            // containers keep whatever state the base load gave them.
            foreach (System.Windows.Forms.Control oControl in this.panelContent.Controls)
            {
                if (oControl is EditBox)
                {
                    // Both column prefixes, "cellNcs" and "cellQms", are seven characters, so
                    // either is stripped: "cellNcs31" and "cellQms31" both yield "31", and
                    // "cellQms114_1" yields "114_1". Every EditBox here must have a name at least
                    // that long, or Substring throws.
                    string strCtrlName = oControl.Name.Substring("cellQms".Length);
                    // In CwkjbbFolder every cell is read-only. Elsewhere the listed suffixes plus
                    // "135" are exactly the cells Calculate writes, so totals cannot be typed over
                    // in either column. Any other suffix, "114_1" included, stays editable.
                    bool fReadonly = ((NsrEnvironment.CurFolder == FolderType.CwkjbbFolder) ? true :
                        (strCtrlName == "31" || strCtrlName == "38" || strCtrlName == "41" || strCtrlName == "43" || strCtrlName == "50" ||
                        strCtrlName == "60" || strCtrlName == "67" || strCtrlName == "100" || strCtrlName == "110" || strCtrlName == "114" ||
                        strCtrlName == "117" || strCtrlName == "122")) ? true:
                        (strCtrlName == "135");
                    (oControl as EditBox).ReadOnly = fReadonly;
                    oControl.BackColor = fReadonly ? SbxmBase.InActiveTextBoxBackColor : Color.White;
                }
                else if (oControl is System.Windows.Forms.DateTimePicker)
                {
                    // Date pickers are enabled only in MainFolder. In any other folder,
                    // CwkjbbFolder included, they are disabled and take the inactive background.
                    oControl.Enabled = (NsrEnvironment.CurFolder == FolderType.MainFolder);
                    oControl.BackColor = oControl.Enabled ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                }
            }

            this.ZenmetorControlLoaded = true;
        }
        #endregion

        #region 表格数据处理
        public void Calculate()
        {
            // A pending date change is handled first by calling the picker's Leave handler with
            // null arguments, so that handler must not depend on sender or e.
            if (this.isSsqModified)
                this.dateTimePickerSsq_Leave(null, null);

            // 流动资产合计
            this.cellNcs31.Value = this.cellNcs1.Value + this.cellNcs2.Value + this.cellNcs3.Value + this.cellNcs4.Value
                    + this.cellNcs5.Value + this.cellNcs6.Value + this.cellNcs7.Value + this.cellNcs8.Value + this.cellNcs9.Value
                    + this.cellNcs10.Value + this.cellNcs11.Value + this.cellNcs21.Value + this.cellNcs24.Value;
            // Each total is written for both columns with the same formula. Row 31 adds only the
            // thirteen cells 1 to 11, 21 and 24.
            this.cellQms31.Value = this.cellQms1.Value + this.cellQms2.Value + this.cellQms3.Value + this.cellQms4.Value
                    + this.cellQms5.Value + this.cellQms6.Value + this.cellQms7.Value + this.cellQms8.Value + this.cellQms9.Value
                    + this.cellQms10.Value + this.cellQms11.Value + this.cellQms21.Value + this.cellQms24.Value;
            this.cellNcs38.Value = this.cellNcs32.Value + this.cellNcs34.Value;
            this.cellQms38.Value = this.cellQms32.Value + this.cellQms34.Value;
            // The order here matters: 41 is 39 minus 40, 43 is 41 minus 42, and 50 then uses 43.
            // With 39 = 1000, 40 = 200, 42 = 50 and 44 to 46 at 0, the chain gives 41 = 800, 43 =
            // 750 and 50 = 750.
            this.cellNcs41.Value = this.cellNcs39.Value - this.cellNcs40.Value;
            this.cellQms41.Value = this.cellQms39.Value - this.cellQms40.Value;
            this.cellNcs43.Value = this.cellNcs41.Value - this.cellNcs42.Value;
            this.cellQms43.Value = this.cellQms41.Value - this.cellQms42.Value;
            this.cellNcs50.Value = this.cellNcs43.Value + this.cellNcs44.Value + this.cellNcs45.Value + this.cellNcs46.Value;
            this.cellQms50.Value = this.cellQms43.Value + this.cellQms44.Value + this.cellQms45.Value + this.cellQms46.Value;
            this.cellNcs60.Value = this.cellNcs51.Value + this.cellNcs52.Value + this.cellNcs53.Value;
            this.cellQms60.Value = this.cellQms51.Value + this.cellQms52.Value + this.cellQms53.Value;

            // 资产总计
            this.cellNcs67.Value = this.cellNcs31.Value + this.cellNcs38.Value + this.cellNcs50.Value + this.cellNcs60.Value + this.cellNcs61.Value;
            // The asset total uses 31, 38, 50 and 60 from above, so these lines must stay after
            // them. Rows 38_1 and 38_2 are not added here, though GetZCFZB exports them.
            this.cellQms67.Value = this.cellQms31.Value + this.cellQms38.Value + this.cellQms50.Value + this.cellQms60.Value + this.cellQms61.Value;

            // 流动负债合计
            this.cellNcs100.Value = this.cellNcs68.Value + this.cellNcs69.Value + this.cellNcs70.Value + this.cellNcs71.Value
                + this.cellNcs72.Value + this.cellNcs73.Value + this.cellNcs74.Value + this.cellNcs75.Value + this.cellNcs76.Value
                + this.cellNcs80.Value + this.cellNcs81.Value + this.cellNcs82.Value + this.cellNcs83.Value + this.cellNcs84.Value
                + this.cellNcs86.Value + this.cellNcs90.Value;
            this.cellQms100.Value = this.cellQms68.Value + this.cellQms69.Value + this.cellQms70.Value + this.cellQms71.Value
                + this.cellQms72.Value + this.cellQms73.Value + this.cellQms74.Value + this.cellQms75.Value + this.cellQms76.Value
                + this.cellQms80.Value + this.cellQms81.Value + this.cellQms82.Value + this.cellQms83.Value + this.cellQms84.Value
                + this.cellQms86.Value + this.cellQms90.Value;

            // 非流动负债合计
            this.cellNcs110.Value = this.cellNcs101.Value + this.cellNcs102.Value + this.cellNcs103.Value
                + this.cellNcs106.Value + this.cellNcs107.Value + this.cellNcs108.Value;
            this.cellQms110.Value = this.cellQms101.Value + this.cellQms102.Value + this.cellQms103.Value
                + this.cellQms106.Value + this.cellQms107.Value + this.cellQms108.Value;

            // 负债合计
            this.cellNcs114.Value = this.cellNcs100.Value + this.cellNcs110.Value + this.cellNcs111.Value;
            // Row 114 depends on 100 and 110 computed just above, and 135 at the end depends on
            // 114.
            this.cellQms114.Value = this.cellQms100.Value + this.cellQms110.Value + this.cellQms111.Value;

            // 实收资本（股本）
            this.cellNcs117.Value = this.cellNcs115.Value - this.cellNcs116.Value;
            this.cellQms117.Value = this.cellQms115.Value - this.cellQms116.Value;

            // 股东权益合计
            this.cellNcs122.Value = this.cellNcs114_1.Value + this.cellNcs117.Value + this.cellNcs118.Value
                + this.cellNcs119.Value - this.cellNcs120_1.Value + this.cellNcs121.Value + this.cellNcs121_1.Value;
            // Row 117 must already be computed. The first term is 114_1, not the liability total
            // 114. Row 120_1 is subtracted, while row 120 does not enter this total but is still
            // exported as A67 and B67.
            this.cellQms122.Value = this.cellQms114_1.Value + this.cellQms117.Value + this.cellQms118.Value
                + this.cellQms119.Value - this.cellQms120_1.Value + this.cellQms121.Value + this.cellQms121_1.Value;

            // 负债和股东权益合计
            this.cellNcs135.Value = this.cellNcs114.Value + this.cellNcs122.Value;
            // For example, 114 = 600 and 122 = 400 give 135 = 1000. It can be compared with the
            // asset total 67, but nothing here checks that the two match.
            this.cellQms135.Value = this.cellQms114.Value + this.cellQms122.Value;
        }
        #endregion

        #region 与申报通关联数据接口
        // 得到用于保存到申报通的数据
        public TypeZcfzbBody GetZCFZB()
        {
            // An empty form only raises a warning. Building continues, and a record is still
            // returned.
            if (this.IsEmpty())
                StaticLib.WarningMsg("资产负债表数据为空！");

            // The cells are read as they stand and Calculate is not called, so the totals are
            // those from the last Calculate run or from loading.
            TypeZcfzbBody oData = new TypeZcfzbBody();

            // 表头
            oData.ZcfzbHead = new TypeZcfzbHead();
            // FBDM is a fixed form code, and ZGBM is sent as an empty string.
            oData.ZcfzbHead.FBDM = "FB521";	
            // BZDW comes from the header label that the Load handler filled from
            // NsrEnvironment.Nsrmc. NSRNM and NSRSBH are taken from NsrBasicInfor, a separate
            // source.
            oData.ZcfzbHead.BZDW = this.labelbzdw.Text;		// 编制单位
            oData.ZcfzbHead.NSRNM = NsrBasicInfor.Nsrnm;	    // 纳税人名称	
            oData.ZcfzbHead.NSRSBH = NsrBasicInfor.Nsrsbh;	// 纳税人识别号	
            // SSRQ is the picker value as eight digits: a four-digit year, then a two-digit month
            // and day.
            oData.ZcfzbHead.SSRQ = this.dateTimePickerSsq.Value.ToString("yyyyMMdd");	// 日期	
            oData.ZcfzbHead.ZGBM = "";	// 主管机关及代码

            // 表体
            oData.ZcfzbRow = new TypeZcfzbData();
            // The A fields carry the cellNcs column, numbered 1 to 72 in row order rather than by
            // row number. So A12 is row 21, A13 is row 24, and A14 is the total at row 31.
            oData.ZcfzbRow.A1 = this.cellNcs1.Value.ToString();
            oData.ZcfzbRow.A2 = this.cellNcs2.Value.ToString();
            oData.ZcfzbRow.A3 = this.cellNcs3.Value.ToString();
            oData.ZcfzbRow.A4 = this.cellNcs4.Value.ToString();
            oData.ZcfzbRow.A5 = this.cellNcs5.Value.ToString();
            oData.ZcfzbRow.A6 = this.cellNcs6.Value.ToString();
            oData.ZcfzbRow.A7 = this.cellNcs7.Value.ToString();
            oData.ZcfzbRow.A8 = this.cellNcs8.Value.ToString();
            oData.ZcfzbRow.A9 = this.cellNcs9.Value.ToString();
            oData.ZcfzbRow.A10 = this.cellNcs10.Value.ToString();
            oData.ZcfzbRow.A11 = this.cellNcs11.Value.ToString();
            oData.ZcfzbRow.A12 = this.cellNcs21.Value.ToString();
            oData.ZcfzbRow.A13 = this.cellNcs24.Value.ToString();
            oData.ZcfzbRow.A14 = this.cellNcs31.Value.ToString();
            oData.ZcfzbRow.A15 = this.cellNcs32.Value.ToString();
            oData.ZcfzbRow.A16 = this.cellNcs34.Value.ToString();
            oData.ZcfzbRow.A17 = this.cellNcs38.Value.ToString();
            // Rows 38_1 and 38_2 are exported as A18 and A19 even though Calculate never reads or
            // writes them.
            oData.ZcfzbRow.A18 = this.cellNcs38_1.Value.ToString();
            oData.ZcfzbRow.A19 = this.cellNcs38_2.Value.ToString();
            oData.ZcfzbRow.A20 = this.cellNcs39.Value.ToString();
            oData.ZcfzbRow.A21 = this.cellNcs40.Value.ToString();
            oData.ZcfzbRow.A22 = this.cellNcs41.Value.ToString();
            oData.ZcfzbRow.A23 = this.cellNcs42.Value.ToString();
            oData.ZcfzbRow.A24 = this.cellNcs43.Value.ToString();
            oData.ZcfzbRow.A25 = this.cellNcs44.Value.ToString();
            oData.ZcfzbRow.A26 = this.cellNcs45.Value.ToString();
            oData.ZcfzbRow.A27 = this.cellNcs46.Value.ToString();
            oData.ZcfzbRow.A28 = this.cellNcs50.Value.ToString();
            oData.ZcfzbRow.A29 = this.cellNcs51.Value.ToString();
            oData.ZcfzbRow.A30 = this.cellNcs52.Value.ToString();
            oData.ZcfzbRow.A31 = this.cellNcs53.Value.ToString();
            oData.ZcfzbRow.A32 = this.cellNcs60.Value.ToString();
            oData.ZcfzbRow.A33 = this.cellNcs61.Value.ToString();
            oData.ZcfzbRow.A34 = this.cellNcs67.Value.ToString();
            oData.ZcfzbRow.A35 = this.cellNcs68.Value.ToString();
            oData.ZcfzbRow.A36 = this.cellNcs69.Value.ToString();
            oData.ZcfzbRow.A37 = this.cellNcs70.Value.ToString();
            oData.ZcfzbRow.A38 = this.cellNcs71.Value.ToString();
            oData.ZcfzbRow.A39 = this.cellNcs72.Value.ToString();
            oData.ZcfzbRow.A40 = this.cellNcs73.Value.ToString();
            oData.ZcfzbRow.A41 = this.cellNcs74.Value.ToString();
            oData.ZcfzbRow.A42 = this.cellNcs75.Value.ToString();
            oData.ZcfzbRow.A43 = this.cellNcs76.Value.ToString();
            oData.ZcfzbRow.A44 = this.cellNcs80.Value.ToString();
            oData.ZcfzbRow.A45 = this.cellNcs81.Value.ToString();
            oData.ZcfzbRow.A46 = this.cellNcs82.Value.ToString();
            oData.ZcfzbRow.A47 = this.cellNcs83.Value.ToString();
            oData.ZcfzbRow.A48 = this.cellNcs84.Value.ToString();
            oData.ZcfzbRow.A49 = this.cellNcs86.Value.ToString();
            oData.ZcfzbRow.A50 = this.cellNcs90.Value.ToString();
            oData.ZcfzbRow.A51 = this.cellNcs100.Value.ToString();
            oData.ZcfzbRow.A52 = this.cellNcs101.Value.ToString();
            oData.ZcfzbRow.A53 = this.cellNcs102.Value.ToString();
            oData.ZcfzbRow.A54 = this.cellNcs103.Value.ToString();
            oData.ZcfzbRow.A55 = this.cellNcs106.Value.ToString();
            oData.ZcfzbRow.A56 = this.cellNcs107.Value.ToString();
            oData.ZcfzbRow.A57 = this.cellNcs108.Value.ToString();
            oData.ZcfzbRow.A58 = this.cellNcs110.Value.ToString();
            oData.ZcfzbRow.A59 = this.cellNcs111.Value.ToString();
            oData.ZcfzbRow.A60 = this.cellNcs114.Value.ToString();
            oData.ZcfzbRow.A61 = this.cellNcs114_1.Value.ToString();
            oData.ZcfzbRow.A62 = this.cellNcs115.Value.ToString();
            oData.ZcfzbRow.A63 = this.cellNcs116.Value.ToString();
            oData.ZcfzbRow.A64 = this.cellNcs117.Value.ToString();
            oData.ZcfzbRow.A65 = this.cellNcs118.Value.ToString();
            oData.ZcfzbRow.A66 = this.cellNcs119.Value.ToString();
            oData.ZcfzbRow.A67 = this.cellNcs120.Value.ToString();
            oData.ZcfzbRow.A68 = this.cellNcs120_1.Value.ToString();
            oData.ZcfzbRow.A69 = this.cellNcs121.Value.ToString();
            oData.ZcfzbRow.A70 = this.cellNcs121_1.Value.ToString();
            oData.ZcfzbRow.A71 = this.cellNcs122.Value.ToString();
            oData.ZcfzbRow.A72 = this.cellNcs135.Value.ToString();
            // B1 to B72 carry the cellQms column and mirror A1 to A72 row for row. Adding a cell
            // means adding both an A field and a B field at the same position.
            oData.ZcfzbRow.B1 = this.cellQms1.Value.ToString();
            oData.ZcfzbRow.B2 = this.cellQms2.Value.ToString();
            oData.ZcfzbRow.B3 = this.cellQms3.Value.ToString();
            oData.ZcfzbRow.B4 = this.cellQms4.Value.ToString();
            oData.ZcfzbRow.B5 = this.cellQms5.Value.ToString();
            oData.ZcfzbRow.B6 = this.cellQms6.Value.ToString();
            oData.ZcfzbRow.B7 = this.cellQms7.Value.ToString();
            oData.ZcfzbRow.B8 = this.cellQms8.Value.ToString();
            oData.ZcfzbRow.B9 = this.cellQms9.Value.ToString();
            oData.ZcfzbRow.B10 = this.cellQms10.Value.ToString();
            oData.ZcfzbRow.B11 = this.cellQms11.Value.ToString();
            oData.ZcfzbRow.B12 = this.cellQms21.Value.ToString();
            oData.ZcfzbRow.B13 = this.cellQms24.Value.ToString();
            oData.ZcfzbRow.B14 = this.cellQms31.Value.ToString();
            oData.ZcfzbRow.B15 = this.cellQms32.Value.ToString();
            oData.ZcfzbRow.B16 = this.cellQms34.Value.ToString();
            oData.ZcfzbRow.B17 = this.cellQms38.Value.ToString();
            oData.ZcfzbRow.B18 = this.cellQms38_1.Value.ToString();
            oData.ZcfzbRow.B19 = this.cellQms38_2.Value.ToString();
            oData.ZcfzbRow.B20 = this.cellQms39.Value.ToString();
            oData.ZcfzbRow.B21 = this.cellQms40.Value.ToString();
            oData.ZcfzbRow.B22 = this.cellQms41.Value.ToString();
            oData.ZcfzbRow.B23 = this.cellQms42.Value.ToString();
            oData.ZcfzbRow.B24 = this.cellQms43.Value.ToString();
            oData.ZcfzbRow.B25 = this.cellQms44.Value.ToString();
            oData.ZcfzbRow.B26 = this.cellQms45.Value.ToString();
            oData.ZcfzbRow.B27 = this.cellQms46.Value.ToString();
            oData.ZcfzbRow.B28 = this.cellQms50.Value.ToString();
            oData.ZcfzbRow.B29 = this.cellQms51.Value.ToString();
            oData.ZcfzbRow.B30 = this.cellQms52.Value.ToString();
            oData.ZcfzbRow.B31 = this.cellQms53.Value.ToString();
            oData.ZcfzbRow.B32 = this.cellQms60.Value.ToString();
            oData.ZcfzbRow.B33 = this.cellQms61.Value.ToString();
            oData.ZcfzbRow.B34 = this.cellQms67.Value.ToString();
            oData.ZcfzbRow.B35 = this.cellQms68.Value.ToString();
            oData.ZcfzbRow.B36 = this.cellQms69.Value.ToString();
            oData.ZcfzbRow.B37 = this.cellQms70.Value.ToString();
            oData.ZcfzbRow.B38 = this.cellQms71.Value.ToString();
            oData.ZcfzbRow.B39 = this.cellQms72.Value.ToString();
            oData.ZcfzbRow.B40 = this.cellQms73.Value.ToString();
            oData.ZcfzbRow.B41 = this.cellQms74.Value.ToString();
            oData.ZcfzbRow.B42 = this.cellQms75.Value.ToString();
            oData.ZcfzbRow.B43 = this.cellQms76.Value.ToString();
            oData.ZcfzbRow.B44 = this.cellQms80.Value.ToString();
            oData.ZcfzbRow.B45 = this.cellQms81.Value.ToString();
            oData.ZcfzbRow.B46 = this.cellQms82.Value.ToString();
            oData.ZcfzbRow.B47 = this.cellQms83.Value.ToString();
            oData.ZcfzbRow.B48 = this.cellQms84.Value.ToString();
            oData.ZcfzbRow.B49 = this.cellQms86.Value.ToString();
            oData.ZcfzbRow.B50 = this.cellQms90.Value.ToString();
            oData.ZcfzbRow.B51 = this.cellQms100.Value.ToString();
            oData.ZcfzbRow.B52 = this.cellQms101.Value.ToString();
            oData.ZcfzbRow.B53 = this.cellQms102.Value.ToString();
            oData.ZcfzbRow.B54 = this.cellQms103.Value.ToString();
            oData.ZcfzbRow.B55 = this.cellQms106.Value.ToString();
            oData.ZcfzbRow.B56 = this.cellQms107.Value.ToString();
            oData.ZcfzbRow.B57 = this.cellQms108.Value.ToString();
            oData.ZcfzbRow.B58 = this.cellQms110.Value.ToString();
            oData.ZcfzbRow.B59 = this.cellQms111.Value.ToString();
            oData.ZcfzbRow.B60 = this.cellQms114.Value.ToString();
            oData.ZcfzbRow.B61 = this.cellQms114_1.Value.ToString();
            oData.ZcfzbRow.B62 = this.cellQms115.Value.ToString();
            oData.ZcfzbRow.B63 = this.cellQms116.Value.ToString();
            oData.ZcfzbRow.B64 = this.cellQms117.Value.ToString();
            oData.ZcfzbRow.B65 = this.cellQms118.Value.ToString();
            oData.ZcfzbRow.B66 = this.cellQms119.Value.ToString();
            oData.ZcfzbRow.B67 = this.cellQms120.Value.ToString();
            oData.ZcfzbRow.B68 = this.cellQms120_1.Value.ToString();
            oData.ZcfzbRow.B69 = this.cellQms121.Value.ToString();
            oData.ZcfzbRow.B70 = this.cellQms121_1.Value.ToString();
            oData.ZcfzbRow.B71 = this.cellQms122.Value.ToString();
            oData.ZcfzbRow.B72 = this.cellQms135.Value.ToString();
            return oData;
        }
        #endregion
    }
}
