/*
 * Checks the data layer on a fresh database. It covers plain reads, writes and counts through
 * DataBase, several queries loaded at once into one DataSet, and the catalogue and settings that
 * Base.Nueva loads into Globales. It also covers a transaction object that either commits or rolls
 * back, and the grid-save helper of Conexion. The row counts asserted (one user, 23 fiscal
 * regimes) are the ones the fresh database starts with.
 */
using System.Data;
using Xunit;

namespace DaldeRia.Pruebas
{
    public class DatosTests
    {
        [Fact]
        public void DataBaseLeeEscribeYCuenta()
        {
            Base.Nueva();
            DataBase.Peticion("INSERT INTO contribuyentes (rfc, contribuyente) VALUES ('XAXX010101000', 'PUBLICO EN GENERAL')");
            DataTable t = DataBase.Select("SELECT * FROM contribuyentes", "contribuyentes");
            Assert.Equal("contribuyentes", t.TableName);
            Assert.Equal("PUBLICO EN GENERAL", t.Rows[0]["contribuyente"]);
            Assert.Equal(1, DataBase.NumeroFilas("SELECT COUNT(*) FROM contribuyentes"));

            // Imprimir pairs each query with the table name at the same index, so the results are
            // reached as ds.Tables["u"] and ds.Tables["r"].
            DataSet ds = DataBase.Imprimir(new[] { "SELECT * FROM usuarios", "SELECT * FROM regimenfiscal" }, new[] { "u", "r" });
            Assert.Single(ds.Tables["u"].Rows);
            Assert.Equal(23, ds.Tables["r"].Rows.Count);
            // The start points the report class at the same file.
            Assert.Equal(23, DataBaseReporte.NumeroFilas("SELECT COUNT(*) FROM regimenfiscal"));
        }

        [Fact]
        public void ElCatalogoDeRegimenesLeeSusBanderasComoBooleanos()
        {
            Base.Nueva();
            DataRow r = Globales.c_RegimenFiscalSAT.Select("clave='601'")[0];
            // The flag columns come back as booleans, so ToString gives "True" or "False" rather
            // than a number or text.
            Assert.Equal("True", r["moral"].ToString());
            Assert.Equal("False", r["fisica"].ToString());
            Assert.Equal("AAA010101AAA", Globales.mp_rfc);
        }

        [Fact]
        public void UnaTransaccionConfirmadaQuedaYUnaRevertidaSeVa()
        {
            Base.Nueva();
            TransactionGlobal t = new TransactionGlobal();
            Assert.True(t.BeginTransaction());
            Assert.True(t.EjecutaCommandTransaction("INSERT INTO contribuyentes (rfc) VALUES ('AAA')"));
            // A select run through the same transaction already sees the uncommitted row.
            Assert.Single(t.EjecutaSelectTransaction("SELECT * FROM contribuyentes", "c").Rows);
            t.RollbackTransaction();
            // After rollback the object reports itself cancelled, and the inserted row is gone
            // from the table.
            Assert.True(t.m_cancelada);
            Assert.Equal(0, DataBase.NumeroFilas("SELECT COUNT(*) FROM contribuyentes"));

            Assert.True(t.BeginTransaction());
            Assert.True(t.EjecutaCommandTransaction("INSERT INTO contribuyentes (rfc) VALUES ('BBB')"));
            Assert.True(t.CommitTransaction());
            Assert.Equal(1, DataBase.NumeroFilas("SELECT COUNT(*) FROM contribuyentes WHERE rfc='BBB'"));
        }

        [Fact]
        public void GuardaDatoGrillaInsertaUnValorNuevoYRechazaUnoGuardado()
        {
            Base.Nueva();
            using (Dialogos d = new Dialogos())
            {
                Conexion c = new Conexion();
                // False means the value was new and was inserted: the user count goes from the one
                // starting user to 2.
                Assert.False(c.guarda_dato_grilla("SELECT * FROM usuarios", "INSERT INTO usuarios (usuario, clave) VALUES ('ana', 'x')", "ana", "usuarios", "usuario"));
                Assert.Equal(2, DataBase.NumeroFilas("SELECT COUNT(*) FROM usuarios"));
                // Saving the same user name again returns true and inserts nothing, so the count
                // stays at 2.
                Assert.True(c.guarda_dato_grilla("SELECT * FROM usuarios", "INSERT INTO usuarios (usuario, clave) VALUES ('ana', 'y')", "ana", "usuarios", "usuario"));
                Assert.Equal(2, DataBase.NumeroFilas("SELECT COUNT(*) FROM usuarios"));
                Assert.True(c.guarda_dato_grilla("SELECT clave FROM regimenfiscal", "INSERT INTO regimenfiscal (clave) VALUES ('601')", "601", "regimenfiscal", "clave"));
                // Only the repeated regime key produced a message. The repeated user in the second
                // call produced none.
                Assert.Equal(new[] { "La clave 601 ya esta dado de alta." }, d.Mensajes);
            }
        }
    }
}
