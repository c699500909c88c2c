/*
 * Exercises export and print from the CFDI catalogue form. Catalogo loads a 3.3 and a 3.2 CFDI
 * into a fresh database through function.cargar_xml and opens the form. Exporta answers the export
 * options dialog and the folder picker in advance, then presses the export button. The tests check
 * the files written (plain XML, PDF, and a zip named from cleaned text) and the messages collected
 * by Dialogos. For printing, they check the pages handed to a preview controller that stands in
 * for a real printer.
 */
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace DaldeRia.Pruebas
{
    public class ExportarTests
    {
        /// <summary>Two stored CFDIs, 3.3 and 3.2, and the catalogue open on them.</summary>
        static formCatalogoCFDIs Catalogo(out string m_v33, out string m_v32)
        {
            Base.Nueva();
            string c = Base.Carpeta();
            m_v33 = Cfdi.V33(c, "UUID-33", "I", "2026-03-05T10:00:00", "AAA010101AAA", "XAXX010101000", "1100", "", "TOR-01|31161500|Tornillo|10|500");
            m_v32 = Cfdi.V32(c, "UUID-32", "ingreso", "2026-03-20T18:00:00", "AAA010101AAA", "XAXX010101000", "80", "RON-03|x|Rondana|8|80");
            function.cargar_xml(m_v33, false);
            function.cargar_xml(m_v32, false);
            formCatalogoCFDIs f = new formCatalogoCFDIs();
            f.Show();
            return f;
        }

        /// <summary>Exportar with the given options, the explorer answering m_carpeta.</summary>
        static void Exporta(formCatalogoCFDIs f, Dialogos d, string m_cuales, string m_tipo, string m_nombre, string m_carpeta)
        {
            d.Al<formCatalogoCFDIsExportar>(x =>
            {
                // m_cuales and m_tipo name radio-button fields on the export dialog, such as
                // r_todos or r_seleccionado, and r_xml or r_pdf.
                Base.Campo<RadioButton>(x, m_cuales).Checked = true;
                Base.Campo<RadioButton>(x, m_tipo).Checked = true;
                Base.Campo<TextBox>(x, "t_nombre").Text = m_nombre;
                Base.Acepta(x);
            });
            // The picker answers with the target folder, as if the user had chosen it and pressed
            // OK.
            d.Al<formExploradorArchivos>(x => { x.m_rutaarchivoseleccionado = m_carpeta; x.DialogResult = DialogResult.OK; });
            Base.Invoca(f, "b_exportar_Click");
        }

        [Fact]
        public void ExportaElSeleccionadoComoXmlYComoPdf()
        {
            string v33, v32;
            string m_carpeta = Base.Carpeta();
            using (Dialogos d = new Dialogos())
            using (formCatalogoCFDIs f = Catalogo(out v33, out v32))
            {
                DataGridView g = Base.Campo<DataGridView>(f, "dgv_cfdis");
                // Row 1 holds the 3.2 CFDI and row 0 the 3.3 one, as the file names checked below
                // show. Each export with r_seleccionado covers only the current row.
                g.CurrentCell = g.Rows[1].Cells[0];
                Exporta(f, d, "r_seleccionado", "r_xml", "", m_carpeta);
                Exporta(f, d, "r_seleccionado", "r_pdf", "", m_carpeta);
                g.CurrentCell = g.Rows[0].Cells[0];
                Exporta(f, d, "r_seleccionado", "r_pdf", "", m_carpeta);
                // There is one message per export, each counting a single CFDI.
                Assert.Equal(new[] { "Se exportaron 1 CFDIs.", "Se exportaron 1 CFDIs.", "Se exportaron 1 CFDIs." }, d.Mensajes);
            }
            // The XML export has the same text as the file the CFDI was loaded from.
            Assert.Equal(File.ReadAllText(v32), File.ReadAllText(Path.Combine(m_carpeta, "UUID-32.xml")));
            // ISO-8859-1 maps every byte to one character, so the PDF bytes can be searched as
            // text for the strings drawn into it.
            string m_pdf32 = Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(Path.Combine(m_carpeta, "UUID-32.pdf")));
            Assert.StartsWith("%PDF-", m_pdf32);
            Assert.Contains("UUID: UUID-32", m_pdf32);
            Assert.Contains("8 | RON-03 | PZA | Rondana | 1 | 80", m_pdf32);
            // The 3.2 PDF carries the stamp's original string, built from its timbre fields.
            Assert.Contains("||1.0|UUID-32|2026-03-20T18:00:00|SELLO|20001000000300022323||", m_pdf32);
            string m_pdf33 = Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(Path.Combine(m_carpeta, "UUID-33.pdf")));
            Assert.Contains("10 | TOR-01 | H87 | Tornillo | 1 | 500", m_pdf33);
            // The total is printed with a thousands separator and two decimals, so 1100 becomes
            // 1,100.00.
            Assert.Contains("Total: 1,100.00", m_pdf33);
        }

        [Fact]
        public void ExportaTodosEnUnZipConNombreLimpio()
        {
            string v33, v32;
            string m_carpeta = Base.Carpeta();
            using (Dialogos d = new Dialogos())
            using (formCatalogoCFDIs f = Catalogo(out v33, out v32))
            {
                // A name made only of spaces is refused with a message and nothing is written. As
                // a result the folder ends up holding just the second zip.
                Exporta(f, d, "r_todos", "r_xml", "  ", m_carpeta);
                Exporta(f, d, "r_todos", "r_xml", " marzo/2026:<todos>? ", m_carpeta);
                Assert.Equal(new[] { "Debe especificar un nombre para el archivo", "Se exportaron 2 CFDIs." }, d.Mensajes);
            }
            Assert.Equal(new[] { "marzo2026todos.zip" }, Directory.GetFiles(m_carpeta).Select(Path.GetFileName));
            using (ZipFile z = new ZipFile(Path.Combine(m_carpeta, "marzo2026todos.zip")))
            {
                // The zip holds one entry per CFDI, named by UUID, in grid order with the 3.3 one
                // first. Each entry matches its source file.
                Assert.Equal(new[] { "UUID-33.xml", "UUID-32.xml" }, z.Cast<ZipEntry>().Select(e => e.Name));
                using (StreamReader r = new StreamReader(z.GetInputStream(z.GetEntry("UUID-33.xml"))))
                    Assert.Equal(File.ReadAllText(v33), r.ReadToEnd());
            }
        }

        [Fact]
        public void ImprimeTodosEnLaImpresoraElegida()
        {
            string v33, v32;
            using (Dialogos d = new Dialogos())
            using (formCatalogoCFDIs f = Catalogo(out v33, out v32))
            {
                PrintDocument m_documento = Base.Campo<PrintDocument>(f, "pd_cfdi");
                PreviewPrintController m_impresora = new PreviewPrintController();
                // The preview controller collects the pages instead of sending them to a printer,
                // so GetPreviewPageInfo counts what was printed.
                m_documento.PrintController = m_impresora;
                string m_nombre = "";
                d.Al<formCatalogoCFDIsExportar>(x => { Base.Campo<RadioButton>(x, "r_todos").Checked = true; Base.Acepta(x); });
                // The lambda reads m_nombre when the printer dialog appears. Changing it below
                // therefore changes the answer for the second run, which uses the same handlers.
                d.Al<formImpresoras>(x => { Base.Campo<ComboBox>(x, "cb_impresoras").Text = m_nombre; Base.Acepta(x); });
                Base.Invoca(f, "b_imprimir_Click");
                // An empty printer name stops printing with a message, and no page is produced.
                Assert.Equal(new[] { "Debe seleccionar una impresora" }, d.Mensajes);
                Assert.Empty(m_impresora.GetPreviewPageInfo());

                // A printer of this machine (README: the CUPS PDF printer); the preview controller
                // takes the pages in its place.
                m_nombre = PrinterSettings.InstalledPrinters.Cast<string>().Last();
                Base.Invoca(f, "b_imprimir_Click");
                // The second run adds no message, prints on the chosen printer and yields two
                // pages for the two CFDIs.
                Assert.Single(d.Mensajes);
                Assert.Equal(m_nombre, m_documento.PrinterSettings.PrinterName);
                Assert.Equal(2, m_impresora.GetPreviewPageInfo().Length);
            }
        }
    }
}
