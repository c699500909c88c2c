/*
 * Drives the taxpayer catalogue form through its add, modify and delete buttons, then checks both
 * the grid and the contribuyentes table. Each test starts from a fresh database with Base.Nueva.
 * The dialog answers are set on a Dialogos instance before the button that opens the dialog is
 * invoked: Captura answers the add/modify form and Respuesta answers the confirmation. Dialogos
 * also collects the messages shown, so the second test can check the rejection texts in the order
 * they appeared.
 */
using System.Windows.Forms;
using Xunit;

namespace DaldeRia.Pruebas
{
    public class ContribuyentesTests
    {
        /// <summary>The add/modify dialog gets these texts typed and Aceptar pressed; if it stays open it is cancelled.</summary>
        static void Captura(Dialogos d, string rfc, string nombre)
        {
            d.Al<formCatalogoContribuyentesAgregar>(f =>
            {
                // A null rfc leaves the RFC box as the dialog filled it. The modify step relies on
                // this to check that the stored RFC survives an edit.
                if (rfc != null) Base.Campo<TextBox>(f, "t_rfc").Text = rfc;
                Base.Campo<TextBox>(f, "t_contribuyente").Text = nombre;
                Base.Campo<TextBox>(f, "t_calle").Text = "Reforma";
                Base.Acepta(f);
            });
        }

        static DataGridView Grilla(formCatalogoContribuyentes f)
        {
            return Base.Campo<DataGridView>(f, "dgv_contribuyentes");
        }

        [Fact]
        public void AgregaModificaYEliminaUnContribuyente()
        {
            Base.Nueva();
            using (Dialogos d = new Dialogos())
            using (formCatalogoContribuyentes f = new formCatalogoContribuyentes())
            {
                f.Show();
                Captura(d, "XEXX010101000", "CLIENTE UNO");
                Base.Invoca(f, "b_agregar_Click");
                // The fresh database has no other taxpayer, so Rows[0] is the one just added.
                Assert.Equal("CLIENTE UNO", Grilla(f).Rows[0].Cells["contribuyente"].Value);
                Assert.Equal("Reforma", Grilla(f).Rows[0].Cells["calle"].Value);

                Captura(d, null, "CLIENTE MODIFICADO");
                Base.Invoca(f, "b_modificar_Click");
                // There is still a single row after modifying, so the edit replaced the existing
                // taxpayer instead of adding a second one.
                Assert.Single(Grilla(f).Rows);
                Assert.Equal("CLIENTE MODIFICADO", Grilla(f).Rows[0].Cells["contribuyente"].Value);
                Assert.Equal("XEXX010101000", Grilla(f).Rows[0].Cells["rfc"].Value);

                // Answers Yes to the delete confirmation. Afterwards the grid and the table must
                // both be empty.
                d.Respuesta = DialogResult.Yes;
                Base.Invoca(f, "b_eliminar_Click");
                Assert.Empty(Grilla(f).Rows);
                Assert.Equal(0, DataBase.NumeroFilas("SELECT COUNT(*) FROM contribuyentes"));
            }
        }

        [Fact]
        public void RechazaUnRfcVacioORepetidoYNoBorraUnoConCfdis()
        {
            Base.Nueva();
            using (Dialogos d = new Dialogos())
            using (formCatalogoContribuyentes f = new formCatalogoContribuyentes())
            {
                f.Show();
                Captura(d, "XEXX010101000", "CLIENTE UNO");
                Base.Invoca(f, "b_agregar_Click");
                Captura(d, "XEXX010101000", "OTRO");
                Base.Invoca(f, "b_agregar_Click");
                Captura(d, "  ", "SIN RFC");
                Base.Invoca(f, "b_agregar_Click");
                // Of the three adds, only the first is stored. The repeated RFC and the blank one
                // (spaces only) are each refused with a message.
                Assert.Equal(1, DataBase.NumeroFilas("SELECT COUNT(*) FROM contribuyentes"));

                // A cfdis row pointing at the taxpayer's RFC blocks deletion even when Yes is
                // answered, so the count stays at 1.
                DataBase.Peticion("INSERT INTO cfdis (uuid, rfc) VALUES ('U1', 'XEXX010101000')");
                d.Respuesta = DialogResult.Yes;
                Base.Invoca(f, "b_eliminar_Click");
                Assert.Equal(1, DataBase.NumeroFilas("SELECT COUNT(*) FROM contribuyentes"));
                Assert.Equal(new[] {
                    "El RFC XEXX010101000 ya esta dado de alta.",
                    "El RFC no puede ser vacío.",
                    "No es posible borrar al contribuyente CLIENTE UNO ya que esta relacionado con al menos un cfdi" }, d.Mensajes);
            }
        }
    }
}
