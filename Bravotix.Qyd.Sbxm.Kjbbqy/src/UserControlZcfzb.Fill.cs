/*
 * Copies a TypeZcfzbBody into this control's cells and header, converting each row field with
 * StaticLib.ToDecimal before it is assigned to a cell's Value. SetZCFZB fills both the cellNcs and
 * cellQms columns and then the header label and date picker. SetNcs writes only the cellNcs column
 * and leaves every other control as it was. Both methods map the row fields to cells the same way,
 * so the two mappings must be edited together. Neither method clears anything, so a section that
 * is null leaves the values already on screen. The private parentForm property gives typed access
 * to the hosting form.
 */
namespace Bravotix.Qyd.Sbxm.Kjbbqy
{
    using System;
    using System.Windows.Forms;
    using Bravotix.Qyd.Util;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor.Kjbb;

    /// <summary>
    /// 资产负债表
    /// </summary>
    public partial class UserControlZcfzb : UserControlSBXMBase
    {
        #region Public 函数

        /// <summary>
        /// 设置资产负债表的数据
        /// </summary>
        /// <param name="zcfzb">资产负债表</param>
        public void SetZCFZB(TypeZcfzbBody zcfzb)
        {
            // zcfzb itself is dereferenced here without a check, so it must not be null. When
            // ZcfzbRow is null, the whole block is skipped and every cell keeps its previous value
            // rather than being reset. Row fields map to cells by position, not by number. A1 to
            // A72 go to the cellNcs cells in order, and B1 to B72 go to the cellQms cells with the
            // same suffixes. The suffixes skip numbers and add _1 and _2 variants, so A12 lands in
            // cellNcs21 and A18 in cellNcs38_1. The block writes 144 cells in total.
            if (zcfzb.ZcfzbRow != null)
            {
                //年初数
                this.cellNcs1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A1);
                //年初数
                this.cellNcs2.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A2);
                //年初数
                this.cellNcs3.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A3);
                //年初数
                this.cellNcs4.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A4);
                //年初数
                this.cellNcs5.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A5);
                //年初数
                this.cellNcs6.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A6);
                //年初数
                this.cellNcs7.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A7);
                //年初数
                this.cellNcs8.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A8);
                //年初数
                this.cellNcs9.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A9);
                //年初数
                this.cellNcs10.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A10);
                //年初数
                this.cellNcs11.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A11);
                //年初数
                this.cellNcs21.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A12);
                //年初数
                this.cellNcs24.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A13);
                //年初数
                this.cellNcs31.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A14);
                //年初数
                this.cellNcs32.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A15);
                //年初数
                this.cellNcs34.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A16);
                //年初数
                this.cellNcs38.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A17);
                //年初数
                this.cellNcs38_1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A18);
                //年初数
                this.cellNcs38_2.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A19);
                //年初数
                this.cellNcs39.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A20);
                //年初数
                this.cellNcs40.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A21);
                //年初数
                this.cellNcs41.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A22);
                //年初数
                this.cellNcs42.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A23);
                //年初数
                this.cellNcs43.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A24);
                //年初数
                this.cellNcs44.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A25);
                //年初数
                this.cellNcs45.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A26);
                //年初数
                this.cellNcs46.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A27);
                //年初数
                this.cellNcs50.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A28);
                //年初数
                this.cellNcs51.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A29);
                //年初数
                this.cellNcs52.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A30);
                //年初数
                this.cellNcs53.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A31);
                //年初数
                this.cellNcs60.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A32);
                //年初数
                this.cellNcs61.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A33);
                //年初数
                this.cellNcs67.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A34);
                //年初数
                this.cellNcs68.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A35);
                //年初数
                this.cellNcs69.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A36);
                //年初数
                this.cellNcs70.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A37);
                //年初数
                this.cellNcs71.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A38);
                //年初数
                this.cellNcs72.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A39);
                //年初数
                this.cellNcs73.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A40);
                //年初数
                this.cellNcs74.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A41);
                //年初数
                this.cellNcs75.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A42);
                //年初数
                this.cellNcs76.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A43);
                //年初数
                this.cellNcs80.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A44);
                //年初数
                this.cellNcs81.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A45);
                //年初数
                this.cellNcs82.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A46);
                //年初数
                this.cellNcs83.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A47);
                //年初数
                this.cellNcs84.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A48);
                //年初数
                this.cellNcs86.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A49);
                //年初数
                this.cellNcs90.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A50);
                //年初数
                this.cellNcs100.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A51);
                //年初数
                this.cellNcs101.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A52);
                //年初数
                this.cellNcs102.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A53);
                //年初数
                this.cellNcs103.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A54);
                //年初数
                this.cellNcs106.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A55);
                //年初数
                this.cellNcs107.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A56);
                //年初数
                this.cellNcs108.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A57);
                //年初数
                this.cellNcs110.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A58);
                //年初数
                this.cellNcs111.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A59);
                //年初数
                this.cellNcs114.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A60);
                //年初数
                this.cellNcs114_1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A61);
                //年初数
                this.cellNcs115.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A62);
                //年初数
                this.cellNcs116.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A63);
                //年初数
                this.cellNcs117.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A64);
                //年初数
                this.cellNcs118.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A65);
                //年初数
                this.cellNcs119.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A66);
                //年初数
                this.cellNcs120.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A67);
                //年初数
                this.cellNcs120_1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A68);
                //年初数
                this.cellNcs121.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A69);
                //年初数
                this.cellNcs121_1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A70);
                //年初数
                this.cellNcs122.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A71);
                //年初数
                this.cellNcs135.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A72);
                //期末数
                this.cellQms1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B1);
                //期末数
                this.cellQms2.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B2);
                //期末数
                this.cellQms3.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B3);
                //期末数
                this.cellQms4.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B4);
                //期末数
                this.cellQms5.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B5);
                //期末数
                this.cellQms6.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B6);
                //期末数
                this.cellQms7.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B7);
                //期末数
                this.cellQms8.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B8);
                //期末数
                this.cellQms9.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B9);
                //期末数
                this.cellQms10.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B10);
                //期末数
                this.cellQms11.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B11);
                //期末数
                this.cellQms21.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B12);
                //期末数
                this.cellQms24.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B13);
                //期末数
                this.cellQms31.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B14);
                //期末数
                this.cellQms32.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B15);
                //期末数
                this.cellQms34.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B16);
                //期末数
                this.cellQms38.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B17);
                //期末数
                this.cellQms38_1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B18);
                //期末数
                this.cellQms38_2.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B19);
                //期末数
                this.cellQms39.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B20);
                //期末数
                this.cellQms40.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B21);
                //期末数
                this.cellQms41.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B22);
                //期末数
                this.cellQms42.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B23);
                //期末数
                this.cellQms43.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B24);
                //期末数
                this.cellQms44.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B25);
                //期末数
                this.cellQms45.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B26);
                //期末数
                this.cellQms46.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B27);
                //期末数
                this.cellQms50.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B28);
                //期末数
                this.cellQms51.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B29);
                //期末数
                this.cellQms52.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B30);
                //期末数
                this.cellQms53.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B31);
                //期末数
                this.cellQms60.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B32);
                //期末数
                this.cellQms61.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B33);
                //期末数
                this.cellQms67.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B34);
                //期末数
                this.cellQms68.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B35);
                //期末数
                this.cellQms69.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B36);
                //期末数
                this.cellQms70.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B37);
                //期末数
                this.cellQms71.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B38);
                //期末数
                this.cellQms72.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B39);
                //期末数
                this.cellQms73.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B40);
                //期末数
                this.cellQms74.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B41);
                //期末数
                this.cellQms75.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B42);
                //期末数
                this.cellQms76.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B43);
                //期末数
                this.cellQms80.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B44);
                //期末数
                this.cellQms81.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B45);
                //期末数
                this.cellQms82.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B46);
                //期末数
                this.cellQms83.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B47);
                //期末数
                this.cellQms84.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B48);
                //期末数
                this.cellQms86.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B49);
                //期末数
                this.cellQms90.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B50);
                //期末数
                this.cellQms100.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B51);
                //期末数
                this.cellQms101.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B52);
                //期末数
                this.cellQms102.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B53);
                //期末数
                this.cellQms103.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B54);
                //期末数
                this.cellQms106.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B55);
                //期末数
                this.cellQms107.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B56);
                //期末数
                this.cellQms108.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B57);
                //期末数
                this.cellQms110.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B58);
                //期末数
                this.cellQms111.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B59);
                //期末数
                this.cellQms114.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B60);
                //期末数
                this.cellQms114_1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B61);
                //期末数
                this.cellQms115.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B62);
                //期末数
                this.cellQms116.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B63);
                //期末数
                this.cellQms117.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B64);
                //期末数
                this.cellQms118.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B65);
                //期末数
                this.cellQms119.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B66);
                //期末数
                this.cellQms120.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B67);
                //期末数
                this.cellQms120_1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B68);
                //期末数
                this.cellQms121.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B69);
                //期末数
                this.cellQms121_1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B70);
                //期末数
                this.cellQms122.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B71);
                //期末数
                this.cellQms135.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B72);
            }
            // The header is handled on its own after the row block, so a body may carry cells, a
            // header, both or neither. If parsing below throws, the cells and the label have
            // already been written and stay changed.
            if (zcfzb.ZcfzbHead != null)
            {	//编制单位
                // The date picker is changed only when SSRQ is non-null and exactly eight
                // characters long. Any other value, for example null or a seven-character string,
                // leaves the picker showing its previous date. An eight-character string that is
                // not a valid date in yyyyMMdd form makes DateTime.ParseExact throw a
                // FormatException. That exception is not caught here and reaches the caller of
                // SetZCFZB. The null format provider means the current culture is used for
                // parsing.
                this.labelbzdw.Text = zcfzb.ZcfzbHead.BZDW;
                //所属时间
                if (zcfzb.ZcfzbHead.SSRQ != null && zcfzb.ZcfzbHead.SSRQ.Length == 8)
                    this.dateTimePickerSsq.Value = DateTime.ParseExact(zcfzb.ZcfzbHead.SSRQ, "yyyyMMdd", null);
            }
        }

        /// <summary>
        /// 设置年初数
        /// </summary>
        /// <param name="zcfzb">资产负债表</param>
        public void SetNcs(TypeZcfzbBody zcfzb)
        {
            // This repeats only the cellNcs half of SetZCFZB's mapping, A1 to A72 onto the same
            // cells in the same order. It touches no cellQms cell, the label or the date picker.
            // It also needs a non-null zcfzb. When ZcfzbRow is null, it does nothing at all, so
            // the cells keep their earlier values.
            if (zcfzb.ZcfzbRow != null)
            {
                //年初数
                this.cellNcs1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A1);
                //年初数
                this.cellNcs2.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A2);
                //年初数
                this.cellNcs3.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A3);
                //年初数
                this.cellNcs4.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A4);
                //年初数
                this.cellNcs5.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A5);
                //年初数
                this.cellNcs6.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A6);
                //年初数
                this.cellNcs7.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A7);
                //年初数
                this.cellNcs8.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A8);
                //年初数
                this.cellNcs9.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A9);
                //年初数
                this.cellNcs10.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A10);
                //年初数
                this.cellNcs11.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A11);
                //年初数
                this.cellNcs21.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A12);
                //年初数
                this.cellNcs24.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A13);
                //年初数
                this.cellNcs31.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A14);
                //年初数
                this.cellNcs32.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A15);
                //年初数
                this.cellNcs34.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A16);
                //年初数
                this.cellNcs38.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A17);
                //年初数
                this.cellNcs38_1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A18);
                //年初数
                this.cellNcs38_2.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A19);
                //年初数
                this.cellNcs39.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A20);
                //年初数
                this.cellNcs40.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A21);
                //年初数
                this.cellNcs41.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A22);
                //年初数
                this.cellNcs42.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A23);
                //年初数
                this.cellNcs43.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A24);
                //年初数
                this.cellNcs44.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A25);
                //年初数
                this.cellNcs45.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A26);
                //年初数
                this.cellNcs46.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A27);
                //年初数
                this.cellNcs50.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A28);
                //年初数
                this.cellNcs51.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A29);
                //年初数
                this.cellNcs52.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A30);
                //年初数
                this.cellNcs53.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A31);
                //年初数
                this.cellNcs60.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A32);
                //年初数
                this.cellNcs61.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A33);
                //年初数
                this.cellNcs67.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A34);
                //年初数
                this.cellNcs68.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A35);
                //年初数
                this.cellNcs69.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A36);
                //年初数
                this.cellNcs70.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A37);
                //年初数
                this.cellNcs71.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A38);
                //年初数
                this.cellNcs72.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A39);
                //年初数
                this.cellNcs73.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A40);
                //年初数
                this.cellNcs74.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A41);
                //年初数
                this.cellNcs75.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A42);
                //年初数
                this.cellNcs76.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A43);
                //年初数
                this.cellNcs80.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A44);
                //年初数
                this.cellNcs81.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A45);
                //年初数
                this.cellNcs82.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A46);
                //年初数
                this.cellNcs83.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A47);
                //年初数
                this.cellNcs84.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A48);
                //年初数
                this.cellNcs86.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A49);
                //年初数
                this.cellNcs90.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A50);
                //年初数
                this.cellNcs100.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A51);
                //年初数
                this.cellNcs101.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A52);
                //年初数
                this.cellNcs102.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A53);
                //年初数
                this.cellNcs103.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A54);
                //年初数
                this.cellNcs106.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A55);
                //年初数
                this.cellNcs107.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A56);
                //年初数
                this.cellNcs108.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A57);
                //年初数
                this.cellNcs110.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A58);
                //年初数
                this.cellNcs111.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A59);
                //年初数
                this.cellNcs114.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A60);
                //年初数
                this.cellNcs114_1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A61);
                //年初数
                this.cellNcs115.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A62);
                //年初数
                this.cellNcs116.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A63);
                //年初数
                this.cellNcs117.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A64);
                //年初数
                this.cellNcs118.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A65);
                //年初数
                this.cellNcs119.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A66);
                //年初数
                this.cellNcs120.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A67);
                //年初数
                this.cellNcs120_1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A68);
                //年初数
                this.cellNcs121.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A69);
                //年初数
                this.cellNcs121_1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A70);
                //年初数
                this.cellNcs122.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A71);
                //年初数
                this.cellNcs135.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A72);
            }
        }

        #endregion

        #region Private 属性

        /// <summary>
        /// 父窗体
        /// </summary>
        private FormKjbbqy parentForm
        {
            get
            {
                // The as-cast returns null when ParentSbxmBase is null or is a form of another
                // type, instead of throwing. Any use of parentForm therefore has to allow for a
                // null result. The cast runs again on every read, so the value always reflects the
                // current ParentSbxmBase.
                return ParentSbxmBase as FormKjbbqy;
            }
        }

        #endregion
    }
}
