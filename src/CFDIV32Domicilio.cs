/*
 * Holds one address as ten public string fields, all starting empty, and is reused by the
 * DomicilioFiscal, ExpedidoEn and Domicilio fields of other classes.
 */
using System.Xml.Xsl;

namespace DaldeRia
{
    public class CFDIV32Domicilio
    {
        public string calle = "";
        public string noExterior = "";
        public string noInterior = "";
        public string colonia = "";
        public string localidad = "";
        public string referencia = "";
        public string municipio = "";
        public string estado = "";
        public string pais = "";
        public string codigoPostal = "";
    }
}
