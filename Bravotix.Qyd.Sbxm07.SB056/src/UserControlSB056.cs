/*
 * Extends the UserControlSB058 main sheet with what the A return needs. Registration flags drive
 * the ZJG and FZJG overrides, and the quarterly prepayment ratio feeds Calculate. Setters and
 * CalculateReference bring in the schedules' totals, and a line fed by a schedule is read-only
 * while that schedule is shown. Schedules 1 and 2 are copied in first, the sheet is recalculated,
 * then schedule 3 is recomputed and copied back with a final calculation. It also reads LRZE from
 * another outbox file of the same month and reads the account's partition file.
 */
namespace Bravotix.Qyd.Sbxm07.SB056
{
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Sbxm07.SB057;
    using Bravotix.Qyd.Util;
    using System;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// 企业所得税月（季）度预缴纳税申报表（A类）主表：the A return's main sheet (its lines and
    /// rules are those of part 067's UserControlSB058) with what FormSB056 and its schedules use:
    /// the registration flags, the figures the schedules bring in (附表1 不征税收入和税基减免,
    /// 附表2 加速折旧调减额, 附表3 减免所得税额) and the profit figures the schedules work from.
    /// </summary>
    public class UserControlSB056 : Bravotix.Qyd.Sbxm07.SB058.UserControlSB058
    {
        /// <summary>
        /// Shared instance. The static new hides the base class's Instance, so code that calls
        /// through UserControlSB058 gets the base copy.
        /// </summary>
        private static UserControlSB056 instance;
        /// <summary>汇总纳税企业类别、跨地区实施汇总标志、采用企业类别、季度预缴比例（登记信息）</summary>
        public string HZNSQYLB = string.Empty;
        public string KDQSSZHBZ = string.Empty;
        public string CYQYLB = string.Empty;
        /// <summary>
        /// Read by StaticLib.ToDecimal in Calculate; a ratio that is not above zero leaves BYYNSSDE
        /// as the base calculation sets it.
        /// </summary>
        public string JDYJBL = string.Empty;
        /// <summary>本申报表的文件</summary>
        public string SbFileName;
        /// <summary>本年以前各期的累计申报数（核定数据SB_QYSDS）；没有时为null</summary>
        public XmlDocument LJSXmlDoc;

