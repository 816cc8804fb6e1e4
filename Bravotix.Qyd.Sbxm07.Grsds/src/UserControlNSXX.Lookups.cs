/*
 * Loads settings, group lists and lookup tables from XML files on disk and from XML resources
 * embedded in the assembly into the control's DataTables, arrays and list views, and checks rows
 * and ID numbers before they are accepted. Most XML readers here ignore element names and take
 * Text nodes by position, so an empty element (which yields no Text node) shifts every later value
 * into the wrong column. ZhiGXXWH and CanSSZ copy current flags into a modal dialog, then reload
 * or persist state after it closes. Some readers catch and log errors and fall back to defaults or
 * status codes, while the resource readers let parse errors propagate.
 */
namespace Bravotix.Qyd.Sbxm07.Grsds
{
    using Bravotix.Qyd;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Hd;
    using Bravotix.Qyd.Data.Zenmetor.Grsds;
    using Bravotix.Qyd.Util;
    using System;
    using System.Collections;
    using System.Data;
    using System.IO;
    using System.Reflection;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;

    public partial class UserControlNSXX : UserControlSBXMBase
    {
        public event EventHandler OnSave
        {
            add
            {
                // Handlers are combined into and removed from c directly, with no other logic.
                this.c += value;
            }
            remove
            {
                this.c -= value;
            }
        }

        public void ZhiGXXWH()
        {
            // Hands the current flags and the bracket tags found in listViewAll to the dialog,
            // then rebuilds the lists from disk once the dialog closes.
            FormZGXX xx = new FormZGXX();
            xx.NsrBasicInfor = this.NsrBasicInfor;
            xx.NsrEnvironment = this.NsrEnvironment;
            xx.BoolReadOnly = this.boolReadOnly;
            ArrayList list = new ArrayList();
            for (int i = 0; i < this.listViewAll.Items.Count; i++)
            {
                // Only items whose column 1 text has a bracketed tag are collected; e.g. "Name
                // [G01]" splits into "Name " and "G01]", and the ']' split below leaves "G01".
                string[] strArray = this.listViewAll.Items[i].SubItems[1].Text.Split(new char[] { '[' });
                if (strArray.Length > 1)
                {
                    string str = strArray[1].Split(new char[] { ']' })[0];
                    // Each entry keeps columns 2 and 3 as the match key and the tag, so
                    // AddCountToAll can find the same item again after the reload.
                    list.Add(new string[] { this.listViewAll.Items[i].SubItems[2].Text, this.listViewAll.Items[i].SubItems[3].Text, str }); 
                }
            }
            // The ArrayList is copied into a rectangular array because ArrZGNSXX and AddCountToAll
            // take string[,]; with no tagged items it has zero rows.
            string[,] strArrayZGNSXX = new string[list.Count, 3];
            for (int j = 0; j < list.Count; j++)
            {
                string[] strArray2 = (string[])list[j];
                strArrayZGNSXX[j, 0] = strArray2[0];
                strArrayZGNSXX[j, 1] = strArray2[1];
                strArrayZGNSXX[j, 2] = strArray2[2];
            }
            xx.ArrZGNSXX = strArrayZGNSXX;
            xx.strGRSDSMXSBBZ = this.strGRSDSMXSBBZ;
            xx.BoolReadOnly = this.boolReadOnly;
            xx.boolZGHSBZ = this.boolZGHSBZ;
            xx.boolZXZGYC = this.boolZXZGYC;
            // ShowDialog blocks, so the reload steps below run only after the user closes the
            // dialog.
            xx.ShowDialog();
            this.ReadFZXX();
            this.ReadZGXX(this.fileZGXX);
            this.TabNSXXChanged();
            // Puts the tags captured before the dialog back onto the reloaded items, then
            // ZGInsertGroup runs on the tagged list.
            this.AddCountToAll(strArrayZGNSXX);
            this.ZGInsertGroup();
        }

        private decimal jianMSE
        {
            get
            {
                // Always returns 375; there is no setter.
                return 375M;
            }
        }

