// Stand-in for agsXMPP (the XMPP client library), as its callers use it
// (005 FormMainFrame and the messenger of 095, VelvaTo.Messenger). See XmppClientConnection.cs.
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace agsXMPP.Xml.Dom
{
	/// <summary>
	/// 一个 XML 元素（XMPP 的节或其子元素）：名称、命名空间、属性、文本和子元素。
	/// </summary>
	public class Element
	{
		const string XmlNamespace = "http://www.w3.org/XML/1998/namespace";

		readonly Dictionary<string, string> attributes = new Dictionary<string, string>();
		readonly List<Element> childNodes = new List<Element>();

		/// <summary>
		/// TagName, Namespace and Value are internal fields in this stub, as are the methods below.
		/// In agsXMPP, Element exposes these as public members.
		/// </summary>
		internal string TagName;
		/// <summary>命名空间；null 表示沿用父元素的默认命名空间。</summary>
		internal string Namespace;
		/// <summary>元素的文本。</summary>
		internal string Value;

		internal Element(string tagName) : this(tagName, null)
		{
		}

		internal Element(string tagName, string ns)
		{
			TagName = tagName;
			Namespace = ns;
		}

		internal List<Element> ChildNodes
		{
			get { return childNodes; }
		}

		internal string GetAttribute(string name)
		{
			string value;
			return attributes.TryGetValue(name, out value) ? value : null;
		}

		/// <summary>设置属性；值为 null 时去掉该属性。</summary>
		internal void SetAttribute(string name, string value)
		{
			if(value == null)
				attributes.Remove(name);
			else
				attributes[name] = value;
		}

		internal void AddChild(Element e)
		{
			childNodes.Add(e);
		}

		/// <summary>第一个名为 tagName 的子元素，没有时为 null。</summary>
		internal Element SelectSingleElement(string tagName)
		{
			foreach(Element e in childNodes)
				if(e.TagName == tagName)
					return e;
			return null;
		}

		/// <summary>名为 tagName 的子元素的文本，没有时为 null。</summary>
		internal string GetTag(string tagName)
		{
			Element e = SelectSingleElement(tagName);
			return e == null ? null : (e.Value ?? string.Empty);
		}

		/// <summary>设置名为 tagName 的子元素的文本；值为 null 时去掉该子元素。</summary>
		internal void SetTag(string tagName, string value)
		{
			Element e = SelectSingleElement(tagName);
			if(value == null)
			{
				if(e != null)
					childNodes.Remove(e);
				return;
			}
			if(e == null)
			{
				e = new Element(tagName);
				childNodes.Add(e);
			}
			e.Value = value;
		}

		public override string ToString()
		{
			StringWriter sw = new StringWriter();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = true;
			settings.ConformanceLevel = ConformanceLevel.Fragment;
			using(XmlWriter w = XmlWriter.Create(sw, settings))
				Write(w);
			return sw.ToString();
		}

		internal void Write(XmlWriter w)
		{
			w.WriteStartElement(null, TagName, Namespace);
			foreach(KeyValuePair<string, string> a in attributes)
			{
				if(a.Key.StartsWith("xml:"))
					w.WriteAttributeString("xml", a.Key.Substring(4), XmlNamespace, a.Value);
				else
					w.WriteAttributeString(a.Key, a.Value);
			}
			if(!string.IsNullOrEmpty(Value))
				w.WriteString(Value);
			foreach(Element e in childNodes)
				e.Write(w);
			w.WriteEndElement();
		}

		/// <summary>
		/// 从读到元素开始处的 reader 读出整个元素，停在它的结束处（不多读）。
		/// jabber:client 的 message 读成 Message。
		/// </summary>
		internal static Element Read(XmlReader r)
		{
			Element e = r.LocalName == "message" && r.NamespaceURI == "jabber:client"
				? new agsXMPP.protocol.client.Message()
				: new Element(r.LocalName, r.NamespaceURI);
			if(r.MoveToFirstAttribute())
			{
				do
				{
					if(r.NamespaceURI.Length == 0 || r.NamespaceURI == XmlNamespace)
						e.attributes[r.Name] = r.Value;
				}
				while(r.MoveToNextAttribute());
				r.MoveToElement();
			}
			if(r.IsEmptyElement)
				return e;
			while(r.Read())
			{
				switch(r.NodeType)
				{
					case XmlNodeType.Element:
						e.childNodes.Add(Read(r));
						break;
					case XmlNodeType.Text:
					case XmlNodeType.CDATA:
					case XmlNodeType.Whitespace:
					case XmlNodeType.SignificantWhitespace:
						e.Value += r.Value;
						break;
					case XmlNodeType.EndElement:
						return e;
				}
			}
			throw new EndOfStreamException();
		}
	}
}
