namespace Bravotix.Qyd.Forms
{
	/// <summary>
	/// 报表体中的一张表：a StatementGridPage over one table of the data's Body (ZCFZB, LRB ...), whose
	/// head and rows the part's data classes hold. LoadZenmetorControl shows the table's rows (行次
	/// HC, 项目 XMMC and the amounts) and the period; Save writes the table with its head (表代码,
	/// 编制单位, 编制日期, 纳税人内码与识别号) and the rows shown.
	/// </summary>
	public class StatementTablePage : StatementGridPage
	{
		private string table, headElement, rowElement;
		private string[] elements;

		/// <param name="title">报表名称</param>
		/// <param name="xslKey">表单代码（签名条目的BDID）</param>
		/// <param name="table">报表体中本表的元素</param>
		/// <param name="headElement">表头的元素</param>
		/// <param name="rowElement">各行的元素</param>
		/// <param name="amountElements">各行中金额的元素</param>
		/// <param name="amountCaptions">金额列的标题</param>
		public StatementTablePage(string title, string xslKey, string table, string headElement, string rowElement, string[] amountElements, params string[] amountCaptions)
			: base(title, xslKey, "行次", amountCaptions)
		{
			this.table = table;
			this.headElement = headElement;
			this.rowElement = rowElement;
			elements = new string[amountElements.Length + 2];
			elements[0] = "HC";
			elements[1] = "XMMC";
			amountElements.CopyTo(elements, 2);
		}

		public override void LoadZenmetorControl()
		{
			object body = ZenmetorData == null ? null : DataElements.Get(ZenmetorData, "Body");
			ReadTable(body == null ? null : DataElements.Get(body, table), rowElement, elements);
			base.LoadZenmetorControl();
			SetDateTimePickerSsq(SSQS);
		}

		public override void Save(object sender)
		{
			object data = DataElements.New(DataElements.Get(sender, "Body"), table);
			WriteHead(DataElements.New(data, headElement));
			WriteRows(data, rowElement, elements);
		}

		/// <summary>表头：表代码、编制单位、编制日期、纳税人内码与识别号</summary>
		protected virtual void WriteHead(object head)
		{
			DataElements.Set(head, "FBDM", XSLKey);
			DataElements.Set(head, "BZDW", NsrBasicInfor.Nsrmc);
			DataElements.Set(head, "BZRQ", NsrEnvironment.CurDate.ToString("yyyyMMdd"));
			DataElements.Set(head, "NSRNM", NsrBasicInfor.Nsrnm);
			DataElements.Set(head, "NSRSBH", NsrBasicInfor.Nsrsbh);
		}
	}
}
