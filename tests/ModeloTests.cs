/*
 * Exercises the CFDI model classes without forms: the 3.2 invoice with its payroll complement, the
 * payroll 1.2 complement on its own, the 3.3 payments complement, the 3.3 stamp and concept taxes,
 * and the concept text check. Nomina and Recibo build consistent sample documents, and each test
 * alters one place so that a failure points at a single rule. Outputs are compared in several
 * ways: as original strings of pipe-joined fields, as table rows joined by |, as parsed XML
 * queried by XPath, or, for the QR code, by decoding the image back with ZXing. The ValidarCFDI
 * test starts a fresh database because the regime check reads the catalogue that Base.Nueva loads.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Xml;
using Xunit;
using ZXing;

namespace DaldeRia.Pruebas
{
    /// <summary>
    /// The CFDI 3.2 model, the payroll complement, the payments complement and the small helpers.
    /// </summary>
    public class ModeloTests
    {
        /// <summary>
        /// The sample payroll adds up. Perceptions are 1000 + 100 + 100 = 1200 (1100 taxed, 100
        /// exempt), and deductions are 100 ISR + 100 other = 200. Other payments total 50, and the
        /// 100 disability deduction matches the 100 of the single incapacidad.
        /// </summary>
        static CFDINomina12 Nomina()
        {
            CFDINomina12 n = new CFDINomina12 { FechaPago = "2026-01-15", FechaInicialPago = "2026-01-01", FechaFinalPago = "2026-01-15", NumDiasPagados = "15", TotalPercepciones = "1200.00", TotalDeducciones = "200.00", TotalOtrosPagos = "50.00" };
            n.EmisorNomina = new CFDIV32NominaEmisor { RegistroPatronal = "B5510768108" };
            // Departamento carries an ampersand so the XML test can check that it survives writing
            // and reading back.
            n.ReceptorNomina = new CFDIV32NominaReceptor { Curp = "PEPJ800101HNLRRN09", NumSeguridadSocial = "04078873454", FechaInicioRelLaboral = "2020-01-01", Antigüedad = "P313W", TipoContrato = "01", TipoJornada = "01", TipoRegimen = "02", NumEmpleado = "7", Departamento = "Ventas & Cobranza", RiesgoPuesto = "1", PeriodicidadPago = "04", Banco = "002", CuentaBancaria = "1234567890", SalarioDiarioIntegrado = "146.47", ClaveEntFed = "NLE" };
            n.Percepciones = new CFDIV32NominaPercepciones { m_tieneSueldos = true, TotalSueldos = "1200.00", TotalGravado = "1100.00", TotalExento = "100.00" };
            n.Percepciones.Percepcion.Add(new CFDIV32NominaPercepcion { TipoPercepcion = "001", Clave = "P01", Concepto = "Sueldo", ImporteGravado = "1000.00" });
            CFDIV32NominaPercepcion extra = new CFDIV32NominaPercepcion { TipoPercepcion = "019", Clave = "P19", Concepto = "Horas extra", ImporteGravado = "100.00", ImporteExento = "100.00" };
            extra.HorasExtra.Add(new CFDIV32NominaHorasExtra { Dias = "1", TipoHoras = "01", HorasExtra = "2", ImportePagado = "200.00" });
            n.Percepciones.Percepcion.Add(extra);
            n.Deducciones = new CFDIV32NominaDeducciones { TotalOtrasDeducciones = "100.00", TotalImpuestosRetenidos = "100.00", m_tieneisr = true, m_tieneotrasdeducciones = true };
            n.Deducciones.Deduccion.Add(new CFDIV32NominaDeduccion { TipoDeduccion = "002", Clave = "D02", Concepto = "ISR", Importe = "100.00" });
            n.Deducciones.Deduccion.Add(new CFDIV32NominaDeduccion { TipoDeduccion = "006", Clave = "D06", Concepto = "Incapacidad", Importe = "100.00" });
            n.Incapacidades = new List<CFDIV32NominaIncapacidad> { new CFDIV32NominaIncapacidad { DiasIncapacidad = "1", TipoIncapacidad = "02", ImporteMonetario = "100.00" } };
            n.OtrosPagos = new List<CFDIV32NominaOtroPago> { new CFDIV32NominaOtroPago { TipoOtroPago = "002", Clave = "O02", Concepto = "Subsidio", Importe = "50.00", SubsidioAlEmpleo = new CFDIV32SubsidioAlEmpleo { SubsidioCausado = "60.00" } } };
            return n;
        }

        /// <summary>
        /// A stamped 3.2 payroll receipt from a 12-character RFC issuer to a 13-character RFC
        /// receiver. It carries a 1000 total and a minimal payroll part with a single salary
        /// perception.
        /// </summary>
        static CFDIV32 Recibo()
        {
            CFDIV32 c = new CFDIV32 { m_mostrarmsj = false, fecha = "2026-01-15T10:00:00", subTotal = "1000.00", total = "1160.5", LugarExpedicion = "64000" };
            c.Emisor.rfc = "AAA010101AAA";
            // The issuer name mixes a pipe, a newline and padding so the original-string test can
            // check how text is cleaned.
            c.Emisor.nombre = " EMPRESA | DE \n PRUEBA ";
            c.Emisor.RegimenFiscal.Add("601");
            c.Receptor.rfc = "PEPJ800101AB1";
            c.Conceptos.Add(new CFDIV32Concepto { cantidad = "1", unidad = "ACT", noIdentificacion = "N1", descripcion = "Pago de nómina", valorUnitario = "1000.00", importe = "1000.00" });
            c.Complemento = new CFDIV32TimbreFiscalDigital { version = "1.0", UUID = "6F1E2D3C-0000-4000-8000-000000000001", FechaTimbrado = "2026-01-15T10:05:00", selloCFD = "SELLO", noCertificadoSAT = "20001000000300022323" };
            c.ComplementoNomina = new CFDINomina12 { FechaPago = "2026-01-15", FechaInicialPago = "2026-01-01", FechaFinalPago = "2026-01-15", NumDiasPagados = "15", TotalPercepciones = "1000.00" };
            c.ComplementoNomina.ReceptorNomina = new CFDIV32NominaReceptor { Curp = "PEPJ800101HNLRRN09", TipoContrato = "01", TipoRegimen = "02", NumEmpleado = "7", PeriodicidadPago = "04", ClaveEntFed = "NLE" };
            c.ComplementoNomina.Percepciones = new CFDIV32NominaPercepciones { TotalSueldos = "1000.00", TotalGravado = "1000.00" };
            c.ComplementoNomina.Percepciones.Percepcion.Add(new CFDIV32NominaPercepcion { TipoPercepcion = "001", Clave = "P01", Concepto = "Sueldo", ImporteGravado = "1000.00" });
            return c;
        }

        static string[] Filas(DataTable t)
        {
            // Each row becomes its cell values joined by |, so empty or null cells show as nothing
            // between the bars.
            return t.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => v.ToString()))).ToArray();
        }

        static XmlDocument Lee(string m_xml, string m_espacios)
        {
            XmlDocument d = new XmlDocument();
            // Wraps the fragment in a root element that carries the given namespace declarations,
            // so a fragment using a prefix it does not declare still parses.
            d.LoadXml("<r " + m_espacios + ">" + m_xml + "</r>");
            return d;
        }

        [Fact]
        public void CodigoQRImagenSeLeeDeVuelta()
        {
            CFDIV32 c = Recibo();
            using (Bitmap m_qr = new Bitmap(c.CodigoQRImagen()))
            {
                Result m_leido = new BarcodeReader().Decode(m_qr);
                // The total 1160.5 appears with six decimals, 1160.500000, alongside the issuer
                // and receiver RFCs and the UUID.
                Assert.Equal("?re=AAA010101AAA&rr=PEPJ800101AB1&tt=1160.500000&id=6F1E2D3C-0000-4000-8000-000000000001", m_leido.Text);
            }
        }

        [Fact]
        public void CadenasOriginalesDelCfdi32DejanFueraLoVacio()
        {
            CFDIV32 c = Recibo();
            // The stamp string is version, UUID, stamping date, seal and certificate number
            // between || delimiters.
            Assert.Equal("||1.0|6F1E2D3C-0000-4000-8000-000000000001|2026-01-15T10:05:00|SELLO|20001000000300022323||", c.cadenaOriginalTimbre());
            // The description gets a pipe, a newline and extra spaces, and the string below still
            // shows it as "Pago de nómina".
            c.Conceptos[0].descripcion = " Pago |de\n  nómina ";
            // Text is cleaned before joining. In " EMPRESA | DE \n PRUEBA " the pipe is dropped,
            // runs of spaces and newlines collapse to one space, and the ends are trimmed, giving
            // "EMPRESA DE PRUEBA". An empty field, such as the unset receiver name, leaves no gap,
            // so the receiver RFC runs straight into the concept quantity.
            Assert.Equal("||3.2|2026-01-15T10:00:00|egreso|En una sola exhibición|1000.00|1|MXN|1160.5|NA|64000|AAA010101AAA|EMPRESA DE PRUEBA|601|PEPJ800101AB1|1|ACT|Pago de nómina|1000.00|1000.00"
                + "|1.2|O|2026-01-15|2026-01-01|2026-01-15|15|1000.00|PEPJ800101HNLRRN09|01|02|7|04|NLE|1000.00|1000.00|001|P01|Sueldo|1000.00||", c.GeneraCadenaOriginal());
        }

        [Fact]
        public void ValidarCFDIRevisaRfcCurpYRegimen()
        {
            Base.Nueva();
            CFDIV32 c = Recibo();
            // The message is passed so that a rejection of this valid receipt shows its reason.
            Assert.True(c.ValidarCFDI(), c.m_mensajeerror);

            // 605 is in the catalogue but not valid for a 12-character (moral person) RFC, while
            // 999 is not in the catalogue at all. The two cases therefore get different messages.
            c.Emisor.RegimenFiscal[0] = "605";
            Assert.False(c.ValidarCFDI());
            Assert.Equal("El Regimen Fiscal del Emisor debe correspoder al de una persona moral ya que el RFC es de 12 caracteres.", c.m_mensajeerror);
            c.Emisor.RegimenFiscal[0] = "999";
            Assert.False(c.ValidarCFDI());
            Assert.Equal("El Regimen Fiscal del Emisor no existe en el catálogo de regímenes fiscales del SAT.", c.m_mensajeerror);

            c = Recibo();
            c.Emisor.rfc = "PEPJ800101AB1";
            // With a 13-character issuer RFC, the checks run in order. First the missing CURP in
            // the payroll issuer is reported. Once a CURP is given, regime 601 is reported,
            // because it fits only a moral person.
            Assert.False(c.ValidarCFDI());
            Assert.Equal("Cuando el Emisor es una persona física debe indicar el campo curp en el Emisor de la Nómina.", c.m_mensajeerror);
            c.ComplementoNomina.EmisorNomina = new CFDIV32NominaEmisor { Curp = "PEPJ800101HNLRRN09" };
            Assert.False(c.ValidarCFDI());
            Assert.Equal("El Regimen Fiscal del Emisor debe correspoder al de una persona física ya que el RFC es de 13 caracteres.", c.m_mensajeerror);

            c = Recibo();
            // A 12-character receiver RFC is refused because the payroll receiver must be a
            // natural person.
            c.Receptor.rfc = "BBB010101BBB";
            Assert.False(c.ValidarCFDI());
            Assert.Equal("El campo rfc del Receptor debe corresponder al de una persona física (13 caracteres).", c.m_mensajeerror);
        }

        [Fact]
        public void TablasDelCfdi32ParaImprimir()
        {
            CFDIV32 c = Recibo();
            // Swaps in the full payroll sample so the perception, deduction and other-payment
            // tables have detail lines to show.
            c.ComplementoNomina = Nomina();
            Assert.Equal(new[] { "1|N1|ACT|Pago de nómina|1000.00|1000.00" }, Filas(c.ConceptosTabla()));
            // Amounts come back as plain numbers, so 1000.00 becomes 1000 and an empty exempt
            // amount becomes 0. The overtime detail is appended under its concept, with TipoHoras
            // 01 shown as Dobles.
            Assert.Equal(new[] { "001|P01|Sueldo|1000|0|1000", "019|P19|Horas extra\n -Dias=1 TipoHoras=Dobles HorasExtra=2 ImportePagado=200.00|100|100|200" }, Filas(c.PercepcionesTabla()));
            // The taxed and exempt columns stay empty for deductions. The incapacidad detail is
            // appended to the 006 row, with type 02 shown as Enfermedad en general.
            Assert.Equal(new[] { "002|D02|ISR|||100", "006|D06|Incapacidad\n  -DiasIncapacidad=1 TipoIncapacidad=Enfermedad en general ImporteMonetario=100.00|||100" }, Filas(c.DeduccionesTabla()));
            // The subsidy caused by the other payment is appended under its concept.
            Assert.Equal(new[] { "002|O02|Subsidio\n  SubsidioCausado=60.00|||50" }, Filas(c.OtrosPagos()));
        }

        [Fact]
        public void TablasDeLaNomina()
        {
            CFDINomina12 n = Nomina();
            // Perception 014 replaces the overtime one. The payroll's own table appends the
            // incapacidad detail to it as well as to deduction 006.
            n.Percepciones.Percepcion[1] = new CFDIV32NominaPercepcion { TipoPercepcion = "014", Clave = "P14", Concepto = "Subsidio incapacidad", ImporteExento = "100.00" };
            // An other payment that carries a balance compensation instead of a subsidy. Its three
            // fields show under the concept.
            n.OtrosPagos[0] = new CFDIV32NominaOtroPago { TipoOtroPago = "004", Clave = "O04", Concepto = "Compensación", Importe = "10.00", CompensacionSaldosAFavor = new CFDIV32CompensacionSaldosAFavor { SaldoAFavor = "500.00", Año = "2025", RemanenteSalFav = "490.00" } };
            Assert.Equal(new[] { "001|P01|Sueldo|1000|0|1000", "014|P14|Subsidio incapacidad\n  -DiasIncapacidad=1 TipoIncapacidad=Enfermedad en general ImporteMonetario=100.00|0|100|100" }, Filas(n.PercepcionesTabla()));
            Assert.Equal(new[] { "002|D02|ISR|||100", "006|D06|Incapacidad\n  -DiasIncapacidad=1 TipoIncapacidad=Enfermedad en general ImporteMonetario=100.00|||100" }, Filas(n.DeduccionesTabla()));
            Assert.Equal(new[] { "004|O04|Compensación\n  SaldoAFavor=500.00 Año=2025 RemanenteSalFav=490.00|||10" }, Filas(n.OtrosPagosTabla()));
        }

        [Fact]
        public void ValidaComplementoSeDetieneEnLaPrimeraReglaRota()
        {
            CFDINomina12 n = Nomina();
            // The private error text is read through Base.Campo only to explain a failure.
            Assert.True(n.ValidaComplemento(false), Base.Campo<string>(n, "m_mensajeerror"));

            // An 18-digit account is refused while Banco is still set.
            n.ReceptorNomina.CuentaBancaria = "012345678901234567";
            Assert.False(n.ValidaComplemento(false));
            Assert.Equal("Si se registra una cuenta CLABE (número con 18 posiciones), el atributo Banco no debe existir.", Base.Campo<string>(n, "m_mensajeerror"));

            n = Nomina();
            // The 006 deduction must equal the incapacidad amount, and 90 against 100 breaks that
            // rule.
            n.Deducciones.Deduccion[1].Importe = "90.00";
            Assert.False(n.ValidaComplemento(false));
            Assert.StartsWith("Si la clave expresada en el atributo TipoDeduccion", Base.Campo<string>(n, "m_mensajeerror"));

            n = Nomina();
            n.Percepciones.Percepcion[1] = new CFDIV32NominaPercepcion { TipoPercepcion = "014", Clave = "P14", Concepto = "Subsidio incapacidad", ImporteExento = "300.30" };
            // The two incapacidades sum to 100.10 + 200.20 = 300.30. That matches both the 014
            // exempt amount and the 006 deduction set below, so the complement passes.
            n.Incapacidades = new List<CFDIV32NominaIncapacidad> { new CFDIV32NominaIncapacidad { DiasIncapacidad = "1", TipoIncapacidad = "02", ImporteMonetario = "100.10" }, new CFDIV32NominaIncapacidad { DiasIncapacidad = "2", TipoIncapacidad = "02", ImporteMonetario = "200.20" } };
            n.Deducciones.Deduccion[1].Importe = "300.30";
            Assert.True(n.ValidaComplemento(false), Base.Campo<string>(n, "m_mensajeerror"));

            n = Nomina();
            // A start date after the end date (the 16th against the 15th) is refused with its own
            // message.
            n.FechaInicialPago = "2026-01-16";
            Assert.False(n.ValidaComplemento(false));
            Assert.Equal("La fecha inicial de pago no puede ser mayor a la fecha final de pago.", Base.Campo<string>(n, "m_mensajeerror"));
        }

        [Fact]
        public void CadenaOriginalYXmlDeLaNomina()
        {
            CFDINomina12 n = Nomina();
            // Unlike the invoice string, the payroll string opens with a single | and has no
            // closing pair. It lists the payroll attributes, issuer, receiver, perceptions with
            // their overtime, deductions, other payments with the subsidy, and finally the
            // incapacidad.
            Assert.Equal("|1.2|O|2026-01-15|2026-01-01|2026-01-15|15|1200.00|200.00|50.00|B5510768108"
                + "|PEPJ800101HNLRRN09|04078873454|2020-01-01|P313W|01|01|02|7|Ventas & Cobranza|1|04|002|1234567890|146.47|NLE"
                + "|1200.00|1100.00|100.00|001|P01|Sueldo|1000.00|019|P19|Horas extra|100.00|100.00|1|01|2|200.00"
                + "|100.00|100.00|002|D02|ISR|100.00|006|D06|Incapacidad|100.00|002|O02|Subsidio|50.00|60.00|1|02|100.00", n.GeneraCadenaOriginal());

            // The nomina12 prefix used by the fragment is declared by the wrapper element.
            XmlDocument d = Lee(n.GenerarXMLComplemento(), "xmlns:nomina12=\"http://www.sat.gob.mx/nomina12\"");
            XmlNamespaceManager ns = new XmlNamespaceManager(d.NameTable);
            ns.AddNamespace("n", "http://www.sat.gob.mx/nomina12");
            Assert.Equal("200.00", d.SelectSingleNode("//n:Nomina/@TotalDeducciones", ns).Value);
            // Departamento reads back as "Ventas & Cobranza". LoadXml accepts the document, so the
            // ampersand was escaped in the generated XML.
            Assert.Equal("Ventas & Cobranza", d.SelectSingleNode("//n:Receptor/@Departamento", ns).Value);
            Assert.Equal("1200.00", d.SelectSingleNode("//n:Percepciones/@TotalSueldos", ns).Value);
            // The overtime sits inside its 019 perception, not at the level of the perception
            // list.
            Assert.Equal("200.00", d.SelectSingleNode("//n:Percepcion[@TipoPercepcion='019']/n:HorasExtra/@ImportePagado", ns).Value);
            Assert.Equal(2, d.SelectNodes("//n:Deduccion", ns).Count);
            Assert.Equal("60.00", d.SelectSingleNode("//n:OtroPago/n:SubsidioAlEmpleo/@SubsidioCausado", ns).Value);
            Assert.Equal("100.00", d.SelectSingleNode("//n:Incapacidad/@ImporteMonetario", ns).Value);
        }

        [Fact]
        public void ComplementoDePagosXmlYCadenaOriginal()
        {
            // One payment of 1160.00 settles a single related document in full (1160.00 before,
            // 0.00 after), with one withheld tax and one transferred tax.
            CFDI33Pago10 p = new CFDI33Pago10 { FechaPago = "2026-02-01T12:00:00", FormaDePagoP = "03", MonedaP = "MXN", Monto = "1160.00", RfcEmisorCtaOrd = "BBA830831LJ2", CtaOrdenante = "1234567890" };
            p.DoctoRelacionado = new List<Pagos10DoctoRelacionado> { new Pagos10DoctoRelacionado { IdDocumento = "UUID-1", Serie = "A", MonedaDR = "MXN", MetodoDePagoDR = "PPD", NumParcialidad = "1", ImpSaldoAnt = "1160.00", ImpPagado = "1160.00", ImpSaldoInsoluto = "0.00" } };
            p.Impuestos = new List<Pagos10Impuestos> { new Pagos10Impuestos {
                TotalImpuestosRetenidos = "10.00", TotalImpuestosTrasladados = "160.00",
                ImpuestosRetenciones = new List<Pagos10ImpuestosRetenciones> { new Pagos10ImpuestosRetenciones { Impuesto = "001", Importe = "10.00" } },
                ImpuestosTraslados = new List<Pagos10ImpuestosTraslados> { new Pagos10ImpuestosTraslados { Impuesto = "002", TipoFactor = "Tasa", TasaOCuota = "0.160000", Importe = "160.00" } } } };
            CFDI33ComplementoPagos10 pagos = new CFDI33ComplementoPagos10();
            pagos.Pago.Add(p);

            // The fields run in this order: payment fields, the related document, the tax totals,
            // the withholdings, then the transfers. The unset Folio leaves no field between Serie
            // and MonedaDR.
            Assert.Equal("|1.0|2026-02-01T12:00:00|03|MXN|1160.00|BBA830831LJ2|1234567890|UUID-1|A|MXN|PPD|1|1160.00|1160.00|0.00|10.00|160.00|001|10.00|002|Tasa|0.160000|160.00", pagos.GeneraCadenaOriginalPagos());

            // Only xsi is declared by the wrapper, yet the Pagos elements are found in their
            // namespace, so the fragment declares that namespace itself.
            XmlDocument d = Lee(pagos.GeneraXML(), "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"");
            XmlNamespaceManager ns = new XmlNamespaceManager(d.NameTable);
            ns.AddNamespace("p", "http://www.sat.gob.mx/Pagos");
            Assert.Equal("1160.00", d.SelectSingleNode("//p:Pago/@Monto", ns).Value);
            Assert.Equal("UUID-1", d.SelectSingleNode("//p:Pago/p:DoctoRelacionado/@IdDocumento", ns).Value);
            // An unset Folio is left out of the XML rather than written as an empty attribute.
            Assert.Null(d.SelectSingleNode("//p:DoctoRelacionado/@Folio", ns));
            Assert.Equal("10.00", d.SelectSingleNode("//p:Impuestos/p:Retenciones/p:Retencion/@Importe", ns).Value);
            Assert.Equal("0.160000", d.SelectSingleNode("//p:Impuestos/p:Traslados/p:Traslado/@TasaOCuota", ns).Value);
        }

        [Fact]
        public void TimbreImpuestosYCampoConcepto()
        {
            CFDIV33TimbreFiscalDigital t = new CFDIV33TimbreFiscalDigital { Version = "1.1", UUID = "U-1", FechaTimbrado = "2026-02-01T12:00:00", RfcProvCertif = "SAT970701NN3", SelloCFD = "SELLO", NoCertificadoSAT = "20001000000300022323", SelloSAT = "NO VA" };
            // The 3.3 stamp string places RfcProvCertif after the date and leaves out SelloSAT.
            Assert.Equal("||1.1|U-1|2026-02-01T12:00:00|SAT970701NN3|SELLO|20001000000300022323||", t.cadenaOriginalTimbre());
            t.Leyenda = "LEYENDA";
            // Once set, Leyenda goes between RfcProvCertif and the seal.
            Assert.Equal("||1.1|U-1|2026-02-01T12:00:00|SAT970701NN3|LEYENDA|SELLO|20001000000300022323||", t.cadenaOriginalTimbre());

            CFDIV33ImpuestosConcepto i = new CFDIV33ImpuestosConcepto { Retenciones = new List<CFDIV33RetencionConcepto>() };
            // An empty Retenciones list does not count as having withholdings, and Traslados is
            // not set at this point. Adding a list with one item makes TieneTraslados true.
            Assert.False(i.TieneTraslados());
            Assert.False(i.TieneRetenciones());
            i.Traslados = new List<CFDIV33TrasladoConcepto> { new CFDIV33TrasladoConcepto() };
            Assert.True(i.TieneTraslados());

            // Letters with accents, ñ, digits, spaces, commas and hyphens are accepted.
            Assert.True(CFDIV32ValidaCampo.CampoConcepto("Café 10, tornillo-ñ"));
            Assert.False(CFDIV32ValidaCampo.CampoConcepto(""));
            // Each of these is refused: empty text, text containing a slash and a final period,
            // and text longer than 100 characters.
            Assert.False(CFDIV32ValidaCampo.CampoConcepto("Tornillo 1/2."));
            Assert.False(CFDIV32ValidaCampo.CampoConcepto(new string('a', 101)));
        }
    }
}
