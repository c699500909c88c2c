/*
 * Lets the user pick one of the installed printers and hands its name back through m_impresora.
 * Aceptar rejects a blank choice, stores the trimmed combo text, sets DialogResult to OK and
 * closes; Cancelar closes and leaves m_impresora unchanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace DaldeRia
{
    public partial class formImpresoras : Form
    {
        public string m_impresora = "";
        public formImpresoras()
        {
            InitializeComponent();
        }

        private void formImpresoras_Load(object sender, EventArgs e)
        {
            this.cb_impresoras.Items.Clear();
            foreach (String impresora in PrinterSettings.InstalledPrinters)
            {
                this.cb_impresoras.Items.Add(impresora);
            }
            try
            {
                // With no printers installed, selecting index 0 throws; the exception is ignored
                // and the combo stays empty.
                this.cb_impresoras.SelectedIndex = 0;
            }
            catch (Exception){ }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (this.cb_impresoras.Text.Trim() == "")
            {
                MessageBox.Show("Debe seleccionar una impresora", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            this.m_impresora = this.cb_impresoras.Text.Trim();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
