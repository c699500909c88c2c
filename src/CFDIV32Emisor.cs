/*
 * Holds the issuer's rfc, name, two optional addresses and a list of regime strings.
 */
using System.Collections.Generic;
using System.Xml.Xsl;

namespace DaldeRia
{
    public class CFDIV32Emisor
    {
        public string rfc = "";
        public string nombre = "";
        /// <summary>
        /// Both addresses start null, so callers must check before reading their fields.
        /// </summary>
        public CFDIV32Domicilio DomicilioFiscal = null;
        public CFDIV32Domicilio ExpedidoEn = null;
        /// <summary>
        /// Starts as an empty list, so entries can be added without creating it first.
        /// </summary>
        public List<string> RegimenFiscal = new List<string>();
    }
}
