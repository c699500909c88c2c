/*
 * One withheld tax entry, stored in CFDIV32Impuestos.Retenciones, with both values as text.
 */
using System.Xml.Xsl;

namespace DaldeRia
{
    public class CFDIV32Retencion
    {
        public string impuesto = "";
        public string importe = "";
    }
}
