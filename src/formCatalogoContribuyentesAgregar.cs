/*
 * Lets the user add a taxpayer or edit one, by RFC, name and address. The caller sets m_funcion
 * and, when editing, the m_ fields before showing the form. Load copies those fields into the text
 * boxes. Accept checks that the RFC is filled in and not used by another row, then runs an UPDATE
 * keyed by the RFC the form was opened with or runs an INSERT. It then closes with
 * DialogResult.OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DaldeRia
{
    /// <summary>
    /// Adds a taxpayer ("Agregar") or modifies the one whose RFC it was opened with ("Modificar").
    /// </summary>
    public partial class formCatalogoContribuyentesAgregar : Form
    {
        /// <summary>
        /// Sets the window title, for example "Agregar contribuyente", and chooses UPDATE over
        /// INSERT; any value other than "Modificar" inserts.
        /// </summary>
        public string m_funcion = "";
        /// <summary>
        /// The RFC the row had when the form opened. It stays the UPDATE key even if the user edits
        /// t_rfc, so editing can rename a taxpayer's RFC.
        /// </summary>
        public string m_rfc = "";
        public string m_contribuyente = "";
        public string m_cp = "";
        public string m_pais = "";
        public string m_estado = "";
        public string m_municipio = "";
        public string m_localidad = "";
        public string m_colonia = "";
        public string m_numexterior = "";
        public string m_numinterior = "";
        public string m_calle = "";

        public formCatalogoContribuyentesAgregar()
        {
            InitializeComponent();
        }

        private void formCatalogoContribuyentesAgregar_Load(object sender, EventArgs e)
        {
            this.Text = m_funcion + " contribuyente";
            if (m_funcion == "Modificar")
            {
                t_rfc.Text = m_rfc;
                t_contribuyente.Text = m_contribuyente;
                t_cp.Text = m_cp;
                t_pais.Text = m_pais;
                t_estado.Text = m_estado;
                t_municipio.Text = m_municipio;
                t_localidad.Text = m_localidad;
                t_colonia.Text = m_colonia;
                t_numexterior.Text = m_numexterior;
                t_numinterior.Text = m_numinterior;
                t_calle.Text = m_calle;
            }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            string rfc = t_rfc.Text.Trim();
            // Only the RFC is checked for emptiness; every other field may be blank and is stored
            // as "".
            if (rfc == "")
            {
                MessageBox.Show("El RFC no puede ser vacío.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                t_rfc.Focus();
                return;
            }
            // Another row may not carry the RFC; the row being modified may keep its own.
            if (Convert.ToInt32(function.consulta("SELECT COUNT(*) FROM contribuyentes WHERE rfc = ? AND rfc <> ?", true, rfc, m_funcion == "Modificar" ? m_rfc : "")) > 0)
            {
                MessageBox.Show("El RFC " + rfc + " ya esta dado de alta.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                t_rfc.Focus();
                return;
            }
            // The parameters are positional, so this order must match the column order in both
            // statements. The twelfth value, m_rfc, fills the UPDATE's WHERE. The INSERT has
            // eleven placeholders, so it passes only the first eleven values.
            object[] valores = { rfc, t_contribuyente.Text.Trim(), t_cp.Text.Trim(), t_pais.Text.Trim(), t_estado.Text.Trim(), t_municipio.Text.Trim(), t_localidad.Text.Trim(), t_colonia.Text.Trim(), t_numexterior.Text.Trim(), t_numinterior.Text.Trim(), t_calle.Text.Trim(), m_rfc };
            if (m_funcion == "Modificar")
                function.consulta("UPDATE contribuyentes SET rfc = ?, contribuyente = ?, cp = ?, pais = ?, estado = ?, municipio = ?, localidad = ?, colonia = ?, numexterior = ?, numinterior = ?, calle = ? WHERE rfc = ?", false, valores);
            else
                function.consulta("INSERT INTO contribuyentes (rfc, contribuyente, cp, pais, estado, municipio, localidad, colonia, numexterior, numinterior, calle) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", false, valores.Take(11).ToArray());
            // OK tells the caller that a row was written; closing any other way leaves the form's
            // default result.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
