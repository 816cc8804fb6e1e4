/*
 * Recalculates all estate totals in a fixed order. Each main row's Deduction is first set to the
 * sum of the deduction rows whose ParentID equals its InternalID. Only then do EstateCalculator's
 * full passes derive TaxDue and BalanceDue, which read that Deduction. The tables come from the
 * shared UserControlRealEstate and UserControlDeduction instances, so the work acts on whatever
 * those controls currently hold.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;

namespace Bravotix.Qyd.Sbxm07.Fcs
{
    public class EstateMediator
    {
        public EstateMediator()
        {
        }

        static private EstateMediator instance = new EstateMediator();
        static public EstateMediator Instance
        {
            get
            {
                return EstateMediator.instance;
            }
        }

        private UserControlRealEstate reportEstate
        {
            get
            {
                return UserControlRealEstate.Instance;
            }
        }

        private UserControlDeduction reportDeduction
        {
            get
            {
                return UserControlDeduction.Instance;
            }
        }

        /// <summary>
        /// The order matters: running the calculator passes first would compute BalanceDue from
        /// stale Deduction values.
        /// </summary>
        public void CalculateAll()
        {
            CalculatePriceDeduction();
            CalculateRentalDeduction();
            EstateCalculator.Instance.CalculatePriceAll(reportEstate.TablePrice);
            EstateCalculator.Instance.CalculateRentalAll(reportEstate.TableRental);
        }

        private void CalculatePriceDeduction()
        {
            string internalID;
            decimal deductionSum;
            foreach (DataRow dataRow in reportEstate.TablePrice.Rows)
            {
                internalID = dataRow["InternalID"] as string;
                deductionSum = 0;
                // Filter in DataTable expression syntax. Single quotes inside the ID are doubled
                // so they cannot end the literal, and a null InternalID becomes an empty string,
                // which matches only rows with an empty ParentID. Select with only a filter
                // returns current rows, so deleted deductions are not counted.
                foreach (DataRow deductionRow in reportDeduction.TablePriceDeducion.Select("ParentID='" + (internalID ?? string.Empty).Replace("'", "''") + "'"))
                {
                    decimal deduction = (decimal)deductionRow["Deduction"];
                    deductionSum += deduction;
                }
                // The total is assigned, not added to the old value: deduction rows of 50 and 20
                // give 70, and no matching rows give 0.
                dataRow["Deduction"] = deductionSum;
            }
        }

        private void CalculateRentalDeduction()
        {
            string internalID;
            decimal deductionSum;
            foreach (DataRow dataRow in reportEstate.TableRental.Rows)
            {
                // Same totalling as for price rows, done against the rental deduction table.
                internalID = dataRow["InternalID"] as string;
                deductionSum = 0;
                foreach (DataRow deductionRow in reportDeduction.TableRentalDeduction.Select("ParentID='" + (internalID ?? string.Empty).Replace("'", "''") + "'"))
                {
                    decimal deduction = (decimal)deductionRow["Deduction"];
                    deductionSum += deduction;
                }
                dataRow["Deduction"] = deductionSum;
            }
        }
    }
}
