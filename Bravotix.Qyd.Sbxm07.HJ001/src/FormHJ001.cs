/*
 * Collects encrypted income-tax settlement files from the user, decrypts and unzips them, and
 * turns them into signed submission XML files in the to-send directory. buttonBrowse_Click passes
 * each chosen .hsqj file through Decrypt and GetControlDocument. That fills hsqjDocument,
 * glqyDocument and the header fields (version, year, tax amount, collection method, statement
 * type), and LoadFile draws a row for the file. buttonOK_Click then runs SaveValidate and builds
 * xmlDocument once for form code HJ004 and once for HJ005, depending on which documents exist. It
 * copies the source files beside the output, signs an XSL-transformed digest and saves.
 * LoadZenmetorData rebuilds fileList from a saved submission, and LoadZenmetorControl then redraws
 * the rows, so it must run after it.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Xml.XPath;

using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Zip;

namespace Bravotix.Qyd.Sbxm07.HJ001
{
	/// <summary>
	/// Submission form plugin that overrides the SbxmBase hooks GetSbxmAbstract, LoadZenmetorData,
	/// LoadZenmetorControl, GenerateSBKZRows, GetDataFileList and DeleteToSendSbxm. Every file it
	/// accepts is tracked in fileList and shown as one row in panelFileList.
	/// </summary>
	public class FormHJ001 : Bravotix.Qyd.Data.SbxmBase
	{
		#region ------------------Constant

		/// <summary>
		/// Value stored in fileList for every accepted .hsqj file, and the fileNames key for its
		/// display name; buttonOK_Click refuses to run unless some entry carries it.
		/// </summary>
		private const string qysdsVersion = "1.000";
		/// <summary>
		/// Used only as a fileNames key, to name the related-party report in CreateHJXml error
		/// messages.
		/// </summary>
		private const string glqyVersion = "B20100310";
		private const string kcVersion = "D20100310";
		/// <summary>
		/// Compared case-insensitively with FileInfo.Extension, which includes the leading dot.
		/// </summary>
		private const string hsqjExtension = ".hsqj";
		/// <summary>
		/// Root element name and connectionList key for the related-party section; CreateHJXml also
		/// uses it to select the B1 sheet layout.
		/// </summary>
		private const string glqyKey = "GLQYXX";
		/// <summary>
		/// When passed as rootName, CreateHJXml switches sheets whose name starts with "FB51-" to
		/// the fixed-header plus row-list layout.
		/// </summary>
		private const string kcKey = "JJKCXX";
		/// <summary>
		/// Always shown prefixed with the file name whenever a worksheet cannot be found or read.
		/// </summary>
		private const string fileErrorMessage = "文件格式错误，不能提交！请确认使用了正确的汇算清缴客户端填写数据，同时文件未损坏！";

		#endregion

		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private Panel panelFileList;

		private Label labelQYSDS;

		#region -----------------Member Variables

		/// <summary>
		/// Maps source file path to a version tag. StringDictionary stores keys in lower case,
		/// which is why every path comparison below ignores case, and Add throws on a duplicate
		/// path.
		/// </summary>
		private StringDictionary fileList = new StringDictionary();
		/// <summary>
		/// Header fields below are overwritten by each call to GetControlDocument, so they describe
		/// the most recently parsed file.
		/// </summary>
		private string hsqjVersion = string.Empty;
		private string ssnd = string.Empty;

		/// <summary>
		/// Outgoing submission: an HSQJ root with a gb2312 declaration, so Save writes text in that
		/// code page. buttonOK_Click empties and refills it for each form code.
		/// </summary>
		private XmlDocument xmlDocument;
		/// <summary>
		/// Main and related-party documents of the last decrypted archive; either stays null when
		/// the archive lacked that kind of entry.
		/// </summary>
		private XmlDocument hsqjDocument = null;
		private XmlDocument glqyDocument = null;
		/// <summary>
		/// Statement type from JBXX/CWBBMC; shown in the success message and used by CreateHJXml as
		/// a table-name prefix filter.
		/// </summary>
		private string cwbbID = string.Empty;
		private StringDictionary qybdbs = new StringDictionary();
		/// <summary>
		/// Tax amount text; it starts as "0" so decimal.Parse in the success message succeeds even
		/// when no file was parsed.
		/// </summary>
		private string seString = "0";

		/// <summary>
		/// Previously saved files the user removed or replaced; they are deleted from disk only
		/// after a successful OK.
		/// </summary>
		private StringCollection deleteList = new StringCollection();
		private StringDictionary fileNames = new StringDictionary();
		/// <summary>
		/// Raw, still-encrypted bytes of the last file read by Decrypt.
		/// </summary>
		private byte[] hsqjFileBytes;
		private string zsfs = string.Empty;
		#endregion
		/// <summary>
		/// Open OleDb connections keyed by section name; CloseAllConnection closes and clears them.
		/// </summary>
		private Hashtable connectionList = new Hashtable();
		/// <summary>
		/// Template describing which sheets and cells each section contains, reloaded from the
		/// embedded resource named by qysdsHJFile on every CreateHJXml call.
		/// </summary>
		private XmlDocument hjXmlDocument = new XmlDocument();
		private string[] attachments;
		private OleDbConnection qysdsConnection;
		/// <summary>
		/// Files found listed in the saved submission when it was reopened in the 待发送 folder;
		/// removing one of them queues it in deleteList.
		/// </summary>
		private StringCollection loadedFileList = new StringCollection();
		/// <summary>
		/// Overwritten from JBXX/SBBDM in GetControlDocument.
		/// </summary>
		private string hjdm = "HJ004";
		private string qysdsRootName = string.Empty;
        private string qysdsHJFile = "Bravotix.Qyd.Sbxm07.HJ001.HJ001.xml";
		private System.ComponentModel.Container components = null;

		public FormHJ001()
		{
			InitializeComponent();

			// The declaration and root are created once; later passes clear only the root's
			// children, so both survive.
			xmlDocument = new XmlDocument();
			xmlDocument.AppendChild(xmlDocument.CreateXmlDeclaration("1.0", "gb2312", string.Empty));
			xmlDocument.AppendChild(xmlDocument.CreateElement("HSQJ"));

			// Display names looked up by version tag in prompts and error messages.
			fileNames.Add(qysdsVersion, "汇算清缴客户端");
			fileNames.Add(glqyVersion, "企业年度关联业务往来报告表");
            
            // Maps table codes to their Chinese display names.
            qybdbs.Add("C101_4" , "所有者权益变动表");
            qybdbs.Add("C102_5" , "所有者权益（或股东权益）增减变动表");
            qybdbs.Add("C115_3" , "成员权益变动表");
            qybdbs.Add("C117_5", "所有者权益（或股东权益）增减变动表");
            qybdbs.Add("C201_4" , "所有者权益变动表");
			qybdbs.Add("C202_4" , "所有者权益变动表");
            qybdbs.Add("C203_4" , "所有者权益变动表");
            qybdbs.Add("C204_4" , "所有者权益变动表");
       
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormHJ001));
			this.labelTitle = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.panelFileList = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelQYSDS = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			// 
			// labelTitle
			// 
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTitle.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelTitle.Location = new System.Drawing.Point(0, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(562, 48);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "企业所得税汇算清缴申报数据";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.label1.Location = new System.Drawing.Point(32, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(496, 23);
			this.label1.TabIndex = 1;
			this.label1.Text = "第一步：根据税务机关要求，从上海税务网站下载并填写对应的客户端：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(32, 116);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(136, 23);
			this.label3.TabIndex = 3;
			this.label3.Text = "第二步：添加申报数据";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(243)))), ((int)(((byte)(233)))));
			this.buttonBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonBrowse.Location = new System.Drawing.Point(168, 116);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.TabIndex = 4;
			this.buttonBrowse.Text = "添加(&B)";
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// panelFileList
			// 
			this.panelFileList.AutoScroll = true;
			this.panelFileList.Location = new System.Drawing.Point(80, 140);
			this.panelFileList.Name = "panelFileList";
			this.panelFileList.Size = new System.Drawing.Size(456, 72);
			this.panelFileList.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(32, 220);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(504, 23);
			this.label4.TabIndex = 6;
			this.label4.Text = "第三步：按下方的[确定]按钮完成添加操作。";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(32, 244);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(504, 23);
			this.label5.TabIndex = 7;
			this.label5.Text = "第四步：使用主界面的“发送报表”功能，向税务机关发送申报数据、收取回执。";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonOK
			// 
			this.buttonOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(243)))), ((int)(((byte)(233)))));
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.Location = new System.Drawing.Point(320, 292);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 8;
			this.buttonOK.Text = "确定(&O)";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(243)))), ((int)(((byte)(233)))));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Location = new System.Drawing.Point(408, 292);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "取消(&C)";
			// 
			// labelQYSDS
			// 
			this.labelQYSDS.AutoSize = true;
			this.labelQYSDS.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelQYSDS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelQYSDS.ForeColor = System.Drawing.Color.Blue;
			this.labelQYSDS.Location = new System.Drawing.Point(80, 86);
			this.labelQYSDS.Name = "labelQYSDS";
			this.labelQYSDS.Size = new System.Drawing.Size(153, 17);
			this.labelQYSDS.TabIndex = 10;
			this.labelQYSDS.Text = "企业所得税汇算清缴客户端";
			this.labelQYSDS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.labelQYSDS.Click += new System.EventHandler(this.labelQYSDS_Click);
			// 
			// FormHJ001
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(562, 340);
			this.Controls.Add(this.labelQYSDS);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.panelFileList);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labelTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormHJ001";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "企业所得税汇算清缴申报数据";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Reads the file in 100-byte chunks and feeds each chunk both into hsqjFileBytes and into
		/// a DES decrypting CryptoStream that writes to memory. The key and IV are fixed, so every
		/// .hsqj file must be encrypted with that same pair. A wrong key or damaged padding throws
		/// when the stream is closed, and callers catch it; the file stream is closed in every
		/// case.
		/// </summary>
		private byte[] Decrypt(string fileName)
		{
			byte[] key = Encoding.UTF8.GetBytes("KEY_HERE");
			byte[] iv = {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};

			FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
			byte[] result = null;
			try
			{
				byte[] buffer = new byte[100];
				long offset = 0;
				long fileLength = fileStream.Length;
				// Sized from the length read up front; offset advances by the bytes actually read,
				// since Read may return fewer than 100.
				hsqjFileBytes = new byte[fileLength];
				int byteRead;

				DESCryptoServiceProvider des = new DESCryptoServiceProvider();
				MemoryStream memStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memStream, des.CreateDecryptor(key,iv), CryptoStreamMode.Write);

				while(offset < fileLength)
				{
					byteRead = fileStream.Read(buffer, 0, 100);

					Array.Copy(buffer, 0, hsqjFileBytes, offset, byteRead);


					cryptoStream.Write(buffer, 0, byteRead);
					offset += byteRead;
				}

				// Closing flushes the final block and strips padding; it must happen before
				// ToArray or the last block is lost.
				cryptoStream.Close();

				result = memStream.ToArray();
			}
			finally
			{
				fileStream.Close();
			}

			return result;
		}

		/// <summary>
		/// Unzips the decrypted bytes and loads every entry as gb2312 XML, sorting entries by name
		/// into glqyDocument or hsqjDocument. Header fields are read from each entry in turn, so
		/// with two entries the values come from whichever the Hashtable enumerates last. An entry
		/// without the JBXX nodes makes SelectSingleNode return null, and the InnerText access then
		/// throws.
		/// </summary>
		private void GetControlDocument(byte[] zippedBytes)
		{
			// Resetting first keeps documents from a previous archive from surviving when this one
			// is empty or holds only one kind.
			hsqjDocument = glqyDocument = null;
			
			Hashtable htUnzippedFiles = ZipUtility.UnzipBytes2Table(zippedBytes);

			if (htUnzippedFiles.Count == 0)
				return;

			IDictionaryEnumerator idic =  htUnzippedFiles.GetEnumerator();

			MemoryStream ms;
			XmlDocument document;
			StreamReader sr;

			while (idic.MoveNext())
			{
				ms = idic.Value as MemoryStream;
				document = new XmlDocument();
				// A null resolver stops DTDs and external entities from being fetched while
				// loading.
				document.XmlResolver = null;
				sr = new StreamReader(ms, Encoding.GetEncoding("gb2312"));
				try
				{
					document.Load(sr);
				}
				finally
				{
					sr.Close();
				}

				// Entries ending in "_GLJY.xml" are the related-party report; any other entry is
				// taken as the main settlement form.
				if ((idic.Key as string).EndsWith("_GLJY.xml"))
					glqyDocument = document;
				else
					hsqjDocument = document;

				hjdm = document.DocumentElement.SelectSingleNode("JBXX/SBBDM").InnerText;
				hsqjVersion = document.DocumentElement.SelectSingleNode("JBXX/VERSION").InnerText;
				
				seString = document.DocumentElement.SelectSingleNode("JBXX/SE").InnerText;

				// An empty SE becomes "0" so later decimal parsing does not fail.
				if (seString.Length == 0)
					seString = "0";
				//企业所得税A类汇算申报表
				zsfs = document.DocumentElement.SelectSingleNode("JBXX/ZSFS").InnerText;
				cwbbID = document.DocumentElement.SelectSingleNode("JBXX/CWBBMC").InnerText;
				//所属年度
				ssnd = document.DocumentElement.SelectSingleNode("JBXX/SSND").InnerText;
			}
		}
		
		/// <summary>
		/// Handles multi-select. For each .hsqj file, a decryption or parse failure logs the error,
		/// shows a message and skips the file. A file that passes the version and year checks
		/// replaces any file already tagged qysdsVersion, after the user confirms.
		/// </summary>
		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dlg = new  OpenFileDialog();
			dlg.Multiselect = true;
			
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				FileInfo fileInfo;
				foreach(string file in dlg.FileNames)
				{
					fileInfo = new FileInfo(file);
					
					if (string.Compare(fileInfo.Extension, hsqjExtension, true) == 0)
					{
						byte[] bytes = null;

						try
						{
							bytes = Decrypt(file);						
						}
						catch(Exception ex)
						{
							StaticLib.WriteLog(ex.ToString());
							MessageBox.Show(this, "无效汇算清缴申报文件！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
							continue;
						}

						try
						{
							GetControlDocument(bytes);
						}
						catch(Exception ex)
						{
							StaticLib.WriteLog(ex.ToString());
							try
							{
								// Dumps the decrypted archive into the Log folder under the
								// startup path for diagnosis; errors during this extraction are
								// ignored.
								ZipUtility.UnzipBytesToDirectory(bytes, Path.Combine(Application.StartupPath, "Log"));
							}
							catch{}
							MessageBox.Show(this, "无效汇算清缴文件！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
							continue;
						}

						if (hsqjDocument != null || glqyDocument != null)
						{
							// This is a string comparison, not a numeric one, so "1.2" passes
							// because it sorts after "1.107", while "1.1" is rejected.
							if (string.Compare(hsqjVersion, "1.107", true) < 0)
							{
								MessageBox.Show(this, "文件版本不正确，不能添加！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
								hsqjDocument = glqyDocument = null;
								continue;
							}

							// The declared tax year must equal this literal exactly; on rejection
							// both documents are cleared so buttonOK_Click cannot use them.
							if (ssnd != "2015")
							{
								MessageBox.Show(this, "所属年度不正确，不能添加！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
								hsqjDocument = glqyDocument = null;
								continue;
							}

							// Every accepted file carries the same tag, so only one is kept.
							// Answering No skips the new file entirely, with no row drawn.
							if (fileList.ContainsValue(qysdsVersion))
							{
								if (MessageBox.Show(this, fileNames[qysdsVersion] + "已存在，是否覆盖？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
									continue;
								else
								{
									// The new file's name is passed so an old file with the same
									// name is not queued for deletion, because the later copy into
									// the to-send folder overwrites it anyway.
									DeleteFile(qysdsVersion, fileInfo.Name);
								}
							}
							
							fileList.Add(file, qysdsVersion);
							
						}
					}
					
					// Runs for every chosen file that was not skipped by continue, including files
					// with other extensions and archives yielding no document. Those get a row but
					// are never added to fileList.
					LoadFile(fileInfo.FullName);
				}
			}	
		}

		/// <summary>
		/// Finds the first fileList entry tagged fileVersion, removes its row, and queues the file
		/// for deletion if it came from the saved submission and its name differs from file2Delete.
		/// It then removes the entry and stops, because continuing to enumerate after Remove would
		/// throw.
		/// </summary>
		private void DeleteFile(string fileVersion, string file2Delete)
		{
			FileInfo fileInfo;

			foreach(string filePath in fileList.Keys)
			{
				if (fileList[filePath] == fileVersion)
				{
					// Row panels carry the source path in Tag (see LoadFile).
					foreach(Control control in panelFileList.Controls)
						if (string.Compare(control.Tag as string, filePath, true) == 0)
						{
							RemoveFileControl(control);
							break;
						}

					fileInfo = new FileInfo(filePath);

					if (string.Compare(fileInfo.Name, file2Delete, true) != 0)
					{
						foreach(string loadedFile in loadedFileList)
							if (string.Compare(loadedFile, filePath, true) == 0)
							{
								if (!ExistInDeleteList(filePath))
									deleteList.Add(filePath);
								break;
							}
					}

					fileList.Remove(filePath);
					break;
				}
			}
		}

		/// <summary>
		/// Builds the header summary for the current form code from NsrEnvironment and the parsed
		/// tax amount; buttonOK_Click copies it into the Head element.
		/// </summary>
		public override SbxmAbstract GetSbxmAbstract()
		{
			SbxmAbstract sbxmAbstract = new SbxmAbstract();
			sbxmAbstract.Nsrmc = NsrEnvironment.Nsrmc;
			sbxmAbstract.Nsrsbh = NsrBasicInfor.Nsrsbh;
			// The ",CASign" suffix marks the entry as signed.
			sbxmAbstract.Sbbdm = NsrEnvironment.SBXMDM + ",CASign";
			sbxmAbstract.Sbblx = "0";
			sbxmAbstract.Sbbmc = NsrEnvironment.SBXMMC + ",CA签名";
			sbxmAbstract.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			sbxmAbstract.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // HJ005 always reports zero tax; otherwise thousands separators are stripped, so
            // "1,234.50" becomes "1234.50".
            sbxmAbstract.SE = NsrEnvironment.SBXMDM=="HJ005"?"0":this.seString.Replace(",",string.Empty);
			try
			{
				// Parsing only validates the text; anything unparsable is reported as "0".
				decimal se = decimal.Parse(sbxmAbstract.SE);
			}
			catch
			{
				sbxmAbstract.SE = "0";
			}
            // The period is the whole calendar year before SBNY: if SBNY falls in year N, SSQS is
            // N-1 followed by 0101 and SSQZ is N-1 followed by 1231.
            sbxmAbstract.SSQS = NsrEnvironment.SBNY.AddYears(-1).Year.ToString() + "0101";
            sbxmAbstract.SSQZ = NsrEnvironment.SBNY.AddYears(-1).Year.ToString() + "1231";
			sbxmAbstract.ZSXMDM = NsrEnvironment.SBSZDM;
			sbxmAbstract.ZSXMMC = NsrEnvironment.SBSZ;

			return sbxmAbstract;
		}

		/// <summary>
		/// Adds one row: a 删除 link, enabled only in the 待发送 folder, and the file name. The panel's
		/// Tag holds the full path that label_Click and DeleteFile match on.
		/// </summary>
		private void LoadFile(string fileName)
		{
			Panel panel = new Panel();
			panel.Tag = fileName;
				
			Label label = new Label();
			label.Text = "删除";
			label.Enabled = NsrEnvironment.CurFolder == FolderType.待发送;
			label.Font = new Font(label.Font,FontStyle.Underline);
			label.ForeColor = Color.Blue;
			label.Cursor = Cursors.Hand;
			label.AutoSize = true;
			label.Dock = DockStyle.Left;
			label.Click += new EventHandler(label_Click);
			panel.Controls.Add(label);
			panel.Height = 22;
				
			label = new Label();
			label.Text = new FileInfo(fileName).Name;
			label.ForeColor = Color.DimGray;
			label.Dock = DockStyle.Fill;
			panel.Controls.Add(label);
		
			panelFileList.Controls.Add(panel);
			panel.Dock = DockStyle.Top;
		}

		private void RemoveFileControl(Control control)
		{
			control.Parent.Controls.Remove(control);
		}

		/// <summary>
		/// Removes the clicked row's file from fileList, queues it for disk deletion if it belonged
		/// to the saved submission, and removes the row. The parsed documents are left as they are.
		/// </summary>
		private void label_Click(object sender, EventArgs e)
		{
			// The sender is the 删除 label, so its parent is the row panel built by LoadFile.
			Control panel = (sender as Control).Parent;

			string fileName = panel.Tag as string;

			foreach(string file in fileList.Keys)
				if (string.Compare(file, fileName, true) == 0)
				{
					fileList.Remove(file);
					break;
				}

			foreach(string loadedFile in loadedFileList)
				if (string.Compare(loadedFile, fileName, true) == 0)
				{
					if (!ExistInDeleteList(fileName))
						deleteList.Add(fileName);
					break;
				}

			RemoveFileControl(panel);
		}

		/// <summary>
		/// Case-insensitive linear search of deleteList.
		/// </summary>
		private bool ExistInDeleteList(string fileName)
		{
			bool exist = false;

			foreach(string delFile in deleteList)
			{
				if (string.Compare(delFile, fileName, true) == 0)
					return true;
			}

			return exist;
		}

		/// <summary>
		/// HDR=NO makes the first sheet row ordinary data, and IMEX=1 reads mixed-type columns as
		/// text.
		/// </summary>
		private string GetConnectionString(string excelFile)
		{
			return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + excelFile + ";Extended Properties=\"Excel 8.0;HDR=NO;IMEX=1\";Persist Security Info=False;";
		}

		/// <summary>
		/// Applies the filing rules to hsqjDocument, the last parsed main document, once for each
		/// .hsqj entry in fileList. Unless ZSFS is "C", SBFS must be "1" (annual) and SBZTBZ must
		/// be "1" (normal filing); a failure shows a message and returns false.
		/// </summary>
		private bool SaveValidate()
		{			
			FileInfo fi;
			// This local shadows the zsfs field, so the field shown in the success message is not
			// changed here.
			string zsfs;

			foreach(string file in fileList.Keys)
			{
				fi = new FileInfo(file);
				if (string.Compare(fi.Extension, hsqjExtension, true) == 0 && hsqjDocument != null)
				{
					zsfs = hsqjDocument.DocumentElement.SelectSingleNode("JBXX/ZSFS").InnerText;
					if (zsfs != "C" && hsqjDocument.DocumentElement.SelectSingleNode("JBXX/SBFS").InnerText != "1")
					{
						MessageBox.Show(this, "只接受申报类型为“年度”的汇算清缴申报数据！如需“实际经营期”申报，请至税局服务大厅！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					if (zsfs != "C" && hsqjDocument.DocumentElement.SelectSingleNode("JBXX/SBZTBZ").InnerText != "1")
					{
						MessageBox.Show(this, "只接受“正常申报”的汇算清缴申报数据！如需更正申报和补充申报，请至税局服务大厅！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Null, "假", "否" or "false" in any case gives false; any other text, such as "是" or "1",
		/// gives true.
		/// </summary>
		private bool ToBool(string boolString)
		{
			if (boolString == null)
				return false;
			else if (boolString == "假" || boolString == "否" || string.Compare(boolString, bool.FalseString, true) == 0)
				return false;
			else
				return true;
		}

		/// <summary>
		/// Handles single-letter columns only: "C7" gives column 2, row 6.
		/// </summary>
		private object GetExcelCellValue(string cellName, DataTable dataTable)
		{
			int col = (int)(cellName.ToUpper()[0] - 'A');
			int row = int.Parse(cellName.Substring(1)) - 1;
			return dataTable.Rows[row][col];
		}

		private string GetJBXXSheetName(bool jbxx_a)
		{
			return jbxx_a ? "jbxx_a" : "jbxx_b";
		}

		/// <summary>
		/// Outside the 待发送 folder nothing is rebuilt, and the form goes straight to the success
		/// message. Inside it, the order is: require a settlement file, validate, get the CA
		/// password, then build, sign and save one file per available form code. After that come
		/// the success message and the queued deletions.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (NsrEnvironment.CurFolder == FolderType.待发送)
			{				
				qysdsConnection = null;
				connectionList.Clear();

				// The keys are copied into an array before the loops below.
				string[] keyArray = new string[fileList.Count];
				fileList.Keys.CopyTo(keyArray, 0);

                if (!fileList.ContainsValue(qysdsVersion))
                {
                    MessageBox.Show(this, "请添加2016年度企业所得税汇算清缴客户端！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

				if (!SaveValidate())
				{
					CloseAllConnection();
					return;
				}

				// A null password stops here with nothing written.
				string caPassword = GetCAPassword();
				if (caPassword == null)
					return;

				this.Cursor = Cursors.WaitCursor;
                
                
                // HJ004 uses hsqjDocument and HJ005 uses glqyDocument; a code whose document is
                // null is skipped, and each pass saves its own file named after the code.
                string[] sbdms = new string[2]{"HJ004","HJ005"};
                foreach (string sbdm in sbdms)
                {
                    if (string.Compare(sbdm, "HJ004", true) == 0 && hsqjDocument == null)
                    {
                        continue;
                    }
                    if (string.Compare(sbdm, "HJ005", true) == 0 && glqyDocument == null)
                    {
                        continue;
                    }

                    // Set globally because GetSbxmAbstract, sbFileName and the CASign BDID all
                    // read NsrEnvironment.SBXMDM.
                    NsrEnvironment.SBXMDM = sbdm;
                    NsrEnvironment.SBXMMC = sbdm == "HJ004" ? "企业所得税汇算清缴申报数据" : "关联企业往来业务报告表";
                    //Clear
                    xmlDocument.DocumentElement.RemoveAll();

                    XmlElement xmlElement = xmlDocument.CreateElement("Head");
                    SbxmAbstract document = GetSbxmAbstract();

                    xmlElement.AppendChild(xmlDocument.CreateElement("NSRSBH")).InnerText = document.Nsrsbh;
                    xmlElement.AppendChild(xmlDocument.CreateElement("NSRMC")).InnerText = document.Nsrmc;
                    xmlElement.AppendChild(xmlDocument.CreateElement("SBBDM")).InnerText = NsrEnvironment.SBXMDM;
                    xmlElement.AppendChild(xmlDocument.CreateElement("SBBMC")).InnerText = NsrEnvironment.SBXMMC;
                    xmlElement.AppendChild(xmlDocument.CreateElement("SBBLX")).InnerText = document.Sbblx;
                    xmlElement.AppendChild(xmlDocument.CreateElement("SBNY")).InnerText = document.SBNY;
                    xmlElement.AppendChild(xmlDocument.CreateElement("SSQS")).InnerText = document.SSQS;
                    xmlElement.AppendChild(xmlDocument.CreateElement("SSQZ")).InnerText = document.SSQZ;
                    xmlElement.AppendChild(xmlDocument.CreateElement("SBRQ")).InnerText = document.SBRQ;
                    xmlElement.AppendChild(xmlDocument.CreateElement("ZSXMDM")).InnerText = document.ZSXMDM;
                    xmlElement.AppendChild(xmlDocument.CreateElement("ZSXMMC")).InnerText = document.ZSXMMC;
                    xmlElement.AppendChild(xmlDocument.CreateElement("SE")).InnerText = document.SE;
                    xmlDocument.DocumentElement.AppendChild(xmlElement);

                    // Lists source file names. Each file is copied, overwriting, into the to-send
                    // folder unless it is already there, so the saved submission can find it
                    // again.
                    XmlElement wjmElement = xmlDocument.CreateElement("EXCELWJM");
                    foreach (string file in fileList.Keys)
                    {
                        FileInfo fi = new FileInfo(file);
                        XmlElement newWjmElement = xmlDocument.CreateElement("WJM");
                        newWjmElement.InnerText = fi.Name;

                        wjmElement.AppendChild(newWjmElement);
                        if (string.Compare(fi.FullName, Path.Combine(NsrEnvironment.ToSendDirectory, newWjmElement.InnerText), true) != 0)
                            File.Copy(fi.FullName, Path.Combine(NsrEnvironment.ToSendDirectory, newWjmElement.InnerText), true);
                    }

                    // The whole decrypted document body is imported deeply under GLJY or QYSDS_A,
                    // depending on the code.
                    XmlElement newElement = xmlDocument.CreateElement(NsrEnvironment.SBXMDM == "HJ005" ? "GLJY" : "QYSDS_A");

                    foreach (XmlNode pNode in (sbdm == "HJ004" ? hsqjDocument : glqyDocument).DocumentElement.ChildNodes)
                        newElement.AppendChild(xmlDocument.ImportNode(pNode, true));
                    xmlDocument.DocumentElement.AppendChild(newElement);

                    // The sheet conversion runs only when a connection is registered under
                    // glqyKey; if it fails, connections are closed and the pass aborts with no
                    // file saved.
                    if (connectionList.ContainsKey(glqyKey))
                    {
                        OleDbConnection oledbConnection = connectionList[glqyKey] as OleDbConnection;
                        if (!CreateHJXml(glqyKey, fileNames[glqyVersion] as string, new DataSet(), oledbConnection))
                        {
                            CloseAllConnection();
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }

                    CloseAllConnection();

                    // Appended before serialising, so the file list is covered by the signature.
                    xmlDocument.DocumentElement.AppendChild(wjmElement);


                    // The document is serialised before CASign is added; GetAbstractString reads
                    // this stream, so the signature covers everything except the CASign block.
                    ZenmetorStream = new MemoryStream();
                    xmlDocument.Save(ZenmetorStream);
                    
                    string signString = GetCASignString(GetAbstractString());
                    XmlElement caSignElement = xmlDocument.CreateElement("CASign");
                    caSignElement.AppendChild(xmlDocument.CreateElement("BDList"));
                    XmlElement itemElement = xmlDocument.CreateElement("Item");
                    caSignElement.ChildNodes[0].AppendChild(itemElement);
                    XmlElement bdidElement = xmlDocument.CreateElement("BDID");
                    bdidElement.InnerText = NsrEnvironment.SBXMDM;
                    itemElement.AppendChild(bdidElement);
                    XmlElement signStrElement = xmlDocument.CreateElement("SignStr");
                    signStrElement.InnerText = signString;
                    itemElement.AppendChild(signStrElement);

                    XmlElement markElement = xmlDocument.CreateElement("MarkStr");
                    markElement.InnerText = NsrEnvironment.CAXLH;
                    itemElement.AppendChild(markElement);
                    XmlElement versionElement = xmlDocument.CreateElement("XslVersion");
                    versionElement.InnerText = "1.1";
                    itemElement.AppendChild(versionElement);
                    versionElement = xmlDocument.CreateElement("Version");
                    versionElement.InnerText = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    caSignElement.AppendChild(versionElement);

                    xmlDocument.DocumentElement.AppendChild(caSignElement);
                    // The final save includes CASign and overwrites any earlier submission file
                    // with the same name.
                    xmlDocument.Save(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));

                    TriggerSaveEvent();
                }
                this.Cursor = Cursors.Default;
			}

			// decimal.Parse accepts thousands separators, and the format pads to two decimals:
			// "1234.5" shows as "1,234.50".
			MessageBox.Show(this, "申报数据添加成功！您填写的企业所得税征收方式：" + zsfs + "；财务会计报表种类：" + cwbbID + "。" + Environment.NewLine + 
				"税额：" + decimal.Parse(seString).ToString("#,##0.#0") + "元。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

			// Removed or replaced files are deleted only now, after the submission succeeded.
			foreach(string file in deleteList)
				if (File.Exists(file))
					File.Delete(file);
			DialogResult = DialogResult.OK;
		}
		
		/// <summary>
		/// Loads the HJ001 stylesheet, transforms the serialised submission in ZenmetorStream,
		/// HTML-decodes the output and logs it. The returned text is what buttonOK_Click signs.
		/// </summary>
		private string GetAbstractString()
		{
			XslTransform xslTransform = new XslTransform();
            XmlReader reader = new XmlTextReader(GetXsl("HJ001", "HJ001"));
			xslTransform.Load(reader, new XmlUrlResolver(), null);

			// Save left the stream at its end; rewinding is required before it is read again.
			ZenmetorStream.Position = 0;
			StreamReader sr = new StreamReader(ZenmetorStream, Encoding.GetEncoding("gb2312"));
			XPathDocument xpathDocument = new XPathDocument(sr);
			MemoryStream memoryStream = new MemoryStream();
			// The output is written in the system default code page and read back with the same
			// encoding, so the bytes round-trip.
			XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.Default);
			xmlTextWriter.Formatting = Formatting.Indented;
			xslTransform.Transform(xpathDocument, null, xmlTextWriter, null);
			xmlTextWriter.Close();

			string abstractString = HttpUtility.HtmlDecode(Encoding.Default.GetString(memoryStream.ToArray()));

			StaticLib.WriteLog(abstractString);

			return abstractString;
		}

		/// <summary>
		/// Closes any open connection, then drops every reference so the next build starts empty.
		/// </summary>
		private void CloseAllConnection()
		{
			if (qysdsConnection != null)
			{
				if (qysdsConnection.State == ConnectionState.Open)
					qysdsConnection.Close();
				qysdsConnection = null;
			}

			foreach(OleDbConnection dbConnection in connectionList.Values)
			{
				if (dbConnection.State == ConnectionState.Open)
					dbConnection.Close();
			}
			connectionList.Clear();
		}

		/// <summary>
		/// Redraws one row per fileList entry; LoadZenmetorData must have filled fileList first.
		/// Browse and OK are enabled only in the 待发送 folder.
		/// </summary>
		public override void LoadZenmetorControl()
		{
			panelFileList.Controls.Clear();

			foreach(string file in fileList.Keys)
			{
				LoadFile(file);
			}

			buttonBrowse.Enabled = buttonOK.Enabled = (NsrEnvironment.CurFolder == FolderType.待发送);
		}

		string sbFileName
		{
			get{return GetSBFileName(NsrEnvironment.SBXMDM);}
		}

		/// <summary>
		/// Pattern "SB" + Version + "_" + taxpayer id + "_" + code + "_" + code + "_" + yyyyMM +
		/// ".xml"; buttonOK_Click, LoadZenmetorData and GenerateSBKZRows all locate the submission
		/// through this name.
		/// </summary>
		private string GetSBFileName(string sbbdm)
		{
			return "SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_" + sbbdm + "_" + sbbdm + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
		}

		/// <summary>
		/// Resets all file state, then reads the saved submission for the current code from the
		/// to-send or sent folder. It builds ZenmetorData from the CASign item and the root's
		/// elements, then rebuilds fileList from the EXCELWJM names that still exist on disk.
		/// </summary>
		public override void LoadZenmetorData()
		{
			seString = "0";
			string zenmetorPath = Path.Combine(NsrEnvironment.CurFolder == FolderType.待发送 ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory, sbFileName);

			fileList.Clear();
			connectionList.Clear();
			deleteList.Clear();
			loadedFileList.Clear();

			ZenmetorData = null;
			if (File.Exists(zenmetorPath))
			{
				XmlDocument document = new XmlDocument();
				StreamReader sr = new StreamReader(zenmetorPath, Encoding.Default);
				try
				{
					document.Load(sr);
				}
				finally
				{
					sr.Close();
				}

                CAObject cbObject = new CAObject();
                cbObject.CASign = new CASign();
                cbObject.CASign.BDList = new CASignItem[1];
                cbObject.CASign.BDList[0] = new CASignItem();
                // Absolute paths from the HSQJ root. Without SignStr the signature stays empty,
                // and BDID is read only when SignStr exists.
                XmlNode signStrNode = document.DocumentElement.SelectSingleNode("/HSQJ/CASign/BDList/Item/SignStr");
                if (null != signStrNode)
                {
                    cbObject.CASign.BDList[0].SignStr = signStrNode.InnerText;
                    cbObject.CASign.BDList[0].BDID = document.DocumentElement.SelectSingleNode("/HSQJ/CASign/BDList/Item/BDID").InnerText;
                }
                else
                    cbObject.CASign.BDList[0].SignStr = string.Empty;
				ArrayList elements = new ArrayList();
				// "*" selects every root child, so Body also contains the Head, EXCELWJM and
				// CASign elements.
				foreach (XmlElement element in document.DocumentElement.SelectNodes("*"))
					elements.Add(element);
				cbObject.Body = (XmlElement[])elements.ToArray(typeof(XmlElement));
				ZenmetorData = cbObject;
				string filePath;
				FileInfo fi;
				foreach(XmlNode node in document.DocumentElement.SelectNodes("/HSQJ/EXCELWJM/WJM"))
				{
					// File names are resolved against the folder currently being viewed.
					filePath = NsrEnvironment.CurFolder == FolderType.待发送 ? Path.Combine(NsrEnvironment.ToSendDirectory, node.InnerText) : Path.Combine(NsrEnvironment.SentDirectory, node.InnerText);
					if (File.Exists(filePath))
					{
						if (NsrEnvironment.CurFolder == FolderType.待发送)
						{
							fi = new FileInfo(filePath);
							if (string.Compare(fi.Extension, hsqjExtension, true) == 0)
							{
								// In the 待发送 folder each .hsqj file is decrypted again, which
								// refreshes the documents and header fields the success message
								// and validation use.
								GetControlDocument(Decrypt(filePath));
								if (hsqjDocument != null || glqyDocument != null)
									fileList.Add(filePath, qysdsVersion);
							}
							// Every existing file in 待发送 is recorded here, so a later removal
							// queues it for disk deletion; only .hsqj files that yield a document
							// enter fileList.
							loadedFileList.Add(filePath);
						}
						else
							fileList.Add(filePath, string.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Returns a single row for the current code and copies its saved submission into path
		/// under the same file name.
		/// </summary>
		public override SBKZRow[] GenerateSBKZRows(string path)
		{
			SBKZRow row = new SBKZRow();
			row.FILENAME = GetSBFileName(NsrEnvironment.SBXMDM);
			row.SBBDM = NsrEnvironment.SBXMDM;
			row.SBBMC = NsrEnvironment.SBXMMC;
			
			File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName), Path.Combine(path, row.FILENAME), true);
			return new SBKZRow[]{row};
		}

		/// <summary>
		/// The array holds every fileList path plus one extra slot, filled last with the submission
		/// XML of the folder being viewed.
		/// </summary>
		public override string[] GetDataFileList()
		{
			string[] result = new string[fileList.Count + 1];
			int index = 0;
			foreach(string file in fileList.Keys)
				result[index++] = file;

			string sendORSent = NsrEnvironment.CurFolder == FolderType.待发送 ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;

			result[index++] = Path.Combine(sendORSent, sbFileName);
			return result;
		}

		/// <summary>
		/// Deletes every file that GetDataFileList reports and that still exists, then repeats the
		/// existence check for each fileList path under the to-send folder; it always returns true.
		/// </summary>
		public override bool DeleteToSendSbxm()
		{
			foreach(string filePath in GetDataFileList())
				if (File.Exists(filePath))
					File.Delete(filePath);

			foreach(string file in fileList.Keys)
				if (File.Exists(Path.Combine(NsrEnvironment.ToSendDirectory, file)))
					File.Delete(Path.Combine(NsrEnvironment.ToSendDirectory, file));

			return true;
		}

		/// <summary>
		/// Strips the characters OleDb adds around sheet names, so "'B9_1$'" becomes "B9_1" and can
		/// be compared with template element names.
		/// </summary>
		private string GetSheetName(string sheetName)
		{
			return sheetName.Replace("$", string.Empty).Replace("(", string.Empty).Replace(")", string.Empty).Replace("'", string.Empty);
		}

		/// <summary>
		/// Converts an Excel workbook opened on dbConnection into XML under a new rootName element.
		/// For each element table in the template section, it finds the worksheet with the same
		/// cleaned name, reads a cell range into dataSet and emits one element per cell. BC_1,
		/// BC_2, FB51-*, B1 and BC_5 sheets have their own layouts. A read failure or a missing
		/// sheet shows a message and returns false; the caller then closes the connections.
		/// </summary>
		private bool CreateHJXml(string rootName, string fileName, DataSet dataSet, OleDbConnection dbConnection)
		{
			hjXmlDocument.Load(Assembly.GetExecutingAssembly().GetManifestResourceStream(qysdsHJFile));
			
			XmlElement parentElement = xmlDocument.CreateElement(rootName);
			xmlDocument.DocumentElement.AppendChild(parentElement);

			// Only for CWBBXX: a cwbbID such as "101.abc" gives the prefix "C101", and tables not
			// starting with it are skipped except MAIN_C.
			string SSND = (rootName =="CWBBXX" && cwbbID !=null && cwbbID.IndexOf('.')>0) ? "C" + cwbbID.Substring(0, cwbbID.IndexOf('.')) :string.Empty;
			
			foreach(XmlNode node in hjXmlDocument.DocumentElement.SelectSingleNode("/HSQJ/" + rootName).ChildNodes)
			{
				if (node.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
				else if (SSND.Length>0 && node.Name.IndexOf(SSND)!=0 && string.Compare(node.Name, "MAIN_C", true) != 0)
				{
					continue;
				}
				
				XmlElement tableElement = xmlDocument.CreateElement(node.Name);
				parentElement.AppendChild(tableElement);
				
				// Without a range attribute, the sheet is read as A1:CZ200.
				string tableRange = "A1:CZ200";
				if (node.Attributes["range"] != null)
					tableRange = node.Attributes["range"].Value;

				DataTable dbSchemaTable = dbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
				bool bLoaded = false;
				foreach(DataRow dbRow in dbSchemaTable.Rows)
				{
					// Sheet names are compared after cleaning and ignoring case; every sheet that
					// matches is processed.
					if (string.Compare(GetSheetName(dbRow["TABLE_NAME"] as string), node.Name, true) != 0)
						continue;
					
					bLoaded = true;

					if (rootName == "QYSDS_A" && node.Name == "BC_1")
					{
						if (!CreateBC(dataSet, dbRow, tableElement, fileName, 'A', 'G', 5, 204, dbConnection))
							return false;
					}
					else if (rootName == "QYSDS_A" && node.Name == "BC_2")
					{
						if (!CreateBC(dataSet, dbRow, tableElement, fileName, 'A', 'K', 6, 205, dbConnection))
							return false;
					}
					else
					{
						OleDbDataAdapter dbAdapter = new OleDbDataAdapter();
						// The range follows the sheet name directly, for example "[FB6$A1:CZ200]";
						// single quotes are removed first.
						string sql = "SELECT * FROM [" + (dbRow["TABLE_NAME"] as string).Replace("'", string.Empty) + tableRange + "]";
						bool b小企业会计准则 = rootName == kcKey && node.Name.StartsWith("FB51-");
						bool bB1 = rootName == glqyKey && node.Name == "B1";
						bool bBC_5 = rootName == "QYSDS_A" && node.Name == "BC_5";
						if (b小企业会计准则)
							sql = "SELECT * FROM [" + (dbRow["TABLE_NAME"] as string).Replace("'", string.Empty) + "A4:AL1507]";
						else if (bB1)
						{
							sql = "SELECT * FROM [" + (dbRow["TABLE_NAME"] as string).Replace("'", string.Empty) + "A3:O202]";
						}
						else if (bBC_5)
						{
							sql = "SELECT * FROM [" + (dbRow["TABLE_NAME"] as string).Replace("'", string.Empty) + "C5:HT16]";
						}

						dbAdapter.SelectCommand = new OleDbCommand(sql, dbConnection);
						try
						{
							dbAdapter.Fill(dataSet, node.Name);
						}
						catch(Exception ex)
						{
							StaticLib.WriteLog(ex.ToString());
							MessageBox.Show(this, fileName + fileErrorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}

						// The range starts at row 4, so header cell "F5" reads column GetCol("F")
						// = 5 at table row 5 - 4 = 1.
						if (b小企业会计准则)
						{
							string[] cols = new string[]{"F5", "K5", "L5", "T5", "Y5", "AA4", "AC4"};
							foreach(string col in cols)
							{
								XmlElement cellElement = xmlDocument.CreateElement(col);
								string columnString = GetColString(col);
								int columnIndex = GetCol(columnString);
								int rowIndex = int.Parse(col.Substring(columnString.Length, col.Length - columnString.Length)) - 4;
								cellElement.InnerText = GetElementValue(dataSet.Tables[node.Name].Rows[rowIndex][columnIndex]);
								tableElement.AppendChild(cellElement);
							}

							// Data begins at table row 3 (sheet row 7). Rows with an empty first
							// cell are skipped and the kept rows are renumbered from 7
							// consecutively, so gaps close up.
							int targetRow = 7;
							for (int i = 3; i < dataSet.Tables[node.Name].Rows.Count; i++)
							{
								DataRow dataRow = dataSet.Tables[node.Name].Rows[i];
								if (dataRow[0] == DBNull.Value || (dataRow[0] as string).Length == 0)
									continue;

								for (int j = 0; j < 38; j++)
								{
									string cellColName;
									// Builds 38 column names: j = 0 gives "A", j = 26 gives "AA",
									// and j = 37 gives "AL".
									if (j < 26)
										cellColName = Convert.ToChar(Convert.ToInt32('A') + j).ToString();
									else
										cellColName = "A" + Convert.ToChar(Convert.ToInt32('A') + j - 26).ToString();

									XmlElement rowCellElement = xmlDocument.CreateElement(cellColName + targetRow);
									if (dataRow[j] == DBNull.Value)
										rowCellElement.InnerText = string.Empty;
									else if (dataRow[j] is string)
										rowCellElement.InnerText = dataRow[j] as string;
									else
										rowCellElement.InnerText = dataRow[j].ToString();

									tableElement.AppendChild(rowCellElement);
								}
								targetRow ++;
							}
						}
						else if (bB1)
						{
							// Read from A3:O202. Output rows are numbered from 3 and advance only
							// for rows whose first cell is filled.
							int rowIndex = 3;
							foreach(DataRow dataRow in dataSet.Tables[node.Name].Rows)
							{
								if (dataRow[0] == DBNull.Value || (dataRow[0] is string && (dataRow[0] as string).Length == 0))
									continue;

								for (char colName = 'A'; colName <= 'N'; colName++)
								{
									// Column C takes its value from table column 14 (sheet column
									// O); for the other letters the index is the letter's offset,
									// so 'H' reads column 7.
									int column = colName == 'C' ? 14 : colName - 'A';
									XmlElement cellElement = xmlDocument.CreateElement(colName.ToString() + rowIndex);
									// Columns G through N are flags written as "01" or "00", from
									// a bool cell or through ToBool.
									if (colName >= 'G')
										if (dataRow[column] is bool)
											cellElement.InnerText = ((bool)dataRow[column]) ? "01" : "00";
										else
											cellElement.InnerText = ToBool(dataRow[column] as string) ? "01" : "00";
									else
									{
										if (dataRow[column] == DBNull.Value)
											cellElement.InnerText = string.Empty;
										else if (dataRow[column] is string)
											cellElement.InnerText = dataRow[column] as string;
										else
											cellElement.InnerText = dataRow[column].ToString();
									}
									tableElement.AppendChild(cellElement);
								}

								rowIndex ++;
							}
						}
						else if (bBC_5)
						{
							// Read from C5:HT16. Table column 0 is sheet column C, so index 23 is
							// "Z", 24 is "AA" and 50 is "BA"; the name "AZ" is skipped.
							int colIndex = 0;
							for (; colIndex < dataSet.Tables[node.Name].Columns.Count; colIndex++)
							{
								bool isEmpty = true;
								string colCharName = colIndex <= 23 ? ((char)('C' + colIndex)).ToString() : ((char)('A' + (colIndex - 24) / 26)).ToString() + ((char)('A' + (colIndex - 24) % 26)).ToString();
								if (colCharName == "AZ")
								{
									continue;
								}
								// A column counts as filled if any of table rows 0 and 2 to 10
								// holds a value, with row 1 ignored; the first empty column ends
								// the scan.
								for (int rowIndex = 0; rowIndex < 11; rowIndex++)
								{
									if (rowIndex == 1)
									{
										continue;
									}

									if (dataSet.Tables[node.Name].Rows[rowIndex][colIndex] == DBNull.Value)
									{
										continue;
									}

									isEmpty = false;
									break;
								}
								if (isEmpty)
								{
									break;
								}
								// Each kept column emits 12 elements, named for sheet rows 5 to
								// 16, from table rows 0 to 11.
								for(int j=5; j<=16; j++)
								{
									XmlElement cellElement = xmlDocument.CreateElement(colCharName + j);
									cellElement.InnerText = dataSet.Tables[node.Name].Rows[j-5][colIndex] == DBNull.Value ? 
										string.Empty : dataSet.Tables[node.Name].Rows[j-5][colIndex] is string ? dataSet.Tables[node.Name].Rows[j-5][colIndex] as string : 
										dataSet.Tables[node.Name].Rows[j-5][colIndex].ToString();
									tableElement.AppendChild(cellElement);
								}
							}
						}
						else
						{
							// Default layout: each template child names a cell, and the output
							// element keeps that name.
							foreach(XmlNode childNode in node.ChildNodes)
							{
								 if (childNode.NodeType != XmlNodeType.Element)
								{
									continue;
								}

								string elementName = childNode.Name;
								// For JBXX_A and JBXX_B, non-empty template text gives a different
								// source cell to read, while the output element keeps the template
								// name.
								if (node.Name == "JBXX_A" || node.Name == "JBXX_B")
									if (childNode.InnerText.Length > 0)
										elementName = childNode.InnerText;

                                XmlElement cellElement = xmlDocument.CreateElement(childNode.Name);
								if (node.Name == "JBXX_A" && childNode.Name == "D12")
								{
                                    // D12 of JBXX_A comes from the print sheet: table row 11,
                                    // column 3 (sheet cell D12) becomes "01" or "00".
                                    dbAdapter.SelectCommand = new OleDbCommand("SELECT * FROM [print$A1:D12]", dbConnection);
                                    
                                    try
                                    {                                        
                                        dbAdapter.Fill(dataSet, "print");
                                    }
                                    catch(Exception ex)
                                    {
                                        StaticLib.WriteLog(ex.ToString());
                                        MessageBox.Show(this, fileName + fileErrorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return false;
                                    }
                                    cellElement.InnerText = ToBool(dataSet.Tables["print"].Rows[11][3] as string) ? "01" : "00";
								}
								else
								{
									if (node.Name == "FB6")
									{
										// These FB6 cells get fixed values without reading the
										// sheet.
										if (childNode.Name == "B6" || childNode.Name == "B7" || childNode.Name == "B8" || childNode.Name == "B9")
										{
											cellElement.InnerText = "1";
											tableElement.AppendChild(cellElement);
											continue;
										}
										else if (childNode.Name == "B10" || childNode.Name == "B11" || childNode.Name == "B12" || childNode.Name == "B13")
										{
											cellElement.InnerText = "2";
											tableElement.AppendChild(cellElement);
											continue;
										}
									}

									// The column is offset from the range's start column, but the
									// row is the absolute sheet row minus one. With the default
									// range, "D15" gives column 3 and row 14.
									string colName = GetColString(elementName);
									int cellLocation = GetCol(colName) - GetCol(GetColString(tableRange));
									int rowLocation = int.Parse(elementName.Substring(colName.Length, elementName.Length - colName.Length)) - 1;

									// Some row spans read from another column; for example, B3
									// "D20" (row 19, within 16 to 51) reads column I.
									if (node.Name == "B3" && colName == "D" && rowLocation >= 16 && rowLocation <= 51)
										cellLocation = GetCol("I") - GetCol(GetColString(tableRange));
									else if (node.Name == "B4" && colName == "D" && rowLocation >= 13 && rowLocation <= 48)
										cellLocation = GetCol("I") - GetCol(GetColString(tableRange));
									else if (node.Name == "B7" && colName == "C" && rowLocation >= 5 && rowLocation <= 50)
										cellLocation = GetCol("N") - GetCol(GetColString(tableRange));

									// A cell outside the fetched table gets no element at all,
									// because continue skips the append below.
									if (dataSet.Tables[node.Name].Columns.Count <= cellLocation || 
										dataSet.Tables[node.Name].Rows.Count <= rowLocation)
										continue;

									string thisColName = GetColString(childNode.Name);
									int thisCellLocation = GetCol(thisColName) - GetCol(GetColString(tableRange));
									int thisRowLocation = int.Parse(childNode.Name.Substring(thisColName.Length, childNode.Name.Length - thisColName.Length)) - 1;

									// For QYSDS_A JBXX_A, template cells at offsets 1 or 2
									// (columns B and C with the default range) in rows 14 to 37
									// are written as "01" or "00".
									if (rootName == "QYSDS_A" && node.Name == "JBXX_A" &&
										(thisCellLocation == 1 && thisRowLocation >= 13 && thisRowLocation <= 36 
										|| thisCellLocation == 2 && thisRowLocation >= 13 && thisRowLocation <= 36))
									{
										cellElement.InnerText = ToBool(dataSet.Tables[node.Name].Rows[rowLocation][cellLocation] as string) ? "01" : "00";
									}
									else if (node.Name.StartsWith("B9_") && (elementName == "H12" || elementName == "I12"))
									{
										// These two B9_ cells are written as "True" or "False"
										// rather than "01" or "00".
										cellElement.InnerText = ToBool(dataSet.Tables[node.Name].Rows[rowLocation][cellLocation] as string) ? bool.TrueString : bool.FalseString;
									}
									else if (node.Name.StartsWith("B9_") && (elementName == "D20" || elementName == "D22" || elementName == "D23"))
									{
										cellElement.InnerText = ToBool(dataSet.Tables[node.Name].Rows[rowLocation][cellLocation] as string) ? "01" : "00";
									}
									else if (dataSet.Tables[node.Name].Rows[rowLocation][cellLocation] == DBNull.Value)
										cellElement.InnerText = string.Empty;
									else if (dataSet.Tables[node.Name].Rows[rowLocation][cellLocation] is string)
										cellElement.InnerText = dataSet.Tables[node.Name].Rows[rowLocation][cellLocation] as string;
									else
										cellElement.InnerText = dataSet.Tables[node.Name].Rows[rowLocation][cellLocation].ToString();
								}
								tableElement.AppendChild(cellElement);
							}
						}
					}
				}
				if (!bLoaded)
				{
					MessageBox.Show(this, fileName + fileErrorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Reads startColumn+startRow to endColumn+endRow into a table named after parentElement
		/// (BC_1 reads A5:G204). It stops at the first row whose cells after the first column are
		/// all empty, then emits elements column by column: A5, A6, and so on, then B5. If row 8 is
		/// the first empty row, endRow becomes 7 and rows 5 to 7 are emitted.
		/// </summary>
		private bool CreateBC(DataSet dataSet, DataRow sheetRow, XmlElement parentElement, string fileName, char startColumn, char endColumn, int startRow, int endRow, OleDbConnection dbConnection)
		{
			string rootName = parentElement.Name;
			OleDbDataAdapter dbAdapter = new OleDbDataAdapter(); 
			string tableRange;
			string sql;
			tableRange = startColumn.ToString() + startRow.ToString() + ":" + endColumn.ToString() + endRow.ToString();
			sql = "SELECT * FROM [" + (sheetRow["TABLE_NAME"] as string).Replace("'", string.Empty) + tableRange + "]";
			dbAdapter.SelectCommand = new OleDbCommand(sql, dbConnection);
			try
			{
				dbAdapter.Fill(dataSet, rootName);
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog(ex.ToString());
				MessageBox.Show(this, fileName + fileErrorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			for (int rowIndex = startRow; rowIndex <= endRow; rowIndex++)
			{
				bool isEmpty = true;
				for (char colIndex = startColumn; colIndex <= endColumn; colIndex++)
				{
					// The first column is not considered when deciding whether a row is empty.
					if (colIndex == startColumn)
					{
						continue;
					}

					if (dataSet.Tables[rootName].Rows[rowIndex - startRow][colIndex - startColumn] == DBNull.Value)
					{
						continue;
					}

					isEmpty = false;
					break;
				}
				if (isEmpty)
				{
					endRow = rowIndex - 1;
					break;
				}
			}
			for (char colIndex = startColumn; colIndex <= endColumn; colIndex++)
			{
				for (int rowIndex = startRow; rowIndex <= endRow; rowIndex++)
				{
					XmlElement cellElement = xmlDocument.CreateElement(colIndex.ToString() + rowIndex);
					cellElement.InnerText = dataSet.Tables[rootName].Rows[rowIndex - startRow][colIndex - startColumn] == DBNull.Value ? 
						string.Empty : 
						dataSet.Tables[rootName].Rows[rowIndex - startRow][colIndex - startColumn] is string ? 
						dataSet.Tables[rootName].Rows[rowIndex - startRow][colIndex - startColumn] as string : 
						dataSet.Tables[rootName].Rows[rowIndex - startRow][colIndex - startColumn].ToString();
					parentElement.AppendChild(cellElement);
				}
			}
			return true;
		}

		/// <summary>
		/// DBNull or null gives an empty string, a string is returned as is, and any other value
		/// uses ToString.
		/// </summary>
		private string GetElementValue(object source)
		{
			if (source == DBNull.Value || source == null)
				return string.Empty;
			else if (source is string)
				return source as string;
			else
				return source.ToString();
		}

		/// <summary>
		/// Turns column letters into an index. A single letter is zero-based, so "D" gives 3. The
		/// multi-letter sum gives "AA" 25 + 1 = 26 and "AL" 25 + 12 = 37, matching the 38 columns
		/// written for FB51.
		/// </summary>
		private int GetCol(string column)
		{
			int result = 0;
			if (column.Length == 1)
				return (int)(column[0] - 'A');
			else
			{
				for(int i=0; i<column.Length; i++)
					result += (int)Convert.ToInt32(((column[i]-'A' + 1)*Math.Pow(25,(column.Length - i - 1))));
				
				return result;
			}
			
		}

			
		/// <summary>
		/// Returns the letters before the first digit: "AC4" gives "AC"; a name with no digit gives
		/// an empty string.
		/// </summary>
		private string GetColString(string cellName)
		{
			for(int i=0; i<cellName.Length; i++)
				if (char.IsDigit(cellName[i]))
					return cellName.Substring(0, i);

			return string.Empty;
		}

		/// <summary>
		/// An intCol below 26 maps to one letter: 2 gives "C".
		/// </summary>
		private string ColName(int intCol)
		{
			string colName = "";
			if (intCol < 26)
				colName = Convert.ToString(Convert.ToChar(Convert.ToByte('A') + intCol));
			else
			{
				int big = intCol / 26;
				int small = intCol % 26;
				colName = Convert.ToString(Convert.ToByte('A') + big);
				colName += Convert.ToString(Convert.ToByte('A') + small);
			}
			return colName;
		}

		private void labelKC_Click(object sender, EventArgs e)
		{
			ShowUrlByIE(@"http://www.tax.sh.gov.cn/pub/bsfw/xzzx/bgxz/jml/201004/t20100402_304823.html");
		}

		private void labelGLYW_Click(object sender, EventArgs e)
		{
			ShowUrlByIE(@"http://www.tax.sh.gov.cn/pub/bsfw/xzzx/rjxz/201202/t20120203_389371.html");
		}

		/// <summary>
		/// Opens the client download page through ShowUrlByIE.
		/// </summary>
		private void labelQYSDS_Click(object sender, EventArgs e)
		{
			ShowUrlByIE(@"http://www.tax.sh.gov.cn/pub/bsfw/xzzx/rjxz/201201/t20120111_389119.html");
		}

		/// <summary>
		/// Asks the shell to open the URL. If that fails, it starts IExplore.exe maximized with the
		/// URL as its argument, and if that fails too, it shows the error message.
		/// </summary>
		private void ShowUrlByIE(string url)
		{
			try
			{
				Process.Start(url);
			}
			catch
			{
				try
				{
					ProcessStartInfo info = new ProcessStartInfo("IExplore.exe");
					info.WindowStyle = ProcessWindowStyle.Maximized;
					info.Arguments = url;
					Process.Start(info);
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
	}
}
