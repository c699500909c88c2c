/*
 * Checks the best-selling-products report end to end. Datos loads five invoices into a fresh
 * database, and Reporte fills the date range and radio choices on the report form, clicks accept,
 * and reads back the title and rows the viewer received. The viewer callback is registered before
 * the form is driven because the viewer opens from inside the accept click. Rows are compared as
 * code|description|quantity|amount.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace DaldeRia.Pruebas
{
    public class ReporteTests
    {
        /// <summary>
        /// Loads A (income, 10 Jan), B (expense, 12 Jan), C (version 3.2 income, 15 Jan 18:00), D
        /// (expense with the payroll complement, 12 Jan) and F (income, 16 Jan); each test calls it
        /// to start from a new database.
        /// </summary>
        static void Datos()
        {
            Base.Nueva();
            string c = Base.Carpeta();
            foreach (string m_ruta in new[] {
                Cfdi.V33(c, "A", "I", "2026-01-10T09:00:00", "AAA010101AAA", "X", "80", "", "P1|111|Tornillo|5|50", "P2|222|Tuerca|1|30"),
                Cfdi.V33(c, "B", "E", "2026-01-12T09:00:00", "AAA010101AAA", "X", "20", "", "P1|111|Tornillo|2|20"),
                Cfdi.V32(c, "C", "ingreso", "2026-01-15T18:00:00", "AAA010101AAA", "X", "40", "P3|x|Rondana|4|40"),
                Cfdi.V33(c, "D", "E", "2026-01-12T09:00:00", "AAA010101AAA", "X", "1", Cfdi.Nomina, "P1|111|Tornillo|100|1"),
                Cfdi.V33(c, "F", "I", "2026-01-16T09:00:00", "AAA010101AAA", "X", "1", "", "P1|111|Tornillo|1000|1") })
                function.cargar_xml(m_ruta, false);
        }

        /// <summary>Runs the report for the range and returns the rows the viewer showed, or null.</summary>
        static string[] Reporte(Dialogos d, string m_inicio, string m_fin, string m_agrupar, string m_orden)
        {
            // Stays null when the viewer never opens, which is how a rejected range shows up.
            string[] m_filas = null;
            string m_titulo = null;
            d.Al<formVisorReporte>(v =>
            {
                // The title is read from the fourth line of the local report's text.
                m_titulo = v.Controls.OfType<ReportViewer>().Single().LocalReport.Lineas()[3];
                m_filas = v.TablaOrigen.Rows.Cast<DataRow>().Select(r => r["codigo"] + "|" + r["descripcion"] + "|" + r["cantidad"] + "|" + r["importe"]).ToArray();
                v.Close();
            });
            using (formReporteProductosMasVendidos f = new formReporteProductosMasVendidos())
            {
                f.Show();
                Base.Campo<TextBox>(f, "t_fecha_inicio").Text = m_inicio;
                // Setting Text does not raise Leave, so the handler is invoked by hand.
                Base.Invoca(f, "t_fecha_inicio_Leave");
                Base.Campo<TextBox>(f, "t_fecha_fin").Text = m_fin;
                Base.Invoca(f, "t_fecha_fin_Leave");
                Base.Campo<RadioButton>(f, m_agrupar).Checked = true;
                Base.Campo<RadioButton>(f, m_orden).Checked = true;
                Base.Invoca(f, "b_aceptar_Click");
            }
            // The title is only checked when the report actually ran.
            if (m_filas != null)
                Assert.Equal("Titulo: Productos más vendidos en el periodo " + m_inicio + " a " + m_fin, m_titulo);
            return m_filas;
        }

        [Fact]
        public void AgrupaPorCodigoDelRangoYOrdenaPorCantidad()
        {
            Datos();
            using (Dialogos d = new Dialogos())
            {
                // P1 is 5 from A minus 2 from B = 3, and 50 − 20 = 30; D is left out and F is past
                // the range, while C at 18:00 on the end day still counts, so descending quantity
                // gives 4, 3, 1.
                Assert.Equal(new[] { "P3|Rondana|4|40", "P1|Tornillo|3|30", "P2|Tuerca|1|30" }, Reporte(d, "10/01/2026", "15/01/2026", "r_agrupar_codigo", "r_cantidad"));
                Assert.Empty(d.Mensajes);
            }
        }

        [Fact]
        public void AgrupaPorClaveSatYOrdenaPorCodigo()
        {
            Datos();
            using (Dialogos d = new Dialogos())
            {
                // By SAT key, the 3.2 invoice's line falls into an empty key labelled PRODUCTOS
                // SIN CODIGO, which sorts first.
                Assert.Equal(new[] { "|PRODUCTOS SIN CODIGO|4|40", "111|Tornillo|3|30", "222|Tuerca|1|30" }, Reporte(d, "10/01/2026", "15/01/2026", "r_agrupar_clave", "r_codigo"));
                // From 12 to 16 Jan, A drops out: P1 is −2 + 1000 = 998 and −20 + 1 = −19.
                Assert.Equal(new[] { "P1|Tornillo|998|-19", "P3|Rondana|4|40" }, Reporte(d, "12/01/2026", "16/01/2026", "r_agrupar_codigo", "r_cantidad"));
            }
        }

        [Fact]
        public void RechazaUnaFechaVaciaOInvertida()
        {
            Datos();
            using (Dialogos d = new Dialogos())
            {
                Assert.Null(Reporte(d, "", "15/01/2026", "r_agrupar_codigo", "r_codigo"));
                // Text that is not a date gets the same message as an empty end date, as the
                // expected messages below show.
                Assert.Null(Reporte(d, "10/01/2026", "no es fecha", "r_agrupar_codigo", "r_codigo"));
                Assert.Null(Reporte(d, "16/01/2026", "15/01/2026", "r_agrupar_codigo", "r_codigo"));
                // One message per rejected attempt, in call order.
                Assert.Equal(new[] { "La fecha inicial no puede ser vacía.", "La fecha final no puede ser vacía.", "La fecha inicial no puede ser mayor a la fecha final" }, d.Mensajes);
            }
        }
    }
}
