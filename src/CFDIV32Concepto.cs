/*
 * Holds one line item as public string fields; quantities and amounts stay text, starting empty
 * rather than null.
 */
using System.Xml.Xsl;

namespace DaldeRia
{
    public class CFDIV32Concepto
    {
        public string cantidad = "";
        public string unidad = "";
        public string noIdentificacion = "";
        public string descripcion = "";
        public string valorUnitario = "";
        public string importe = "";
    }
}
