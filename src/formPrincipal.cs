/*
 * The main window's menu opens each screen as a modal dialog, so only one screen is in use at a
 * time. Both income and expense graph items use the same chart form and differ only in
 * m_tipo_grafica. The activation item first reads the installation number from configuracion and
 * hands it to the activation form. At load, the title is built from the values held in Globales.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DaldeRia
{
    /// <summary>
    /// The main window: a menu that opens each screen.
    /// </summary>
    public partial class formPrincipal : Form
    {
        public formPrincipal()
        {
            InitializeComponent();
        }

        private void formPrincipal_Load(object sender, EventArgs e)
        {
            // With title "CFDIs", owner "X" and user "admin", the caption reads "CFDIs - X
            // (admin)".
            this.Text = Globales.mp_titulo + " - " + Globales.mp_propietario + " (" + Globales.mp_usuario + ")";
        }

        private void mi_contribuyentes_Click(object sender, EventArgs e)
        {
            new formCatalogoContribuyentes().ShowDialog();
        }

        private void mi_cfdis_Click(object sender, EventArgs e)
        {
            new formCatalogoCFDIs().ShowDialog();
        }

        private void mi_productos_Click(object sender, EventArgs e)
        {
            new formReporteProductosMasVendidos().ShowDialog();
        }

        private void mi_ingresos_Click(object sender, EventArgs e)
        {
            formGraficaIngresoEgreso f = new formGraficaIngresoEgreso();
            // This string is the only difference between the income and expense items.
            f.m_tipo_grafica = "INGRESOS";
            f.ShowDialog();
        }

        private void mi_egresos_Click(object sender, EventArgs e)
        {
            formGraficaIngresoEgreso f = new formGraficaIngresoEgreso();
            f.m_tipo_grafica = "EGRESOS";
            f.ShowDialog();
        }

        private void mi_portipo_Click(object sender, EventArgs e)
        {
            new formGraficaPorTipo().ShowDialog();
        }

        private void mi_activacion_Click(object sender, EventArgs e)
        {
            formActivacion f = new formActivacion();
            DataTable m_configuracion = function.inicia("SELECT instalacion FROM configuracion", "configuracion");
            // Only the first configuracion row is read. With no row or a null table,
            // mp_instalacion keeps the activation form's own value.
            if (m_configuracion != null && m_configuracion.Rows.Count > 0)
                f.mp_instalacion = m_configuracion.Rows[0]["instalacion"].ToString();
            f.ShowDialog();
        }

        private void mi_salir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
