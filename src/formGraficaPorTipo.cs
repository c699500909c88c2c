/*
 * Builds a 3D pie chart from the cfdis rows of a chosen year, and optionally a month, either
 * counting documents or summing amounts for each document type. Load sizes the layout from the
 * primary screen and fills the year, month and mode combos. The Actualizar click applies the
 * demo-version limit and then calls crear_grafica. crear_grafica opens a transaction on the shared
 * m_transaccion, queries the rows, tallies five categories, replaces the previous chart with a new
 * one sized from m_ancho_tabla and m_alto_tabla, and commits. Load must run first, because the
 * combos' texts and indexes build the query and Load sets the chart's extra size.
 */
using System.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace DaldeRia
{
    public partial class formGraficaPorTipo : Form
    {
        /// <summary>
        /// One transaction object serves every refresh, and each crear_grafica call begins and
        /// commits on it.
        /// </summary>
        TransactionGlobal m_transaccion = new TransactionGlobal();
        /// <summary>
        /// Holds the chart currently on the form; it is disposed and rebuilt on each refresh.
        /// </summary>
        System.Windows.Forms.DataVisualization.Charting.Chart grafica;
        /// <summary>
        /// Rows returned by the latest query, read only inside crear_grafica.
        /// </summary>
        System.Data.DataTable m_cfdis_por_mes;
        string m_titulo = "";
        // pantalla
        public int m_pixel_alto_pantalla = 0;
        public int m_pixel_ancho_pantalla = 0;

        // formulario
        public int m_pixel_alto_form = 0;
        public int m_pixel_ancho_form = 0;

        // graficas
        public int m_ancho_tabla = 0;
        /// <summary>
        /// Together with m_ancho_tabla, this is the extra width and height that crear_grafica adds
        /// to the chart's 968 x 377 base; both stay 0 until Load sets them.
        /// </summary>
        public int m_alto_tabla = 0;
        public string m_tipo_grafica = "";

        public formGraficaPorTipo()
        {
            InitializeComponent();
        }

        private void formGraficaPorTipo_Load(object sender, System.EventArgs e)
        {
            int restop = 0;
            int restopj = 0;
            m_pixel_alto_pantalla = Screen.PrimaryScreen.Bounds.Height;
            m_pixel_ancho_pantalla = Screen.PrimaryScreen.Bounds.Width;
            m_pixel_alto_form = this.DesktopBounds.Height;
            m_pixel_ancho_form = this.DesktopBounds.Width;
            // restop and restopj are the height and width left over on the primary screen, less a
            // 10-pixel margin; for example, a 1366 x 768 screen with a 946 x 516 form gives restop
            // 242 and restopj 410.
            restop = m_pixel_alto_pantalla - m_pixel_alto_form - 10;
            restopj = m_pixel_ancho_pantalla - m_pixel_ancho_form - 10;
            if (restopj >= 0)
            {
                this.WindowState = FormWindowState.Maximized;
                // With those example numbers the chart grows by 430 and 242, to 1398 x 619. The
                // buttons move down by restop and right by half of restopj to stay under it, to x
                // 536 and 775 at y 667.
                m_ancho_tabla = restopj + 20;
                m_alto_tabla = restop;
                b_actualizar.Location = new System.Drawing.Point(331 + restopj / 2, 425 + restop);
                b_salir.Location = new System.Drawing.Point(570 + restopj / 2, 425 + restop);
            }
            else
            {
                // The form is wider than the screen. m_ancho_tabla and m_alto_tabla stay 0, so
                // the chart keeps its base size of 968 x 377.
                m_ancho_tabla = 0;
                restop = 377;
            }
            try {
                for (int i = 0; i < 10; i++)
                {
                    // Lists ten years, newest first: the current year at index 0 down to nine
                    // years earlier, so the index 0 selected below is the current year.
                    this.cb_anio1.Items.Add((Convert.ToInt16(Convert.ToDateTime(DateTime.Now).ToString("yyyy")) - i).ToString());
                }
                this.cb_anio1.SelectedIndex = 0;

                this.cb_mes.Items.Clear();
                this.cb_mes.Items.Add("Todos");
                for (int i = 0; i < 12; i++) this.cb_mes.Items.Add(Globales.mp_meses[i]);
                this.cb_mes.SelectedIndex = 0;

                // crear_grafica compares this text with Dinero; any other mode, here only
                // Documentos, counts rows instead of summing amounts.
                this.cb_modalidad.Items.Add("Documentos");
                this.cb_modalidad.Items.Add("Dinero");
                this.cb_modalidad.SelectedIndex = 0;
            }
            catch (Exception) {
            }
        }

        private void b_actualizar_Click(object sender, EventArgs e)
        {
            // The demo version only charts January of the current year; if either the year or the
            // month text differs, a message is shown and no chart is built.
            if (Globales.mp_version == "Demostrativo")
            {
                if (cb_anio1.Text != DateTime.Now.ToString("yyyy") || cb_mes.Text != "Enero")
                {
                    MessageBox.Show("La versión demostrativa solo permite realizar gráficas de Enero del " + DateTime.Now.ToString("yyyy"), Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            crear_grafica();
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void crear_grafica()
        {
            string sql = "";
            double totalpagadas = 0;       // E
            double totalemitidas = 0;      // I
            double totalrecibidas = 0;     // P
            double totalemitidasnomina = 0;    // E, NOMINA
            double totalrecibidasnomina = 0;    // T
            // Each flag marks a category that has not yet been given a slice, and the slice loops
            // clear it once that category's point is added.
            bool rebanada1 = true;
            bool rebanada2 = true;
            bool rebanada3 = true;
            bool rebanada4 = true;
            bool rebanada5 = true;

            // If the transaction cannot begin, nothing is queried and the previous chart stays on
            // screen.
            if (m_transaccion.BeginTransaction())
            {
                string[] nombres_meses = { "Ene", "Feb", "Mar", "Abr", "May", "Jun", "Jul", "Ago", "Sep", "Oct", "Nov", "Dic" };
                int[] valores = { 22, 20, 18, 16, 14, 12, 10, 8, 6, 4, 2, 0 };

                // Disposing the old chart also removes it from the form's Controls, so repeated
                // clicks don't stack charts.
                if (grafica != null) grafica.Dispose();

                grafica = new System.Windows.Forms.DataVisualization.Charting.Chart();

                // se obtienen los documentos del año / mes
                sql = "SELECT * FROM cfdis WHERE YEAR(fecha)=" + this.cb_anio1.Text.Trim() + ((this.cb_mes.Text != "Todos") ? " AND MONTH(fecha)=" + this.cb_mes.SelectedIndex : "");
                m_cfdis_por_mes = m_transaccion.EjecutaSelectTransaction(sql, "cfdis");

                // se le da un tamaño a la gráfica
                grafica.Size = new System.Drawing.Size(968 + m_ancho_tabla, 377 + m_alto_tabla);
                // The size set above adds the Load-time extras to a 968 x 377 base, and this
                // location places the chart below the combos.
                grafica.Location = new System.Drawing.Point(12, 50);

                // el color del fondo de la gráfica
                grafica.BackColor = Color.Gainsboro;
                grafica.BackGradientStyle = GradientStyle.TopBottom;
                grafica.BackSecondaryColor = Color.White;

                // panel para la gráfica
                System.Windows.Forms.DataVisualization.Charting.ChartArea areaDeGrafica = new System.Windows.Forms.DataVisualization.Charting.ChartArea("area");
                areaDeGrafica.Area3DStyle.Enable3D = true;							// vista en 3d
                areaDeGrafica.Area3DStyle.Inclination = 50;							// inclinación
                areaDeGrafica.AxisX.TitleAlignment = StringAlignment.Near;			// Alineación del título del eje X
                areaDeGrafica.AxisX.TitleFont = new Font("Arial", 10, FontStyle.Regular);	// Fuente del título del eje X

                // Añadir el panel a la gráfica
                grafica.ChartAreas.Add(areaDeGrafica);

                // Zero-width major grid lines keep both axes' grids from being drawn.
                grafica.ChartAreas[0].AxisX.MajorGrid.LineWidth = 0;
                grafica.ChartAreas[0].AxisY.MajorGrid.LineWidth = 0;

                // ahora añadimos a nuestra gráfica las series
                System.Windows.Forms.DataVisualization.Charting.Series serieDeDatos = new System.Windows.Forms.DataVisualization.Charting.Series();

                int j;

                // se obtienen los valores
                if (this.cb_modalidad.Text == "Dinero")
                {
                    // The tests run in order, so each row lands in at most one total. A row of
                    // type E or N whose complemento contains NOMINA counts as nómina, so those E
                    // rows never reach the egresos branch; N rows without it, and any other type,
                    // are skipped. Type P adds totalcomplemento while the others add total, with
                    // an empty value counting as 0.
                    for (j = 0; j < m_cfdis_por_mes.Rows.Count; j++)
                    {
                        if ((m_cfdis_por_mes.Rows[j]["tipo"].ToString() == "E" || m_cfdis_por_mes.Rows[j]["tipo"].ToString() == "N") && m_cfdis_por_mes.Rows[j]["complemento"].ToString().Contains("NOMINA"))
                        {
                            totalemitidasnomina += Convert.ToDouble((m_cfdis_por_mes.Rows[j]["total"].ToString() != "") ? m_cfdis_por_mes.Rows[j]["total"].ToString() : "0");
                        }
                        else if (m_cfdis_por_mes.Rows[j]["tipo"].ToString() == "P")
                        {
                            totalrecibidas += Convert.ToDouble((m_cfdis_por_mes.Rows[j]["totalcomplemento"].ToString() != "") ? m_cfdis_por_mes.Rows[j]["totalcomplemento"].ToString() : "0");
                        }
                        else if (m_cfdis_por_mes.Rows[j]["tipo"].ToString() == "E")
                        {
                            totalpagadas += Convert.ToDouble((m_cfdis_por_mes.Rows[j]["total"].ToString() != "") ? m_cfdis_por_mes.Rows[j]["total"].ToString() : "0");
                        }
                        else if (m_cfdis_por_mes.Rows[j]["tipo"].ToString() == "I")
                        {
                            totalemitidas += Convert.ToDouble((m_cfdis_por_mes.Rows[j]["total"].ToString() != "") ? m_cfdis_por_mes.Rows[j]["total"].ToString() : "0");
                        }
                        else if (m_cfdis_por_mes.Rows[j]["tipo"].ToString() == "T")
                        {
                            totalrecibidasnomina += Convert.ToDouble((m_cfdis_por_mes.Rows[j]["total"].ToString() != "") ? m_cfdis_por_mes.Rows[j]["total"].ToString() : "0");
                        }
                    }
                }
                else {
                    // Same tests as the Dinero loop, but each matching row adds 1, so the totals
                    // become document counts.
                    for (j = 0; j < m_cfdis_por_mes.Rows.Count; j++)
                    {
                        if ((m_cfdis_por_mes.Rows[j]["tipo"].ToString() == "E" || m_cfdis_por_mes.Rows[j]["tipo"].ToString() == "N") && m_cfdis_por_mes.Rows[j]["complemento"].ToString().Contains("NOMINA"))
                        {
                            totalemitidasnomina++;
                        }
                        else if (m_cfdis_por_mes.Rows[j]["tipo"].ToString() == "P")
                        {
                            totalrecibidas++;
                        }
                        else if (m_cfdis_por_mes.Rows[j]["tipo"].ToString() == "E")
                        {
                            totalpagadas++;
                        }
                        else if (m_cfdis_por_mes.Rows[j]["tipo"].ToString() == "I")
                        {
                            totalemitidas++;
                        }
                        else if (m_cfdis_por_mes.Rows[j]["tipo"].ToString() == "T")
                        {
                            totalrecibidasnomina++;
                        }
                    }
                }
                if (this.cb_modalidad.Text == "Dinero")
                {
                    // se generan los datos en la serie
                    for (j = 0; j < 5; j++)
                    {
                        // Each of the five passes adds the first category, in the order Ingresos,
                        // Egresos, Nómina, Pagos, Traslados, whose total is above 0 and not yet
                        // added. Once a pass adds nothing, no later pass can, so the new point's
                        // index always equals j. For example, with only Egresos 3 and Pagos 2,
                        // pass 0 adds Egresos, pass 1 adds Pagos, and passes 2 to 4 add nothing.
                        if (totalemitidas > 0 && rebanada1)
                        {
                            serieDeDatos.Points.Add(totalemitidas);
                            serieDeDatos.Points[j].AxisLabel = "";
                            // Amounts show two decimals and no grouping, so 1234.5 reads $1234.50.
                            serieDeDatos.Points[j].Label = "Ingresos\n$" + Convert.ToDouble(totalemitidas).ToString("####0.00");
                            rebanada1 = false;
                        }
                        else if (totalpagadas > 0 && rebanada2)
                        {
                            serieDeDatos.Points.Add(totalpagadas);
                            serieDeDatos.Points[j].AxisLabel = "";
                            serieDeDatos.Points[j].Label = "Egresos\n$" + Convert.ToDouble(totalpagadas).ToString("####0.00");
                            rebanada2 = false;
                        }
                        else if (totalemitidasnomina > 0 && rebanada3)
                        {
                            serieDeDatos.Points.Add(totalemitidasnomina);
                            serieDeDatos.Points[j].AxisLabel = "";
                            serieDeDatos.Points[j].Label = "Nómina\n$" + Convert.ToDouble(totalemitidasnomina).ToString("####0.00");
                            rebanada3 = false;
                        }
                        else if (totalrecibidas > 0 && rebanada4)
                        {
                            serieDeDatos.Points.Add(totalrecibidas);
                            serieDeDatos.Points[j].AxisLabel = "";
                            serieDeDatos.Points[j].Label = "Pagos\n$" + Convert.ToDouble(totalrecibidas).ToString("####0.00");
                            rebanada4 = false;
                        }
                        else if (totalrecibidasnomina > 0 && rebanada5)
                        {
                            serieDeDatos.Points.Add(totalrecibidasnomina);
                            serieDeDatos.Points[j].AxisLabel = "";
                            serieDeDatos.Points[j].Label = "Traslados\n$" + Convert.ToDouble(totalrecibidasnomina).ToString("####0.00");
                            rebanada5 = false;
                        }
                    }
                }
                else
                {
                    for (j = 0; j < 5; j++)
                    {
                        if (totalemitidas > 0 && rebanada1)
                        {
                            serieDeDatos.Points.Add(totalemitidas);
                            serieDeDatos.Points[j].AxisLabel = "";
                            // Counts use the double's default text, so 3 documents read 3.
                            serieDeDatos.Points[j].Label = "Ingresos\n" + totalemitidas;
                            rebanada1 = false;
                        }
                        else if (totalpagadas > 0 && rebanada2)
                        {
                            serieDeDatos.Points.Add(totalpagadas);
                            serieDeDatos.Points[j].AxisLabel = "";
                            serieDeDatos.Points[j].Label = "Egresos\n" + totalpagadas;
                            rebanada2 = false;
                        }
                        else if (totalemitidasnomina > 0 && rebanada3)
                        {
                            serieDeDatos.Points.Add(totalemitidasnomina);
                            serieDeDatos.Points[j].AxisLabel = "";
                            serieDeDatos.Points[j].Label = "Nómina\n" + totalemitidasnomina;
                            rebanada3 = false;
                        }
                        else if (totalrecibidas > 0 && rebanada4)
                        {
                            serieDeDatos.Points.Add(totalrecibidas);
                            serieDeDatos.Points[j].AxisLabel = "";
                            serieDeDatos.Points[j].Label = "Pagos\n" + totalrecibidas;
                            rebanada4 = false;
                        }
                        else if (totalrecibidasnomina > 0 && rebanada5)
                        {
                            serieDeDatos.Points.Add(totalrecibidasnomina);
                            serieDeDatos.Points[j].AxisLabel = "";
                            serieDeDatos.Points[j].Label = "Traslados\n" + totalrecibidasnomina;
                            rebanada5 = false;
                        }
                    }
                }

                // Se le añade un título a la gráfica en el eje X
                this.m_titulo = "Gráfica por cantidad de " + cb_modalidad.Text.ToLower() + ((cb_mes.Text != "Todos") ? " del mes de " +cb_mes.Text : "") + " del año " + cb_anio1.Text;
                areaDeGrafica.AxisX.Title = m_titulo + "\nFecha. " + Convert.ToDateTime(System.DateTime.Now).ToString("dd/MM/yyyy") + "\nFuente: DaldeRia";

                // Agregar el tipo de gráfica (Pastel)
                serieDeDatos.ChartType = SeriesChartType.Pie;

                // Estilo de dibujo de las rebanadas
                serieDeDatos["DrawingStyle"] = "LightToDark";

                // Se añade el panel izquierdo con títulos de las rebanadas.
                grafica.Legends.Add("Etiquetas");

                // y por último añadir las series a nuestra gráfica
                grafica.Series.Add(serieDeDatos);

                //añadir un poco de decoración
                grafica.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
                grafica.BorderSkin.BorderColor = Color.Gray;
                grafica.BorderSkin.BorderWidth = 1;

                // y añadimos la gráfica a nuestro Formulario
                this.Controls.AddRange(new System.Windows.Forms.Control[] { grafica });

                // The commit comes only after the new chart has been added to the form.
                m_transaccion.CommitTransaction();
            }
        }
    }
}
