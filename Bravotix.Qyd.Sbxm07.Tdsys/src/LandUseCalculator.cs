/*
 * Computes the per-row land use tax figures. For each current row of a land-use table it derives
 * TaxDue from the area, the annual rate and the month span. It then derives BalanceDue as TaxDue
 * less the deduction and the prior payment, and writes both back into the same row.
 * LandUseMediator calls it through the shared Instance after it has filled the Deduction column.
 */
using System;

namespace Bravotix.Qyd.Sbxm07.Tdsys
{
	/// <summary>
	/// LandUseCalculator 的摘要说明。
	/// </summary>
	public class LandUseCalculator
	{
		private static LandUseCalculator instance = new LandUseCalculator();
	
		public LandUseCalculator()
		{
		}

		public static LandUseCalculator Instance
		{
			get
			{
				return instance;
			}
		}

		public void CalculateAll(System.Data.DataTable dataTable)
		{
			// Deleted rows are left out by the CurrentRows filter; the decimal casts below throw
			// if LandArea, Rate, Deduction or PriorPayment is DBNull.
			System.Data.DataRow[] rows = dataTable.Select(string.Empty, string.Empty, System.Data.DataViewRowState.CurrentRows);

			decimal landArea;
			decimal rate;
			object beginDate;
			object endDate;

			decimal taxDue;
			decimal deduction;
			decimal priorPayment;
			decimal balanceDue;
			
			foreach (System.Data.DataRow row in rows)
			{
				landArea=(decimal)row["LandArea"];
				rate=(decimal)row["Rate"];
				beginDate=row["BeginDate"];
				endDate=row["EndDate"];

				taxDue=CalculateTaxDue(landArea, rate, beginDate, endDate);
				row["TaxDue"]=taxDue;

				deduction=(decimal)row["Deduction"];
				priorPayment=(decimal)row["PriorPayment"];
				balanceDue=CalculateBalanceDue(taxDue, deduction, priorPayment);
				row["BalanceDue"]=balanceDue;
			}
		}

		private decimal CalculateTaxDue(decimal area, decimal rate, object beginDate, object endDate)
		{
			// The annual rate is spread over 12 months: area 100, rate 6 and 3 months give
			// 100*6/12*3 = 150. If either date is not a DateTime, for example DBNull, the tax is
			// 0.
			if (beginDate is DateTime && endDate is DateTime)
				return area*rate/12*Bravotix.Qyd.Data.ReportHelper.GetMonthes((DateTime)beginDate, (DateTime)endDate);
			else
				return 0;
		}

		private decimal CalculateBalanceDue(decimal taxDue, decimal deduction, decimal priorPayment)
		{
			// The result is floored at zero: tax 150 less deduction 100 less prior payment 80
			// gives -30, which is returned as 0.
			decimal d = taxDue-deduction-priorPayment;
			if (d<0)
				return 0;
			else
				return d;
		}
	}
}
