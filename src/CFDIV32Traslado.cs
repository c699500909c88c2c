/*
 * One transferred tax entry, stored in CFDIV32Impuestos.Traslados, with rate and amount as text.
 */
using System.Xml.Xsl;

namespace DaldeRia
{
    public class CFDIV32Traslado
    {
        public string impuesto = "";
        public string tasa = "";
        public string importe = "";
    }
}
