using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using Bravotix.Qyd.Net;

namespace Bravotix.Qyd.Data.XTCS
{
	/// <summary>
	/// 网站：one site of the system parameters (XTCS.xml, /XTCS/WZH/Wz), the tax bureau's server a
	/// group of accounts files to. The account and group configs keep it as their Wz element, with
	/// the address in use (ServerURL).
	/// </summary>
	[XmlRoot("Wz")]
	public class TypeWzdm
	{
		/// <summary>网站代码</summary>
		public string WZDM;
		/// <summary>网站名称</summary>
		public string WZMC;
		/// <summary>主地址</summary>
		public string MainURL;
		/// <summary>当前使用的地址</summary>
		public string ServerURL;
		/// <summary>热线电话</summary>
		public string RXDH;
		/// <summary>服务网站主页</summary>
		public string FW_URL;
		/// <summary>联系我们</summary>
		public string LXWM_URL;
		/// <summary>错误报告的收件地址；为空时不提供发送错误报告</summary>
		public string CWBG_EMAIL;

		/// <summary>本次检测中没有应答的地址</summary>
		private ArrayList failedURLs = new ArrayList();

		/// <summary>
		/// 取得可用的地址：the address in use, else the main address, leaving out failedURL.
		/// Null when none is left.
		/// </summary>
		public string GetURL(string failedURL)
		{
			foreach (string url in URLs(null))
			{
				if (url != failedURL)
					return url;
			}
			return null;
		}

		/// <summary>
		/// 检测网络：asks the server for its time at each address in turn (the fixed address alone
		/// when one is set; else the address in use, then the main address) and keeps the first that
		/// answers as ServerURL. Addresses that did not answer are skipped until ResumeURLs. Throws
		/// the last WebException when none answers.
		/// </summary>
		public DateTime CheckURLList(string fixedURL, HttpClient httpClient)
		{
			WebException lastException = null;
			foreach (string url in URLs(fixedURL))
			{
				if (failedURLs.Contains(url))
					continue;
				httpClient.Config.Url = url;
				try
				{
					DateTime serverDate = httpClient.Fuwqsj();
					ServerURL = url;
					return serverDate;
				}
				catch (WebException e)
				{
					failedURLs.Add(url);
					lastException = e;
				}
			}
			if (lastException == null)
				lastException = new WebException("没有可用的服务器地址", WebExceptionStatus.ConnectFailure);
			throw lastException;
		}

		/// <summary>重新检测全部地址</summary>
		public void ResumeURLs()
		{
			failedURLs.Clear();
		}

		private ArrayList URLs(string fixedURL)
		{
			ArrayList urls = new ArrayList();
			if (fixedURL != null && fixedURL.Trim().Length > 0)
			{
				urls.Add(fixedURL.Trim());
				return urls;
			}
			if (ServerURL != null && ServerURL.Length > 0)
				urls.Add(ServerURL);
			if (MainURL != null && MainURL.Length > 0 && !urls.Contains(MainURL))
				urls.Add(MainURL);
			return urls;
		}

		/// <summary>读取Wz元素；null when there is none</summary>
		public static TypeWzdm Deserialize(XmlNode node)
		{
			if (node == null)
				return null;
			XmlSerializer serializer = new XmlSerializer(typeof(TypeWzdm), new XmlRootAttribute(node.Name));
			return serializer.Deserialize(new XmlNodeReader(node)) as TypeWzdm;
		}

		/// <summary>生成document的Wz元素；null when wz is null</summary>
		public static XmlElement GetXmlElement(XmlDocument document, TypeWzdm wz)
		{
			if (wz == null)
				return null;
			XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
			namespaces.Add("", "");
			StringWriter writer = new StringWriter();
			new XmlSerializer(typeof(TypeWzdm)).Serialize(writer, wz, namespaces);
			XmlDocument wzDocument = new XmlDocument();
			wzDocument.LoadXml(writer.ToString());
			return document.ImportNode(wzDocument.DocumentElement, true) as XmlElement;
		}
	}

	/// <summary>
	/// 运行参数：one YXCSH item of the system parameters. No code reads its content yet.
	/// </summary>
	public class TypeCs
	{
	}
}
