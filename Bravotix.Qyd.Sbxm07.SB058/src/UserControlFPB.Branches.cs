using System;
using System.Data;
using System.IO;
using System.Xml;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.SB058 {
	/// <summary>
	/// 汇总纳税分支机构分配表：what the A return (part 065) asks of the table besides its own
	/// use in FormSB058: the registration flags it shows the table by, the head office's share
	/// pushed in from the main sheet, and whether the allocation ratios are on record.
	/// </summary>
	public partial class UserControlFPB {
		/// <summary>汇总纳税企业类别、跨地区实施汇总标志、采用企业类别（登记信息）</summary>
		public string HZNSQYLB;
		public string KDQSSZHBZ;
		public string CYQYLB;

		/// <summary>
		/// 主表的分摊数据：the head office's line 分支机构分摊的所得税额 takes fzjgftsdse, and
		/// each branch's 分配税额 is that amount times its 分配比例 (a percent).
		/// </summary>
		public void SetZbData(decimal kftsdse, decimal zjgftsdse, decimal zjgczjzfpsdse, decimal fzjgftsdse) {
			editBoxFPSE.Value = fzjgftsdse;
			foreach (DataRow row in dataTable1.Rows) {
				decimal fpbl = row["FPBL"] is decimal ? (decimal)row["FPBL"] : 0;
				row["FPSE"] = Math.Round(fzjgftsdse * fpbl / 100, 2);
			}
		}

		/// <summary>已下载汇总纳税分支机构的分摊比例（核定数据SB_HZNSFZJG）</summary>
		public bool ExistHD {
			get {
				return NsrEnvironment != null && NsrEnvironment.HedsjDirectory != null && Directory.Exists(NsrEnvironment.HedsjDirectory)
					&& Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*SB_HZNSFZJG*.xml").Length > 0;
			}
		}

		/// <summary>
		/// 新申报表的分支机构：the rows of the branches on record (SB_HZNSFZJG, the newest file), with
		/// their three factors and their share, a fraction there and a percent in the table.
		/// </summary>
		private void LoadBranches() {
			if (!ExistHD || NsrEnvironment.CurFolder != FolderType.ToSend)
				return;
			string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*SB_HZNSFZJG*.xml");
			Array.Sort(files);
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(files[files.Length - 1]);
			foreach (XmlNode node in doc.DocumentElement.SelectNodes("/SB_HZNSFZJG/SYS/Row")) {
				decimal srze = StaticLib.ToDecimal(node["SRE"].InnerText), gzze = StaticLib.ToDecimal(node["GZE"].InnerText), zcze = StaticLib.ToDecimal(node["ZCE"].InnerText);
				dataTable1.Rows.Add(node["NSRSBH"].InnerText, node["FZJGMC"].InnerText, srze, gzze, zcze, srze + gzze + zcze, StaticLib.ToDecimal(node["FPBL"].InnerText) * 100, 0M);
			}
		}

		/// <summary>有分支机构行可以删除</summary>
		public bool CanDelete {
			get { return dataTable1.Rows.Count > 0; }
		}
	}
}