        private void AddCountToAll(string[,] arrcount)
        {
            // For each (key1, key2, tag) entry, only the first item whose columns 2 and 3 equal
            // key1 and key2 is changed, because of the break. Example: entry ("A","B","3") and an
            // item with columns 2 and 3 "A","B" and column 1 "X" gives "X[3]". Text is appended,
            // not replaced, so applying the same entry twice gives "X[3][3]".
            for (int i = 0; i < arrcount.GetLength(0); i++)
            {
                for (int j = 0; j < this.listViewAll.Items.Count; j++)
                {
                    if ((this.listViewAll.Items[j].SubItems[2].Text == arrcount[i, 0]) && (this.listViewAll.Items[j].SubItems[3].Text == arrcount[i, 1]))
                    {
                        this.listViewAll.Items[j].SubItems[1].Text = this.listViewAll.Items[j].SubItems[1].Text + "[" + arrcount[i, 2] + "]";
                        break;
                    }
                }
            }
        }

        public void CanSSZ()
        {
            // The public entry point always leaves the dialog's cancel button enabled.
            this.CanSSZ(true);
        }

        private void CanSSZ(bool cancelshow)
        {
            // When cancelshow is false the user cannot leave through buttonCancer.
            FormCSSZ ycsz = new FormCSSZ();
            ycsz.buttonCancer.Enabled = cancelshow;
            ycsz.checkBoxFT.Checked = this.boolFTCalculate;
            ycsz.checkBoxHS.Checked = this.boolZGHSBZ;
            ycsz.checkBoxZXZGYC.Checked = this.boolZXZGYC;
            // The three flags change and are written by SaveXTCS only on OK; any other result
            // leaves fields and file untouched.
            if (ycsz.ShowDialog() == DialogResult.OK)
            {
                this.boolFTCalculate = ycsz.checkBoxFT.Checked;
                this.boolZGHSBZ = ycsz.checkBoxHS.Checked;
                this.boolZXZGYC = ycsz.checkBoxZXZGYC.Checked;
                this.SaveXTCS();
            }
        }

