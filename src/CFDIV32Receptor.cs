/*
 * Holds the receiver's rfc and name plus an address that starts null.
 */
using System.Xml.Xsl;

namespace DaldeRia
{
    public class CFDIV32Receptor
    {
        public string rfc = "";
        public string nombre = "";
        public CFDIV32Domicilio Domicilio = null;
    }
}
