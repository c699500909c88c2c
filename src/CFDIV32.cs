/*
 * Holds the data of a version 3.2 CFDI that carries a payroll complement, as public string fields
 * and nested objects, and turns it into several outputs. ValidarCFDI checks the issuer and
 * receiver RFC lengths, the issuer CURP against the issuer RFC length, and the issuer's first
 * fiscal regime against a catalog table. It stops at the first failure and leaves the message in
 * m_mensajeerror. GeneraCadenaOriginal joins the comprobante, issuer, receiver, first concept and
 * payroll values into one pipe-delimited string, saves it to a file and returns it;
 * cadenaOriginalTimbre does the same for the stamp complement. CodigoQRImagen encodes the RFCs,
 * the total and the UUID into a QR image, and the table methods flatten concepts, perceptions,
 * deductions and other payments into DataTables. Callers fill the fields first; ComplementoNomina
 * starts null, and validation and string building read it without a null check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Xml.Schema;
using Quricol.Barcode;

namespace DaldeRia
{
    public class CFDIV32
    {
        public string m_CFDItexto = "";
        public string m_cadenaoriginal = "";
        public string m_sello = "";
        /// <summary>
        /// Holds the message of the last failed check in ValidarCFDI; a later successful run does
        /// not clear it.
        /// </summary>
        public string m_mensajeerror = "";
        /// <summary>
        /// When true, ValidarCFDI also shows each failure message in a modal message box before
        /// returning false; set it to false for unattended runs.
        /// </summary>
        public bool m_mostrarmsj = true;
        /// <summary>
        /// All comprobante values are kept as strings exactly as they go into the original string,
        /// so numeric formatting such as decimal places is the caller's job.
        /// </summary>
        public string version = "3.2";
        public string serie = "";
        public string folio = "";
        public string fecha = "";
        public string sello = "";
        /// <summary>
        /// This default is non-empty, so GeneraCadenaOriginal appends it unless a caller clears it
        /// to "".
        /// </summary>
        public string formaDePago = "En una sola exhibición";
        public string noCertificado = "";
        public string certificado = "";
        public string condicionesDePago = "";
        public string subTotal = "";
        public string descuento = "";
        public string motivoDescuento = "";
        /// <summary>
        /// TipoCambio and Moneda are always appended to the original string, even when empty, so
        /// these defaults matter if callers never set them.
        /// </summary>
        public string TipoCambio = "1";
        public string Moneda = "MXN";
        public string total = "";
        /// <summary>
        /// Defaults to "egreso", which GeneraCadenaOriginal writes unchanged unless the caller
        /// overrides it.
        /// </summary>
        public string tipoDeComprobante = "egreso";
        public string metodoDePago = "NA";
        public string LugarExpedicion = "";
        public string NumCtaPago = "";
        public string FolioFiscalOrig = "";
        public string SerieFolioFiscalOrig = "";
        public string FechaFolioFiscalOrig = "";
        public string MontoFolioFiscalOrig = "";
        /// <summary>
        /// Emisor, Receptor and Impuestos are created up front, so their fields can be set
        /// directly; Conceptos starts as an empty list that GeneraCadenaOriginal requires to hold
        /// at least one item.
        /// </summary>
        public CFDIV32Emisor Emisor = new CFDIV32Emisor();
        public CFDIV32Receptor Receptor = new CFDIV32Receptor();
        public List<CFDIV32Concepto> Conceptos = new List<CFDIV32Concepto>();
        public CFDIV32Impuestos Impuestos = new CFDIV32Impuestos();
        /// <summary>
        /// Starts null; it must be assigned before ValidarCFDI reaches the RFC-length checks or
        /// before GeneraCadenaOriginal, the payroll table builders or OtrosPagos run, since all of
        /// them dereference it without a test.
        /// </summary>
        public CFDINomina12 ComplementoNomina = null;
        /// <summary>
        /// Stamp data read by cadenaOriginalTimbre and by CodigoQRImagen for the UUID.
        /// </summary>
        public CFDIV32TimbreFiscalDigital Complemento = new CFDIV32TimbreFiscalDigital();

        /// <summary>
        /// Builds the stamp's original string from five Complemento values in fixed order, with no
        /// test for empty values. For version "1.0" and an empty UUID, the result starts "||1.0||",
        /// so an empty value still leaves its pipe.
        /// </summary>
        public string cadenaOriginalTimbre()
        {
            string cador = "";

            cador += "||";

            cador += Complemento.version + "|";
            cador += Complemento.UUID + "|";
            cador += Complemento.FechaTimbrado + "|";
            cador += Complemento.selloCFD + "|";
            cador += Complemento.noCertificadoSAT + "||";

            return cador;
        }

        /// <summary>
        /// Builds the QR text from the issuer RFC, receiver RFC, total and UUID, then renders it as
        /// a PNG image.
        /// </summary>
        public Image CodigoQRImagen()
        {
            string m_texto = "?re=" + this.Emisor.rfc + "&rr=" + this.Receptor.rfc + "&tt=" + Convert.ToDouble(this.total).ToString("####0.000000") + "&id=" + this.Complemento.UUID;
            MemoryStream m_memorystream = new MemoryStream();
            // Writes the PNG bytes into the memory stream; the numeric arguments and
            // error-correction level are passed straight to the library.
            QRCode.GetPng(m_memorystream, m_texto, 2, 4, ErrorCorrectionLevel.M);
            // The memory stream is not closed here, because an Image loaded with Image.FromStream
            // needs its stream to stay open for as long as the image is used.
            Image m_qr = Image.FromStream(m_memorystream);
            return m_qr;
        }

        /// <summary>
        /// Runs checks in a fixed order and returns false at the first failure, after storing its
        /// message and optionally showing it. Only when every check passes does it return true.
        /// ValidarCFDI should run before GeneraCadenaOriginal, because that method indexes
        /// Emisor.RegimenFiscal[0] and would throw on an empty list.
        /// </summary>
        public bool ValidarCFDI()
        {
            // LugarExpedicion is trimmed, so a value of only spaces fails; the RFC checks below
            // compare untrimmed values to "".
            if (this.LugarExpedicion.Trim() == "")
            {
                m_mensajeerror = "El campo LugarExpedicion es requerido: debe contener el código postal del emisor.";
                if (m_mostrarmsj)
                    System.Windows.Forms.MessageBox.Show(m_mensajeerror, Globales.mp_titulo, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            else if (Emisor.rfc == "")
            {
                m_mensajeerror = "El campo rfc del Emisor es requerido.";
                if (m_mostrarmsj)
                    System.Windows.Forms.MessageBox.Show(m_mensajeerror, Globales.mp_titulo, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            else if (Emisor.rfc.Length != 12 && Emisor.rfc.Length != 13)
            {
                // Only lengths 12 and 13 pass; any other length, including one padded with spaces,
                // stops here.
                m_mensajeerror = "El campo rfc del Emisor debe tener una longitud de 12 para persona moral o 13 para persona física.";
                if (m_mostrarmsj)
                    System.Windows.Forms.MessageBox.Show(m_mensajeerror, Globales.mp_titulo, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            else
            {

                // For a 12-character issuer RFC, a non-empty CURP in the payroll issuer is
                // rejected; a null EmisorNomina passes because the && short-circuits.
                // ComplementoNomina itself must not be null, or this line throws.
                if (Emisor.rfc.Length == 12)
                {

                    if (ComplementoNomina.EmisorNomina != null && ComplementoNomina.EmisorNomina.Curp != "")
                    {
                        m_mensajeerror = "Cuando el Emisor es una persona moral no debe existir el campo curp en el Emisor de la Nómina.";
                        if (m_mostrarmsj)
                            System.Windows.Forms.MessageBox.Show(m_mensajeerror, Globales.mp_titulo, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return false;
                    }
                }

                // For a 13-character RFC, the reverse rule applies: EmisorNomina must exist and
                // have a non-empty Curp.
                if (Emisor.rfc.Length == 13)
                {
                    if (ComplementoNomina.EmisorNomina == null || ComplementoNomina.EmisorNomina.Curp == "")
                    {
                        m_mensajeerror = "Cuando el Emisor es una persona física debe indicar el campo curp en el Emisor de la Nómina.";
                        if (m_mostrarmsj)
                            System.Windows.Forms.MessageBox.Show(m_mensajeerror, Globales.mp_titulo, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return false;
                    }
                }
                // An empty regime list fails here; otherwise only the first entry is checked
                // below.
                if (Emisor.RegimenFiscal.Count == 0)
                {
                    m_mensajeerror = "Debe indicar el Regimen Fiscal del Emisor.";
                    if (m_mostrarmsj)
                        System.Windows.Forms.MessageBox.Show(m_mensajeerror, Globales.mp_titulo, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
                else
                {
                    if (Emisor.RegimenFiscal.Count > 0)
                    {
                        // The filter quotes the key and doubles any single quote so a regime code
                        // cannot break the DataTable.Select expression. Only the first regime in
                        // the list is checked against the catalog, and a code missing from the
                        // catalog is reported as an error.
                        System.Data.DataRow[] rfs = Globales.c_RegimenFiscalSAT.Select("clave='" + Emisor.RegimenFiscal[0].Replace("'", "''") + "'");
                        // The lookup found no catalog row whose clave matches the first regime.
                        if (rfs.Length == 0)
                        {
                            m_mensajeerror = "El Regimen Fiscal del Emisor no existe en el catálogo de regímenes fiscales del SAT.";
                            if (m_mostrarmsj)
                                System.Windows.Forms.MessageBox.Show(m_mensajeerror, Globales.mp_titulo, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return false;
                        }
                        // The first matching catalog row decides the result. Its "moral" column
                        // must read as the text True for a 12-character RFC, so false, DBNull or
                        // any other text fails.
                        if (Emisor.rfc.Length == 12)
                        {
                            if (rfs[0]["moral"].ToString() != "True")
                            {
                                m_mensajeerror = "El Regimen Fiscal del Emisor debe correspoder al de una persona moral ya que el RFC es de 12 caracteres.";
                                if (m_mostrarmsj)
                                    System.Windows.Forms.MessageBox.Show(m_mensajeerror, Globales.mp_titulo, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                return false;
                            }
                        }
                        // The same check for 13-character RFCs uses the "fisica" column instead.
                        if (Emisor.rfc.Trim().Length == 13)
                        {

                            if (rfs[0]["fisica"].ToString() != "True")
                            {
                                m_mensajeerror = "El Regimen Fiscal del Emisor debe correspoder al de una persona física ya que el RFC es de 13 caracteres.";
                                if (m_mostrarmsj)
                                    System.Windows.Forms.MessageBox.Show(m_mensajeerror, Globales.mp_titulo, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                return false;
                            }
                        }

                    }
                    // The receptor checks run only after the issuer and regime checks pass.
                    if (Receptor.rfc == "")
                    {
                        m_mensajeerror = "El campo rfc del Receptor es requerido.";
                        if (m_mostrarmsj)
                            System.Windows.Forms.MessageBox.Show(m_mensajeerror, Globales.mp_titulo, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return false;
                    }
                    else if (Receptor.rfc.Length != 13)   // rfc del receptor debe corresponder al de una persona fisica
                    {
                        m_mensajeerror = "El campo rfc del Receptor debe corresponder al de una persona física (13 caracteres).";
                        if (m_mostrarmsj)
                            System.Windows.Forms.MessageBox.Show(m_mensajeerror, Globales.mp_titulo, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return false;
                    }
                    // Reached only when every check above has passed.
                    return true;
                }
            }
        }

        public string GeneraSello()
        {

            return "";
        }

        /// <summary>
        /// Builds the comprobante's original string in a fixed field order. It starts with "||" and
        /// closes with "||", and every value is separated by "|". After the header fields come the
        /// issuer, receiver, the first concept and then the payroll complement. Sections and nested
        /// items appear in list order, each item's children right after it. The result is also
        /// saved to disk before being returned.
        /// </summary>
        public string GeneraCadenaOriginal()
        {
            // A RichTextBox serves only as the text buffer that each step appends to; it is
            // disposed once the result has been copied out.
            RichTextBox m_cadena_original = new RichTextBox();
            // For version "3.2" and fecha "2017-01-01T10:00:00", the text starts
            // "||3.2|2017-01-01T10:00:00".
            m_cadena_original.Text = "||" + this.version;
            m_cadena_original.Text += "|" + this.fecha;
            m_cadena_original.Text += "|" + this.tipoDeComprobante;
            // Optional fields are appended with their leading pipe only when non-empty, so an
            // empty value leaves no "||" gap. Fields appended without a test always add a pipe
            // even when empty.
            m_cadena_original.Text += this.formaDePago != "" ? "|" + this.formaDePago : "";
            // subTotal and the values up to LugarExpedicion are appended unconditionally, so an
            // empty one still leaves a "||" gap.
            m_cadena_original.Text += "|" + this.subTotal;
            m_cadena_original.Text += this.descuento != "" ? "|" + this.descuento : "";
            m_cadena_original.Text += "|" + this.TipoCambio;
            m_cadena_original.Text += "|" + this.Moneda;
            m_cadena_original.Text += "|" + this.total;
            m_cadena_original.Text += "|" + this.metodoDePago;
            m_cadena_original.Text += "|" + this.LugarExpedicion;
            m_cadena_original.Text += Emisor.rfc != "" ? "|" + Emisor.rfc : "";
            // Free-text values such as names go through FormatoCadenaOriginal so that embedded
            // pipes and line breaks cannot change the field layout; codes and amounts are appended
            // raw.
            m_cadena_original.Text += Emisor.nombre != "" ? "|" + FormatoCadenaOriginal(Emisor.nombre) : "";
            // Only the first fiscal regime is written; an empty list makes this indexer throw
            // ArgumentOutOfRangeException.
            m_cadena_original.Text += Emisor.RegimenFiscal[0] != "" ? "|" + Emisor.RegimenFiscal[0] : "";
            m_cadena_original.Text += Receptor.rfc != "" ? "|" + Receptor.rfc : "";
            m_cadena_original.Text += Receptor.nombre != "" ? "|" + FormatoCadenaOriginal(Receptor.nombre) : "";
            // Only Conceptos[0] is written, so extra concepts leave no trace in the string; an
            // empty list throws here.
            m_cadena_original.Text += Conceptos[0].cantidad != "" ? "|" + Conceptos[0].cantidad : "";
            m_cadena_original.Text += Conceptos[0].unidad != "" ? "|" + Conceptos[0].unidad : "";
            m_cadena_original.Text += Conceptos[0].descripcion != "" ? "|" + FormatoCadenaOriginal(Conceptos[0].descripcion) : "";
            m_cadena_original.Text += Conceptos[0].valorUnitario != "" ? "|" + Conceptos[0].valorUnitario : "";
            m_cadena_original.Text += Conceptos[0].importe != "" ? "|" + Conceptos[0].importe : "";

            // The six payroll header values are always appended, empty or not.
            m_cadena_original.Text += "|" + ComplementoNomina.Version;
            m_cadena_original.Text += "|" + ComplementoNomina.TipoNomina;
            m_cadena_original.Text += "|" + ComplementoNomina.FechaPago;
            m_cadena_original.Text += "|" + ComplementoNomina.FechaInicialPago;
            m_cadena_original.Text += "|" + ComplementoNomina.FechaFinalPago;
            m_cadena_original.Text += "|" + ComplementoNomina.NumDiasPagados;
            
            // Each payroll total is added only when its section object exists and the total is
            // non-empty.
            if (ComplementoNomina.Percepciones != null && ComplementoNomina.TotalPercepciones != "")
                m_cadena_original.Text += "|" + ComplementoNomina.TotalPercepciones;
            if (ComplementoNomina.Deducciones != null && ComplementoNomina.TotalDeducciones != "")
                m_cadena_original.Text += "|" + ComplementoNomina.TotalDeducciones;
            if (ComplementoNomina.OtrosPagos != null && ComplementoNomina.TotalOtrosPagos != "")
                m_cadena_original.Text += "|" + ComplementoNomina.TotalOtrosPagos;
            // EmisorNomina is optional and is skipped when null; ReceptorNomina below is read
            // without a null test and must be set.
            if (ComplementoNomina.EmisorNomina != null)
            {
                m_cadena_original.Text += ComplementoNomina.EmisorNomina.Curp != "" ? "|" + ComplementoNomina.EmisorNomina.Curp : "";
                m_cadena_original.Text += ComplementoNomina.EmisorNomina.RegistroPatronal != "" ? "|" + ComplementoNomina.EmisorNomina.RegistroPatronal : "";
                m_cadena_original.Text += ComplementoNomina.EmisorNomina.RfcPatronOrigen != "" ? "|" + ComplementoNomina.EmisorNomina.RfcPatronOrigen : "";
            }
            m_cadena_original.Text += ComplementoNomina.ReceptorNomina.Curp != "" ? "|" + ComplementoNomina.ReceptorNomina.Curp : "";
            m_cadena_original.Text += ComplementoNomina.ReceptorNomina.NumSeguridadSocial != "" ? "|" + ComplementoNomina.ReceptorNomina.NumSeguridadSocial : "";
            m_cadena_original.Text += ComplementoNomina.ReceptorNomina.FechaInicioRelLaboral != "" ? "|" + ComplementoNomina.ReceptorNomina.FechaInicioRelLaboral : "";
            m_cadena_original.Text += ComplementoNomina.ReceptorNomina.Antigüedad != "" ? "|" + ComplementoNomina.ReceptorNomina.Antigüedad : "";
            // Catalog-like and text values of the payroll receptor pass through
            // FormatoCadenaOriginal, while Curp, the social security number, dates and
            // Sindicalizado are appended raw.
            m_cadena_original.Text += ComplementoNomina.ReceptorNomina.TipoContrato != "" ? "|" + FormatoCadenaOriginal(ComplementoNomina.ReceptorNomina.TipoContrato) : "";
            m_cadena_original.Text += ComplementoNomina.ReceptorNomina.Sindicalizado != "" ? "|" + ComplementoNomina.ReceptorNomina.Sindicalizado : "";
            m_cadena_original.Text += ComplementoNomina.ReceptorNomina.TipoJornada != "" ? "|" + FormatoCadenaOriginal(ComplementoNomina.ReceptorNomina.TipoJornada) : "";
            m_cadena_original.Text += ComplementoNomina.ReceptorNomina.TipoRegimen != "" ? "|" + FormatoCadenaOriginal(ComplementoNomina.ReceptorNomina.TipoRegimen) : "";
            m_cadena_original.Text += ComplementoNomina.ReceptorNomina.NumEmpleado != "" ? "|" + FormatoCadenaOriginal(ComplementoNomina.ReceptorNomina.NumEmpleado) : "";
            m_cadena_original.Text += ComplementoNomina.ReceptorNomina.Departamento != "" ? "|" + FormatoCadenaOriginal(ComplementoNomina.ReceptorNomina.Departamento) : "";
            m_cadena_original.Text += ComplementoNomina.ReceptorNomina.Puesto != "" ? "|" + FormatoCadenaOriginal(ComplementoNomina.ReceptorNomina.Puesto) : "";
            m_cadena_original.Text += ComplementoNomina.ReceptorNomina.RiesgoPuesto != "" ? "|" + FormatoCadenaOriginal(ComplementoNomina.ReceptorNomina.RiesgoPuesto) : "";
            m_cadena_original.Text += ComplementoNomina.ReceptorNomina.PeriodicidadPago != "" ? "|" + FormatoCadenaOriginal(ComplementoNomina.ReceptorNomina.PeriodicidadPago) : "";
            m_cadena_original.Text += ComplementoNomina.ReceptorNomina.Banco != "" ? "|" + FormatoCadenaOriginal(ComplementoNomina.ReceptorNomina.Banco) : "";
            m_cadena_original.Text += ComplementoNomina.ReceptorNomina.CuentaBancaria != "" ? "|" + FormatoCadenaOriginal(ComplementoNomina.ReceptorNomina.CuentaBancaria) : "";
            m_cadena_original.Text += ComplementoNomina.ReceptorNomina.SalarioBaseCotApor != "" ? "|" + FormatoCadenaOriginal(ComplementoNomina.ReceptorNomina.SalarioBaseCotApor) : "";
            m_cadena_original.Text += ComplementoNomina.ReceptorNomina.SalarioDiarioIntegrado != "" ? "|" + FormatoCadenaOriginal(ComplementoNomina.ReceptorNomina.SalarioDiarioIntegrado) : "";
            m_cadena_original.Text += ComplementoNomina.ReceptorNomina.ClaveEntFed != "" ? "|" + FormatoCadenaOriginal(ComplementoNomina.ReceptorNomina.ClaveEntFed) : "";

            // The perception section writes its five totals first, then each perception followed
            // at once by its own overtime entries.
            if (ComplementoNomina.Percepciones != null)
            {
                m_cadena_original.Text += ComplementoNomina.Percepciones.TotalSueldos != "" ? "|" + ComplementoNomina.Percepciones.TotalSueldos : "";
                m_cadena_original.Text += ComplementoNomina.Percepciones.TotalSeparacionIndemnizacion != "" ? "|" + ComplementoNomina.Percepciones.TotalSeparacionIndemnizacion : "";
                m_cadena_original.Text += ComplementoNomina.Percepciones.TotalJubilacionPensionRetiro != "" ? "|" + ComplementoNomina.Percepciones.TotalJubilacionPensionRetiro : "";
                m_cadena_original.Text += ComplementoNomina.Percepciones.TotalGravado != "" ? "|" + ComplementoNomina.Percepciones.TotalGravado : "";
                m_cadena_original.Text += ComplementoNomina.Percepciones.TotalExento != "" ? "|" + ComplementoNomina.Percepciones.TotalExento : "";

                foreach (CFDIV32NominaPercepcion perc in ComplementoNomina.Percepciones.Percepcion)
                {
                    m_cadena_original.Text += perc.TipoPercepcion != "" ? "|" + FormatoCadenaOriginal(perc.TipoPercepcion) : "";
                    m_cadena_original.Text += perc.Clave != "" ? "|" + FormatoCadenaOriginal(perc.Clave) : "";
                    m_cadena_original.Text += perc.Concepto != "" ? "|" + FormatoCadenaOriginal(perc.Concepto) : "";
                    m_cadena_original.Text += perc.ImporteGravado != "" ? "|" + perc.ImporteGravado : "";
                    m_cadena_original.Text += perc.ImporteExento != "" ? "|" + perc.ImporteExento : "";
                    // perc.HorasExtra must be non-null for every perception; an empty list simply
                    // adds nothing.
                    foreach (CFDIV32NominaHorasExtra hras in perc.HorasExtra)
                    {
                        m_cadena_original.Text += hras.Dias != "" ? "|" + hras.Dias : "";
                        m_cadena_original.Text += hras.TipoHoras != "" ? "|" + hras.TipoHoras : "";
                        m_cadena_original.Text += hras.HorasExtra != "" ? "|" + hras.HorasExtra : "";
                        m_cadena_original.Text += hras.ImportePagado != "" ? "|" + hras.ImportePagado : "";
                    }
                }

                // Pension details are written only when the flag is set and the object exists;
                // either one alone writes nothing.
                if (ComplementoNomina.Percepciones.m_tieneJubilacionPensionRetiro &&
                    ComplementoNomina.Percepciones.JubilacionPensionRetiro != null)
                {
                    m_cadena_original.Text += ComplementoNomina.Percepciones.JubilacionPensionRetiro.TotalUnaExhibicion != "" ? "|" + ComplementoNomina.Percepciones.JubilacionPensionRetiro.TotalUnaExhibicion : "";
                    m_cadena_original.Text += ComplementoNomina.Percepciones.JubilacionPensionRetiro.TotalParcialidad != "" ? "|" + ComplementoNomina.Percepciones.JubilacionPensionRetiro.TotalParcialidad : "";
                    m_cadena_original.Text += ComplementoNomina.Percepciones.JubilacionPensionRetiro.MontoDiario != "" ? "|" + ComplementoNomina.Percepciones.JubilacionPensionRetiro.MontoDiario : "";
                    m_cadena_original.Text += ComplementoNomina.Percepciones.JubilacionPensionRetiro.IngresoAcumulable != "" ? "|" + ComplementoNomina.Percepciones.JubilacionPensionRetiro.IngresoAcumulable : "";
                    m_cadena_original.Text += ComplementoNomina.Percepciones.JubilacionPensionRetiro.IngresoNoAcumulable != "" ? "|" + ComplementoNomina.Percepciones.JubilacionPensionRetiro.IngresoNoAcumulable : "";
                }

                // Separation details follow the same rule, with both the flag and the object
                // required.
                if (ComplementoNomina.Percepciones.m_tieneSeparacionIndemnizacion &&
                    ComplementoNomina.Percepciones.SeparacionIndemnizacion != null)
                {
                    m_cadena_original.Text += ComplementoNomina.Percepciones.SeparacionIndemnizacion.TotalPagado != "" ? "|" + ComplementoNomina.Percepciones.SeparacionIndemnizacion.TotalPagado : "";
                    m_cadena_original.Text += ComplementoNomina.Percepciones.SeparacionIndemnizacion.NumAñosServicio != "" ? "|" + ComplementoNomina.Percepciones.SeparacionIndemnizacion.NumAñosServicio : "";
                    m_cadena_original.Text += ComplementoNomina.Percepciones.SeparacionIndemnizacion.UltimoSueldoMensOrd != "" ? "|" + ComplementoNomina.Percepciones.SeparacionIndemnizacion.UltimoSueldoMensOrd : "";
                    m_cadena_original.Text += ComplementoNomina.Percepciones.SeparacionIndemnizacion.IngresoAcumulable != "" ? "|" + ComplementoNomina.Percepciones.SeparacionIndemnizacion.IngresoAcumulable : "";
                    m_cadena_original.Text += ComplementoNomina.Percepciones.SeparacionIndemnizacion.IngresoNoAcumulable != "" ? "|" + ComplementoNomina.Percepciones.SeparacionIndemnizacion.IngresoNoAcumulable : "";
                }
            }

            // The deduction totals come before the individual deductions, in list order.
            if (ComplementoNomina.Deducciones != null)
            {
                m_cadena_original.Text += ComplementoNomina.Deducciones.TotalOtrasDeducciones != "" ? "|" + ComplementoNomina.Deducciones.TotalOtrasDeducciones : "";
                m_cadena_original.Text += ComplementoNomina.Deducciones.TotalImpuestosRetenidos != "" ? "|" + ComplementoNomina.Deducciones.TotalImpuestosRetenidos : "";
                foreach (CFDIV32NominaDeduccion ded in ComplementoNomina.Deducciones.Deduccion)
                {
                    m_cadena_original.Text += ded.TipoDeduccion != "" ? "|" + FormatoCadenaOriginal(ded.TipoDeduccion) : "";
                    m_cadena_original.Text += ded.Clave != "" ? "|" + FormatoCadenaOriginal(ded.Clave) : "";
                    m_cadena_original.Text += ded.Concepto != "" ? "|" + FormatoCadenaOriginal(ded.Concepto) : "";
                    m_cadena_original.Text += ded.Importe != "" ? "|" + ded.Importe : "";
                }
            }

            if (ComplementoNomina.OtrosPagos != null)
            {
                // Each other-payment is followed directly by its optional subsidy value and then
                // its optional balance-compensation values.
                foreach (CFDIV32NominaOtroPago oplist in ComplementoNomina.OtrosPagos)
                {
                    m_cadena_original.Text += oplist.TipoOtroPago != "" ? "|" + FormatoCadenaOriginal(oplist.TipoOtroPago) : "";
                    m_cadena_original.Text += oplist.Clave != "" ? "|" + FormatoCadenaOriginal(oplist.Clave) : "";
                    m_cadena_original.Text += oplist.Concepto != "" ? "|" + FormatoCadenaOriginal(oplist.Concepto) : "";
                    m_cadena_original.Text += oplist.Importe != "" ? "|" + oplist.Importe : "";
                    if (oplist.SubsidioAlEmpleo != null)
                        m_cadena_original.Text += oplist.SubsidioAlEmpleo.SubsidioCausado != "" ? "|" + oplist.SubsidioAlEmpleo.SubsidioCausado : "";
                    if (oplist.CompensacionSaldosAFavor != null)
                    {
                        m_cadena_original.Text += oplist.CompensacionSaldosAFavor.SaldoAFavor != "" ? "|" + oplist.CompensacionSaldosAFavor.SaldoAFavor : "";
                        m_cadena_original.Text += oplist.CompensacionSaldosAFavor.Año != "" ? "|" + oplist.CompensacionSaldosAFavor.Año : "";
                        m_cadena_original.Text += oplist.CompensacionSaldosAFavor.RemanenteSalFav != "" ? "|" + oplist.CompensacionSaldosAFavor.RemanenteSalFav : "";
                    }
                }
            }
            // Disability entries are written last, after all other payroll sections; all three of
            // their values go through FormatoCadenaOriginal.
            if (ComplementoNomina.Incapacidades != null)
            {
                foreach (CFDIV32NominaIncapacidad incap in ComplementoNomina.Incapacidades)
                {
                    m_cadena_original.Text += incap.DiasIncapacidad != "" ? "|" + FormatoCadenaOriginal(incap.DiasIncapacidad) : "";
                    m_cadena_original.Text += incap.TipoIncapacidad != "" ? "|" + FormatoCadenaOriginal(incap.TipoIncapacidad) : "";
                    m_cadena_original.Text += incap.ImporteMonetario != "" ? "|" + FormatoCadenaOriginal(incap.ImporteMonetario) : "";

                }
            }

            // The closing "||" is added after the last field, mirroring the opening one.
            m_cadena_original.Text += "||";
            // The string is saved as UTF-8 without a byte-order mark to cadenaoriginal.txt in the
            // application folder, replacing the file on each call. A write failure throws here and
            // no string is returned.
            File.WriteAllText(Application.StartupPath + "\\cadenaoriginal.txt", m_cadena_original.Text, new UTF8Encoding(false));
            // The text is copied out before Dispose so the result does not depend on the disposed
            // control.
            string m_resultado = m_cadena_original.Text;
            m_cadena_original.Dispose();
            return m_resultado;
        }

        /// <summary>
        /// Normalizes free text for the original string. It trims, removes pipes, turns CR, LF and
        /// tab into spaces, then collapses any whitespace run into one space. For "  Caja |
        /// de\t\tcartón \r\n" the steps give "Caja | de\t\tcartón", then "Caja  de\t\tcartón", then
        /// "Caja  de  cartón", and finally "Caja de cartón". Because trimming runs first, "Caja |"
        /// ends as "Caja " with a trailing space. A null argument throws.
        /// </summary>
        public string FormatoCadenaOriginal(string m_texto)
        {
            string m_salida = "";
            m_salida = m_texto.Trim();
            m_salida = m_salida.Replace("|", "");
            m_salida = m_salida.Replace("\n", " ");
            m_salida = m_salida.Replace("\t", " ");
            m_salida = m_salida.Replace("\r", " ");
            m_salida = System.Text.RegularExpressions.Regex.Replace(m_salida, "\\s+", " ");
            return m_salida;
        }

        /// <summary>
        /// Escapes the five XML special characters in a string. The ampersand is replaced first, so
        /// the ampersands of the entities added afterward are not escaped again. For example,
        /// "A&amp;B &lt;x&gt;" becomes "A&amp;amp;B &amp;lt;x&amp;gt;".
        /// </summary>
        public string FormatoCadenaXML(string m_texto)
        {
            string m_salida = "";
            m_salida = m_texto;
            m_salida = m_salida.Replace("&", "&amp;");
            m_salida = m_salida.Replace("\"", "&quot;");
            m_salida = m_salida.Replace("<", "&lt;");
            m_salida = m_salida.Replace(">", "&gt;");
            m_salida = m_salida.Replace("'", "&apos;");
            return m_salida;
        }

        /// <summary>
        /// Adds one row per concept in list order to a new typed table: noIdentificacion goes to
        /// "codigo" and valorUnitario to "precio". The string values are stored in the columns
        /// through the DataRow indexer.
        /// </summary>
        public DataTable ConceptosTabla()
        {
            DaldeRia.DataSet1.ventaarticulosDataTable m_tabla = new DaldeRia.DataSet1.ventaarticulosDataTable();
            for (int i = 0; i < Conceptos.Count; i++)
            {
                DataRow m_fila = m_tabla.NewRow();
                m_fila["cantidad"] = Conceptos[i].cantidad;
                m_fila["codigo"] = Conceptos[i].noIdentificacion;
                m_fila["unidad"] = Conceptos[i].unidad;
                m_fila["descripcion"] = Conceptos[i].descripcion;
                m_fila["precio"] = Conceptos[i].valorUnitario;
                m_fila["importe"] = Conceptos[i].importe;
                m_tabla.Rows.Add(m_fila);
            }
            return m_tabla;
        }

        /// <summary>
        /// Builds one row per perception. Importe is the taxed amount plus the exempt amount, with
        /// an empty string counted as 0, so "100.50" and "" give 100.5. Depending on the perception
        /// type code, extra detail lines are appended to Concepto. Returns an empty table when
        /// there is no perception section or list.
        /// </summary>
        public DataTable PercepcionesTabla()
        {
            DaldeRia.DataSet1.percepcionesDataTable m_tabla = new DaldeRia.DataSet1.percepcionesDataTable();
            if (ComplementoNomina.Percepciones != null && ComplementoNomina.Percepciones.Percepcion != null)
            {
                DataRow m_fila;
                foreach (CFDIV32NominaPercepcion perc in ComplementoNomina.Percepciones.Percepcion)
                {
                    m_fila = m_tabla.NewRow();
                    m_fila["Tipo"] = perc.TipoPercepcion;
                    m_fila["Clave"] = perc.Clave;
                    m_fila["Concepto"] = perc.Concepto;
                    m_fila["ImporteGravado"] = Convert.ToDouble(((perc.ImporteGravado != "") ? (perc.ImporteGravado) : ("0")));
                    m_fila["ImporteExento"] = Convert.ToDouble(((perc.ImporteExento != "") ? (perc.ImporteExento) : ("0")));
                    m_fila["Importe"] = (Convert.ToDouble(((perc.ImporteGravado != "") ? (perc.ImporteGravado) : ("0"))) + Convert.ToDouble(((perc.ImporteExento != "") ? (perc.ImporteExento) : ("0"))));
                    // Each detail block starts with a line break, so for code "019" every overtime
                    // entry becomes its own line under the concept text.
                    if (perc.TipoPercepcion == "019")
                    {
                        if (perc.HorasExtra != null)
                        {
                            foreach (CFDIV32NominaHorasExtra hrs in perc.HorasExtra)
                            {
                                m_fila["Concepto"] = m_fila["Concepto"] + "\n";
                                m_fila["Concepto"] = m_fila["Concepto"] + " -Dias=" + hrs.Dias;
                                // Only TipoHoras "01", "02" and "03" get a label; any other value
                                // adds no TipoHoras text, but days, hours and amount are still
                                // appended.
                                if (hrs.TipoHoras == "01")
                                    m_fila["Concepto"] = m_fila["Concepto"] + " TipoHoras=Dobles";
                                if (hrs.TipoHoras == "02")
                                    m_fila["Concepto"] = m_fila["Concepto"] + " TipoHoras=Triples";
                                if (hrs.TipoHoras == "03")
                                    m_fila["Concepto"] = m_fila["Concepto"] + " TipoHoras=Simples";
                                m_fila["Concepto"] = m_fila["Concepto"] + " HorasExtra=" + hrs.HorasExtra;
                                m_fila["Concepto"] = m_fila["Concepto"] + " ImportePagado=" + hrs.ImportePagado;
                            }
                        }
                    }
                    else if (perc.TipoPercepcion == "014")
                    {
                        // Every disability of the payroll is appended to each "014" perception,
                        // not only the ones related to it.
                        if (ComplementoNomina.Incapacidades != null)
                        {
                            foreach (CFDIV32NominaIncapacidad inc in ComplementoNomina.Incapacidades)
                            {
                                m_fila["Concepto"] = m_fila["Concepto"] + "\n";
                                m_fila["Concepto"] = m_fila["Concepto"] + "  -DiasIncapacidad=" + inc.DiasIncapacidad;
                                if (inc.TipoIncapacidad == "01")
                                    m_fila["Concepto"] = m_fila["Concepto"] + " TipoIncapacidad=Riesgo de trabajo";
                                if (inc.TipoIncapacidad == "02")
                                    m_fila["Concepto"] = m_fila["Concepto"] + " TipoIncapacidad=Enfermedad en general";
                                if (inc.TipoIncapacidad == "03")
                                    m_fila["Concepto"] = m_fila["Concepto"] + " TipoIncapacidad=Maternidad";
                                m_fila["Concepto"] = m_fila["Concepto"] + " ImporteMonetario=" + inc.ImporteMonetario;
                            }
                        }
                    }
                    else if (perc.TipoPercepcion == "039")
                    {
                        // Codes "039" and "044" read the same pension object but show different
                        // fields: the one-payment total for "039", and the partial total with
                        // daily amount for "044".
                        if (ComplementoNomina.Percepciones.JubilacionPensionRetiro != null)
                        {
                            m_fila["Concepto"] = m_fila["Concepto"] + "\n";
                            m_fila["Concepto"] = m_fila["Concepto"] + "TotalUnaExhibicion=" + ComplementoNomina.Percepciones.JubilacionPensionRetiro.TotalUnaExhibicion;
                            m_fila["Concepto"] = m_fila["Concepto"] + " IngresoAcumulable=" + ComplementoNomina.Percepciones.JubilacionPensionRetiro.IngresoAcumulable;
                            m_fila["Concepto"] = m_fila["Concepto"] + " IngresoNoAcumulable=" + ComplementoNomina.Percepciones.JubilacionPensionRetiro.IngresoNoAcumulable;
                        }
                    }
                    else if (perc.TipoPercepcion == "044")
                    {
                        if (ComplementoNomina.Percepciones.JubilacionPensionRetiro != null)
                        {
                            m_fila["Concepto"] = m_fila["Concepto"] + "\n";
                            m_fila["Concepto"] = m_fila["Concepto"] + "TotalParcialidad=" + ComplementoNomina.Percepciones.JubilacionPensionRetiro.TotalParcialidad;
                            m_fila["Concepto"] = m_fila["Concepto"] + " MontoDiario=" + ComplementoNomina.Percepciones.JubilacionPensionRetiro.MontoDiario;
                            m_fila["Concepto"] = m_fila["Concepto"] + " IngresoAcumulable=" + ComplementoNomina.Percepciones.JubilacionPensionRetiro.IngresoAcumulable;
                            m_fila["Concepto"] = m_fila["Concepto"] + " IngresoNoAcumulable=" + ComplementoNomina.Percepciones.JubilacionPensionRetiro.IngresoNoAcumulable;

                        }
                    }
                    else if (perc.TipoPercepcion == "022" || perc.TipoPercepcion == "023" || perc.TipoPercepcion == "025")
                    {
                        if (ComplementoNomina.Percepciones.SeparacionIndemnizacion != null)
                        {
                            m_fila["Concepto"] = m_fila["Concepto"] + "\n";
                            m_fila["Concepto"] = m_fila["Concepto"] + "TotalPagado=" + ComplementoNomina.Percepciones.SeparacionIndemnizacion.TotalPagado;
                            m_fila["Concepto"] = m_fila["Concepto"] + " NumAñosServicio=" + ComplementoNomina.Percepciones.SeparacionIndemnizacion.NumAñosServicio;
                            m_fila["Concepto"] = m_fila["Concepto"] + " UltimoSueldoMensOrd=" + ComplementoNomina.Percepciones.SeparacionIndemnizacion.UltimoSueldoMensOrd;
                            m_fila["Concepto"] = m_fila["Concepto"] + " IngresoAcumulable=" + ComplementoNomina.Percepciones.SeparacionIndemnizacion.IngresoAcumulable;
                            m_fila["Concepto"] = m_fila["Concepto"] + " IngresoNoAcumulable=" + ComplementoNomina.Percepciones.SeparacionIndemnizacion.IngresoNoAcumulable;
                        }
                    }
                    // The row is added only after its Concepto text is complete.
                    m_tabla.Rows.Add(m_fila);
                }
            }
            return m_tabla;
        }

        /// <summary>
        /// Uses the same table type as perceptions. Only Tipo, Clave, Concepto and Importe are set,
        /// and the gravado and exento columns stay unset. An empty Importe counts as 0, and
        /// deduction code "006" appends every disability of the payroll to the concept text.
        /// </summary>
        public DataTable DeduccionesTabla()
        {
            DaldeRia.DataSet1.percepcionesDataTable m_tabla = new DaldeRia.DataSet1.percepcionesDataTable();
            if (ComplementoNomina.Deducciones != null && ComplementoNomina.Deducciones.Deduccion != null)
            {
                DataRow m_fila;
                foreach (CFDIV32NominaDeduccion dpc in ComplementoNomina.Deducciones.Deduccion)
                {
                    m_fila = m_tabla.NewRow();
                    m_fila["Tipo"] = dpc.TipoDeduccion;
                    m_fila["Clave"] = dpc.Clave;
                    m_fila["Concepto"] = dpc.Concepto;
                    m_fila["Importe"] = Convert.ToDouble(((dpc.Importe != "") ? (dpc.Importe) : ("0")));
                    if (dpc.TipoDeduccion == "006")
                    {
                        if (ComplementoNomina.Incapacidades != null)
                        {
                            foreach (CFDIV32NominaIncapacidad inc in ComplementoNomina.Incapacidades)
                            {
                                m_fila["Concepto"] = m_fila["Concepto"] + "\n";
                                m_fila["Concepto"] = m_fila["Concepto"] + "  -DiasIncapacidad=" + inc.DiasIncapacidad;
                                if (inc.TipoIncapacidad == "01")
                                    m_fila["Concepto"] = m_fila["Concepto"] + " TipoIncapacidad=Riesgo de trabajo";
                                if (inc.TipoIncapacidad == "02")
                                    m_fila["Concepto"] = m_fila["Concepto"] + " TipoIncapacidad=Enfermedad en general";
                                if (inc.TipoIncapacidad == "03")
                                    m_fila["Concepto"] = m_fila["Concepto"] + " TipoIncapacidad=Maternidad";
                                m_fila["Concepto"] = m_fila["Concepto"] + " ImporteMonetario=" + inc.ImporteMonetario;
                            }
                        }
                    }
                    m_tabla.Rows.Add(m_fila);
                }
            }
            return m_tabla;
        }

        /// <summary>
        /// Builds one row per other-payment in the same table type as perceptions. The subsidy
        /// detail is appended for code "002", and the balance-compensation detail for code "004",
        /// when that detail object exists.
        /// </summary>
        public DataTable OtrosPagos()
        {
            DaldeRia.DataSet1.percepcionesDataTable m_tabla = new DaldeRia.DataSet1.percepcionesDataTable();
            if (ComplementoNomina.OtrosPagos != null)
            {
                DataRow m_fila;
                foreach (CFDIV32NominaOtroPago arr in ComplementoNomina.OtrosPagos)
                {
                    m_fila = m_tabla.NewRow();
                    m_fila["Tipo"] = arr.TipoOtroPago;
                    m_fila["Clave"] = arr.Clave;
                    m_fila["Concepto"] = arr.Concepto;
                    m_fila["Importe"] = Convert.ToDouble(((arr.Importe != "") ? (arr.Importe) : ("0")));
                    // The row is added before its concept is extended; the edits below still reach
                    // the table because m_fila is the same row object now held by it.
                    m_tabla.Rows.Add(m_fila);
                    if (arr.TipoOtroPago == "002")
                    {
                        if (arr.SubsidioAlEmpleo != null)
                        {
                            m_fila["Concepto"] = m_fila["Concepto"] + "\n";
                            m_fila["Concepto"] = m_fila["Concepto"] + "  SubsidioCausado=" + arr.SubsidioAlEmpleo.SubsidioCausado;
                        }
                    }
                    else if (arr.TipoOtroPago == "004")
                    {
                        if (arr.CompensacionSaldosAFavor != null)
                        {
                            m_fila["Concepto"] = m_fila["Concepto"] + "\n";
                            m_fila["Concepto"] = m_fila["Concepto"] + "  SaldoAFavor=" + arr.CompensacionSaldosAFavor.SaldoAFavor;
                            m_fila["Concepto"] = m_fila["Concepto"] + " Año=" + arr.CompensacionSaldosAFavor.Año;
                            m_fila["Concepto"] = m_fila["Concepto"] + " RemanenteSalFav=" + arr.CompensacionSaldosAFavor.RemanenteSalFav;
                        }
                    }
                }
            }
            return m_tabla;
        }

    }
}
