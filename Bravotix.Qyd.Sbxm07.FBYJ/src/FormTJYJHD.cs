/*
 * A modal dialog that collects one range of invoice numbers: the invoice kind, the code, the first
 * and last number and the issue dates. It validates the range and then either closes with OK or
 * turns it into a new request row. Before showing it, the caller fills the public lists, htFpzldm
 * and Today, and passes the three data sources through the Set* properties. Load fills the kind
 * list from alFpzlmc and switches to edit mode only when selectId and dataTableFpyj are both set.
 * Both buttons run CheckRange, which stops at the first failed rule, shows a warning and focuses
 * the field at fault. After OK the caller reads the result through the Get* properties; the form
 * writes no table row itself.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Bravotix.Qyd.Sbxm07.FBYJ
{
	/// <summary>把一段发票交给验旧申请单（继续添加时）</summary>
	public delegate void FPYJDataRowHandler(DataRow dataRow);

	/// <summary>
	/// 添加（修改）验旧号段：FormFPYJ opens it to add a range of old invoices
	/// or to change the one it names by selectId. It gives the invoice kinds and the codes of
	/// each (htFpzldm), the invoices bought (FP_GPXX), the ranges already in the request and those
	/// already checked, and the date; so a range is checked against these: a code of the kind
	/// chosen, numbers within a range bought, not already requested or checked, issued by today.
	/// "继续添加" hands a range to the request (addOneRow) and stays open for the next one.
	/// </summary>
	public class FormTJYJHD : Form
	{
		/// <summary>验旧号段的行号（申请单中每行的 ID），各对话框共用</summary>
		public static int Id_Index = 0;

		/// <summary>
		/// Upper bound for the closing issue date, and the fallback for both pickers and for stored
		/// dates that cannot be parsed.
		/// </summary>
		public DateTime Today = DateTime.Today;
		/// <summary>
		/// alFpzldm and alFpzlmc run in parallel: combo position i stands for alFpzldm[i] and
		/// alFpzlmc[i]. The combo is filled from alFpzlmc, so both lists need the same length and
		/// order.
		/// </summary>
		public ArrayList alFpzldm = new ArrayList();
		public ArrayList alFpzlmc = new ArrayList();
		/// <summary>发票种类代码 → 该种类的发票代码（Hashtable 的键）</summary>
		public Hashtable htFpzldm = new Hashtable();
		/// <summary>以前申请过验旧（FormFPYJ 从申报情况中得出）</summary>
		public int iisfirstTicket;
		/// <summary>添加或修改过号段</summary>
		public bool isModified;
		/// <summary>要修改的号段的 ID；新增时为空</summary>
		public string selectId;
		/// <summary>要修改的号段所在的表</summary>
		public DataTable dataTableFpyj;
		/// <summary>
		/// Raised only by 继续添加. The row comes from NewRow and is still detached, so it enters
		/// tosendTable only if a handler adds it.
		/// </summary>
		public event FPYJDataRowHandler addOneRow;

		/// <summary>
		/// When this is null or has no root element, the bought-range rule is skipped entirely.
		/// </summary>
		private XmlDocument xmlFP_GPXX;
		/// <summary>
		/// Used both as the list of ranges to check for overlaps and as the schema for new rows.
		/// 继续添加 does nothing while it is null.
		/// </summary>
		private DataTable tosendTable;
		/// <summary>
		/// Rows of ranges already checked, read through the FPDMchk, FPHSchk and FPHZchk columns.
		/// </summary>
		private DataTable chkTable;

		private ComboBox comboBoxFPZL;
		private TextBox textBoxFPDM;
		private TextBox textBoxQSHM;
		private TextBox textBoxZZHM;
		private DateTimePicker dateTimePickerKPRQS;
		private DateTimePicker dateTimePickerKPRQZ;
		private Button buttonOK;
		private Button buttonAdd;
		private Button buttonCancel;

		public FormTJYJHD()
		{
			InitializeComponent();
		}

		public XmlDocument SetXmlFP_GPXX
		{
			set { xmlFP_GPXX = value; }
		}

		public DataTable SetTosendTable
		{
			set { tosendTable = value; }
		}

		public DataTable SetChkTable
		{
			set { chkTable = value; }
		}

		/// <summary>发票代码</summary>
		public string GetFPID
		{
			get { return textBoxFPDM.Text.Trim(); }
		}

		/// <summary>起始号码</summary>
		public string GetBGNum
		{
			get { return textBoxQSHM.Text.Trim(); }
		}

		/// <summary>终止号码</summary>
		public string GetEDNum
		{
			get { return textBoxZZHM.Text.Trim(); }
		}

		/// <summary>份数：终止号码 - 起始号码 + 1</summary>
		public string GetTotal
		{
			// Throws unless both numbers are digits, so it is read only after CheckRange. For
			// example, 00000101 to 00000150 gives "50"; the leading zeros disappear.
			get { return (long.Parse(GetEDNum) - long.Parse(GetBGNum) + 1).ToString(); }
		}

		public string GetFPZLDM
		{
			// SelectedIndex is -1 when no kind is chosen, which yields an empty string instead of
			// an out-of-range index.
			get { return comboBoxFPZL.SelectedIndex < 0 ? string.Empty : (string)alFpzldm[comboBoxFPZL.SelectedIndex]; }
		}

		public string GetFPZLMC
		{
			get { return comboBoxFPZL.SelectedIndex < 0 ? string.Empty : (string)alFpzlmc[comboBoxFPZL.SelectedIndex]; }
		}

		/// <summary>开具起始日期（yyyyMMdd）</summary>
		public string KPRQ_S
		{
			// Uses the same yyyyMMdd form that ToDate reads back in edit mode.
			get { return dateTimePickerKPRQS.Value.ToString("yyyyMMdd"); }
		}

		/// <summary>开具截止日期（yyyyMMdd）</summary>
		public string KPRQ_Z
		{
			get { return dateTimePickerKPRQZ.Value.ToString("yyyyMMdd"); }
		}

		/// <summary>
		/// Builds six label/input rows 30 pixels apart, and tab order follows the inputs array. The
		/// numbers are limited to 8 characters, Enter triggers OK and Esc triggers Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			comboBoxFPZL = new ComboBox();
			comboBoxFPZL.DropDownStyle = ComboBoxStyle.DropDownList;
			textBoxFPDM = new TextBox();
			textBoxQSHM = new TextBox();
			textBoxZZHM = new TextBox();
			textBoxQSHM.MaxLength = textBoxZZHM.MaxLength = 8;
			dateTimePickerKPRQS = new DateTimePicker();
			dateTimePickerKPRQZ = new DateTimePicker();
			dateTimePickerKPRQS.CustomFormat = dateTimePickerKPRQZ.CustomFormat = "yyyy年MM月dd日";
			dateTimePickerKPRQS.Format = dateTimePickerKPRQZ.Format = DateTimePickerFormat.Custom;
			Control[] inputs = { comboBoxFPZL, textBoxFPDM, textBoxQSHM, textBoxZZHM, dateTimePickerKPRQS, dateTimePickerKPRQZ };
			string[] captions = { "发票种类", "发票代码", "发票起始号码", "发票终止号码", "开具起始时间", "开具截止时间" };
			for (int i = 0; i < inputs.Length; i++)
			{
				Label label = new Label();
				label.Text = captions[i];
				label.Location = new Point(16, 20 + i * 30);
				label.Size = new Size(96, 21);
				label.TextAlign = ContentAlignment.MiddleLeft;
				inputs[i].Location = new Point(120, 20 + i * 30);
				inputs[i].Size = new Size(200, 21);
				inputs[i].TabIndex = i;
				Controls.Add(label);
				Controls.Add(inputs[i]);
			}
			buttonOK = NewButton("确定", 16, new EventHandler(buttonOK_Click));
			buttonAdd = NewButton("继续添加", 120, new EventHandler(buttonAdd_Click));
			buttonCancel = NewButton("取消", 224, new EventHandler(buttonCancel_Click));
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(340, 250);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "添加验旧号段";
			Load += new EventHandler(FormTJYJHD_Load);
		}

		/// <summary>
		/// All three buttons sit on one row at y=208, and each is given its x position.
		/// </summary>
		private Button NewButton(string text, int left, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			button.Location = new Point(left, 208);
			button.Size = new Size(96, 25);
			button.Click += click;
			Controls.Add(button);
			return button;
		}

		/// <summary>列出发票种类；修改时填入所选号段</summary>
		private void FormTJYJHD_Load(object sender, EventArgs e)
		{
			// Clearing first keeps a reopened dialog from listing the kinds twice.
			comboBoxFPZL.Items.Clear();
			foreach (string mc in alFpzlmc)
				comboBoxFPZL.Items.Add(mc);
			// Both pickers start at Today; edit mode then overwrites them with the stored dates.
			dateTimePickerKPRQS.Value = dateTimePickerKPRQZ.Value = Today;
			// In add mode the method stops here, so the 继续添加 button stays visible.
			if (selectId == null || dataTableFpyj == null)
				return;
			Text = "修改验旧号段";
			buttonAdd.Visible = false;
			// Single quotes are doubled so that an ID containing ' still forms a valid Select
			// filter.
			DataRow[] rows = dataTableFpyj.Select("ID='" + selectId.Replace("'", "''") + "'");
			if (rows.Length == 0)
				return;
			// IndexOf gives -1 for a kind that is not in the list, which leaves the combo empty;
			// CheckRange then refuses the range.
			comboBoxFPZL.SelectedIndex = alFpzldm.IndexOf(rows[0]["FPZLDM"] as string);
			textBoxFPDM.Text = rows[0]["FPDM"] as string;
			textBoxQSHM.Text = rows[0]["FPQSHM"] as string;
			textBoxZZHM.Text = rows[0]["FPZZHM"] as string;
			dateTimePickerKPRQS.Value = ToDate(rows[0]["KPRQ_S"] as string);
			dateTimePickerKPRQZ.Value = ToDate(rows[0]["KPRQ_Z"] as string);
		}

		private DateTime ToDate(string yyyyMMdd)
		{
			DateTime date;
			// If parsing fails, Today is returned instead of an exception. For example, "20240230"
			// is not a valid date and falls back to Today.
			return DateTime.TryParseExact(yyyyMMdd, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out date) ? date : Today;
		}

		/// <summary>
		/// Always returns false, so a check can read `return Refuse(...)`.
		/// </summary>
		private bool Refuse(Control control, string message)
		{
			MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			control.Focus();
			return false;
		}

		/// <summary>
		/// Accepts only ASCII 0–9, and an empty string is false. Signs, spaces and other digit
		/// characters are rejected before long.Parse runs.
		/// </summary>
		private static bool IsNumber(string s)
		{
			if (s.Length == 0)
				return false;
			foreach (char c in s)
				if (c < '0' || c > '9')
					return false;
			return true;
		}

		/// <summary>两段号码有重叠</summary>
		private static bool Overlaps(long start, long end, string otherStart, string otherEnd)
		{
			// Both ranges are closed intervals. 100–150 against 140–200 overlap (100<=200 and
			// 150>=140), while 100–150 against 151–200 do not. Another range that cannot be parsed
			// never counts as overlapping.
			long s, e;
			if (!long.TryParse(otherStart, out s) || !long.TryParse(otherEnd, out e))
				return false;
			return start <= e && end >= s;
		}

		/// <summary>检查所填的号段</summary>
		private bool CheckRange()
		{
			// The rules run in order: kind, code, code belonging to the kind, digits, start <=
			// end, dates, bought ranges, pending rows, checked rows.
			if (comboBoxFPZL.SelectedIndex < 0)
				return Refuse(comboBoxFPZL, "请选择发票种类！");
			string fpdm = GetFPID;
			if (fpdm.Length == 0)
				return Refuse(textBoxFPDM, "请输入发票代码！");
			// Each value in htFpzldm is a Hashtable whose keys are the codes valid for that kind.
			Hashtable codes = htFpzldm[GetFPZLDM] as Hashtable;
			if (codes == null || !codes.ContainsKey(fpdm))
				return Refuse(textBoxFPDM, "发票代码与发票种类不符！");
			if (!IsNumber(GetBGNum) || !IsNumber(GetEDNum))
				return Refuse(textBoxQSHM, "发票号码应为数字！");
			// IsNumber has already passed, so these parses see digits only.
			long start = long.Parse(GetBGNum);
			long end = long.Parse(GetEDNum);
			if (start > end)
				return Refuse(textBoxQSHM, "发票起始号码不能大于终止号码！");
			// Only the dates are compared, so times of day are ignored.
			if (dateTimePickerKPRQS.Value.Date > dateTimePickerKPRQZ.Value.Date)
				return Refuse(dateTimePickerKPRQS, "开具起始时间不能晚于开具截止时间！");
			if (dateTimePickerKPRQZ.Value.Date > Today.Date)
				return Refuse(dateTimePickerKPRQZ, "开具截止时间不能晚于当前日期！");
			// 购票信息中有号段时，号码须在其中一段内
			if (xmlFP_GPXX != null && xmlFP_GPXX.DocumentElement != null)
			{
				bool bought = false;
				// The whole range has to fit inside a single bought row with the same code. With
				// bought rows 1–100 and 101–200, the range 90–110 is refused.
				foreach (XmlNode node in xmlFP_GPXX.DocumentElement.SelectNodes("/FP_GPXX/GPXX/Row"))
				{
					long s, e;
					if (node["FPDM"] != null && node["FPDM"].InnerText == fpdm && long.TryParse(node["FPHS"].InnerText, out s) && long.TryParse(node["FPHZ"].InnerText, out e)
						&& start >= s && end <= e)
					{
						bought = true;
						break;
					}
				}
				if (!bought)
					return Refuse(textBoxQSHM, "发票号码不在购票信息的号段内！");
			}
			if (tosendTable != null)
				foreach (DataRow row in tosendTable.Rows)
				{
					// Deleted rows are skipped. In edit mode the row being changed is also skipped
					// so it does not clash with itself; in add mode selectId is null and nothing
					// extra is skipped.
					if (row.RowState == DataRowState.Deleted || (selectId != null && selectId == row["ID"] as string))
						continue;
					if (row["FPDM"] as string == fpdm && Overlaps(start, end, row["FPQSHM"] as string, row["FPZZHM"] as string))
						return Refuse(textBoxQSHM, "该号段与申请单中的号段重叠！");
				}
			// Ranges with the same code that overlap a checked range are refused.
			if (chkTable != null)
				foreach (DataRow row in chkTable.Rows)
					if (row["FPDMchk"] as string == fpdm && Overlaps(start, end, row["FPHSchk"] as string, row["FPHZchk"] as string))
						return Refuse(textBoxQSHM, "该号段的发票已申请过验旧！");
			return true;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (!CheckRange())
				return;
			// Setting DialogResult closes the modal dialog; the caller then reads the Get*
			// properties.
			isModified = true;
			DialogResult = DialogResult.OK;
		}

		/// <summary>把号段交给申请单，清空号码以便填下一段</summary>
		private void buttonAdd_Click(object sender, EventArgs e)
		{
			if (!CheckRange() || tosendTable == null)
				return;
			// NewRow gives the row tosendTable's columns, which must include every field written
			// below.
			DataRow row = tosendTable.NewRow();
			row["FPDM"] = GetFPID;
			row["FPQSHM"] = GetBGNum;
			row["FPZZHM"] = GetEDNum;
			row["FS"] = GetTotal;
			row["FPZLDM"] = GetFPZLDM;
			row["FPZLMC"] = GetFPZLMC;
			row["KPRQ_S"] = KPRQ_S;
			row["KPRQ_Z"] = KPRQ_Z;
			// The ID comes from the static counter shared by all instances and is then
			// incremented, so each later dialog continues the sequence.
			row["ID"] = "" + Id_Index;
			Id_Index++;
			if (addOneRow != null)
				addOneRow(row);
			// The flag is set even if the dialog is later cancelled, so the caller still sees the
			// rows already handed over.
			isModified = true;
			// The kind, the code and the dates are kept, and only the numbers are cleared for the
			// next range.
			textBoxQSHM.Text = textBoxZZHM.Text = string.Empty;
			textBoxQSHM.Focus();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
	}
}
