/*
 * Copies one record's values into the form's numeric cells and header controls. SetZCFZB takes a
 * KjbbBodyZCFZB and reads its ZcfzbRow. Only when that row is present does it convert each field
 * from A1 to A103 through Util.StaticLib.ToDecimal into the cellNcs cell with the same number, and
 * each field from B1 to B103 into the matching cellNms cell. After the cells, and still inside the
 * row check, it reads ZcfzbHead to set labelbzdw's text and, when SSRQ has exactly eight
 * characters, dateTimePickerSsq's value. Nothing is cleared first, so any control the method skips
 * keeps whatever it held before the call, and the controls are the only thing it changes.
 */
using System;

namespace Bravotix.Qyd.Sbxm07.FB601
{
    public partial class UserControlZcfzb : Bravotix.Qyd.Data.UserControlSBXMBase
    {
        /// <summary>
        /// Writes zcfzb into the form in one fixed order: 103 A fields, then 103 B fields, then the
        /// header. The argument must not be null, because the first statement dereferences it, and
        /// a null zcfzb raises NullReferenceException before any control changes. Calling it twice
        /// with different records leaves the second record's values in every control the second
        /// call writes, and the first record's values in any control the second call skips.
        /// </summary>
        public void SetZCFZB(Bravotix.Qyd.Data.Zenmetor07.FB601.KjbbBodyZCFZB zcfzb)
        {
            // The row gates everything below, including the header block. When ZcfzbRow is null
            // the method returns without touching any cell, the label or the date picker, even if
            // ZcfzbHead is set. A caller that wants only a header shown must therefore still
            // supply a row.
            if (zcfzb.ZcfzbRow != null)
            {
                // Each cellNcs cell takes the A field with the same number, so index n on the
                // control pairs with index n on the field: A37 lands in cellNcs37 and A103 in
                // cellNcs103. Values pass through Util.StaticLib.ToDecimal before reaching Value,
                // so the cell receives the converter's result rather than the raw field. Adding,
                // removing or renumbering an entry means editing both this block and the matching
                // B block below, keeping the numbers aligned.
                this.cellNcs1.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A1);
                this.cellNcs2.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A2);
                this.cellNcs3.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A3);
                this.cellNcs4.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A4);
                this.cellNcs5.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A5);
                this.cellNcs6.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A6);
                this.cellNcs7.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A7);
                this.cellNcs8.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A8);
                this.cellNcs9.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A9);
                this.cellNcs10.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A10);
                this.cellNcs11.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A11);
                this.cellNcs12.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A12);
                this.cellNcs13.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A13);
                this.cellNcs14.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A14);
                this.cellNcs15.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A15);
                this.cellNcs16.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A16);
                this.cellNcs17.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A17);
                this.cellNcs18.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A18);
                this.cellNcs19.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A19);
                this.cellNcs20.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A20);
                this.cellNcs21.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A21);
                this.cellNcs22.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A22);
                this.cellNcs23.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A23);
                this.cellNcs24.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A24);
                this.cellNcs25.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A25);
                this.cellNcs26.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A26);
                this.cellNcs27.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A27);
                this.cellNcs28.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A28);
                this.cellNcs29.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A29);
                this.cellNcs30.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A30);
                this.cellNcs31.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A31);
                this.cellNcs32.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A32);
                this.cellNcs33.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A33);
                this.cellNcs34.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A34);
                this.cellNcs35.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A35);
                this.cellNcs36.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A36);
                this.cellNcs37.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A37);
                this.cellNcs38.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A38);
                this.cellNcs39.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A39);
                this.cellNcs40.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A40);
                this.cellNcs41.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A41);
                this.cellNcs42.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A42);
                this.cellNcs43.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A43);
                this.cellNcs44.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A44);
                this.cellNcs45.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A45);
                this.cellNcs46.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A46);
                this.cellNcs47.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A47);
                this.cellNcs48.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A48);
                this.cellNcs49.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A49);
                this.cellNcs50.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A50);
                // The sequence has no gaps. Each number from 1 through 103 appears exactly once in
                // this block. A skipped line would leave that cell with its previous value, and a
                // duplicated one would write the same cell twice.
                this.cellNcs51.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A51);
                this.cellNcs52.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A52);
                this.cellNcs53.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A53);
                this.cellNcs54.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A54);
                this.cellNcs55.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A55);
                this.cellNcs56.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A56);
                this.cellNcs57.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A57);
                this.cellNcs58.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A58);
                this.cellNcs59.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A59);
                this.cellNcs60.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A60);
                this.cellNcs61.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A61);
                this.cellNcs62.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A62);
                this.cellNcs63.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A63);
                this.cellNcs64.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A64);
                this.cellNcs65.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A65);
                this.cellNcs66.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A66);
                this.cellNcs67.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A67);
                this.cellNcs68.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A68);
                this.cellNcs69.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A69);
                this.cellNcs70.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A70);
                this.cellNcs71.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A71);
                this.cellNcs72.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A72);
                this.cellNcs73.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A73);
                this.cellNcs74.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A74);
                this.cellNcs75.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A75);
                this.cellNcs76.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A76);
                this.cellNcs77.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A77);
                this.cellNcs78.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A78);
                this.cellNcs79.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A79);
                this.cellNcs80.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A80);
                this.cellNcs81.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A81);
                this.cellNcs82.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A82);
                this.cellNcs83.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A83);
                this.cellNcs84.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A84);
                this.cellNcs85.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A85);
                this.cellNcs86.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A86);
                this.cellNcs87.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A87);
                this.cellNcs88.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A88);
                this.cellNcs89.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A89);
                this.cellNcs90.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A90);
                this.cellNcs91.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A91);
                this.cellNcs92.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A92);
                this.cellNcs93.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A93);
                this.cellNcs94.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A94);
                this.cellNcs95.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A95);
                this.cellNcs96.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A96);
                this.cellNcs97.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A97);
                this.cellNcs98.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A98);
                this.cellNcs99.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A99);
                // From 100 upward the indices have three digits, but the pairing is unchanged:
                // A100 goes to cellNcs100.
                this.cellNcs100.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A100);
                this.cellNcs101.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A101);
                this.cellNcs102.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A102);
                this.cellNcs103.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A103);
                // The second block mirrors the first over the same range of 1 to 103, pairing each
                // B field with the cellNms cell of the same number: B1 fills cellNms1 and B50
                // fills cellNms50. Every A cell is written before any B cell.
                this.cellNms1.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B1);
                this.cellNms2.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B2);
                this.cellNms3.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B3);
                this.cellNms4.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B4);
                this.cellNms5.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B5);
                this.cellNms6.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B6);
                this.cellNms7.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B7);
                this.cellNms8.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B8);
                this.cellNms9.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B9);
                this.cellNms10.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B10);
                this.cellNms11.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B11);
                this.cellNms12.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B12);
                this.cellNms13.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B13);
                this.cellNms14.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B14);
                this.cellNms15.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B15);
                this.cellNms16.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B16);
                this.cellNms17.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B17);
                this.cellNms18.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B18);
                this.cellNms19.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B19);
                this.cellNms20.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B20);
                this.cellNms21.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B21);
                this.cellNms22.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B22);
                this.cellNms23.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B23);
                this.cellNms24.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B24);
                this.cellNms25.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B25);
                this.cellNms26.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B26);
                this.cellNms27.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B27);
                this.cellNms28.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B28);
                this.cellNms29.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B29);
                this.cellNms30.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B30);
                this.cellNms31.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B31);
                this.cellNms32.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B32);
                this.cellNms33.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B33);
                this.cellNms34.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B34);
                this.cellNms35.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B35);
                this.cellNms36.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B36);
                this.cellNms37.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B37);
                this.cellNms38.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B38);
                this.cellNms39.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B39);
                this.cellNms40.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B40);
                this.cellNms41.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B41);
                this.cellNms42.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B42);
                this.cellNms43.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B43);
                this.cellNms44.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B44);
                this.cellNms45.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B45);
                this.cellNms46.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B46);
                this.cellNms47.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B47);
                this.cellNms48.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B48);
                this.cellNms49.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B49);
                this.cellNms50.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B50);
                // As in the A block, each number appears once. The A and B blocks must stay the
                // same length, so that cellNcs n and cellNms n are both filled for every n.
                this.cellNms51.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B51);
                this.cellNms52.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B52);
                this.cellNms53.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B53);
                this.cellNms54.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B54);
                this.cellNms55.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B55);
                this.cellNms56.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B56);
                this.cellNms57.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B57);
                this.cellNms58.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B58);
                this.cellNms59.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B59);
                this.cellNms60.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B60);
                this.cellNms61.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B61);
                this.cellNms62.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B62);
                this.cellNms63.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B63);
                this.cellNms64.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B64);
                this.cellNms65.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B65);
                this.cellNms66.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B66);
                this.cellNms67.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B67);
                this.cellNms68.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B68);
                this.cellNms69.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B69);
                this.cellNms70.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B70);
                this.cellNms71.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B71);
                this.cellNms72.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B72);
                this.cellNms73.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B73);
                this.cellNms74.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B74);
                this.cellNms75.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B75);
                this.cellNms76.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B76);
                this.cellNms77.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B77);
                this.cellNms78.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B78);
                this.cellNms79.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B79);
                this.cellNms80.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B80);
                this.cellNms81.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B81);
                this.cellNms82.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B82);
                this.cellNms83.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B83);
                this.cellNms84.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B84);
                this.cellNms85.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B85);
                this.cellNms86.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B86);
                this.cellNms87.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B87);
                this.cellNms88.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B88);
                this.cellNms89.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B89);
                this.cellNms90.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B90);
                this.cellNms91.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B91);
                this.cellNms92.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B92);
                this.cellNms93.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B93);
                this.cellNms94.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B94);
                this.cellNms95.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B95);
                this.cellNms96.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B96);
                this.cellNms97.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B97);
                this.cellNms98.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B98);
                this.cellNms99.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B99);
                this.cellNms100.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B100);
                this.cellNms101.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B101);
                this.cellNms102.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B102);
                // This is the last cell assignment, so the header controls are set only after all
                // 206 cells have been written.
                this.cellNms103.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B103);

                // The header is optional and is checked separately from the row. When ZcfzbHead is
                // null the cells are still filled, but labelbzdw and dateTimePickerSsq keep their
                // previous contents.
                if (zcfzb.ZcfzbHead != null)
                {
                    // NSRNM is assigned without conversion or trimming, so the label shows the
                    // field exactly as stored in the header.
                    this.labelbzdw.Text = zcfzb.ZcfzbHead.NSRNM;
                    // The null test comes first and && short-circuits, so a null SSRQ never
                    // reaches the Length access. Only the length is checked here. Any string of
                    // exactly eight characters goes on to parsing. A null, empty, seven-character
                    // or nine-character value skips the picker and leaves its date unchanged.
                    if (zcfzb.ZcfzbHead.SSRQ != null && zcfzb.ZcfzbHead.SSRQ.Length == 8)
                        this.dateTimePickerSsq.Value = DateTime.ParseExact(zcfzb.ZcfzbHead.SSRQ, "yyyyMMdd", null);
                }
            }
        }
    }
}
