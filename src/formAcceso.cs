/*
 * Checks a user name and password against the usuarios table when the dialog closes, and on
 * success stores the user's name and type in Globales. All checks run in FormClosing after the
 * Aceptar button has set DialogResult to OK. Empty fields cancel the close so the user can retry,
 * while an unknown user or a wrong password close the dialog with Cancel. Enter in each text box
 * moves focus forward to the next control.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DaldeRia
{
    public partial class formAcceso : Form
    {
        bool mp_supervisor = false;
        public bool Supervisor { set { mp_supervisor = value; } }

        public formAcceso()
        {
            InitializeComponent();
        }

        private void formAcceso_Load(object sender, EventArgs e)
        {
        }

        private void formAcceso_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK && (t_password.Text.Length == 0 || t_usuario.Text.Length == 0))
            {
                MessageBox.Show("Ningún campo debe ser un campo vacio.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Cancelling the close keeps the dialog open with both fields still editable.
                e.Cancel = true;
            }
            else
                if (DialogResult != DialogResult.Cancel)
                {
                    // Single quotes are doubled so a name such as O'Neil becomes O''Neil and stays
                    // inside the SQL string literal.
                    DataTable l_usuarios = (DataTable)function.inicia("SELECT * FROM usuarios WHERE usuario = '" + t_usuario.Text.Replace("'", "''") + "'", "usuarios");
                    if (l_usuarios.Rows.Count == 0)
                    {
                        MessageBox.Show("El usuario no es válido.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Changing the result to Cancel lets the close continue, but the caller
                        // sees a failed login.
                        DialogResult = DialogResult.Cancel;
                    }
                    else
                        if (l_usuarios.Rows[0]["clave"].ToString() != function.Codifica(t_password.Text))
                        {
                            MessageBox.Show("La contraseña del usuario es incorrecta.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            DialogResult = DialogResult.Cancel;
                        }
                        else
                        {
                            // Only the first matching row is used.
                            Globales.mp_usuario = l_usuarios.Rows[0]["usuario"].ToString();
                            Globales.mp_tipousuario = l_usuarios.Rows[0]["tipousuario"].ToString();
                        }
                }
        }

        private void t_usuario_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key code 13 is the carriage return sent by Enter.
            if (e.KeyChar == 13)
                t_password.Focus();
        }

        private void t_password_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                b_aceptar.Focus();
        }

        private void t_usuario_TextChanged(object sender, EventArgs e)
        {

        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
        }

        private void b_aceptar_Click_1(object sender, EventArgs e)
        {
        }
    }
}
