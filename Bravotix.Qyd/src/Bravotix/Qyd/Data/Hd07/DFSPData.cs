/*
 * Defines XML shapes for a set of records and, for some root types, writes them to files and reads
 * them back. Each root class holds identifying string fields plus either one nested record or an
 * array of rows. Attributes decide whether rows sit directly under the root as repeated elements
 * or inside a wrapper element named after the array field. Every leaf value is a string, so
 * nothing here parses numbers or dates. Classes with Serial write themselves as gb2312 XML through
 * XmlSerializer, and their static DeSerial reads a file back through StaticLib.DeSerialize.
 */
namespace Bravotix.Qyd.Data.Hd07
{
    using Bravotix.Qyd.Util;
    using System;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Row shape with no namespace. XmlSerializer writes each public string field as a child
    /// element named after the field, in declaration order, and leaves out any field that is null.
    /// </summary>
    [XmlType(Namespace="")]
    public class DM_SB_ZSPMRow
    {
        public string ZSXMDM;
        public string ZSXMDM_MC;
        public string ZSPMDM;
        public string ZSPMMC;
        public string SL;
        public string JLDWDM;
        public string KXDM;
        public string GLQ;
        public string TZBZ;
    }

    /// <summary>
    /// Root element DM_SB_ZSXM in no namespace. IsNullable=false means a null instance is never
    /// written as an xsi:nil root.
    /// </summary>
    [XmlRoot(Namespace="", IsNullable=false)]
    public class DM_SB_ZSXM
    {
        /// <summary>
        /// XmlElement on an array drops the wrapper element, so each item is written as its own Row
        /// element directly under the root. A null or empty Items array produces no Row elements.
        /// </summary>
        [XmlElement("Row")]
        public DM_SB_ZSXMRow[] Items;

