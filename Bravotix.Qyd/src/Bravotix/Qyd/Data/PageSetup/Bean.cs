using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.PageSetup {
    public class PageSetup {
        /// <summary>
        /// Each entry is its own ZenmetorPageSetup element directly under the root, with no wrapper
        /// element.
        /// </summary>
        [XmlElement("ZenmetorPageSetup")]
        public TypePageSetup[] ZenmetorPageSetup;
    }

    public class TypePageSetup {
        public string SBBDM;
        public string PaperKind;
        public string Landscape;
        public string TopMargin;
        public string BottomMargin;
        public string LeftMargin;
        public string RightMargin;
    }
}
