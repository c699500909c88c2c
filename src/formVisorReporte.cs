/*
 * Shows a local report file from the program folder. The caller must set m_nomreporte,
 * m_datasetreporte and TablaOrigen, and optionally m_parametros, before the form loads, because
 * Load reads them only once. Any failure while binding or rendering is shown in a message box and
 * leaves the viewer empty.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace DaldeRia
{
    /// <summary>
    /// Shows a report file shipped beside the program: TablaOrigen is bound under the data set
    /// name m_datasetreporte and m_parametros are set before it is drawn.
    /// </summary>
    public class formVisorReporte : Form
    {
        public string m_nomreporte = "";
        public string m_datasetreporte = "";
        public DataTable TablaOrigen;
        public ReportParameter[] m_parametros;
        private ReportViewer rv_reporte;
        private System.ComponentModel.IContainer components = null;

        public formVisorReporte()
        {
            InitializeComponent();
        }

        private void formVisorReporte_Load(object sender, EventArgs e)
        {
            try
            {
                // m_nomreporte is resolved against the program's base directory; an absolute path
                // is used as given.
                rv_reporte.LocalReport.ReportPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, m_nomreporte);
                // Clearing first leaves exactly one data source bound.
                rv_reporte.LocalReport.DataSources.Clear();
                // This name must match a data set named in the report definition, or rendering
                // fails and the catch below reports it.
                rv_reporte.LocalReport.DataSources.Add(new ReportDataSource(m_datasetreporte, TablaOrigen));
                // With null, the report uses its own default parameter values.
                if (m_parametros != null)
                    rv_reporte.LocalReport.SetParameters(m_parametros);
                rv_reporte.RefreshReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rv_reporte = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // rv_reporte
            // 
            this.rv_reporte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rv_reporte.Location = new System.Drawing.Point(0, 0);
            this.rv_reporte.Name = "rv_reporte";
            this.rv_reporte.Size = new System.Drawing.Size(800, 550);
            this.rv_reporte.TabIndex = 0;
            // 
            // formVisorReporte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.rv_reporte);
            this.Name = "formVisorReporte";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reporte";
            this.Load += new System.EventHandler(this.formVisorReporte_Load);
            this.ResumeLayout(false);

        }
    }
}
