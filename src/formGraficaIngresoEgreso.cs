/*
 * Shows a column chart of one year's monthly totals from the cfdis table, as income or expenses
 * depending on m_tipo_grafica. On load the form compares the primary screen with its own size,
 * maximizes, moves its buttons by the spare space and fills the year list. No chart exists until
 * Actualizar is clicked. The click then runs crear_grafica, which queries inside a
 * TransactionGlobal transaction, replaces any earlier chart with one enlarged by the spare space
 * recorded at load, and commits.
 */
namespace DaldeRia
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public class formGraficaIngresoEgreso : Form
    {
        private Chart grafica;
        /// <summary>
        /// Rows of the last query, one per document, with a computed mes column (1 to 12) that the
        /// monthly loop filters on.
        /// </summary>
        private DataTable m_totales_por_mes;
        private TransactionGlobal m_transaccion = new TransactionGlobal();
        private string m_titulo = "";
        public int m_pixel_alto_pantalla = 0;
        public int m_pixel_ancho_pantalla = 0;
        public int m_pixel_alto_form = 0;
        public int m_pixel_ancho_form = 0;
        /// <summary>
        /// m_ancho_tabla and m_alto_tabla are set in the Load handler and added to the chart's base
        /// size, so the chart grows with the spare screen space.
        /// </summary>
        public int m_ancho_tabla = 0;
        public int m_alto_tabla = 0;
        /// <summary>
        /// "INGRESOS" filters rows by issuer; any other value filters by receiver. Its first
        /// character also decides each row's sign, so it must be set and non-empty before the first
        /// Actualizar click.
        /// </summary>
        public string m_tipo_grafica = "";
        private Button b_salir;
        private Button b_actualizar;
        private ComboBox cb_anio1;
        private Label label1;
        /// <summary>
        /// Never assigned in the shown code, so Dispose passes straight to the base class.
        /// </summary>
        private IContainer components = null;

        public formGraficaIngresoEgreso()
        {
            this.InitializeComponent();
        }

        private void b_actualizar_Click(object sender, EventArgs e)
        {
            // In the demo version only the current year may be charted; any other selection stops
            // here with a message.
            if (Globales.mp_version == "Demostrativo")
            {
                if (this.cb_anio1.Text != DateTime.Now.ToString("yyyy"))
                {
                    MessageBox.Show("La versión demostrativa solo permite realizar gráficas del año " + DateTime.Now.ToString("yyyy"), Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            this.crear_grafica();
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private static string sql_texto(string valor)
        {
            // Doubles single quotes so a value embedded in a quoted SQL literal stays one literal,
            // for example a'b becomes a''b; null yields an empty string.
            return valor == null ? "" : valor.Replace("'", "''");
        }

        private void crear_grafica()
        {
            double num = 0.0;
            double num2 = 0.0;
            string cmdText = "";
            // If the transaction cannot start, nothing is queried or drawn and the previous chart
            // stays.
            if (this.m_transaccion.BeginTransaction())
            {
                string[] textArray1 = new string[] { "Ene", "Feb", "Mar", "Abr", "May", "Jun", "Jul", "Ago", "Sep", "Oct", "Nov", "Dic" };
                if (this.grafica != null)
                {
                    // Disposing the old chart also removes it from the form's controls, so
                    // repeated clicks do not stack charts.
                    this.grafica.Dispose();
                }
                this.grafica = new Chart();
                if (this.m_tipo_grafica == "INGRESOS")
                {
                    cmdText = "SELECT MONTH(fecha) AS mes, fecha, tipo, rfcreceptor, rfcemisor, total FROM cfdis WHERE" + " ((tipo='I' AND rfcemisor='" + sql_texto(Globales.mp_rfc) + "') OR (tipo='E' AND rfcemisor='" + sql_texto(Globales.mp_rfc) + "'))";
                    cmdText = cmdText + " AND YEAR(fecha)=" + this.cb_anio1.Text;
                    cmdText = cmdText + " AND cancelado=0";
                    this.m_totales_por_mes = this.m_transaccion.EjecutaSelectTransaction(cmdText, "cfdis");
                }
                else
                {
                    cmdText = "SELECT MONTH(fecha) AS mes, fecha, tipo, rfcreceptor, rfcemisor, total FROM cfdis WHERE" + " ((tipo='I' AND rfcreceptor='" + sql_texto(Globales.mp_rfc) + "') OR (tipo='E' AND rfcreceptor='" + sql_texto(Globales.mp_rfc) + "'))";
                    cmdText = cmdText + " AND YEAR(fecha)=" + this.cb_anio1.Text;
                    cmdText = cmdText + " AND cancelado=0";
                    this.m_totales_por_mes = this.m_transaccion.EjecutaSelectTransaction(cmdText, "cfdis");
                }
                // 0x179 is 377. Example: a 1366x768 screen and a 946x516 form give spare space
                // 410x242 in Load, so m_ancho_tabla is 430, m_alto_tabla is 242, and the chart is
                // 1398x619.
                this.grafica.Size = new Size(968 + this.m_ancho_tabla, 0x179 + this.m_alto_tabla);
                this.grafica.Location = new Point(12, 50);
                this.grafica.BackColor = Color.Gainsboro;
                this.grafica.BackGradientStyle = GradientStyle.TopBottom;
                this.grafica.BackSecondaryColor = Color.White;
                ChartArea area1 = new ChartArea("area");
                area1.Area3DStyle.Enable3D = true;
                area1.AxisX.TitleAlignment = StringAlignment.Near;
                area1.AxisX.TitleFont = new Font("Arial", 10f, FontStyle.Regular);
                this.grafica.ChartAreas.Add(area1);
                this.grafica.ChartAreas[0].AxisX.MajorGrid.LineWidth = 0;
                this.grafica.ChartAreas[0].AxisY.MajorGrid.LineWidth = 0;
                Series series = new Series();
                DataRow[] rowArray = null;
                for (int i = 0; i < 12; i++)
                {
                    // Filters the cached table by month, for example "mes = 3" for March, so the
                    // database is queried once per chart, not once per month.
                    rowArray = this.m_totales_por_mes.Select("mes = " + (i + 1));
                    num = 0.0;
                    for (int j = 0; j < rowArray.Length; j++)
                    {
                        if (rowArray[j]["total"].ToString() != "")
                        {
                            if (this.m_tipo_grafica == "INGRESOS")
                            {
                                if (rowArray[j]["tipo"].ToString() == this.m_tipo_grafica.Substring(0, 1))
                                {
                                    num += Convert.ToDouble(rowArray[j]["total"].ToString());
                                    num2 += Convert.ToDouble(rowArray[j]["total"].ToString());
                                }
                                else
                                {
                                    num -= Convert.ToDouble(rowArray[j]["total"].ToString());
                                    num2 -= Convert.ToDouble(rowArray[j]["total"].ToString());
                                }
                            }
                            else if (rowArray[j]["tipo"].ToString() != this.m_tipo_grafica.Substring(0, 1))
                            {
                                num += Convert.ToDouble(rowArray[j]["total"].ToString());
                                num2 += Convert.ToDouble(rowArray[j]["total"].ToString());
                            }
                            else
                            {
                                num -= Convert.ToDouble(rowArray[j]["total"].ToString());
                                num2 -= Convert.ToDouble(rowArray[j]["total"].ToString());
                            }
                        }
                    }
                    // Points are added in month order, so point i corresponds to textArray1[i].
                    series.Points.Add(new double[] { num });
                    series.Points[i].AxisLabel = "";
                    // The label shows the month and its net, for example "Mar\n$1234.50"; a month
                    // with no rows shows "$0.00", and a negative net keeps its minus sign.
                    series.Points[i].Label = textArray1[i] + "\n$" + Convert.ToDouble(num).ToString("####0.00");
                }
                if (this.m_tipo_grafica == "INGRESOS")
                {
                    this.m_titulo = "Gráfica de ingresos anual del año " + this.cb_anio1.Text;
                }
                else
                {
                    this.m_titulo = "Gráfica de egresos anual del año " + this.cb_anio1.Text;
                }
                // The axis title carries the chart title, today's date as dd/MM/yyyy and a source
                // line.
                area1.AxisX.Title = this.m_titulo + "\nFecha. " + Convert.ToDateTime(DateTime.Now).ToString("dd/MM/yyyy") + "\nFuente: DaldeRia";
                series.ChartType = SeriesChartType.Column;
                this.grafica.Legends.Add("Etiquetas");
                this.grafica.Series.Add(series);
                // The legend shows the whole year's net, which is the sum of the twelve monthly
                // values.
                series.LegendText = "Año " + this.cb_anio1.Text + " $" + Convert.ToDouble(num2).ToString("####0.00");
                this.grafica.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
                this.grafica.BorderSkin.BorderColor = Color.Gray;
                this.grafica.BorderSkin.BorderWidth = 1;
                this.Controls.AddRange(new Control[] { this.grafica });
                this.m_transaccion.CommitTransaction();
            }
        }

        private void formGraficas_Load(object sender, EventArgs e)
        {
            int num = 0;
            int num3 = 0;
            this.m_pixel_alto_pantalla = Screen.PrimaryScreen.Bounds.Height;
            this.m_pixel_ancho_pantalla = Screen.PrimaryScreen.Bounds.Width;
            this.m_pixel_alto_form = this.DesktopBounds.Height;
            this.m_pixel_ancho_form = this.DesktopBounds.Width;
            // Spare height and width are the screen size minus the form's desktop bounds, less a
            // 10-pixel margin.
            num = this.m_pixel_alto_pantalla - this.m_pixel_alto_form - 10;
            num3 = this.m_pixel_ancho_pantalla - this.m_pixel_ancho_form - 10;
            if (num3 >= 0)
            {
                base.WindowState = FormWindowState.Maximized;
                this.m_ancho_tabla = num3 + 20;
                this.m_alto_tabla = num;
                // 0x14b is 331 and 0x1a9 is 425. Each button shifts right by half the spare width
                // to stay centred. Using the 410x242 example, Actualizar moves to (536, 667).
                this.b_actualizar.Location = new Point(0x14b + (num3 / 2), 0x1a9 + num);
                this.b_salir.Location = new Point(570 + (num3 / 2), 0x1a9 + num);
            }
            else
            {
                // When the form is wider than the screen, the width falls back to the base 968
                // (0x3c8) with no offset. m_alto_tabla keeps its current value.
                this.m_ancho_tabla = 0;
                num = 0x179;
            }
            try
            {
                int num4;
                for (num4 = 0; num4 < 10; num4++)
                {
                    // Adds the current year and the nine years before it, newest first. Index 0 is
                    // therefore the current year, which is the only year the demo version accepts.
                    this.cb_anio1.Items.Add((Convert.ToInt16(Convert.ToDateTime(DateTime.Now).ToString("yyyy")) - num4).ToString());
                }
                this.cb_anio1.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Because CancelButton is b_salir, Esc closes the form. With ControlBox disabled, Esc and
        /// Salir are the only ways to close it. The Load handler is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.b_salir = new System.Windows.Forms.Button();
            this.b_actualizar = new System.Windows.Forms.Button();
            this.cb_anio1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_salir.Location = new System.Drawing.Point(570, 434);
            this.b_salir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(87, 31);
            this.b_salir.TabIndex = 31;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_actualizar
            // 
            this.b_actualizar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_actualizar.Location = new System.Drawing.Point(331, 434);
            this.b_actualizar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_actualizar.Name = "b_actualizar";
            this.b_actualizar.Size = new System.Drawing.Size(87, 31);
            this.b_actualizar.TabIndex = 30;
            this.b_actualizar.Text = "&Actualizar";
            this.b_actualizar.UseVisualStyleBackColor = true;
            this.b_actualizar.Click += new System.EventHandler(this.b_actualizar_Click);
            // 
            // cb_anio1
            // 
            this.cb_anio1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_anio1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_anio1.FormattingEnabled = true;
            this.cb_anio1.Location = new System.Drawing.Point(52, 12);
            this.cb_anio1.Name = "cb_anio1";
            this.cb_anio1.Size = new System.Drawing.Size(121, 24);
            this.cb_anio1.TabIndex = 29;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 16);
            this.label1.TabIndex = 28;
            this.label1.Text = "Año";
            // 
            // formGraficaIngresoEgreso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(930, 477);
            this.ControlBox = false;
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_actualizar);
            this.Controls.Add(this.cb_anio1);
            this.Controls.Add(this.label1);
            this.Name = "formGraficas";
            this.Text = "Gráficas";
            this.Load += new System.EventHandler(this.formGraficas_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Releases the component container when it exists, then the base form and its controls,
        /// including the current chart.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
