/*
 * Checks the activation form opened without blocking: Abre sets an installation number, shows the
 * form and types a key, and each test then runs the click handler directly. A wrong key is refused
 * with one message and leaves the activated flag false and the stored key empty, while an empty
 * key hides the form with no message.
 */
using System.Windows.Forms;
using Xunit;

namespace DaldeRia.Pruebas
{
    public class ActivacionTests
    {
        static formActivacion Abre(string m_clave)
        {
            formActivacion f = new formActivacion();
            f.mp_instalacion = "482913";
            f.Show();
            Base.Campo<TextBox>(f, "t_clave_registro").Text = m_clave;
            return f;
        }

        [Fact]
        public void UnaClaveIncorrectaSeRechazaYNoSeGuarda()
        {
            Base.Nueva();
            // The static flag is reset so that the later check proves the refusal.
            Globales.mp_activado = false;
            using (Dialogos d = new Dialogos())
            using (formActivacion f = Abre("123456"))
            {
                Assert.Equal("482913", Base.Campo<TextBox>(f, "t_num_registro").Text);
                Assert.Equal(function.obtener6caracteresserie(), Base.Campo<TextBox>(f, "t_serie").Text);
                Assert.Equal(6, Base.Campo<TextBox>(f, "t_serie").Text.Length);
                Base.Invoca(f, "b_activacion_Click");
                Assert.Equal(new[] { "La clave de activación es incorrecta." }, d.Mensajes);
                Assert.False(Globales.mp_activado);
                Assert.False(f.Visible);
                Assert.Equal("", DataBase.Select("SELECT activacion FROM configuracion", "c").Rows[0][0]);
            }
        }

        [Fact]
        public void UnaClaveVaciaCierraSinRevisar()
        {
            Base.Nueva();
            using (Dialogos d = new Dialogos())
            using (formActivacion f = Abre(""))
            {
                Base.Invoca(f, "b_activacion_Click");
                Assert.Empty(d.Mensajes);
                Assert.False(f.Visible);
                Assert.False(Globales.mp_activado);
            }
        }

    }
}