        /// <summary>
        /// 校验家庭成员是否有重复
        /// </summary>
        /// <param name="rownsxx"></param>
        /// <param name="tablesource"></param>
        /// <returns>true：该记录符合要求；flase：该记录不符合要求</returns>
        public bool JiaoYWYX(DataRow rownsxx, DataTable tablesource)
        {
            // Columns are read by position: 13 is the category, 15 the name, 14 the ID number.
            string strlb = rownsxx[13].ToString();
            string strxm = rownsxx[15].ToString();
            string strzjhm = rownsxx[14].ToString();
            // decimal.Parse throws on an empty or non-numeric ColumnSL, here or for any row of
            // tablesource, and nothing in this method catches it.
            decimal bcj = decimal.Parse(rownsxx["ColumnSL"].ToString());
            bool flaggz = true;
            bool flaggdzj = true;
            bool flag3 = true;
            for (int i = 0; i < tablesource.Rows.Count; i++)
            {
                // A row counts as a duplicate when name, category and ID number all match, plus
                // ColumnSL when the category equals strNSRDM or strNSRSBM.
                flaggz = ((strxm == tablesource.Rows[i][15].ToString()) && strlb.Equals(tablesource.Rows[i][13].ToString()));
                flaggdzj = strzjhm.Equals(tablesource.Rows[i][14].ToString());
                // This test does not depend on i, so flag3 is either set on every row or stays
                // true for all of them; it never keeps a value from an earlier row.
                if (strlb.Equals(this.strNSRDM) || strlb.Equals(this.strNSRSBM))
                {
                    flag3 = bcj == decimal.Parse(tablesource.Rows[i]["ColumnSL"].ToString());
                }
                // The first match returns false; an empty table returns true. If rownsxx is itself
                // in tablesource it matches itself, so the result is false.
                if (flaggz && flaggdzj && flag3)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 校验家庭成员是否有重复
        /// </summary>
        /// <param name="rownsxx"></param>
        /// <param name="tablesource"></param>
        /// <returns>true：该记录符合要求；flase：该记录不符合要求</returns>
        public bool JiaoYWYX(DataRow rownsxx, DataTable tablesource, int index)
        {
            // Same test as the two-argument overload, except that certificate type ColumnZJLX
            // replaces the name column.
            string strlb = rownsxx[13].ToString();
            string strzjhm = rownsxx[14].ToString();
            string strlx = rownsxx["ColumnZJLX"].ToString();
            decimal bcj = decimal.Parse(rownsxx["ColumnSL"].ToString());
            bool flaggz = true;
            bool flaggdzj = true;
            bool flag3 = true;
            int wyznum = 0;
            for (int i = 0; i < tablesource.Rows.Count; i++)
            {
                flaggz = ((strlx == tablesource.Rows[i]["ColumnZJLX"].ToString()) && strlb.Equals(tablesource.Rows[i][13].ToString()));
                flaggdzj = strzjhm.Equals(tablesource.Rows[i][14].ToString());
                if (strlb.Equals(this.strNSRDM) || strlb.Equals(this.strNSRSBM))
                {
                    flag3 = bcj == decimal.Parse(tablesource.Rows[i]["ColumnSL"].ToString());
                }
                // Trace with index 2: matches only at row 2 return true; matches at rows 0 and 2
                // return false at row 0; matches at rows 2 and 5 return false at row 5. The result
                // is true only when no row matches or the single matching row is at index.
                if (flaggz && flaggdzj && flag3)
                {
                    wyznum++;
                    if (index != i)
                    {
                        return false;
                    }
                    if (wyznum > 1)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 校验证件号码 证件类别的数字在9与1之间
        /// </summary>
        /// <param name="strzjlx"></param>
        /// <param name="strzjhm"></param>
        /// <returns></returns>
        public bool JiaoYZJHM(string strzjlx, ref string strzjhm)
        {
            int num;
            string str;
            ulong[] numArray;
            string[] strArray;
            ulong num2;
            int index;
            ulong num4;
            try
            {
                // The type must parse as an integer from 1 to 9; non-numeric text is logged and
                // rejected.
                num = int.Parse(strzjlx);
                if ((num > 9) || (num < 1))
                {
                    return false;
                }
            }
            catch
            {
                StaticLib.WrtieErrorLog("证件类型不是指定的数字");
                return false;
            }
            str = "";
            // The comparison is on the raw string, so "01" parses as 1 but takes this branch.
            // Other types are accepted after full-width parentheses are turned into ASCII ones.
            if (!strzjlx.Equals("1"))
            {
                strzjhm = strzjhm.Replace("）", ")").Replace("（", "(");
                return true;
            }
            try
            {
                // Upper-casing lets a lowercase x check character compare equal to "X" in the
                // table below.
                strzjhm = strzjhm.ToUpper();
                if (strzjhm.Length == 15)
                {
                    // A 15-character number gets "19" inserted after the first six characters,
                    // giving 17 characters and no check character, so str stays "".
                    strzjhm = strzjhm.Insert(6, "19");
                }
                else
                {
                    // 0x12 is 18; any length other than 15 or 18 is rejected. An 18-character
                    // number is split into 17 body characters and its last character in str.
                    if (strzjhm.Length != 0x12)
                    {
                        return false;
                    }
                    str = strzjhm.Substring(0x11, 1);
                    strzjhm = strzjhm.Substring(0, 0x11);
                }
                // Characters 6-9, 10-11 and 12-13 of the 17-character body are read as year, month
                // and day; non-digits throw into the outer catch and return false.
                int year = int.Parse(strzjhm.Substring(6, 4));
                int month = int.Parse(strzjhm.Substring(10, 2));
                int day = int.Parse(strzjhm.Substring(12, 2));
                try
                {
                    // The DateTime constructor throws for dates that do not exist, such as month
                    // 13 or February 30, which rejects the number.
                    DateTime time = new DateTime(year, month, day);
                }
                catch
                {
                    return false;
                }
                // Each of the 17 body digits is multiplied by its weight and summed; only the
                // first 17 of the 18 weights are used. A non-digit body character makes
                // ulong.Parse throw, giving false.
                numArray = new ulong[] { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2, 1 };
                strArray = new string[] { "1", "0", "X", "9", "8", "7", "6", "5", "4", "3", "2" };
                num2 = 0L;
                for (index = 0; index < strzjhm.Length; index++)
                {
                    num2 += ulong.Parse(strzjhm[index].ToString()) * numArray[index];
                }
                // The remainder 0-10 indexes the check-character table; for example a sum of 100
                // gives 100 % 11 = 1 and the expected check character "0".
                num4 = num2 % 11L;
                // 15-character input always passes once the date is valid, and the ref argument
                // comes back as the 18-character form with the computed check character.
                if (str.Equals(""))
                {
                    strzjhm = strzjhm + strArray[num4];
                    return true;
                }
                // For 18-character input the original check character is put back first, so the
                // caller gets the upper-cased number whether or not it matches. Because strzjhm is
                // ref, rejected input may also come back changed, e.g. with "19" already inserted.
                strzjhm = strzjhm + str;
                if (strArray[num4].Equals(str))
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        private void ChuLNSXX()
        {
            // TabNSXX is emptied first, so a read that fails leaves it partly filled or empty,
            // never holding old rows.
            this.TabNSXX.Rows.Clear();
            string fileNsxx = this.fileNSXX;
            if (File.Exists(this.fileNSXX))
            {
                fileNsxx = this.fileNSXX;
                try
                {
                    this.ReadNSXX(fileNsxx);
                    // intNSXXZT is 0 after a successful read and -2 after any exception; BoolXiuG
                    // is false in both cases.
                    this.intNSXXZT = 0;
                }
                catch
                {
                    this.intNSXXZT = -2;
                }
                this.BoolXiuG = false;
            }
            else
            {
                // With no file, CA verification is turned off, ReadCszl fills the data and
                // BoolXiuG is set true.
                this.ParentSbxmBase.VerifyCA = false;
                this.ReadCszl();
                this.BoolXiuG = true;
            }
            // Grouping and the change handler run on both paths.
            this.ZGInsertGroup();
            this.TabNSXXChanged();
        }

        private void Read_DJ_NSRXX(string pathhdxx)
        {
            // intDJNSRXXZT ends as 0 when the file parsed, -2 when deserialization failed and -1
            // when no file matched.
            this.intDJNSRXXZT = 0;
            // Directory.GetFiles does not guarantee an order, so with several matching files the
            // one read depends on the file system.
            string[] strArray = Directory.GetFiles(pathhdxx, "*DJ_NSRXX*");
            if (strArray.Length > 0)
            {
                try
                {
                    // The file is read with the system's default ANSI code page, not with an
                    // encoding declared in the XML.
                    StreamReader textReader = new StreamReader(strArray[0], System.Text.Encoding.Default);
                    DJ_NSRXX ydjnsrxx = (DJ_NSRXX)new XmlSerializer(typeof(DJ_NSRXX)).Deserialize(textReader);
                    if (ydjnsrxx.GRSDSMXSBBZ != null)
                    {
                        this.strGRSDSMXSBBZ = ydjnsrxx.GRSDSMXSBBZ;
                    }
                    textReader.Close();
                }
                catch
                {
                    StaticLib.WrtieErrorLog("登记纳税人信息文件有错误");
                    this.strGRSDSMXSBBZ = "0";
                    this.intDJNSRXXZT = -2;
                }
                this.strGRSDSMXSBBZ = "1";
            }
            else
            {
                this.strGRSDSMXSBBZ = "1";
                this.intDJNSRXXZT = -1;
            }
        }

        private void ReadXTCS()
        {
            // Defaults used when the file is missing or unreadable: FT and HS on, ZXZGYC off.
            this.boolFTCalculate = true;
            this.boolZGHSBZ = true;
            this.boolZXZGYC = false;
            if (File.Exists(this.fileXTCS))
            {
                try
                {
                    int i = 0;
                    XmlTextReader reader = new XmlTextReader(this.fileXTCS);
                    // A null resolver stops the reader from loading external DTDs or entities
                    // named in the file.
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Text)
                        {
                            // The first Text node sets boolFTCalculate, the second boolZGHSBZ, and
                            // every later one boolZXZGYC, so the last value wins.
                            if (i == 0)
                            {
                                // bool.Parse accepts only "true" or "false" in any case; other
                                // text throws, and flags parsed before the bad value keep their
                                // new values while the rest keep the defaults.
                                this.boolFTCalculate = bool.Parse(reader.Value);
                            }
                            else if (i == 1)
                            {
                                this.boolZGHSBZ = bool.Parse(reader.Value);
                            }
                            else
                            {
                                this.boolZXZGYC = bool.Parse(reader.Value);
                            }
                            i++;
                        }
                    }
                    reader.Close();
                }
                catch
                {
                    StaticLib.WrtieErrorLog("系统参数文件错误");
                }
            }
        }

        private void ReadNZJJL(string filenzjjl)
        {
            // A missing file, a failed deserialization or an empty Row array all leave TableNZJ
            // empty.
            this.TableNZJ.Rows.Clear();
            if (File.Exists(filenzjjl))
            {
                int num;
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(GrsdsNzj));
                    using (StreamReader textReader = new StreamReader(filenzjjl, System.Text.Encoding.Default))
                    {
                        GrsdsNzj dsnzj = null;
                        try
                        {
                            // A deserialization error is logged here and leaves dsnzj null, so no
                            // rows are added and the outer catch is not reached.
                            dsnzj = (GrsdsNzj)serializer.Deserialize(textReader);
                        }
                        catch (Exception exception)
                        {
                            StaticLib.WriteLog(exception.ToString());
                        }
                        if ((dsnzj != null) && (dsnzj.Row != null))
                        {
                            for (num = 0; num < dsnzj.Row.Length; num++)
                            {
                                DataRow row = this.TableNZJ.NewRow();
                                // Column 0 takes ZJH and column 1 takes SBNY for each row.
                                row[0] = dsnzj.Row[num].ZJH;
                                row[1] = dsnzj.Row[num].SBNY;
                                this.TableNZJ.Rows.Add(row);
                            }
                        }
                    }
                }
                catch (Exception exception2)
                {
                    StaticLib.WriteLog(exception2.ToString());
                }
            }
        }

        private int ReadSMXX()
        {
            int i, j;
            // Every cell is reset to "" so slots not filled below are empty.
            for (i = 0; i < this.ArrShuiMXX.GetLength(0); i++)
            {
                for (j = 0; j < this.ArrShuiMXX.GetLength(1); j++)
                {
                    this.ArrShuiMXX[i, j] = "";
                }
            }

            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Bravotix.Qyd.Sbxm07.Grsds.DM_SDXM.xml");
            XmlTextReader reader = new XmlTextReader(stream);
            int a = 0;
            int b = 0;
            // Text nodes come in pairs: the first value of a pair goes to column 0 of slot b and
            // the second to column 1.
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Text)
                {
                    switch (a)
                    {
                        case 0:
                            this.ArrShuiMXX[b, a] = reader.Value;
                            break;

                        case 1:
                            this.ArrShuiMXX[b, a] = reader.Value;
                            for (j = 0; j < this.TabShuiL.Rows.Count; j++)
                            {
                                // A pair is kept only if some row of TabShuiL has a column 0
                                // starting with the first two characters of the pair's first
                                // value, so TabShuiL must be filled before this runs. Its first
                                // value needs at least two characters or Substring throws.
                                if (this.TabShuiL.Rows[j][0].ToString().StartsWith(this.ArrShuiMXX[b, 0].Substring(0, 2)))
                                {
                                    b++;
                                    break;
                                }
                            }
                            // This blanks slot b: after a kept pair that is the next, unused slot;
                            // after a rejected pair it erases that pair so the next pair
                            // overwrites it. ArrShuiMXX needs one more row than the number of kept
                            // pairs.
                            this.ArrShuiMXX[b, 0] = "";
                            this.ArrShuiMXX[b, 1] = "";
                            break;
                    }
                    a = (a + 1) % 2;
                }
            }
            
            reader.Close();
            // Always returns 0; failures surface as exceptions.
            return 0;
        }

        private void ReadFZXX()
        {
            this.listViewZhiGXX.Items.Clear();
            // A missing file is first created with one default group row of three values, so the
            // read below always has a file.
            if (!File.Exists(this.fileFZXX))
            {
                XmlTextWriter writer = new XmlTextWriter(this.fileFZXX, null);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement("AllSend");
                writer.WriteAttributeString("xmlns", null, "http://tempuri.org/table.xsd");
                writer.WriteStartElement("FZRow");
                writer.WriteStartElement("Column1");
                writer.WriteString("默认组");
                writer.WriteEndElement();
                writer.WriteStartElement("Column2");
                writer.WriteString("备注");
                writer.WriteEndElement();
                writer.WriteStartElement("Column3");
                writer.WriteString("0000");
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.Close();
            }
            XmlTextReader reader = new XmlTextReader(this.fileFZXX);
            reader.XmlResolver = null;
            DataRow row = this.TabFZXX.NewRow();
            this.TabFZXX.Rows.Clear();
            this.listViewZhiGXX.Items.Clear();
            int a = 0;
            // Text nodes are taken in threes; a row is added only when its third value arrives, so
            // a trailing incomplete group is dropped.
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Text)
                {
                    switch (a)
                    {
                        case 0:
                            row = this.TabFZXX.NewRow();
                            row[0] = reader.Value;
                            break;

                        case 1:
                            row[1] = reader.Value;
                            break;

                        case 2:
                            row[2] = reader.Value;
                            this.TabFZXX.Rows.Add(row);
                            break;
                    }
                    a = (a + 1) % 3;
                }
            }
            reader.Close();
            for (int i = 0; i < this.TabFZXX.Rows.Count; i++)
            {
                // Each list item shows the group's column 0 at position 0 and column 2 at position
                // 2; the other positions are left unset.
                string[] items = new string[8];
                items[0] = this.TabFZXX.Rows[i][0].ToString();
                items[2] = this.TabFZXX.Rows[i][2].ToString();
                this.listViewZhiGXX.Items.Add(new ListViewItem(items, 0));
            }
        }

