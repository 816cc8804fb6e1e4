/*
 * Hosts the fuel-grade code table as a typed DataSet with one table, DM_YPXH, keyed on the grade
 * code, whose rows come back as DM_YPXHRow so callers read the code and name through properties
 * instead of column strings.
 */
using System;
using System.Data;

namespace Bravotix.Qyd.Sbxm07.Zzs.Data
{
    /// <summary>
    /// 代码数据集：DM_YPXH, the fuel grades (油品型号) of the DM1_SB_YPXH code file, keyed by their
    /// code, for UserControlCpyGxcmxb (the grade lookup and Rows.Find).
    /// </summary>
    public class DatasetDM : DataSet
    {
        private DM_YPXHDataTable tableDM_YPXH;

        public DatasetDM()
        {
            DataSetName = "DatasetDM";
            tableDM_YPXH = new DM_YPXHDataTable();
            Tables.Add(tableDM_YPXH);
        }

        /// <summary>油品型号代码表</summary>
        public DM_YPXHDataTable DM_YPXH
        {
            get { return tableDM_YPXH; }
        }

        public class DM_YPXHDataTable : DataTable
        {
            public DM_YPXHDataTable() : base("DM_YPXH")
            {
                DataColumn ypxhdm = Columns.Add("YPXHDM", typeof(string));
                Columns.Add("YPXHMC", typeof(string));
                // With the code as primary key, Rows.Find takes a code, and adding a second row
                // with the same code throws a ConstraintException.
                PrimaryKey = new DataColumn[] { ypxhdm };
            }

            protected override Type GetRowType()
            {
                return typeof(DM_YPXHRow);
            }

            /// <summary>
            /// Together with GetRowType this makes NewRow and every row the table holds a
            /// DM_YPXHRow instance.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DM_YPXHRow(builder);
            }
        }

        public class DM_YPXHRow : DataRow
        {
            internal DM_YPXHRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>油品型号代码</summary>
            public string YPXHDM
            {
                // The cast throws InvalidCastException when the column holds DBNull, so both
                // values must be set on a row before they are read.
                get { return (string)this["YPXHDM"]; }
                set { this["YPXHDM"] = value; }
            }

            /// <summary>油品型号名称</summary>
            public string YPXHMC
            {
                get { return (string)this["YPXHMC"]; }
                set { this["YPXHMC"] = value; }
            }
        }
    }
}
