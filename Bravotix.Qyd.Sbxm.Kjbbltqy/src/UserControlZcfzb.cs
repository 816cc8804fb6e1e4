/*
 * Loads a saved balance sheet record into this control's grid and header. SetZCFZB copies all
 * three value groups from ZcfzbRow: the 68 A fields into the cellNcs cells, the 68 B fields into
 * the cellQms cells, and C1 to C5 into the editBoxBczl boxes. It then fills the unit label and
 * report date from ZcfzbHead. SetNcs repeats only the A-to-cellNcs step and leaves every other
 * control alone. Both methods overwrite only what is present, so a null row or head keeps whatever
 * the control showed before.
 */
using System;
using System.Windows.Forms; 
namespace Bravotix.Qyd.Sbxm.Kjbbltqy
{
	/// <summary>
	/// 资产负债表界面
	/// </summary>
	public partial class UserControlZcfzb : Bravotix.Qyd.Data.UserControlSBXMBase
	{
		/// <summary>
		/// Fills every data-bearing control from one record: first the row values, then the header.
		/// The argument itself must not be null, since the first access to ZcfzbRow would throw a
		/// NullReferenceException. Nothing is cleared beforehand. A cell whose field maps to
		/// nothing keeps its old value, and the same goes for a whole group whose part is missing.
		/// </summary>
		public void SetZCFZB(Data.Zenmetor.Kjbb.TypeZcfzbBody zcfzb)
		{
			// With no row, all cellNcs, cellQms and editBoxBczl controls keep their current values
			// rather than being reset. The header block below is checked on its own, so a record
			// with a head but no row still updates the label and date.
			if (zcfzb.ZcfzbRow != null)
			{
				// The A fields are numbered 1 to 68 without gaps, but the cellNcs targets skip
				// numbers. A1 to A21 go to cells 1 to 21, and A22 to A27 go to cells 24 to 29. The
				// rest follow in order: 35 to 37, 40 to 42, 45, 46 to 61, 65 to 72, 76 to 77, 80
				// to 85, 88 and 90. The mapping is by position in this list, not by matching
				// numbers.
				cellNcs1.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A1 );
				cellNcs2.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A2) ;
				cellNcs3.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A3);
				cellNcs4.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A4);
				cellNcs5.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A5);
				cellNcs6.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A6);
				cellNcs7.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A7);
				cellNcs8.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A8);
				cellNcs9.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A9);
				cellNcs10.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A10);
				cellNcs11.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A11);
				cellNcs12.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A12);
				cellNcs13.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A13 );
				cellNcs14.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A14 );
				cellNcs15.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A15 );
				cellNcs16.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A16) ;
				cellNcs17.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A17);
				cellNcs18.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A18);
				cellNcs19.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A19);
				cellNcs20.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A20);
				cellNcs21.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A21);
				// Worked example of the offset: A22 lands in cellNcs24, and cellNcs22 and
				// cellNcs23 are never written by this method. Inserting or removing a line here
				// shifts every later field onto the wrong cell, and SetNcs carries the same list,
				// which must change with it.
				cellNcs24.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A22);
				cellNcs25.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A23);
				cellNcs26.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A24 );
				cellNcs27.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A25 );
				cellNcs28.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A26) ;
				cellNcs29.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A27);
				// A28 goes to cellNcs35, a jump of seven, because cells 30 to 34 receive nothing
				// from the record.
				cellNcs35.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A28);
				cellNcs36.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A29);
				cellNcs37.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A30) ;
				cellNcs40.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A31);
				cellNcs41.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A32);
				cellNcs42.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A33);
				cellNcs45.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A34);
				cellNcs46.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A35 );
				cellNcs47.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A36 );
				cellNcs48.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A37) ;
				cellNcs49.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A38);
				cellNcs50.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A39);
				cellNcs51.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A40);
				cellNcs52.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A41);
				cellNcs53.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A42 );
				cellNcs54.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A43 );
				cellNcs55.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A44) ;
				cellNcs56.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A45);
				cellNcs57.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A46);
				cellNcs58.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A47);
				cellNcs59.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A48);
				cellNcs60.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A49);
				cellNcs61.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A50);
				// A51 goes to cellNcs65, and cells 62 to 64 are skipped.
				cellNcs65.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A51);
				cellNcs66.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A52 );
				cellNcs67.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A53) ;
				cellNcs68.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A54);
				cellNcs69.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A55);
				cellNcs70.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A56);
				cellNcs71.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A57);
				cellNcs72.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A58 );
				cellNcs76.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A59 );
				cellNcs77.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A60) ;
				cellNcs80.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A61);
				cellNcs81.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A62);
				cellNcs82.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A63);
				cellNcs83.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A64 );
				cellNcs84.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A65);
				cellNcs85.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A66) ;
				cellNcs88.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A67);
				cellNcs90.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A68);

				// The B fields use exactly the same field-to-cell positions as the A fields, only
				// into the cellQms cells. For example, B22 goes to cellQms24 and B68 goes to
				// cellQms90. Any change to one list has to be mirrored in the other to keep the
				// columns aligned.
				cellQms1.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B1);
				cellQms2.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B2);
				cellQms3.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B3);
				cellQms4.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B4);
				cellQms5.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B5);
				cellQms6.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B6);
				cellQms7.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B7);
				cellQms8.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B8);
				cellQms9.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B9);
				cellQms10.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B10);
				cellQms11.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B11);
				cellQms12.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B12);
				cellQms13.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B13 );
				cellQms14.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B14 );
				cellQms15.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B15 );
				cellQms16.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B16) ;
				cellQms17.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B17);
				cellQms18.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B18);
				cellQms19.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B19);
				cellQms20.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B20);
				cellQms21.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B21);
				// Same gap as in the first group: cellQms22 and cellQms23 are never set.
				cellQms24.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B22);
				cellQms25.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B23);
				cellQms26.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B24 );
				cellQms27.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B25 );
				cellQms28.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B26) ;
				cellQms29.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B27);
				cellQms35.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B28);
				cellQms36.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B29);
				cellQms37.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B30) ;
				cellQms40.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B31);
				cellQms41.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B32);
				cellQms42.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B33);
				cellQms45.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B34);
				cellQms46.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B35 );
				cellQms47.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B36 );
				cellQms48.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B37) ;
				cellQms49.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B38);
				cellQms50.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B39);
				cellQms51.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B40);
				cellQms52.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B41);
				cellQms53.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B42 );
				cellQms54.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B43 );
				cellQms55.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B44) ;
				cellQms56.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B45);
				cellQms57.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B46);
				cellQms58.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B47);
				cellQms59.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B48);
				cellQms60.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B49);
				cellQms61.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B50);
				cellQms65.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B51);
				cellQms66.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B52 );
				cellQms67.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B53) ;
				cellQms68.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B54);
				cellQms69.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B55);
				cellQms70.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B56);
				cellQms71.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B57);
				cellQms72.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B58 );
				cellQms76.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B59 );
				cellQms77.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B60) ;
				cellQms80.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B61);
				cellQms81.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B62);
				cellQms82.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B63);
				cellQms83.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B64 );
				cellQms84.Value =  Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B65);
				cellQms85.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B66) ;
				cellQms88.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B67);
				// B68 is the last B field, so cellQms90 is the highest-numbered cell filled.
				cellQms90.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.B68);
				

				// Only C1 to C5 exist for this group, and they map one-to-one onto editBoxBczl1 to
				// editBoxBczl5 with no gaps. These boxes are filled only by SetZCFZB; SetNcs never
				// touches them.
				editBoxBczl1.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.C1);
				editBoxBczl2.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.C2);
				editBoxBczl3.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.C3);
				editBoxBczl4.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.C4);
				editBoxBczl5.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.C5);
			}
			// The head is handled after the row, so any exception from the date parse below occurs
			// after all row values are already on screen. A null head leaves the label text and
			// the picker unchanged.
			if (zcfzb.ZcfzbHead != null)
			{
				// BZDW is assigned as given, with no length or null check.
				labelbzdw.Text = zcfzb.ZcfzbHead.BZDW;
				// The picker changes only when SSRQ is exactly eight characters long. If SSRQ is
				// null, empty or a different length, the date already shown stays in place. The
				// saved date is set as a loaded one, without marking the sheet modified.
				if (zcfzb.ZcfzbHead.SSRQ != null && zcfzb.ZcfzbHead.SSRQ.Length ==8)
					SetDateTimePickerSsq(DateTime.ParseExact(zcfzb.ZcfzbHead.SSRQ, "yyyyMMdd", null));
			}
		}
		/// <summary>
		/// Refreshes only the cellNcs group from a record's A fields. It leaves the cellQms cells,
		/// the editBoxBczl boxes, the label and the date as they are. The argument must not be
		/// null, and a null ZcfzbRow makes the call change nothing.
		/// </summary>
		public void SetNcs(Data.Zenmetor.Kjbb.TypeZcfzbBody zcfzb)
		{
			if (zcfzb.ZcfzbRow != null)
			{
				// The field-to-cell list here matches the cellNcs list in SetZCFZB line for line.
				// A1 to A21 go to cells 1 to 21, A22 to cellNcs24, A28 to cellNcs35, A51 to
				// cellNcs65, and A68 to cellNcs90.
				cellNcs1.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A1);
				cellNcs2.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A2);
				cellNcs3.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A3);
				cellNcs4.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A4);
				cellNcs5.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A5);
				cellNcs6.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A6);
				cellNcs7.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A7);
				cellNcs8.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A8);
				cellNcs9.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A9);
				cellNcs10.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A10);
				cellNcs11.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A11);
				cellNcs12.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A12);
				cellNcs13.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A13);
				cellNcs14.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A14);
				cellNcs15.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A15);
				cellNcs16.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A16);
				cellNcs17.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A17);
				cellNcs18.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A18);
				cellNcs19.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A19);
				cellNcs20.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A20);
				cellNcs21.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A21);
				// As in SetZCFZB, cells 22 and 23 are skipped here, so the two lists must be kept
				// identical when either one is edited.
				cellNcs24.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A22);
				cellNcs25.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A23);
				cellNcs26.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A24);
				cellNcs27.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A25);
				cellNcs28.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A26);
				cellNcs29.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A27);
				cellNcs35.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A28);
				cellNcs36.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A29);
				cellNcs37.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A30);
				cellNcs40.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A31);
				cellNcs41.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A32);
				cellNcs42.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A33);
				cellNcs45.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A34);
				cellNcs46.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A35);
				cellNcs47.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A36);
				cellNcs48.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A37);
				cellNcs49.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A38);
				cellNcs50.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A39);
				cellNcs51.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A40);
				cellNcs52.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A41);
				cellNcs53.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A42);
				cellNcs54.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A43);
				cellNcs55.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A44);
				cellNcs56.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A45);
				cellNcs57.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A46);
				cellNcs58.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A47);
				cellNcs59.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A48);
				cellNcs60.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A49);
				cellNcs61.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A50);
				cellNcs65.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A51);
				cellNcs66.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A52);
				cellNcs67.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A53);
				cellNcs68.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A54);
				cellNcs69.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A55);
				cellNcs70.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A56);
				cellNcs71.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A57);
				cellNcs72.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A58);
				cellNcs76.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A59);
				cellNcs77.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A60);
				cellNcs80.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A61);
				cellNcs81.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A62);
				cellNcs82.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A63);
				cellNcs83.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A64);
				cellNcs84.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A65);
				cellNcs85.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A66);
				cellNcs88.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A67);
				// The last A field, A68, fills cellNcs90. Nothing after this point reads the head,
				// so the report date and unit label stay whatever SetZCFZB or the user last set.
				cellNcs90.Value = Util.StaticLib.ToDecimal(zcfzb.ZcfzbRow.A68);
			}
		}
	}
}
