using System;
using System.Reflection;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Forms
{
	/// <summary>
	/// 报表数据的元素：the parts' data classes of one kind of statement differ in type (each part has
	/// its own Kjbb, Head ...) but carry the same XML elements (Head, Body, CASign; NSRSBH ... SE in
	/// the head; A1..An in a row), written as a field or property of that name or as one that
	/// XmlElement gives that name. The written statement pages and forms read and write them
	/// through here.
	/// </summary>
	public static class DataElements
	{
		/// <summary>写作元素 element 的字段或属性（其名或其 XmlElement 名）</summary>
		private static MemberInfo MemberOf(Type type, string element)
		{
			MemberInfo member = (MemberInfo)type.GetField(element) ?? type.GetProperty(element);
			if (member != null)
				return member;
			foreach (MemberInfo each in type.GetMembers())
				if (each is FieldInfo || each is PropertyInfo)
					foreach (XmlElementAttribute attribute in each.GetCustomAttributes(typeof(XmlElementAttribute), false))
						if (attribute.ElementName == element)
							return each;
			throw new MissingFieldException(type.Name, element);
		}

		/// <summary>元素 element 的类型</summary>
		public static Type TypeOf(Type type, string element)
		{
			MemberInfo member = MemberOf(type, element);
			return member is FieldInfo ? ((FieldInfo)member).FieldType : ((PropertyInfo)member).PropertyType;
		}

		public static object Get(object data, string element)
		{
			MemberInfo member = MemberOf(data.GetType(), element);
			return member is FieldInfo ? ((FieldInfo)member).GetValue(data) : ((PropertyInfo)member).GetValue(data, null);
		}

		public static void Set(object data, string element, object value)
		{
			MemberInfo member = MemberOf(data.GetType(), element);
			if (member is FieldInfo)
				((FieldInfo)member).SetValue(data, value);
			else
				((PropertyInfo)member).SetValue(data, value, null);
		}

		/// <summary>新建元素 element（其类型）并写入数据</summary>
		public static object New(object data, string element)
		{
			object value = Activator.CreateInstance(TypeOf(data.GetType(), element));
			Set(data, element, value);
			return value;
		}
	}
}
