using System;
using System.Windows.Forms;

namespace DaldeRia
{
    public partial class formCatalogoCFDIsExportar : Form
    {
        public string m_exportar = "";
        public string m_nombre = "";
        public string m_tipo = "";
        public string m_opcion = "";
        public formCatalogoCFDIsExportar()
        {
            InitializeComponent();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (r_seleccionado.Checked)
                m_exportar = "Seleccionado";
            else
            {
                m_exportar = "Todos";
                    t_nombre.Text = t_nombre.Text.Trim();
                    t_nombre.Text = t_nombre.Text.Replace("/", "");
                    t_nombre.Text = t_nombre.Text.Replace("\\", "");
                    t_nombre.Text = t_nombre.Text.Replace(":", "");
                    t_nombre.Text = t_nombre.Text.Replace("*", "");
                    t_nombre.Text = t_nombre.Text.Replace("?", "");
                    t_nombre.Text = t_nombre.Text.Replace("\"", "");
                    t_nombre.Text = t_nombre.Text.Replace("<", "");
                    t_nombre.Text = t_nombre.Text.Replace(">", "");
                    t_nombre.Text = t_nombre.Text.Replace("|", "");
                // The name check runs on the cleaned text, so a name made only of forbidden
                // characters is refused too.
                if (m_opcion != Globales.m_imprimir)
                {
                    if (t_nombre.Text.Trim() == "")
                    {
                        MessageBox.Show("Debe especificar un nombre para el archivo", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        t_nombre.Focus();
                        return;
                    }
                }
            }
            if (r_xml.Checked)
                m_tipo = "XML";
            else
                m_tipo = "PDF";
            // For "Seleccionado" the box is disabled, so the name is whatever text it still held,
            // possibly empty.
            m_nombre = t_nombre.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void r_todos_CheckedChanged(object sender, EventArgs e)
        {
            if (r_todos.Checked)
            {
                t_nombre.Enabled = true;
                m_nombre = "";
                t_nombre.Focus();
            }
            else
            {
                t_nombre.Enabled = false;
                m_nombre = "";
            }
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void r_seleccionado_CheckedChanged(object sender, EventArgs e)
        {
            if (r_seleccionado.Checked)
            {
                t_nombre.Enabled = false;
                m_nombre = "";
            }
            else
            {
                t_nombre.Enabled = true;
                m_nombre = "";
            }
        }

        private void formCatalogoCFDIsExportar_Load(object sender, EventArgs e)
        {
            r_seleccionado.Checked = true;
            r_xml.Checked=true;
            if (m_opcion == Globales.m_imprimir)
            {
                gb_exportar.Visible=t_nombre.Visible=false;
            }
        }

        private void t_nombre_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to Aceptar instead of pressing it, so a second Enter confirms.
            if ('\r' == e.KeyChar)
                b_aceptar.Focus();
        }
    }
}
