/*
 * Maps the root <NSRXXQRBHBCSJ> element, in no namespace, to Head, Body and CASign fields for
 * XmlSerializer.
 */
namespace Bravotix.Qyd.Data.Zenmetor07.SB054
{
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlRootAttribute("NSRXXQRBHBCSJ", Namespace="", IsNullable=false)]
    public class NSRXXQRBHBCSJ {
        
        public Head Head;
        
        public Body Body;
        
        public CASign CASign;
    }
}