        private int ReadZSPMDMXX()
        {
            this.TabZSPMDM.Rows.Clear();
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Bravotix.Qyd.Sbxm07.Grsds.DM_SDXM_ZSPM.xml");
            XmlTextReader reader = new XmlTextReader(stream);
            int num = 0;
            DataRow row = this.TabZSPMDM.NewRow();
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Text)
                {
                    // Five Text nodes form one row: the first starts a new row, the second and
                    // third are parsed as decimals, the fourth is copied as text, and the fifth
                    // completes the row and adds it.
                    switch (num)
                    {
                        case 0:
                            row = this.TabZSPMDM.NewRow();
                            row[num] = reader.Value;
                            break;

                        case 1:
                        case 2:
                            // decimal.Parse uses the current culture, so the separator in the
                            // resource must match it or the method throws.
                            row[num] = decimal.Parse(reader.Value);
                            break;

                        case 4:
                            row[num] = reader.Value;
                            this.TabZSPMDM.Rows.Add(row);
                            break;

                        default:
                            row[num] = reader.Value;
                            break;
                    }
                    num = (num + 1) % 5;
                }
            }
            reader.Close();
            // Always returns 0; parse errors are not caught.
            return 0;
        }

        private void ReadKCXX()
        {
            this.TabKouC.Rows.Clear();
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Bravotix.Qyd.Sbxm07.Grsds.DM_KCXX.xml");
            XmlTextReader reader = new XmlTextReader(stream);
            DataRow row = this.TabKouC.NewRow();
            int num = 0;
            while (reader.Read())
            {
                string str = reader.Value;
                if (reader.NodeType == XmlNodeType.Text)
                {
                    // Seven Text nodes form one row: a string, four decimals and two Int16 values;
                    // a value that does not convert throws out of the method.
                    switch (num)
                    {
                        case 0:
                            row[0] = reader.Value.ToString();
                            break;

                        case 1:
                            row[1] = Convert.ToDecimal(reader.Value);
                            break;

                        case 2:
                            row[2] = Convert.ToDecimal(reader.Value);
                            break;

                        case 3:
                            row[3] = Convert.ToDecimal(reader.Value);
                            break;

                        case 4:
                            row[4] = Convert.ToDecimal(reader.Value);
                            break;

                        case 5:
                            row[num] = Convert.ToInt16(reader.Value);
                            break;

                        case 6:
                            row[num] = Convert.ToInt16(reader.Value);
                            break;
                    }
                    num++;
                    if (num >= 7)
                    {
                            // row is reused as a buffer and never added; each completed group is
                            // copied into a new DataRow because one DataRow can belong to a table
                            // only once.
                            DataRow row2 = this.TabKouC.NewRow();
                            for (int i = 0; i < 7; i++)
                            {
                                row2[i] = row[i];
                            }
                            this.TabKouC.Rows.Add(row2);
                        num = 0;
                    }
                }
            }
            reader.Close();
        }
    }
}