        public static new UserControlSB056 Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlSB056();
                return instance;
            }
        }

        private SB056Helper helper
        {
            // Null until a parent form is attached, or when that form's helper is not an
            // SB056Helper; every caller checks for this.
            get { return ParentSbxmBase == null ? null : ParentSbxmBase.Helper as SB056Helper; }
        }

        protected override string LineName(int row)
        {
            // Only the three lines fed by schedules get new names; all other lines keep the base
            // names.
            switch (Field(row))
            {
                case "MSSR":
                    return "减：不征税收入和税基减免应纳税所得额（附表1）";
                case "GDZCJSZJTJE":
                    return "减：固定资产加速折旧（扣除）调减额（附表2）";
                case "JMSDSE":
                    return "减：减免所得税额（附表3）";
            }
            return base.LineName(row);
        }

        /// <summary>附表带入的行在附表显示时只读</summary>
        protected override bool IsReadOnly(string field, int column)
        {
            SB056Helper h = helper;
            if (h != null)
            {
                // Locking follows the helper's visibility flags, so while a schedule is hidden its
                // line is left to the base rule.
                if (field == "MSSR" && h.IncomeDeductionVisible)
                    return true;
                if (field == "GDZCJSZJTJE" && h.DepreciationVisible)
                    return true;
                if ((field == "JMSDSE" || field == "XXWLQYJMSDSE") && h.TaxDeductionVisible)
                    return true;
            }
            return base.IsReadOnly(field, column);
        }

        #region 登记信息
        public override bool ZJG
        {
            // Head office requires HZNSQYLB "0" with KDQSSZHBZ "1"; a branch requires "1", "1" and
            // CYQYLB "0".
            get { return HZNSQYLB == "0" && KDQSSZHBZ == "1"; }
        }

        public override bool FZJG
        {
            get { return HZNSQYLB == "1" && KDQSSZHBZ == "1" && CYQYLB == "0"; }
        }

        /// <summary>符合小型微利企业条件（主表）：累计实际利润额不超过30万元</summary>
        public override bool FHXS
        {
            // Uses the cumulative column: 300,000.00 qualifies and 300,000.01 does not.
            get { return this["SJLRE", 2] <= 300000M; }
        }
        #endregion

        #region 附表使用的数
        /// <summary>实际利润额：本期、累计</summary>
        public decimal AccruedNetProfit
        {
            // In all these accessors column 1 is the current period and column 2 is cumulative.
            get { return this["SJLRE", 1]; }
        }

        public decimal NetProfit
        {
            get { return this["SJLRE", 2]; }
        }

        /// <summary>累计利润总额、特定业务计算的应纳税所得额</summary>
        public decimal Profit
        {
            get { return this["LRZE", 2]; }
        }

        public decimal SpecialTaxableIncome
        {
            get { return this["TDYWJSDYNSSDE", 2]; }
        }

        /// <summary>应纳所得税额：本期、累计</summary>
        public decimal BeginningTax
        {
            get { return this["YNSDSE", 1]; }
        }

        public decimal EndingTax
        {
            get { return this["YNSDSE", 2]; }
        }

        /// <summary>附表1合计：本期、累计</summary>
        public decimal BeginningIncomeDeduction
        {
            // Each setter writes one cell and recalculates the whole sheet at once.
            set { this["MSSR", 1] = value; Calculate(); }
        }

        public decimal EndingIncomeDeduction
        {
            set { this["MSSR", 2] = value; Calculate(); }
        }

        /// <summary>附表2纳税调整额：本期、累计</summary>
        public decimal AccuredDepreciation
        {
            set { this["GDZCJSZJTJE", 1] = value; Calculate(); }
        }

        public decimal AccumulatedDepreciation
        {
            set { this["GDZCJSZJTJE", 2] = value; Calculate(); }
        }
        #endregion

        #region 计算
        /// <summary>按上年应纳税所得额预缴时，本月（季）应纳税所得额＝上年应纳税所得额×季度预缴比例</summary>
        public override void Calculate()
        {
            // Runs before base.Calculate so the base uses the derived figure. Example: a ratio of
            // 0.25 with 1,000,000.00 last year gives 250,000.00, rounded to cents, in each column.
            decimal rate = StaticLib.ToDecimal(JDYJBL);
            if (rate > 0)
                for (int c = 1; c <= 2; c++)
                    this["BYYNSSDE", c] = Math.Round(this["SNDYNSSDE", c] * rate, 2);
            base.Calculate();
        }

        /// <summary>附表3的合计及小型微利企业减免额带入主表</summary>
        public void RefreshTaxDeduction()
        {
            if (helper == null || !helper.TaxDeductionVisible)
                return;
            for (int c = 1; c <= 2; c++)
            {
                this["JMSDSE", c] = UserControlTaxDeduction.Instance.FindEdior(1, c).Value;
                this["XXWLQYJMSDSE", c] = UserControlTaxDeduction.Instance.FindEdior(2, c).Value;
            }
            Calculate();
        }

        /// <summary>优惠信息表的小型微利企业判定有变化：附表3重算后带入主表</summary>
        public void RefreshSmallEnterpriseStatus()
        {
            // The schedule is recomputed only when it is shown; RefreshTaxDeduction tests the same
            // condition itself.
            if (helper != null && helper.TaxDeductionVisible)
                UserControlTaxDeduction.Instance.CalculateReference();
            RefreshTaxDeduction();
        }

        /// <summary>各附表显示时，带入其数后计算全表</summary>
        public void CalculateReference()
        {
            SB056Helper h = helper;
            if (h != null && h.IncomeDeductionVisible)
            {
                this["MSSR", 1] = UserControlIncomeDeduction.Instance.Beginning;
                this["MSSR", 2] = UserControlIncomeDeduction.Instance.Ending;
            }
            if (h != null && h.DepreciationVisible)
            {
                this["GDZCJSZJTJE", 1] = UserControlDepreciation.Instance.AccuredAjust;
                this["GDZCJSZJTJE", 2] = UserControlDepreciation.Instance.AccumulatedAjust;
            }
            // Recalculating here means schedule 3 is recomputed only after this sheet carries the
            // new schedule 1 and 2 figures.
            Calculate();
            if (h != null && h.TaxDeductionVisible)
            {
                UserControlTaxDeduction.Instance.CalculateReference();
                RefreshTaxDeduction();
            }
        }
        #endregion

        #region 会计利润表与分区文件
        /// <summary>累计利润总额（与会计利润表比较用）</summary>
        public decimal GetGrossProfit()
        {
            return this["LRZE", 2];
        }

        /// <summary>
        /// 本申报月份录入的会计利润表中的利润总额：the element LRZE of the newest statement saved in
        /// the outbox for that month (a declaration file other than this return); empty when there is none.
        /// </summary>
        public string GetLrze(DateTime sbny)
        {
            if (NsrEnvironment.ToSendDirectory == null || !Directory.Exists(NsrEnvironment.ToSendDirectory))
                return string.Empty;
            // Matches any name that starts with SB and ends in _yyyyMM.xml. The reverse sort tries
            // the name that sorts last first, and this return's own file is skipped by its item
            // code.
            string[] files = Directory.GetFiles(NsrEnvironment.ToSendDirectory, "SB*_" + sbny.ToString("yyyyMM") + ".xml");
            Array.Sort(files);
            Array.Reverse(files);
            foreach (string file in files)
            {
                if (Path.GetFileName(file).IndexOf("_" + NsrEnvironment.SBXMDM + "_") >= 0)
                    continue;
                // The first file with an LRZE element anywhere in it wins; files without one are
                // passed over.
                XmlNode node = StaticLib.LoadXmlDocument(file).DocumentElement.SelectSingleNode("//LRZE");
                if (node != null)
                    return node.InnerText;
            }
            return string.Empty;
        }

        /// <summary>帐户的分区文件（&lt;帐户目录名&gt;_Partition.xml）的内容；没有时为空串</summary>
        public string LoadPartition()
        {
            // The file is named after the account folder itself plus _Partition.xml, sits inside
            // that folder, and is read with the system default encoding.
            string file = Path.Combine(NsrEnvironment.AccountDirectory, new DirectoryInfo(NsrEnvironment.AccountDirectory).Name + "_Partition.xml");
            return File.Exists(file) ? File.ReadAllText(file, Encoding.Default) : string.Empty;
        }
        #endregion
    }
}
