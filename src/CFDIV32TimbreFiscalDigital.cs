/*
 * Holds the digital stamp's values as public string fields, all starting empty; the date and both
 * seals stay unparsed text.
 */
using System.Xml.Xsl;

namespace DaldeRia
{
    public class CFDIV32TimbreFiscalDigital
    {
        public string selloCFD = "";
        public string FechaTimbrado = "";
        public string UUID = "";
        public string noCertificadoSAT = "";
        public string version = "";
        public string selloSAT = "";
    }
}