        /// <summary>
        /// Writes this object to fileName, replacing any existing file. The other Serial methods in
        /// this file follow the same steps and differ only in the root type.
        /// </summary>
        public void Serial(string fileName)
        {
            // Starts as null so the finally block can tell whether the file was ever opened.
            TextWriter writer = null;
            try
            {
                // GetType is virtual and returns the runtime type, so the serializer matches the
                // actual instance. Building it before the file is opened means a mapping failure
                // throws before any existing file is truncated.
                XmlSerializer xs = new XmlSerializer(base.GetType());
                // Passing false for append overwrites the file. XmlSerializer names this writer's
                // encoding in the XML declaration it writes, so the declaration matches the bytes.
                writer = new StreamWriter(fileName, false, Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                // Registering only the empty prefix with the empty namespace stops XmlSerializer
                // from adding its default xmlns:xsi and xmlns:xsd declarations to the root.
                namespaces.Add("", "");
                xs.Serialize(writer, this, namespaces);
            }
            finally
            {
                // The writer is null here if opening the file or looking up the encoding threw. If
                // Serialize threw, Close still runs, and the file keeps whatever had been written
                // before the failure.
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Hands the file to StaticLib.DeSerialize with this type. The as cast turns any result
        /// that is not a DM_SB_ZSXM into null rather than throwing, so callers must check the out
        /// value.
        /// </summary>
        public static void DeSerial(string fileName, out DM_SB_ZSXM tempObject)
        {
            tempObject = StaticLib.DeSerialize(fileName, typeof(DM_SB_ZSXM)) as DM_SB_ZSXM;
        }
    }

    /// <summary>
    /// Item type of DM_SB_ZSXM.Items. Inside each Row element its fields appear as unnamespaced
    /// children, in declaration order.
    /// </summary>
    [XmlType(Namespace="")]
    public class DM_SB_ZSXMRow
    {
        public string ZSXMDM;
        public string KMFLDM;
        public string ZSXMMC;
        public string SSDLDM;
        public string SPFZ;
        public string SPFZXH;
        public string GLQ;
    }

    /// <summary>
    /// Has no XmlRoot, so when serialized as a root the element takes the class name.
    /// Form=Unqualified writes each field element without a namespace prefix.
    /// </summary>
    public class SB_CKTSQZBD
    {
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string NSRSBM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string SSQ;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string QZBD_BJ;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string YTSE;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string BMZDKSE_CE;
    }

    /// <summary>
    /// DataHz and DataMx have no XmlElement, so each is written as a wrapper element named after
    /// the field, holding items named by XmlArrayItem.
    /// </summary>
    [XmlRoot(Namespace="", IsNullable=false)]
    public class SB_FDQYXHBYXDKS
    {
        public string NSRSBM;
        public string SSQ;
        /// <summary>
        /// Produces a DataHz element that holds one DataHzRow element per array item.
        /// </summary>
        [XmlArrayItem("DataHzRow")]
        public SB_FDQYXHBYXDKSHZRow[] DataHz;
        [XmlArrayItem("DataMxRow")]
        public SB_FDQYXHBYXDKSMXRow[] DataMx;
    }

    /// <summary>
    /// Summary row that can be ordered with Array.Sort or similar calls through IComparable.
    /// </summary>
    public class SB_FDQYXHBYXDKSHZRow : IComparable
    {
        public string FPLB;
        public string FPLBMC;
        public string DKBZ;
        public string FS;
        public string JE;
        public string SE;

        /// <summary>
        /// Sorts by DKBZ in descending order, then by FPLB in ascending order. If obj is not a
        /// SB_FDQYXHBYXDKSHZRow, row is null and reading row.DKBZ throws a NullReferenceException.
        /// </summary>
        public int CompareTo(object obj)
        {
            SB_FDQYXHBYXDKSHZRow row = obj as SB_FDQYXHBYXDKSHZRow;
            // The == test is an ordinal string equality. Rows whose DKBZ values are both null also
            // take this branch.
            if (row.DKBZ == this.DKBZ)
            {
                // string.Compare is culture-sensitive and ranks null before any non-null string.
                // For example, FPLB "01" sorts before "02".
                return string.Compare(this.FPLB, row.FPLB);
            }
            // The arguments are reversed, which gives descending order. For example, with
            // this.DKBZ "1" and row.DKBZ "0", Compare("0","1") is negative, so this row sorts
            // first.
            return string.Compare(row.DKBZ, this.DKBZ);
        }
    }

    /// <summary>
    /// Detail row listed under the DataMx wrapper as DataMxRow elements.
    /// </summary>
    public class SB_FDQYXHBYXDKSMXRow
    {
        public string FPLB;
        public string FPDM;
        public string FPHM;
        public string JE;
        public string DKSE;
        public string BDKSE;
    }

    /// <summary>
    /// Rows are written with no wrapper, as repeated Row elements placed after NSRSBM and SSQ.
    /// </summary>
    [XmlRoot(Namespace="", IsNullable=false)]
    public class SB_FDQZYFPDKS
    {
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string NSRSBM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string SSQ;
        [XmlElement("Row", Form=XmlSchemaForm.Unqualified)]
        public SB_FDQZYFPDKSRow[] Row;
    }

    /// <summary>
    /// Each invoice field becomes an unqualified child element of its Row.
    /// </summary>
    public class SB_FDQZYFPDKSRow
    {
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string FPDM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string FPHM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string KPRQ;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string JE;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string SE;
    }

    /// <summary>
    /// LJS becomes a wrapper holding Row elements. Naming typeGRRow in XmlArrayItem ties the Row
    /// name to that type, and IsNullable=false means null entries are not written as nil elements.
    /// </summary>
    [XmlRoot(Namespace="", IsNullable=false)]
    public class SB_GRDZHHHLJSGR
    {
        public string NSRSBM;
        public string SSQ;
        [XmlArrayItem("Row", typeof(typeGRRow), IsNullable=false)]
        public typeGRRow[] LJS;

        /// <summary>
        /// Same write steps as DM_SB_ZSXM.Serial: the root is SB_GRDZHHHLJSGR, with the LJS wrapper
        /// of Row items.
        /// </summary>
        public void Serial(string fileName)
        {
            TextWriter writer = null;
            try
            {
                XmlSerializer xs = new XmlSerializer(base.GetType());
                writer = new StreamWriter(fileName, false, Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add("", "");
                xs.Serialize(writer, this, namespaces);
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// The result is null when StaticLib.DeSerialize returns something other than this type.
        /// </summary>
        public static void DeSerial(string fileName, out SB_GRDZHHHLJSGR tempObject)
        {
            tempObject = StaticLib.DeSerialize(fileName, typeof(SB_GRDZHHHLJSGR)) as SB_GRDZHHHLJSGR;
        }
    }

    /// <summary>
    /// Unlike the GR variant, LJS here is one nested record, not an array of rows.
    /// </summary>
    [XmlRoot(Namespace="", IsNullable=false)]
    public class SB_GRDZHHHLJSQY
    {
        public string NSRSBM;
        public string SSQ;
        /// <summary>
        /// A single LJS child element that holds every typeQYLJS field. If LJS is null, the element
        /// is left out.
        /// </summary>
        [XmlElement("LJS")]
        public typeQYLJS LJS;

        /// <summary>
        /// Same write steps as DM_SB_ZSXM.Serial, with this type as the root.
        /// </summary>
        public void Serial(string fileName)
        {
            TextWriter writer = null;
            try
            {
                XmlSerializer xs = new XmlSerializer(base.GetType());
                writer = new StreamWriter(fileName, false, Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add("", "");
                xs.Serialize(writer, this, namespaces);
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// The cast yields null for a result of any other type.
        /// </summary>
        public static void DeSerial(string fileName, out SB_GRDZHHHLJSQY tempObject)
        {
            tempObject = StaticLib.DeSerialize(fileName, typeof(SB_GRDZHHHLJSQY)) as SB_GRDZHHHLJSQY;
        }
    }

    /// <summary>
    /// Item type of SB_GRDZHHHLJSGR.LJS. Each instance is written as one Row element.
    /// </summary>
    [XmlType(Namespace="")]
    public class typeGRRow
    {
        public string TZRZJH;
        public string HC;
        public string HCMC;
        public string LJ;
    }

    /// <summary>
    /// A flat record of string amounts. The serializer emits them in declaration order, so
    /// reordering these fields changes the element order in written files.
    /// </summary>
    [XmlType(Namespace="")]
    public class typeQYLJS
    {
        public string SRZE;
        public string CB;
        public string FYJSJ;
        public string YYWZC;
        public string QYLRZE;
        public string NSTZZJE;
        public string CGGDBZKCDXM;
        public string CYRYGZZC;
        public string ZGFLF;
        public string ZGJYJF;
        public string GHJF;
        public string LXZC;
        public string GGF;
        public string YWZDF;
        public string JYHGYSYJZ;
        public string TQZJF;
        public string WXZCTX;
        public string QTA;
        public string BYXKCDXM;
        public string ZBXZC;
        public string WXZCSRKFZC;
        public string WFJYFKBMSCWSS;
        public string SSZNJFJFK;
        public string ZQSGSSPC;
        public string FJYHGYSYJZ;
        public string GZZZZC;
        public string JTDGZZBJ;
        public string TZZGZ;
        public string YSRWGZC;
        public string YSSYXM;
        public string SJYSSY;
        public string WJYSSY;
        public string NSTZJSE;
        public string MBKS;
        public string GKJLXSR;
        public string TZZBZFYKCE;
        public string QT;
        public string JNSTZHDSCJYSD;
        public string NPJZGRS;
        public string GZZE;
    }

    /// <summary>
    /// XmlArray and XmlArrayItem together give a GYBCSJPM wrapper of unqualified Row elements. Null
    /// entries are skipped rather than written as nil.
    /// </summary>
    [XmlRoot(Namespace="", IsNullable=false)]
    public class SB_GYBCSJPM
    {
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string NSRSBM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string SSQ;
        [XmlArray(Form=XmlSchemaForm.Unqualified)]
        [XmlArrayItem("Row", typeof(SB_GYBCSJPMGYBCSJPMRow), Form=XmlSchemaForm.Unqualified, IsNullable=false)]
        public SB_GYBCSJPMGYBCSJPMRow[] GYBCSJPM;
    }

    /// <summary>
    /// Item type of GYBCSJPM. Its two fields become unqualified children of each Row.
    /// </summary>
    public class SB_GYBCSJPMGYBCSJPMRow
    {
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string XH;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string CPDM;
    }

    /// <summary>
    /// Has no XmlRoot, so as a root the element is named SB_LLJGKMSE. The LLJGKMSE wrapper holds
    /// Row elements.
    /// </summary>
    public class SB_LLJGKMSE
    {
        public string NSRSBM;
        public string SSQ;
        [XmlArrayItem("Row", IsNullable=false)]
        public SB_LLJGKMSERow[] LLJGKMSE;
    }

    /// <summary>
    /// Item type of LLJGKMSE.
    /// </summary>
    public class SB_LLJGKMSERow
    {
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string MSZMBH;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string KMSJE;
    }

    /// <summary>
    /// Has no XmlRoot, so Serial writes a root element named SB_LSZS in no namespace.
    /// </summary>
    public class SB_LSZS
    {
        public string NSRNM;
        [XmlArrayItem("Row", IsNullable=false)]
        public SB_LSZSLSZSRow[] LSZS;

        /// <summary>
        /// Same write steps as DM_SB_ZSXM.Serial, with this type as the root.
        /// </summary>
        public void Serial(string fileName)
        {
            TextWriter writer = null;
            try
            {
                XmlSerializer xs = new XmlSerializer(base.GetType());
                writer = new StreamWriter(fileName, false, Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add("", "");
                xs.Serialize(writer, this, namespaces);
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// The result is null unless StaticLib.DeSerialize returns an SB_LSZS.
        /// </summary>
        public static void DeSerial(string fileName, out SB_LSZS tempObject)
        {
            tempObject = StaticLib.DeSerialize(fileName, typeof(SB_LSZS)) as SB_LSZS;
        }
    }

    /// <summary>
    /// Item type of the LSZS wrapper. The start and end fields are kept as raw strings.
    /// </summary>
    public class SB_LSZSLSZSRow
    {
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string LSNSRDM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string LSNSRMC;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string GMJJHYDM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string GMJJHYDM_MC;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string ZCLXDM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string ZCLXDM_MC;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string LSGXDM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string LSGXDM_MC;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string KSSBNY;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string JSSBNY;
    }

    /// <summary>
    /// The QTYJS wrapper holds Row elements that follow NSRSBM and SSQ.
    /// </summary>
    [XmlRoot(Namespace="", IsNullable=false)]
    public class SB_QTYJS
    {
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string NSRSBM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string SSQ;
        [XmlArrayItem("Row", IsNullable=false)]
        public SB_QTYJSQTYJSRow[] QTYJS;
    }

    /// <summary>
    /// Carries its own SSQ, separate from the root's SSQ, so each row can hold a different value.
    /// </summary>
    public class SB_QTYJSQTYJSRow
    {
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string SSQ;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string ZSXMDM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string ZSXMDM_MC;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string ZSPMDM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string ZSPMDM_MC;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string YJSE;
    }

    /// <summary>
    /// One nested LJS record, written as an unqualified child element.
    /// </summary>
    [XmlRoot(Namespace="", IsNullable=false)]
    public class SB_QYSDSLJS
    {
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string NSRSBM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string SSQ;
        [XmlElement("LJS", Form=XmlSchemaForm.Unqualified)]
        public SB_QYSDSLJSLJS LJS;
    }

    /// <summary>
    /// Its fields are written in declaration order as unqualified children of LJS.
    /// </summary>
    public class SB_QYSDSLJSLJS
    {
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string SRZE;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string CBFY;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string YSSDL;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string JSJE;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string SL;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string YNSE;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string JMSE;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string SJYJSE;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string BQYBTSE;
    }

    /// <summary>
    /// Flat record with two string fields and no rows.
    /// </summary>
    public class SB_SBKZBZ
    {
        public string NSRSBM;
        public string SBKZBZ;
    }

    /// <summary>
    /// The XFSFBSJ wrapper holds Row elements.
    /// </summary>
    [XmlRoot(Namespace="", IsNullable=false)]
    public class SB_XFSFBSJ
    {
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string NSRSBM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string SSQ;
        [XmlArrayItem("Row", IsNullable=false)]
        public SB_XFSFBSJRow[] XFSFBSJ;
    }

    /// <summary>
    /// Item type of XFSFBSJ. Each row holds six string fields.
    /// </summary>
    public class SB_XFSFBSJRow
    {
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string LB;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string ZSPMDM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string ZSPMDM_MC;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string QCKCMJ;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string QCKCYNSE;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string QCKCSL;
    }

    /// <summary>
    /// The XFSZBSJ wrapper holds Row elements.
    /// </summary>
    [XmlRoot(Namespace="", IsNullable=false)]
    public class SB_XFSZBSJ
    {
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string NSRSBM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string SSQ;
        [XmlArrayItem("Row", IsNullable=false)]
        public SB_XFSZBSJRow[] XFSZBSJ;
    }

    /// <summary>
    /// Item type of XFSZBSJ.
    /// </summary>
    public class SB_XFSZBSJRow
    {
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string LB;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string QCWJSE;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string YIJSKE;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string YUJSKE;
    }

    /// <summary>
    /// The YJS wrapper holds Row elements typed as SB_YJSRow. Null entries are not written as nil.
    /// </summary>
    [XmlRoot(Namespace="", IsNullable=false)]
    public class SB_YJS
    {
        public string NSRSBM;
        public string SSQ;
        [XmlArrayItem("Row", typeof(SB_YJSRow), IsNullable=false)]
        public SB_YJSRow[] YJS;

        /// <summary>
        /// Same write steps as DM_SB_ZSXM.Serial, with this type as the root.
        /// </summary>
        public void Serial(string fileName)
        {
            TextWriter writer = null;
            try
            {
                XmlSerializer xs = new XmlSerializer(base.GetType());
                writer = new StreamWriter(fileName, false, Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add("", "");
                xs.Serialize(writer, this, namespaces);
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// The result is null when the returned object is not an SB_YJS.
        /// </summary>
        public static void DeSerial(string fileName, out SB_YJS tempObject)
        {
            tempObject = StaticLib.DeSerialize(fileName, typeof(SB_YJS)) as SB_YJS;
        }
    }

    /// <summary>
    /// Item type of SB_YJS.YJS. Its fields are written as unnamespaced children of Row.
    /// </summary>
    [XmlType(Namespace="")]
    public class SB_YJSRow
    {
        public string ZSXMDM;
        public string ZSXMDM_MC;
        public string ZSPMDM;
        public string ZSPMDM_MC;
        public string YJSE;
    }

    /// <summary>
    /// The XmlArray and XmlArrayItem attributes combine regardless of their order. The result is an
    /// unqualified YJWJS wrapper of Row items.
    /// </summary>
    [XmlRoot(Namespace="", IsNullable=false)]
    public class SB_YJWJS
    {
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string NSRSBM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string SSQ;
        [XmlArrayItem("Row", typeof(SB_YJWJSYJWJSRow), Form=XmlSchemaForm.Unqualified, IsNullable=false)]
        [XmlArray(Form=XmlSchemaForm.Unqualified)]
        public SB_YJWJSYJWJSRow[] YJWJS;
    }

    /// <summary>
    /// Item type of YJWJS.
    /// </summary>
    public class SB_YJWJSYJWJSRow
    {
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string ZSXMDM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string ZSPMDM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string YJWJSE;
    }

    /// <summary>
    /// The YYSJCQCLD wrapper holds Row elements, each pairing HC with QCLD.
    /// </summary>
    [XmlRoot(Namespace="", IsNullable=false)]
    public class SB_YYSJCQCLD
    {
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string NSRSBM;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string SSQ;
        [XmlArrayItem("Row", IsNullable=false)]
        public SB_YYSJCQCLDYYSJCQCLDRow[] YYSJCQCLD;
    }

    /// <summary>
    /// Item type of YYSJCQCLD.
    /// </summary>
    public class SB_YYSJCQCLDYYSJCQCLDRow
    {
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string HC;
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string QCLD;
    }

    /// <summary>
    /// Besides NSRSBM and SSQ, it has 24 string fields. They come from six prefixes (ZL, JT, XDFW,
    /// YZ, DXJC, DXZZ), each paired with four suffixes (YB, JY, CK, MS): 6 × 4 = 24.
    /// </summary>
    public class SB_ZZSFBSQCYE
    {
        public string NSRSBM;
        public string SSQ;
        public string ZL_YB;
        public string ZL_JY;
        public string ZL_CK;
        public string ZL_MS;
        public string JT_YB;
        public string JT_JY;
        public string JT_CK;
        public string JT_MS;
        public string XDFW_YB;
        public string XDFW_JY;
        public string XDFW_CK;
        public string XDFW_MS;
        public string YZ_YB;
        public string YZ_JY;
        public string YZ_CK;
        public string YZ_MS;
        public string DXJC_YB;
        public string DXJC_JY;
        public string DXJC_CK;
        public string DXJC_MS;
        public string DXZZ_YB;
        public string DXZZ_JY;
        public string DXZZ_CK;
        public string DXZZ_MS;
    }

    /// <summary>
    /// Flat record holding NSRSBM and five string fields whose names end in _BZ.
    /// </summary>
    public class SB_ZZSKWBZ
    {
        public string NSRSBM;
        public string KWNSR_BZ;
        public string JZJT_BZ;
        public string FB3_BZ;
        public string FB4_BZ;
        public string FB15_BZ;
    }

    /// <summary>
    /// YBBNLJ and JZJTBNLJ share the VatCumulativeAmounts type. Both elements hold the same set of
    /// child elements, and only the outer name tells them apart.
    /// </summary>
    public class SB_ZZSSB
    {
        public string NSRSBM;
        public string SSQS;
        public string SSQZ;
        public TypeZzsBys BYS;
        public VatCumulativeAmounts YBBNLJ;
        public VatCumulativeAmounts JZJTBNLJ;
    }

    /// <summary>
    /// Seven of its field names also appear in VatCumulativeAmounts: SQLDSE, QCWJSE, BQYJSE,
    /// BQJNSQYNSE, BQJNQJSE, QCWJCBSE and BQRKCBSE. They are separate fields, and this file never
    /// copies values between the two types.
    /// </summary>
    public class TypeZzsBys
    {
        public string SQLDSE;
        public string QCWJSE;
        public string CKJKSTSE;
        public string BQYJSE;
        public string FCYJSE;
        public string CKJKSYJSE;
        public string BQJNSQYNSE;
        public string BQJNQJSE;
        public string QCWJCBSE;
        public string BQRKCBSE;
        public string DJHJ;
        public string NMLD2011;
    }

    /// <summary>
    /// Shape used for both cumulative sections of SB_ZZSSB. A null field is left out of the written
    /// XML.
    /// </summary>
    public class VatCumulativeAmounts
    {
        public string ZSHWJLWXSE;
        public string YSHWXSE;
        public string YSLWXSE;
        public string ZSHW_JCTZ;
        public string JYZSXXE;
        public string JYZSXXE_JCTZ;
        public string MDTCKHWXSE;
        public string MSHWJLWXSE;
        public string MSHWXSE;
        public string MSLWXSE;
        public string XXSE;
        public string JXSE;
        public string SQLDSE;
        public string JXSEZC;
        public string MDTHWYTSE;
        public string NSJCYBJSE;
        public string YDKSEHJ;
        public string SJDKSE;
        public string YNSE;
        public string QMLDSE;
        public string JYZSYNSE;
        public string JYZSYBT_JCTZ;
        public string YNSEJZE;
        public string YNSEHJ;
        public string QCWJSE;
        public string SSCKTSE;
        public string BQYJSE;
        public string YJSE;
        public string CKZYYJSE;
        public string BQJNSQYNSE;
        public string BQJNQJSE;
        public string QMWJSE;
        public string QJSE;
        public string BQYBT;
        public string JZJTSJTSE;
        public string QCWJCBSE;
        public string BQRKCBSE;
        public string QMWJCBSE;
    }

    /// <summary>
    /// Has no XmlRoot, so the root is named WS_LSNSRJM. The LSNSRJM wrapper holds Row elements
    /// typed as WS_LSNSRJMRow.
    /// </summary>
    public class WS_LSNSRJM
    {
        public string NSRSBM;
        [XmlArrayItem("Row", typeof(WS_LSNSRJMRow), IsNullable=false)]
        public WS_LSNSRJMRow[] LSNSRJM;

        /// <summary>
        /// Same write steps as DM_SB_ZSXM.Serial, with this type as the root.
        /// </summary>
        public void Serial(string fileName)
        {
            TextWriter writer = null;
            try
            {
                XmlSerializer xs = new XmlSerializer(base.GetType());
                writer = new StreamWriter(fileName, false, Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add("", "");
                xs.Serialize(writer, this, namespaces);
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// The result is null when StaticLib.DeSerialize returns another type.
        /// </summary>
        public static void DeSerial(string fileName, out WS_LSNSRJM tempObject)
        {
            tempObject = StaticLib.DeSerialize(fileName, typeof(WS_LSNSRJM)) as WS_LSNSRJM;
        }
    }

    /// <summary>
    /// Item type of LSNSRJM. The date and amount fields stay unparsed strings.
    /// </summary>
    public class WS_LSNSRJMRow
    {
        public string LSNSRDM;
        public string LSNSRMC;
        public string ZSXMDM;
        public string ZSXMDM_MC;
        public string ZSPMDM;
        public string ZSPMDM_MC;
        public string SSRQS;
        public string SSRQZ;
        public string JMSL;
        public string ZFRMC;
        public string YB;
        public string ZJJE;
        public string HTQZRQ;
        public string HTYXRQ;
        public string ZFRQ;
    }

    /// <summary>
    /// Has no XmlRoot, so the root is named WS_MS. The MS wrapper holds Row elements typed as
    /// WS_MSMSRow.
    /// </summary>
    public class WS_MS
    {
        public string NSRSBM;
        [XmlArrayItem("Row", typeof(WS_MSMSRow), IsNullable=false)]
        public WS_MSMSRow[] MS;

        /// <summary>
        /// Same write steps as DM_SB_ZSXM.Serial, with this type as the root.
        /// </summary>
        public void Serial(string fileName)
        {
            TextWriter writer = null;
            try
            {
                XmlSerializer xs = new XmlSerializer(base.GetType());
                writer = new StreamWriter(fileName, false, Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add("", "");
                xs.Serialize(writer, this, namespaces);
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// The result is null when StaticLib.DeSerialize returns another type.
        /// </summary>
        public static void DeSerial(string fileName, out WS_MS tempObject)
        {
            tempObject = StaticLib.DeSerialize(fileName, typeof(WS_MS)) as WS_MS;
        }
    }

    /// <summary>
    /// Item type of WS_MS.MS. Each field is written as a child of its Row element, in declaration
    /// order.
    /// </summary>
    public class WS_MSMSRow
    {
        public string ZSXMDM;
        public string ZSXMDM_MC;
        public string ZSPMDM;
        public string ZSPMDM_MC;
        public string SPMC;
        public string SSRQS;
        public string SSRQZ;
    }
}
