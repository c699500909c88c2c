/*
 * Checks the login dialog on a fresh database: each attempt opens it modally, and a Dialogos
 * action types the user and password and presses Aceptar. The admin account is accepted and fills
 * the user globals without a message, while three bad attempts each end in Cancel and leave one
 * message, recorded in attempt order.
 */
using System.Windows.Forms;
using Xunit;

namespace DaldeRia.Pruebas
{
    public class AccesoTests
    {
        static DialogResult Entra(string m_usuario, string m_clave, Dialogos m_dialogos)
        {
            // Registered before ShowDialog blocks; the Dialogos timer then runs it from inside the
            // modal loop.
            m_dialogos.Al<formAcceso>(f =>
            {
                Base.Campo<TextBox>(f, "t_usuario").Text = m_usuario;
                Base.Campo<TextBox>(f, "t_password").Text = m_clave;
                Base.Acepta(f);
            });
            using (formAcceso f = new formAcceso())
                return f.ShowDialog();
        }

        [Fact]
        public void ElUsuarioSembradoEntraYLosDemasSonRechazados()
        {
            Base.Nueva();
            using (Dialogos d = new Dialogos())
            {
                Globales.mp_usuario = "";
                Assert.Equal(DialogResult.OK, Entra("admin", "admin", d));
                Assert.Equal("admin", Globales.mp_usuario);
                Assert.Equal("ADMINISTRADOR", Globales.mp_tipousuario);
                Assert.Empty(d.Mensajes);

                Assert.Equal(DialogResult.Cancel, Entra("admin", "otra", d));
                Assert.Equal(DialogResult.Cancel, Entra("nadie", "admin", d));
                Assert.Equal(DialogResult.Cancel, Entra("admin", "", d));
                Assert.Equal(new[] { "La contraseña del usuario es incorrecta.", "El usuario no es válido.", "Ningún campo debe ser un campo vacio." }, d.Mensajes);
            }
        }
    }
}
