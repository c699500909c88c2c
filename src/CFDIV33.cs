/*
 * Loads a CFDI 3.3 XML file into a CFDIV33 object. The root element's attributes fill the header
 * strings. Separate namespace-qualified searches over the whole document then fill the emisor,
 * receptor, concept list, stamp, payroll complement and payment list. Every value is copied as raw
 * attribute text, with no parsing or checks, so totals and dates stay strings. The object is built
 * by the static LeerCFDIdeXML33, and the printed-form code reads its concepts and stamp.
 */
using System.Collections.Generic;
using System.Xml;

namespace DaldeRia
{
    /// <summary>
    /// A CFDI 3.3 read from its XML file into the CFDIV33* classes: the header, emisor, receptor,
    /// concepts, the stamp and the payroll or payments complement.
    /// </summary>
    public class CFDIV33
    {
        /// <summary>
        /// The CFDI 3 namespace URI. The searches below match on this URI plus the local name, so
        /// the prefix used in the file does not matter, and same-named elements in other namespaces
        /// are not picked up.
        /// </summary>
        const string m_espaciocfdi = "http://www.sat.gob.mx/cfd/3";

        public string Version = "";
        public string Serie = "";
        public string Folio = "";
        public string Fecha = "";
        public string SubTotal = "";
        public string Total = "";
        public string Moneda = "";
        public string TipoDeComprobante = "";
        public CFDIV33Emisor Emisor = new CFDIV33Emisor();
        public CFDIV33Receptor Receptor = new CFDIV33Receptor();
        public List<CFDIV33Concepto> Conceptos = new List<CFDIV33Concepto>();
        public CFDIV33Complemento Complemento = new CFDIV33Complemento();
        /// <summary>
        /// Stays null unless the file has at least one Pago element, so null marks a CFDI without a
        /// payments complement.
        /// </summary>
        public CFDI33ComplementoPagos10 Pagos;

        /// <summary>
        /// Whatever XmlDocument.Load throws for a missing path or malformed XML reaches the caller,
        /// since nothing is caught here.
        /// </summary>
        public static CFDIV33 LeerCFDIdeXML33(string m_ruta)
        {
            XmlDocument m_documento = new XmlDocument();
            m_documento.Load(m_ruta);
            XmlElement m_comprobante = m_documento.DocumentElement;
            CFDIV33 m_cfdi = new CFDIV33();
            // GetAttribute returns an empty string for an absent attribute, so an optional field
            // such as Serie comes back as "" rather than null.
            m_cfdi.Version = m_comprobante.GetAttribute("Version");
            m_cfdi.Serie = m_comprobante.GetAttribute("Serie");
            m_cfdi.Folio = m_comprobante.GetAttribute("Folio");
            m_cfdi.Fecha = m_comprobante.GetAttribute("Fecha");
            m_cfdi.SubTotal = m_comprobante.GetAttribute("SubTotal");
            m_cfdi.Total = m_comprobante.GetAttribute("Total");
            m_cfdi.Moneda = m_comprobante.GetAttribute("Moneda");
            m_cfdi.TipoDeComprobante = m_comprobante.GetAttribute("TipoDeComprobante");

            // The search spans the whole document. If more than one Emisor matches, the last one
            // overwrites the earlier ones; with none, the instance created with the object is left
            // untouched.
            foreach (XmlElement e in m_documento.GetElementsByTagName("Emisor", m_espaciocfdi))
            {
                m_cfdi.Emisor.Rfc = e.GetAttribute("Rfc");
                m_cfdi.Emisor.Nombre = e.GetAttribute("Nombre");
                m_cfdi.Emisor.RegimenFiscal = e.GetAttribute("RegimenFiscal");
            }
            foreach (XmlElement e in m_documento.GetElementsByTagName("Receptor", m_espaciocfdi))
            {
                m_cfdi.Receptor.Rfc = e.GetAttribute("Rfc");
                m_cfdi.Receptor.Nombre = e.GetAttribute("Nombre");
                m_cfdi.Receptor.UsoCFDI = e.GetAttribute("UsoCFDI");
            }
            // Each Concepto in the CFDI namespace is appended in document order, and an absent
            // Descuento becomes "".
            foreach (XmlElement e in m_documento.GetElementsByTagName("Concepto", m_espaciocfdi))
            {
                m_cfdi.Conceptos.Add(new CFDIV33Concepto
                {
                    ClaveProdServ = e.GetAttribute("ClaveProdServ"),
                    NoIdentificacion = e.GetAttribute("NoIdentificacion"),
                    Cantidad = e.GetAttribute("Cantidad"),
                    ClaveUnidad = e.GetAttribute("ClaveUnidad"),
                    Unidad = e.GetAttribute("Unidad"),
                    Descripcion = e.GetAttribute("Descripcion"),
                    ValorUnitario = e.GetAttribute("ValorUnitario"),
                    Importe = e.GetAttribute("Importe"),
                    Descuento = e.GetAttribute("Descuento")
                });
            }
            // The stamp lives in its own namespace. It is assigned only when present, so an
            // unstamped file leaves Complemento.TimbreFiscalDigital as CFDIV33Complemento sets it.
            foreach (XmlElement e in m_documento.GetElementsByTagName("TimbreFiscalDigital", "http://www.sat.gob.mx/TimbreFiscalDigital"))
            {
                m_cfdi.Complemento.TimbreFiscalDigital = new CFDIV33TimbreFiscalDigital
                {
                    Version = e.GetAttribute("Version"),
                    UUID = e.GetAttribute("UUID"),
                    FechaTimbrado = e.GetAttribute("FechaTimbrado"),
                    RfcProvCertif = e.GetAttribute("RfcProvCertif"),
                    Leyenda = e.GetAttribute("Leyenda"),
                    SelloCFD = e.GetAttribute("SelloCFD"),
                    NoCertificadoSAT = e.GetAttribute("NoCertificadoSAT"),
                    SelloSAT = e.GetAttribute("SelloSAT")
                };
            }
            // Same pattern for the payroll 1.2 complement: the last Nomina element wins, and with
            // no such element nothing is assigned.
            foreach (XmlElement e in m_documento.GetElementsByTagName("Nomina", "http://www.sat.gob.mx/nomina12"))
            {
                m_cfdi.Complemento.Nomina12 = new CFDINomina12
                {
                    Version = e.GetAttribute("Version"),
                    TipoNomina = e.GetAttribute("TipoNomina"),
                    FechaPago = e.GetAttribute("FechaPago"),
                    TotalPercepciones = e.GetAttribute("TotalPercepciones"),
                    TotalDeducciones = e.GetAttribute("TotalDeducciones"),
                    TotalOtrosPagos = e.GetAttribute("TotalOtrosPagos")
                };
            }
            foreach (XmlElement e in m_documento.GetElementsByTagName("Pago", "http://www.sat.gob.mx/Pagos"))
            {
                // Created lazily on the first Pago. For example, two Pago elements give one
                // CFDI33ComplementoPagos10 holding two entries.
                if (m_cfdi.Pagos == null)
                    m_cfdi.Pagos = new CFDI33ComplementoPagos10();
                m_cfdi.Pagos.Pago.Add(new CFDI33Pago10
                {
                    FechaPago = e.GetAttribute("FechaPago"),
                    FormaDePagoP = e.GetAttribute("FormaDePagoP"),
                    MonedaP = e.GetAttribute("MonedaP"),
                    Monto = e.GetAttribute("Monto")
                });
            }
            return m_cfdi;
        }
    }
}
