/*
 * Checks the two chart forms against CFDI rows inserted straight into the cfdis table. Cfdi builds
 * each INSERT with the document dated the 15th of a month in the current year. Grafica presses the
 * update button and returns the chart's single series, and the tests compare its point labels and
 * legend. Income and expenses are counted from the side of AAA010101AAA, the RFC the fresh
 * database holds in Globales.mp_rfc. The third test checks the demonstration limits.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace DaldeRia.Pruebas
{
    public class GraficasTests
    {
        /// <summary>
        /// Uses the current year because the demonstration limits checked in the last test only
        /// allow charts of this year.
        /// </summary>
        static readonly int m_anio = DateTime.Now.Year;

        static void Cfdi(string uuid, string tipo, int mes, string emisor, string receptor, double total, string complemento = null, double totalcomplemento = 0, int cancelado = 0)
        {
            // The date is written between # signs as month/day/year, with the day fixed at 15. A
            // null complemento becomes SQL NULL rather than text.
            DataBase.Peticion("INSERT INTO cfdis (uuid, tipo, fecha, rfcemisor, rfcreceptor, total, complemento, totalcomplemento, cancelado) VALUES ('" + uuid + "', '" + tipo + "', #" + mes.ToString("00") + "/15/" + m_anio + "#, '"
                + emisor + "', '" + receptor + "', " + total + ", " + (complemento == null ? "NULL" : "'" + complemento + "'") + ", " + totalcomplemento + ", " + cancelado + ")");
        }

        static Series Grafica(Form f)
        {
            Base.Invoca(f, "b_actualizar_Click");
            Chart c = Base.Campo<Chart>(f, "grafica");
            // A missing chart control means nothing was drawn, which the demonstration test
            // expects. Single fails if the chart has more than one series.
            return c == null ? null : c.Series.Single();
        }

        static string[] Etiquetas(Series s)
        {
            return s.Points.Select(p => p.Label).ToArray();
        }

        [Fact]
        public void IngresosYEgresosPorMesDelAnio()
        {
            Base.Nueva();
            Cfdi("1", "I", 1, "AAA010101AAA", "X", 1000);
            Cfdi("2", "E", 1, "AAA010101AAA", "X", 200);
            // The cancelled invoice is left out. January income is 1000 issued minus 200 in issued
            // credit notes, giving 800 rather than 1799.
            Cfdi("3", "I", 1, "AAA010101AAA", "X", 999, cancelado: 1);
            Cfdi("4", "I", 3, "AAA010101AAA", "X", 50);
            // The February documents are issued by B to AAA010101AAA, so they count as expenses:
            // 500 - 100 = 400 in the EGRESOS chart, and 0 on the income side.
            Cfdi("5", "I", 2, "B", "AAA010101AAA", 500);
            Cfdi("6", "E", 2, "B", "AAA010101AAA", 100);
            using (formGraficaIngresoEgreso f = new formGraficaIngresoEgreso { m_tipo_grafica = "INGRESOS" })
            {
                f.Show();
                Series s = Grafica(f);
                Assert.Equal(SeriesChartType.Column, s.ChartType);
                Assert.Equal(new[] { "Ene\n$800.00", "Feb\n$0.00", "Mar\n$50.00" }, Etiquetas(s).Take(3));
                Assert.Equal(12, s.Points.Count);
                // The legend adds up the months: 800 + 0 + 50 = 850.
                Assert.Equal("Año " + m_anio + " $850.00", s.LegendText);
            }
            using (formGraficaIngresoEgreso f = new formGraficaIngresoEgreso { m_tipo_grafica = "EGRESOS" })
            {
                f.Show();
                Series s = Grafica(f);
                Assert.Equal(new[] { "Ene\n$0.00", "Feb\n$400.00" }, Etiquetas(s).Take(2));
                Assert.Equal("Año " + m_anio + " $400.00", s.LegendText);
            }
        }

        [Fact]
        public void DocumentosYDineroPorTipoDelMes()
        {
            Base.Nueva();
            Cfdi("1", "I", 1, "A", "B", 1000);
            Cfdi("2", "E", 1, "A", "B", 200);
            // Both the N document and the E document with a NOMINA complement count as payroll.
            // That gives 2 documents and 300 + 50 = 350.
            Cfdi("3", "N", 1, "A", "B", 300, "NOMINA");
            Cfdi("4", "E", 1, "A", "B", 50, "NOMINA");
            // A payment is valued by its totalcomplemento of 700, not by its zero total.
            Cfdi("5", "P", 1, "A", "B", 0, "PAGOS", 700);
            Cfdi("6", "T", 1, "A", "B", 10);
            // This row is dated February, so with January chosen it appears in no slice.
            Cfdi("7", "I", 2, "A", "B", 5000);
            using (formGraficaPorTipo f = new formGraficaPorTipo())
            {
                f.Show();
                // Index 1 selects January, the month all the other rows are dated in.
                Base.Campo<ComboBox>(f, "cb_mes").SelectedIndex = 1;
                Series s = Grafica(f);
                Assert.Equal(SeriesChartType.Pie, s.ChartType);
                Assert.Equal(new[] { "Ingresos\n1", "Egresos\n1", "Nómina\n2", "Pagos\n1", "Traslados\n1" }, Etiquetas(s));

                // Index 1 of the mode box switches the labels from document counts to money.
                Base.Campo<ComboBox>(f, "cb_modalidad").SelectedIndex = 1;
                s = Grafica(f);
                Assert.Equal(new[] { "Ingresos\n$1000.00", "Egresos\n$200.00", "Nómina\n$350.00", "Pagos\n$700.00", "Traslados\n$10.00" }, Etiquetas(s));
                // Refreshing twice still leaves one chart on the form, so the update replaces the
                // chart instead of adding another.
                Assert.Equal(1, f.Controls.OfType<Chart>().Count());
            }
        }

        [Fact]
        public void LaVersionDemostrativaSoloGraficaEsteAnioYEnero()
        {
            Base.Nueva();
            using (Dialogos d = new Dialogos())
            {
                using (formGraficaIngresoEgreso f = new formGraficaIngresoEgreso { m_tipo_grafica = "INGRESOS" })
                {
                    f.Show();
                    // Under the demonstration version, a year other than the current one is
                    // refused with a message and no chart.
                    Base.Campo<ComboBox>(f, "cb_anio1").SelectedIndex = 1;
                    Assert.Null(Grafica(f));
                }
                using (formGraficaPorTipo f = new formGraficaPorTipo())
                {
                    f.Show();
                    Base.Campo<ComboBox>(f, "cb_mes").SelectedIndex = 2;
                    Assert.Null(Grafica(f));
                }
                Assert.Equal(new[] { "La versión demostrativa solo permite realizar gráficas del año " + m_anio, "La versión demostrativa solo permite realizar gráficas de Enero del " + m_anio }, d.Mensajes);
            }
        }
    }
}
