/*
 * Builds the main page of the return: a fixed-size panel with a fill-date picker above a read-only
 * grid. The grid is bound to an all-string table of merged lines. The table starts empty; other
 * code fills it through ZbTable, sets the date through TBRQ and reads the date back through
 * getTBRQ.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.SB075
{
    /// <summary>
    /// 扣缴个人所得税报告表（上市公司派发股息红利申报表的主表）：the detail lines merged by
    /// taxpayer, period, currency and ratio (ZbTable, filled by the form) and the date the return
    /// is made out (填表日期).
    /// </summary>
    public class UserControlKJGRSDS : UserControlSBXMBase
    {
        private static UserControlKJGRSDS instance;
        private DataTable zbTable;
        private DateTimePicker dateTimePickerTBRQ;

        /// <summary>唯一的实例（设为null后重新创建）</summary>
        public static UserControlKJGRSDS Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlKJGRSDS();
                return instance;
            }
            set { instance = value; }
        }

        public UserControlKJGRSDS()
        {
            Size = new Size(900, 400);
            // Every column holds strings, so whoever fills ZbTable must format amounts beforehand;
            // no arithmetic is done on this table.
            zbTable = new DataTable("ZB");
            foreach (string column in new string[] { "NSYWRXM", "NSRBM", "SDXM", "SDQJ", "RMBJE", "WBMC", "WBJE", "WHPJ", "ZHRMBJE",
                "RMBHJ", "JCFYE", "YNSDSE", "SL", "SSKCS", "KJSDSE", "WSZZH", "NSRQ" })
                zbTable.Columns.Add(column, typeof(string));
            Label label = new Label();
            label.Text = "填表日期：";
            label.SetBounds(10, 10, 80, 22);
            dateTimePickerTBRQ = new DateTimePicker();
            dateTimePickerTBRQ.SetBounds(90, 8, 160, 22);
            DataGridView grid = new DataGridView();
            grid.SetBounds(10, 40, 860, 330);
            grid.ReadOnly = true;
            // Binding straight to zbTable means rows added later through ZbTable show in the grid
            // without rebinding.
            grid.DataSource = zbTable;
            panelContent.Controls.AddRange(new Control[] { label, dateTimePickerTBRQ, grid });
        }

        /// <summary>主表的行</summary>
        public DataTable ZbTable
        {
            get { return zbTable; }
        }

        /// <summary>填表日期</summary>
        public DateTime TBRQ
        {
            set { dateTimePickerTBRQ.Value = value; }
        }

        public DateTime getTBRQ()
        {
            // Returns only the date part and drops any time the picker holds, so a value at 14:30
            // comes back as midnight of the same day.
            return dateTimePickerTBRQ.Value.Date;
        }

        protected override string XSLKey
        {
            get { return "SB075"; }
        }
    }
}
