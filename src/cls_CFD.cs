/*
 * Holds electronic invoice data as public string fields and nested lists, and turns two parts of
 * it into text by string concatenation. The stamp class builds a pipe-delimited original string
 * from its own fields. The payments class walks Pago, then each payment's related documents, then
 * its taxes. From that walk it produces either the pago10 XML element or a pipe-delimited original
 * string, visiting the payment, document and tax fields in the same order and skipping the same
 * empty optional fields. Callers fill the fields and then call the builders, and a static helper
 * checks a text field against an allowed character set.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

namespace DaldeRia
{
    public class CFDIV33CFDIRelacionados
    {
        public string TipoRelacion = "";
        /// <summary>
        /// Starts as an empty list rather than null, so callers can Add related UUIDs without
        /// creating the list first.
        /// </summary>
        public List<CFDIV33CFDIRelacionado> CfdiRelacionado = new List<CFDIV33CFDIRelacionado>() { };
    }

    public class CFDIV33CFDIRelacionado /*CfdiRelacionado*/
    {
        public string UUID="";
    }

    public class CFDIV33Emisor
    {
        public string Rfc="";
        public string Nombre="";
        public string RegimenFiscal="";
    }

    public class CFDIV33Receptor
    {
        public string Rfc="";
        public string Nombre="";
        public string ResidenciaFiscal = "";
        public string NumRegIdTrib = "";
        public string UsoCFDI="";
    }

    public class CFDIV33Concepto
    {
        public string ClaveProdServ="";
        public string NoIdentificacion="";
        /// <summary>
        /// Quantities and amounts are kept as text, so nothing here parses, rounds or checks them;
        /// whatever string is stored is what gets used.
        /// </summary>
        public string Cantidad="";

        public string ClaveUnidad = "";
        public string Unidad="";
        public string Descripcion="";
        public string ValorUnitario="";
        public string Importe="";

        public string Descuento="";




        /// <summary>
        /// Unlike the string fields, these nested parts default to null, so code that reads a
        /// concept has to check each one before use.
        /// </summary>
        public CFDIV33ImpuestosConcepto Impuestos;
        public CFDI33InformacionAduanera InformacionAduanera;
        public CFDIV33CuentaPredial CuentaPredial;
        public CFDIV33Parte Parte;
    }

    public class CFDIV33ImpuestosConcepto
    {
        /// <summary>
        /// Both lists start null, so a concept can have no list or an empty list; TieneTraslados
        /// and TieneRetenciones treat the two cases the same.
        /// </summary>
        public List<CFDIV33TrasladoConcepto> Traslados;/*cfdi:Traslado*/
        public List<CFDIV33RetencionConcepto> Retenciones;/*cfdi:Retencion*/

        /// <summary>
        /// Gives true only when Traslados exists and holds at least one entry; a null list and a
        /// list with Count 0 both give false, so one call covers both cases.
        /// </summary>
        public bool TieneTraslados()
        {
            if (this.Traslados != null)
            {
                if (this.Traslados.Count > 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same rule as TieneTraslados, applied to Retenciones: null or empty gives false.
        /// </summary>
        public bool TieneRetenciones()
        {
            if (this.Retenciones != null)
            {
                if (this.Retenciones.Count > 0)
                    return true;
            }
            return false;
        }


    }/*cfdi:Impuestos:cfdi:Concepto*/


    public class CFDIV33RetencionConcepto
    {
        public string Base="";
        public string Impuesto="";
        public string TipoFactor="";
        public string TasaOCuota="";
        public string Importe="";
    }/*cfdi:Retencion:cfdi:Retenciones:cfdi:Concepto:cfdi:Concepto*/

    public class CFDIV33TrasladoConcepto
    {
        public string Base="";
        public string Impuesto="";
        public string TipoFactor="";
        public string TasaOCuota="";
        public string Importe="";
    }/*cfdi:Traslado:cfdi:Traslados:cfdi:Concepto:cfdi:Concepto*/

    public class CFDI33InformacionAduanera
    {  
        public string NumeroPedimento = "";
    }/*cfdi:InformacionAduanera:cfdi:Concepto*/

    public class CFDIV33CuentaPredial
    {
        public string Numero="";
    }/*cfdi:CuentaPredial*/

    public class CFDIV33Parte
    {
        /// <summary>
        /// Has the same text fields as a concept except ClaveUnidad, and carries no taxes; its
        /// customs data defaults to null.
        /// </summary>
        public string ClaveProdServ = "";
        public string NoIdentificacion = "";
        public string Cantidad="";
        public string Unidad="";
        public string Descripcion="";
        public string ValorUnitario="";
        public string Importe="";
        public string Descuento="";

        public CFDI33InformacionAduanera InformacionAduanera;
    }



    public class CFDIV33Impuestos
    {
        public string TotalImpuestosRetenidos = "";
        public string TotalImpuestosTrasladados = "";

        /// <summary>
        /// Retenciones starts null while Traslados starts as an empty list, so readers must
        /// null-check Retenciones but can enumerate Traslados directly.
        /// </summary>
        public List<CFDIV33Retencion> Retenciones;
        public List<CFDIV33Traslado> Traslados = new List<CFDIV33Traslado>() { };
    }

    public class CFDIV33Retencion
    {
        public string Impuesto = "";
        public string Importe="";
    }

    public class CFDIV33Traslado
    {
        public string Impuesto="";

        public string TipoFactor = "";
        public string TasaOCuota = "";

        public string Importe="";
    }

    public class CFDIV33Complemento
    {
        /// <summary>
        /// Both complements default to null, so a document may carry either one, both or neither.
        /// </summary>
        public CFDIV33TimbreFiscalDigital TimbreFiscalDigital;
        public CFDINomina12 Nomina12;
    }

    public class CFDIV33TimbreFiscalDigital
    {
        /// <summary>
        /// Builds the stamp's original string: "||" first, then the fields joined by "|", and "||"
        /// at the end. SelloSAT is not part of it. The optional Leyenda is left out when empty;
        /// any other field left empty still takes its slot. The fields must stay in this order
        /// for the string to reproduce the stamped data.
        /// </summary>
        public string cadenaOriginalTimbre()
        {
            // With Version "V", UUID "U", FechaTimbrado "F", RfcProvCertif "R", an empty Leyenda,
            // SelloCFD "S" and NoCertificadoSAT "N", the result is "||V|U|F|R|S|N||". A Leyenda of
            // "L" adds "L|" after "R|". A null Leyenda is not equal to "", so it still takes a
            // slot and contributes a bare "|".
            string m_Cadena = "";

            m_Cadena += "||";
            m_Cadena += this.Version + "|";
            m_Cadena += this.UUID + "|";
            m_Cadena += this.FechaTimbrado + "|";
            m_Cadena += this.RfcProvCertif + "|";
            m_Cadena += this.Leyenda != "" ? this.Leyenda + "|" : "";

            m_Cadena += this.SelloCFD + "|";
            m_Cadena += this.NoCertificadoSAT + "||";

            return m_Cadena;
        }

        public string Version="";
        public string UUID="";
        public string FechaTimbrado="";
        public string RfcProvCertif="";
        public string Leyenda="";
        public string SelloCFD="";
        public string NoCertificadoSAT="";
        public string SelloSAT="";
    }



    /*Inicia complento pagos 1.0*/

    public class CFDI33ComplementoPagos10 {
        /// <summary>
        /// This value goes into the XML Version attribute, but GeneraCadenaOriginalPagos writes the
        /// literal "1.0" instead, so changing this field changes only the XML.
        /// </summary>
        public string Version = "1.0"; /* implicito */

        /// <summary>
        /// Starts empty; with no payments, GeneraXML yields just the opening and closing Pagos
        /// tags, and the original string is just "|1.0".
        /// </summary>
        public List<CFDI33Pago10> Pago = new List<CFDI33Pago10>() { };

        /// <summary>
        /// Builds the pago10:Pagos element as one string, writing each attribute as name="value"
        /// followed by a space. Required attributes are always written, and optional ones only when
        /// they differ from "". The xsi prefix is used in schemaLocation but is not declared here,
        /// so the text has to sit inside an element that declares it.
        /// </summary>
        public string GeneraXML()
        {
            string m_Cadena = "";

            m_Cadena += "<pago10:Pagos ";
            m_Cadena += "Version=\"" + this.Version + "\" ";
            m_Cadena += "xsi:schemaLocation=\"http://www.sat.gob.mx/Pagos http://www.sat.gob.mx/sitio_internet/cfd/Pagos/Pagos10.xsd\" ";
            m_Cadena += "xmlns:pago10=\"http://www.sat.gob.mx/Pagos\"> ";
            foreach (CFDI33Pago10 m_Pago in this.Pago)
            {
                m_Cadena += "<pago10:Pago ";
                m_Cadena += "FechaPago=\"" + m_Pago.FechaPago + "\" ";
                m_Cadena += "FormaDePagoP=\"" + m_Pago.FormaDePagoP + "\" ";
                m_Cadena += "MonedaP=\"" + m_Pago.MonedaP + "\" ";
                // Optional fields are tested only against "". A null field is not equal to "", so
                // it is still written, as an attribute with an empty value, for example
                // TipoCambioP="".
                if (m_Pago.TipoCambioP != "")
                    m_Cadena += "TipoCambioP=\"" + m_Pago.TipoCambioP + "\" ";
                m_Cadena += "Monto=\"" + m_Pago.Monto + "\" ";
                if (m_Pago.NumOperacion != "")
                    m_Cadena += "NumOperacion=\"" + m_Pago.NumOperacion + "\" ";
                if (m_Pago.RfcEmisorCtaOrd != "")
                    m_Cadena += "RfcEmisorCtaOrd=\"" + m_Pago.RfcEmisorCtaOrd + "\" ";
                if (m_Pago.NomBancoOrdExt != "")
                    m_Cadena += "NomBancoOrdExt=\"" + m_Pago.NomBancoOrdExt + "\" ";
                if (m_Pago.CtaOrdenante != "")
                    m_Cadena += "CtaOrdenante=\"" + m_Pago.CtaOrdenante + "\" ";
                if (m_Pago.RfcEmisorCtaBen != "")
                    m_Cadena += "RfcEmisorCtaBen=\"" + m_Pago.RfcEmisorCtaBen + "\" ";
                if (m_Pago.CtaBeneficiario != "")
                    m_Cadena += "CtaBeneficiario=\"" + m_Pago.CtaBeneficiario + "\" ";
                if (m_Pago.TipoCadPago != "")
                    m_Cadena += "TipoCadPago=\"" + m_Pago.TipoCadPago + "\" ";
                if (m_Pago.CertPago != "")
                    m_Cadena += "CertPago=\"" + m_Pago.CertPago + "\" ";
                if (m_Pago.CadPago != "")
                    m_Cadena += "CadPago=\"" + m_Pago.CadPago + "\" ";
                if (m_Pago.SelloPago != "")
                    m_Cadena += "SelloPago=\"" + m_Pago.SelloPago + "\" ";
                // Closes the Pago start tag. Related documents and taxes are then appended as
                // children before the closing tag at the end of the loop body.
                m_Cadena += ">"; // fin
                /*Docs Rel*/
                if (m_Pago.DoctoRelacionado != null)
                {
                    // A null DoctoRelacionado list writes no documents. Each document becomes a
                    // self-closing element in which IdDocumento, MonedaDR and MetodoDePagoDR are
                    // always present, even when empty.
                    foreach (Pagos10DoctoRelacionado m_DoctoRelacionado in m_Pago.DoctoRelacionado)
                    {
                        m_Cadena += "<pago10:DoctoRelacionado ";
                        m_Cadena += "IdDocumento=\"" + m_DoctoRelacionado.IdDocumento + "\" ";
                        if (m_DoctoRelacionado.Serie != "")
                            m_Cadena += "Serie=\"" + m_DoctoRelacionado.Serie + "\" ";
                        if (m_DoctoRelacionado.Folio != "")
                            m_Cadena += "Folio=\"" + m_DoctoRelacionado.Folio + "\" ";
                        m_Cadena += "MonedaDR=\"" + m_DoctoRelacionado.MonedaDR + "\" ";
                        if (m_DoctoRelacionado.TipoCambioDR != "")
                            m_Cadena += "TipoCambioDR=\"" + m_DoctoRelacionado.TipoCambioDR + "\" ";
                        m_Cadena += "MetodoDePagoDR=\"" + m_DoctoRelacionado.MetodoDePagoDR + "\" ";
                        if (m_DoctoRelacionado.NumParcialidad != "")
                            m_Cadena += "NumParcialidad=\"" + m_DoctoRelacionado.NumParcialidad + "\" ";
                        if (m_DoctoRelacionado.ImpSaldoAnt != "")
                            m_Cadena += "ImpSaldoAnt=\"" + m_DoctoRelacionado.ImpSaldoAnt + "\" ";
                        if (m_DoctoRelacionado.ImpPagado != "")
                            m_Cadena += "ImpPagado=\"" + m_DoctoRelacionado.ImpPagado + "\" ";
                        if (m_DoctoRelacionado.ImpSaldoInsoluto != "")
                            m_Cadena += "ImpSaldoInsoluto=\"" + m_DoctoRelacionado.ImpSaldoInsoluto + "\" ";
                        m_Cadena += "/>";
                    }
                }
                // Each Pagos10Impuestos entry produces its own pago10:Impuestos element, so a list
                // of two entries yields two sibling elements inside the same Pago.
                if (m_Pago.Impuestos != null)
                {
                    foreach (Pagos10Impuestos m_Impuestos in m_Pago.Impuestos)
                    {
                        m_Cadena += "<pago10:Impuestos ";
                        if (m_Impuestos.TotalImpuestosRetenidos != "")
                            m_Cadena += "TotalImpuestosRetenidos=\"" + m_Impuestos.TotalImpuestosRetenidos + "\" ";
                        if (m_Impuestos.TotalImpuestosTrasladados != "")
                            m_Cadena += "TotalImpuestosTrasladados=\"" + m_Impuestos.TotalImpuestosTrasladados + "\" ";
                        m_Cadena += ">";
                        /*Retenciones*/
                        if (m_Impuestos.ImpuestosRetenciones != null)
                        {
                            // The wrapper is written whenever the list is not null, so an empty
                            // but non-null list still produces an empty Retenciones element. Each
                            // retention always writes both of its attributes.
                            m_Cadena += "<pago10:Retenciones>";
                            foreach(Pagos10ImpuestosRetenciones m_Retencion in m_Impuestos.ImpuestosRetenciones){
                                m_Cadena += "<pago10:Retencion ";
                                m_Cadena += "Impuesto=\"" + m_Retencion.Impuesto + "\" ";
                                m_Cadena += "Importe=\"" + m_Retencion.Importe + "\" ";
                                m_Cadena += "/>";
                            }
                            m_Cadena += "</pago10:Retenciones>";
                        }
                        /*Traslados*/

                        if (m_Impuestos.ImpuestosTraslados != null)
                        {
                            // As with Retenciones, a non-null list always gets the wrapper, and
                            // every Traslado writes all four attributes whether or not they are
                            // empty.
                            m_Cadena += "<pago10:Traslados>";
                            foreach (Pagos10ImpuestosTraslados m_Traslado in m_Impuestos.ImpuestosTraslados)
                            {
                                m_Cadena += "<pago10:Traslado ";
                                m_Cadena += "Impuesto=\"" + m_Traslado.Impuesto + "\" ";
                                m_Cadena += "TipoFactor=\"" + m_Traslado.TipoFactor + "\" ";
                                m_Cadena += "TasaOCuota=\"" + m_Traslado.TasaOCuota + "\" ";
                                m_Cadena += "Importe=\"" + m_Traslado.Importe + "\" ";
                                m_Cadena += "/>";
                            }
                            m_Cadena += "</pago10:Traslados>";
                        }
                        m_Cadena += "</pago10:Impuestos>";
                    }
                }

                m_Cadena += "</pago10:Pago>";
            }
            m_Cadena += "</pago10:Pagos>";

            return m_Cadena;
        }

        /// <summary>
        /// Builds the payments original string by appending each value after a "|", in the order
        /// GeneraXML writes the attributes and with the same rule for empty optional fields. The
        /// two methods stay consistent only if both are edited together. Nothing marks where one
        /// element ends, so a payment's values run straight into its documents and then its taxes.
        /// </summary>
        public string GeneraCadenaOriginalPagos()
        {
            string m_Cadena = "";

            // No leading or trailing "||" is added here. For example, one payment with FechaPago
            // "F", FormaDePagoP "P", MonedaP "M", Monto "T" and every optional field empty gives
            // "|1.0|F|P|M|T".
            m_Cadena += "|1.0";

            foreach (CFDI33Pago10 m_Pago in this.Pago)
            {
                m_Cadena += "|" + m_Pago.FechaPago;
                m_Cadena += "|" + m_Pago.FormaDePagoP;
                m_Cadena += "|" + m_Pago.MonedaP;
                // A null optional field passes the test and adds a bare "|", which leaves an empty
                // slot in the string.
                if (m_Pago.TipoCambioP != "")
                    m_Cadena += "|" + m_Pago.TipoCambioP;
                m_Cadena += "|" + m_Pago.Monto;
                if (m_Pago.NumOperacion != "")
                    m_Cadena += "|" + m_Pago.NumOperacion;
                if (m_Pago.RfcEmisorCtaOrd != "")
                    m_Cadena += "|" + m_Pago.RfcEmisorCtaOrd;
                if (m_Pago.NomBancoOrdExt != "")
                    m_Cadena += "|" + m_Pago.NomBancoOrdExt;
                if (m_Pago.CtaOrdenante != "")
                    m_Cadena += "|" + m_Pago.CtaOrdenante;
                if (m_Pago.RfcEmisorCtaBen != "")
                    m_Cadena += "|" + m_Pago.RfcEmisorCtaBen;
                if (m_Pago.CtaBeneficiario != "")
                    m_Cadena += "|" + m_Pago.CtaBeneficiario;
                if (m_Pago.TipoCadPago != "")
                    m_Cadena += "|" + m_Pago.TipoCadPago;
                if (m_Pago.CertPago != "")
                    m_Cadena += "|" + m_Pago.CertPago;
                if (m_Pago.CadPago != "")
                    m_Cadena += "|" + m_Pago.CadPago;
                if (m_Pago.SelloPago != "")
                    m_Cadena += "|" + m_Pago.SelloPago;
                /*Docs Rel*/
                if (m_Pago.DoctoRelacionado != null)
                {
                    // Documents follow one after another with nothing between them, so two
                    // documents with only their required fields add six values in a row.
                    foreach (Pagos10DoctoRelacionado m_DoctoRelacionado in m_Pago.DoctoRelacionado)
                    {
                        m_Cadena += "|" + m_DoctoRelacionado.IdDocumento;
                        if (m_DoctoRelacionado.Serie != "")
                            m_Cadena += "|" + m_DoctoRelacionado.Serie;
                        if (m_DoctoRelacionado.Folio != "")
                            m_Cadena += "|" + m_DoctoRelacionado.Folio;
                        m_Cadena += "|" + m_DoctoRelacionado.MonedaDR;
                        if (m_DoctoRelacionado.TipoCambioDR != "")
                            m_Cadena += "|" + m_DoctoRelacionado.TipoCambioDR;
                        m_Cadena += "|" + m_DoctoRelacionado.MetodoDePagoDR;
                        if (m_DoctoRelacionado.NumParcialidad != "")
                            m_Cadena += "|" + m_DoctoRelacionado.NumParcialidad;
                        if (m_DoctoRelacionado.ImpSaldoAnt != "")
                            m_Cadena += "|" + m_DoctoRelacionado.ImpSaldoAnt;
                        if (m_DoctoRelacionado.ImpPagado != "")
                            m_Cadena += "|" + m_DoctoRelacionado.ImpPagado;
                        if (m_DoctoRelacionado.ImpSaldoInsoluto != "")
                            m_Cadena += "|" + m_DoctoRelacionado.ImpSaldoInsoluto;
                    }
                }
                if (m_Pago.Impuestos != null)
                {
                    foreach (Pagos10Impuestos m_Impuestos in m_Pago.Impuestos)
                    {
                        // The two totals are written only when they are not "". Every retention
                        // and transfer writes all of its values, so an empty Importe still adds a
                        // bare "|".
                        if (m_Impuestos.TotalImpuestosRetenidos != "")
                            m_Cadena += "|" + m_Impuestos.TotalImpuestosRetenidos;
                        if (m_Impuestos.TotalImpuestosTrasladados != "")
                            m_Cadena += "|" + m_Impuestos.TotalImpuestosTrasladados;
                        /*Retenciones*/
                        if (m_Impuestos.ImpuestosRetenciones != null)
                        {
                            foreach (Pagos10ImpuestosRetenciones m_Retencion in m_Impuestos.ImpuestosRetenciones)
                            {
                                m_Cadena += "|" + m_Retencion.Impuesto;
                                m_Cadena += "|" + m_Retencion.Importe;
                            }
                        }
                        /*Traslados*/
                        if (m_Impuestos.ImpuestosTraslados != null)
                        {
                            foreach (Pagos10ImpuestosTraslados m_Traslado in m_Impuestos.ImpuestosTraslados)
                            {
                                m_Cadena += "|" + m_Traslado.Impuesto;
                                m_Cadena += "|" + m_Traslado.TipoFactor;
                                m_Cadena += "|" + m_Traslado.TasaOCuota;
                                m_Cadena += "|" + m_Traslado.Importe;
                            }
                        }
                    }
                }
            }

            return m_Cadena;
        }
    }

    /// <summary>
    /// Holds one payment. Every string starts as "", which both builders treat as absent for
    /// optional fields. Both lists start null, and a null list is skipped entirely.
    /// </summary>
    public class CFDI33Pago10 {
        public string FechaPago = "";
        public string FormaDePagoP = "";
        public string MonedaP = "";
        public string TipoCambioP = "";
        public string Monto = "";
        public string NumOperacion = "";
        public string RfcEmisorCtaOrd = "";
        public string NomBancoOrdExt = "";
        public string CtaOrdenante = "";
        public string RfcEmisorCtaBen = "";
        public string CtaBeneficiario = "";
        public string TipoCadPago = "";
        public string CertPago = "";
        public string CadPago = "";
        public string SelloPago = "";

        /// <summary>
        /// Both lists default to null, and both builders skip a null list without writing anything
        /// for it.
        /// </summary>
        public List<Pagos10DoctoRelacionado> DoctoRelacionado;
        public List<Pagos10Impuestos> Impuestos;
    }

    public class Pagos10DoctoRelacionado
    {
        public string IdDocumento = "";
        public string Serie = "";
        public string Folio = "";
        public string MonedaDR = "";
        public string TipoCambioDR = "";
        public string MetodoDePagoDR = "";
        public string NumParcialidad = "";
        public string ImpSaldoAnt = "";
        public string ImpPagado = "";
        public string ImpSaldoInsoluto = "";
    }

    public class Pagos10Impuestos
    {
        public string TotalImpuestosRetenidos = "";
        public string TotalImpuestosTrasladados = "";

        /// <summary>
        /// Both lists start null. A null list is skipped by both builders, while an empty one still
        /// gets an empty wrapper element in GeneraXML and adds nothing to the original string.
        /// </summary>
        public List<Pagos10ImpuestosRetenciones> ImpuestosRetenciones;
        public List<Pagos10ImpuestosTraslados> ImpuestosTraslados;
    }

    public class Pagos10ImpuestosRetenciones
    {
        public string Impuesto = "";
        public string Importe = "";
    }

    public class Pagos10ImpuestosTraslados
    {
        public string Impuesto = "";
        public string TipoFactor = "";
        public string TasaOCuota = "";
        public string Importe = "";
    }
    /*Fin complemento */





    public static class CFDIV32ValidaCampo
    {
        /// <summary>
        /// Returns true only when the whole string is 1 to 100 characters long and every character
        /// is one of the listed letters, digits, accented vowels, Ñ/ñ, ü/Ü, space or punctuation
        /// marks. A new Regex is built on every call.
        /// </summary>
        public static bool CampoConcepto(string m_cadena)
        {
            // Each alternative matches a single character, and the anchors force the entire input
            // to match. "Tornillo de acero" passes, while "Tornillo 3/8" fails because "/" is not
            // listed, and "." and "#" are rejected too. An empty string fails the {1,100} count,
            // and so does a string of 101 allowed characters.
            Regex expRegular = new Regex(@"^([A-Z]| |[a-z]|[0-9]|Ñ|ñ|!|%|&|'|´|-|:|;|=|@|_|,|\{|\}|`|~|á|é|í|ó|ú|Á|É|Í|Ó|Ú|ü|Ü){1,100}$");
            // A null argument makes IsMatch throw ArgumentNullException instead of returning
            // false.
            if (expRegular.IsMatch(m_cadena))
                return true;
            else
                return false;

        }
    }//validaCampo
}
