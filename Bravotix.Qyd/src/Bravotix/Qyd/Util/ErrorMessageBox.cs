/*
 * Shows errors in a modal FormShowErrorMessage and lazily loads per-error help from an XML file.
 * ErrorMessageList reads each ErrMsg child of the file's root, stores its OuterXml keyed by the Id
 * text, and caches the table. FormShowErrorMessage looks an error id up in that table, and
 * FormHelpInfo transforms the matching XML with the sheet named by XslFileName. Set
 * ErrorMessageFileName before the first successful read of ErrorMessageList, because a filled
 * table is never reloaded.
 */
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.IO;


///<summary>
/// 为企业端提供统一的错误消息显示页面
/// 客户端用法
/// 1.调用ErrorMessageBox.Show(messageId,message)
/// 2.查找ErrorMessageBox.ErrorMessageList 得到errorMessage,如果有，则弹出该消息
/// </summary>
namespace Bravotix.Qyd.Util
{
	/// <summary>
	/// ErrorMessageShow 的摘要说明。
	/// 错误消息显示页面类,以一种一致的模式向用户显示错误消息
	/// </summary>
	public class ErrorMessageBox
	{

	
		private static Hashtable errorMessageList;

		private static string errerMessageFileName;

		private static string xslFileName;

		/// <summary>
		/// 是否显示消息联单按钮
		/// </summary>
		public static bool ShowTEButton = false;

		/// <summary>
		/// 错误消息文件名 ，可通过前置机配置文件设置
		/// </summary>
		public static string ErrorMessageFileName
		{
			set{errerMessageFileName = value;}
		}

		/// <summary>
		/// xsl文件路径
		/// </summary>
		public static string XslFileName
		{
			get{return xslFileName;}
			set{xslFileName = value;}
		}

		public static Hashtable ErrorMessageList
		{	
			
			get{
				// Only a null table triggers loading. A missing file or sheet, an exception, or a
				// file with no usable Id leaves it null, so the file is read again on every later
				// access.
				if(errorMessageList == null)
				{
					try{
						string path = errerMessageFileName;
						if(path == null || path.Length == 0)
							path = Application.StartupPath+"\\ErrorMessage.xml";

						if(!File.Exists(path))
							return null;

						// File.Exists is false for a null or unset path, so the sheet falls back
						// to the default beside the program; if neither exists, no table is built.
						if(!File.Exists(xslFileName))
							if(File.Exists(Application.StartupPath+@"\Bravotix.Qyd.Style.ShowError.xsl"))
								xslFileName = Application.StartupPath+"\\Bravotix.Qyd.Style.ShowError.xsl";
							else
								return null;

						XmlDocument doc = new XmlDocument();
						doc.XmlResolver = null;

						doc.Load(path);

						XmlElement root = doc.DocumentElement;

						XmlNodeList list=	root.SelectNodes("ErrMsg");

						if(list != null && list.Count > 0)
						{
							for(int i=0;i< list.Count;i++)
							{
								XmlNode node = list.Item(i);
								if(node != null)
								{
									XmlNode id = node.SelectSingleNode("Id");
									if(id != null && id.InnerText != null && id.InnerText.Length > 0)
									{
										if(errorMessageList == null)
											errorMessageList = new Hashtable();

                                        // Add throws on a repeated Id. The empty catch then keeps
                                        // the entries read so far as a non-null table, so the rest
                                        // of the file is never loaded.
                                        errorMessageList.Add(id.InnerText, node.OuterXml);
									}
								}
							}
						}
					}
					catch
					{
					}

				}

				return errorMessageList;
			}
		}





		public static void Show(string id,string message)
		{
			// An empty second id means the dialog's ID "04" branch never applies.
			Show(id,message,string.Empty);
		}

		/// <summary>
		/// 显示错误消息 
		/// </summary>
		/// <param name="id">错误标识</param>
		/// <param name="message">消息</param>
		public static void Show(string id,string message,string id2)
		{


			FormShowErrorMessage frm = new FormShowErrorMessage();
			frm.ErrorId = id;
            frm.ID = id2;
			frm.ErrorMessage = message;

			frm.ShowDialog();


		}


	}
}
