/*
 * Recalculates the land-use grid in two steps. First, each land row's Deduction becomes the sum of
 * the deduction rows with the same ID. Then LandUseCalculator derives TaxDue and BalanceDue, and
 * it reads that Deduction, so this order is required.
 */
using System;
using System.Data;

namespace Bravotix.Qyd.Sbxm07.Tdsys
{
	public class LandUseMediator
	{
		private static LandUseMediator instance = new LandUseMediator();
	
		public LandUseMediator()
		{
		}

		public static LandUseMediator Instance
		{
			get
			{
				return instance;
			}
		}

		private UserControlSB017Grid reportLandUse
		{
			get
			{
				return UserControlSB017Grid.Instance;
			}
		}

		private UserControlDeduction reportDeduction
		{
			get
			{
				return UserControlDeduction.Instance;
			}
		}

		public void CalculateAll()
		{
			CalculatePriceDeduction();
			LandUseCalculator.Instance.CalculateAll(reportLandUse.Table);
		}

		private void CalculatePriceDeduction()
		{
			string id;
			decimal d=0;
			foreach (DataRow row1 in reportLandUse.Table.Rows)
			{
				id=row1["ID"] as string;
				d=0;
				// Quotes in the ID are doubled for the Select filter, and a null ID matches rows
				// with an empty ID; with no matching rows the sum stays 0.
				foreach (DataRow row2 in reportDeduction.Table.Select("ID='"+(id ?? string.Empty).Replace("'", "''")+"'"))
				{
					decimal deduction=(decimal)row2["Deduction"];
					d+=deduction;
				}

				row1["Deduction"]=d;
			}
		}
	}
}
