/*
 * Copies a balance-sheet record held in a TypeZcfzbBody into this user control's cells, edit
 * boxes, header label and date picker. SetZCFZB fills three groups from the body's row: 62
 * A-values go into the cellNcs controls, 62 B-values into the cellQms controls and six C-values
 * into the editBoxBczl boxes. It then fills the header label and the date picker from the body's
 * head. SetNcs repeats only the A-to-cellNcs step, so that one column can be reloaded without
 * touching the rest. Both methods only write to controls and never read them back. The caller must
 * pass a non-null body, because each method dereferences it at once.
 */
using Bravotix.Qyd.Util;
using System;
using System.Windows.Forms;
using Bravotix.Qyd;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor;
using Bravotix.Qyd.Data.Zenmetor.Kjbb;

namespace Bravotix.Qyd.Sbxm.Kjbbysqy
{
    /// <summary>
    /// 资产负债表
    /// </summary>
    public partial class UserControlZcfzb : Bravotix.Qyd.Data.UserControlSBXMBase
    {
        #region 保存 报告期
        /// <summary>
        /// 设置 资产负债表
        /// 上年数存入 ( cellNcsN )
        /// 本年数存入 (cellQmsN)
        /// </summary>
        public void SetZCFZB(Bravotix.Qyd.Data.Zenmetor.Kjbb.TypeZcfzbBody zcfzb)
        {
            // Row and head are checked separately. A body with only a head updates the header
            // controls and leaves every cell showing whatever it already held, and a body with
            // only a row does the reverse. Nothing here clears a control, so values from an
            // earlier call survive wherever a part is null. A null zcfzb itself throws
            // NullReferenceException on this line.
            if (zcfzb.ZcfzbRow != null)
            {
                //上年数
                cellNcs1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A1);
                // Every amount passes through StaticLib.ToDecimal, and the cell's Value is set
                // from that converted result rather than from the row field directly.
                cellNcs2.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A2);
                cellNcs3.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A3);
                cellNcs4.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A4);
                cellNcs5.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A5);
                cellNcs6.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A6);
                cellNcs7.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A7);
                cellNcs8.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A8);
                cellNcs9.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A9);
                cellNcs10.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A10);
                cellNcs11.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A11);
                cellNcs12.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A12);
                cellNcs13.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A13);
                cellNcs14.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A14);
                cellNcs15.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A15);
                cellNcs16.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A16);
                // From here the field index and the cell number part ways. A1 to A16 land in
                // cellNcs1 to cellNcs16, but A17 goes to cellNcs20, A18 to cellNcs21 and A19 to
                // cellNcs23. The pairing is therefore a fixed table that must be matched by hand
                // when a line is added or moved. Shifting it by one would put every later amount
                // in the wrong cell.
                cellNcs20.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A17);
                cellNcs21.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A18);
                cellNcs23.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A19);
                cellNcs25.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A20);
                cellNcs26.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A21);
                cellNcs27.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A22);
                cellNcs28.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A23);
                cellNcs29.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A24);
                // The gap keeps growing: A25 is the 25th field but fills cellNcs35, ten numbers
                // higher, because the cell numbers skip 30 to 34.
                cellNcs35.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A25);
                cellNcs36.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A26);
                cellNcs37.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A27);
                cellNcs40.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A28);
                cellNcs41.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A29);
                cellNcs42.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A30);
                // A31 fills cellNcs50 right after cellNcs42, skipping seven numbers, so by here
                // the cell number runs 19 above the field index.
                cellNcs50.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A31);
                cellNcs51.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A32);
                cellNcs52.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A33);
                cellNcs53.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A34);
                cellNcs54.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A35);
                cellNcs55.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A36);
                cellNcs56.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A37);
                cellNcs57.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A38);
                cellNcs58.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A39);
                cellNcs59.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A40);
                cellNcs60.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A41);
                cellNcs61.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A42);
                cellNcs62.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A43);
                cellNcs63.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A44);
                cellNcs64.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A45);
                cellNcs67.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A46);
                cellNcs71.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A47);
                cellNcs72.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A48);
                cellNcs73.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A49);
                cellNcs74.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A50);
                cellNcs75.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A51);
                cellNcs76.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A52);
                cellNcs80.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A53);
                cellNcs81.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A54);
                cellNcs82.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A55);
                cellNcs85.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A56);
                cellNcs86.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A57);
                cellNcs87.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A58);
                cellNcs88.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A59);
                cellNcs89.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A60);
                cellNcs90.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A61);
                // The last field, A62, goes to cellNcs100, directly after A61 in cellNcs90. Cell
                // numbers 91 to 99 have no counterpart in this table.
                cellNcs100.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A62);

                //本年数存入 (cellQmsN)
                cellQms1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B1);
                // The B column uses exactly the same field-to-cell table as the A column above, so
                // B25 goes to cellQms35 and B62 to cellQms100. A change to one table needs the
                // same change in the other and in SetNcs.
                cellQms2.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B2);
                cellQms3.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B3);
                cellQms4.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B4);
                cellQms5.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B5);
                cellQms6.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B6);
                cellQms7.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B7);
                cellQms8.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B8);
                cellQms9.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B9);
                cellQms10.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B10);
                cellQms11.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B11);
                cellQms12.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B12);
                cellQms13.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B13);
                cellQms14.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B14);
                cellQms15.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B15);
                cellQms16.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B16);
                // B17 fills cellQms20, the same jump that A17 makes to cellNcs20.
                cellQms20.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B17);
                cellQms21.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B18);
                cellQms23.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B19);
                cellQms25.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B20);
                cellQms26.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B21);
                cellQms27.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B22);
                cellQms28.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B23);
                cellQms29.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B24);
                cellQms35.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B25);
                cellQms36.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B26);
                cellQms37.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B27);
                cellQms40.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B28);
                cellQms41.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B29);
                cellQms42.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B30);
                cellQms50.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B31);
                cellQms51.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B32);
                cellQms52.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B33);
                cellQms53.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B34);
                cellQms54.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B35);
                cellQms55.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B36);
                cellQms56.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B37);
                cellQms57.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B38);
                cellQms58.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B39);
                cellQms59.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B40);
                cellQms60.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B41);
                cellQms61.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B42);
                cellQms62.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B43);
                cellQms63.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B44);
                cellQms64.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B45);
                cellQms67.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B46);
                cellQms71.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B47);
                cellQms72.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B48);
                cellQms73.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B49);
                cellQms74.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B50);
                cellQms75.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B51);
                cellQms76.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B52);
                cellQms80.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B53);
                cellQms81.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B54);
                cellQms82.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B55);
                cellQms85.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B56);
                cellQms86.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B57);
                cellQms87.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B58);
                cellQms88.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B59);
                cellQms89.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B60);
                cellQms90.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B61);
                // B62 closes the current-year column in cellQms100, mirroring A62 in cellNcs100.
                cellQms100.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.B62);

                //备查资料
                editBoxBczl1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.C1);
                // The six C fields map one-to-one onto editBoxBczl1 to editBoxBczl6 with no gaps.
                // They go through the same decimal conversion as the cell amounts.
                editBoxBczl2.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.C2);
                editBoxBczl3.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.C3);
                editBoxBczl4.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.C4);
                editBoxBczl5.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.C5);
                editBoxBczl6.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.C6);
            }

            // The head is handled even when the row was null, so a body carrying only header data
            // still updates the label and the date.
            if (zcfzb.ZcfzbHead != null)
            {
                //表头
                labelbzdw.Text = zcfzb.ZcfzbHead.BZDW;
                // Only a non-null string of exactly eight characters is parsed; anything else
                // leaves the date picker at its current value. ParseExact with the yyyyMMdd
                // pattern still throws FormatException if those eight characters do not form a
                // real calendar date. DateTimePicker throws ArgumentOutOfRangeException if the
                // parsed date lies outside its MinDate and MaxDate. Either exception leaves the
                // method after the label and all row controls have already been written. A null
                // provider means the current culture's format info is used.
                if ((zcfzb.ZcfzbHead.SSRQ != null) && zcfzb.ZcfzbHead.SSRQ.Length == 8)
                    dateTimePickerSsq.Value = DateTime.ParseExact(zcfzb.ZcfzbHead.SSRQ, "yyyyMMdd", null);
            }
        }
        #endregion

        #region 保存 上年数
        /// <summary>
        /// Loads only the previous-year column. It writes the 62 A-values into the cellNcs controls
        /// using the same table as SetZCFZB. It leaves the cellQms cells, the editBoxBczl boxes,
        /// the header label and the date picker untouched. The A column can therefore be filled
        /// from a different body than the one given to SetZCFZB. Calling this after SetZCFZB
        /// overwrites the A values that SetZCFZB wrote.
        /// </summary>
        public void SetNcs(Bravotix.Qyd.Data.Zenmetor.Kjbb.TypeZcfzbBody zcfzb)
        {
            // A null row makes this method do nothing, since it has no head step. A null zcfzb
            // throws NullReferenceException here.
            if (zcfzb.ZcfzbRow != null)
            {
                //上年数
                cellNcs1.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A1);
                cellNcs2.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A2);
                cellNcs3.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A3);
                cellNcs4.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A4);
                cellNcs5.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A5);
                cellNcs6.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A6);
                cellNcs7.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A7);
                cellNcs8.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A8);
                cellNcs9.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A9);
                cellNcs10.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A10);
                cellNcs11.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A11);
                cellNcs12.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A12);
                cellNcs13.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A13);
                cellNcs14.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A14);
                cellNcs15.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A15);
                cellNcs16.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A16);
                // This is the same break in numbering as in SetZCFZB: A17 fills cellNcs20, and the
                // later pairs must stay identical to that list.
                cellNcs20.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A17);
                cellNcs21.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A18);
                cellNcs23.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A19);
                cellNcs25.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A20);
                cellNcs26.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A21);
                cellNcs27.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A22);
                cellNcs28.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A23);
                cellNcs29.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A24);
                cellNcs35.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A25);
                cellNcs36.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A26);
                cellNcs37.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A27);
                cellNcs40.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A28);
                cellNcs41.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A29);
                cellNcs42.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A30);
                cellNcs50.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A31);
                cellNcs51.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A32);
                cellNcs52.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A33);
                cellNcs53.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A34);
                cellNcs54.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A35);
                cellNcs55.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A36);
                cellNcs56.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A37);
                cellNcs57.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A38);
                cellNcs58.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A39);
                cellNcs59.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A40);
                cellNcs60.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A41);
                cellNcs61.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A42);
                cellNcs62.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A43);
                cellNcs63.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A44);
                cellNcs64.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A45);
                cellNcs67.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A46);
                cellNcs71.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A47);
                cellNcs72.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A48);
                cellNcs73.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A49);
                cellNcs74.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A50);
                cellNcs75.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A51);
                cellNcs76.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A52);
                cellNcs80.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A53);
                cellNcs81.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A54);
                cellNcs82.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A55);
                cellNcs85.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A56);
                cellNcs86.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A57);
                cellNcs87.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A58);
                cellNcs88.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A59);
                cellNcs89.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A60);
                cellNcs90.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A61);
                // A62 fills cellNcs100 and closes the table. This list and the A list in SetZCFZB
                // must stay identical line for line, or the two methods would put the same field
                // into different cells.
                cellNcs100.Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow.A62);
            }
        }
        #endregion

    }
}
