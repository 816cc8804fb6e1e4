/*
 * Builds an ad-hoc table from any Row elements at any depth of the given XML file. Columns are the
 * union of the rows' child element names, in first-seen order. Setting FileName always rebuilds
 * the list.
 */
using System.Collections;
using System.Windows.Forms;
using System.Xml;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// 增值税多缴数：读核定数据文件（*SB_ZZSDJS*），每个 Row 元素一行，列为 Row 的子元素。
	/// FileName 为空时不显示行。
	/// </summary>
	public class UserControlZZSDJS : UserControlHdList
	{
		public string FileName
		{
			set
			{
				ClearLists();
				if(value == null || value.Length == 0)
				{
					AddList("增值税多缴数", new string[0]);
					return;
				}
				XmlDocument doc = new XmlDocument();
				// With no resolver, external DTDs and entities are not fetched while the file
				// loads.
				doc.XmlResolver = null;
				doc.Load(value);
				XmlNodeList rows = doc.DocumentElement.SelectNodes("//Row");
				ArrayList columns = new ArrayList();
				// For example, rows with children A,B and B,C give columns A, B, C. The first row
				// shows an empty C, and the second an empty A.
				foreach(XmlNode row in rows)
					foreach(XmlNode child in row.ChildNodes)
						if(child.NodeType == XmlNodeType.Element && !columns.Contains(child.Name))
							columns.Add(child.Name);
				ListView list = AddList("增值税多缴数", (string[])columns.ToArray(typeof(string)));
				foreach(XmlNode row in rows)
				{
					string[] values = new string[columns.Count];
					for(int i = 0; i < columns.Count; i++)
					{
						XmlElement element = row[(string)columns[i]];
						values[i] = element == null ? string.Empty : element.InnerText;
					}
					list.Items.Add(new ListViewItem(values));
				}
				FitColumns(list);
			}
		}
	}
}
