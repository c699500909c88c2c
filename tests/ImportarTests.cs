/*
 * Covers bringing CFDIs into the catalogue through the add dialog, from single XML files, zip
 * files and whole folders. Importa answers the file picker, presses one button of the add dialog,
 * and then clicks Agregar on the catalogue. Zip writes test archives, either to a file or to a
 * stream that can't seek. The tests check the messages, the grid, the stored columns and the
 * counters Globales.m_total_cfdis and m_total_cfdis_existe. They also check that a repeated CFDI
 * is reported or skipped rather than stored a second time.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace DaldeRia.Pruebas
{
    public class ImportarTests
    {
        /// <summary>Agregar on the catalogue, then the import button, with the picker answering m_ruta.</summary>
        static void Importa(formCatalogoCFDIs f, Dialogos d, string m_boton, string m_ruta)
        {
            // Both handlers are set before the click that opens the add dialog. m_boton names the
            // add dialog's handler to run, such as b_xml_Click.
            d.Al<formExploradorArchivos>(x => { x.m_rutaarchivoseleccionado = m_ruta; x.DialogResult = DialogResult.OK; });
            d.Al<formCatalogoCFDIsAgregar>(x => Base.Invoca(x, m_boton));
            Base.Invoca(f, "b_agregar_Click");
        }

        static void Zip(string m_ruta, params string[] m_entradas)
        {
            Zip(File.Create(m_ruta), m_entradas);
        }

        /// <summary>An entry is "name=file", or a folder "name/" with no file.</summary>
        static void Zip(Stream m_flujo, params string[] m_entradas)
        {
            using (ZipOutputStream z = new ZipOutputStream(m_flujo))
                foreach (string m_entrada in m_entradas)
                {
                    // An entry like "a.xml=path" gives the entry name and the file to copy. A name
                    // without "=" splits into one element and becomes an empty entry, which is how
                    // folder entries such as "sub/" are made.
                    string[] partes = m_entrada.Split('=');
                    z.PutNextEntry(new ZipEntry(partes[0]));
                    if (partes.Length == 1)
                        continue;
                    byte[] b = File.ReadAllBytes(partes[1]);
                    z.Write(b, 0, b.Length);
                }
        }

        /// <summary>A zip written here can't go back to fill in its sizes, as when zipping to a stream.</summary>
        sealed class SinRetroceso : MemoryStream
        {
            public override bool CanSeek { get { return false; } }
        }

        [Fact]
        public void ImportaUnXml33YUnXml32SinRepetirlos()
        {
            Base.Nueva();
            string c = Base.Carpeta();
            // A payments CFDI with a zero total and two payments, 300.00 and 200.50. Their sum,
            // 500.5, is stored as totalcomplemento.
            string v33 = Cfdi.V33(c, "UUID-33", "P", "2026-02-03T10:20:30", "AAA010101AAA", "XEXX010101000", "0", Cfdi.Pagos("300.00", "200.50"), "A1|01010101|Pago|1|0");
            string v32 = Cfdi.V32(c, "UUID-32", "egreso", "2025-11-05T08:00:00", "BBB010101BBB", "AAA010101AAA", "116.00", "A1|x|Tornillo|2|100");
            using (Dialogos d = new Dialogos())
            using (formCatalogoCFDIs f = new formCatalogoCFDIs())
            {
                f.Show();
                Importa(f, d, "b_xml_Click", v33);
                Importa(f, d, "b_xml_Click", v32);
                // Importing the same file a third time is reported as already registered, and the
                // grid keeps two rows.
                Importa(f, d, "b_xml_Click", v33);
                Assert.Equal(new[] { "El CFDI UUID-33 se guardó correctamente.", "El CFDI UUID-32 se guardó correctamente.", "El CFDI UUID-33 ya estaba registrado." }, d.Mensajes);
                Assert.Equal(2, Base.Campo<DataGridView>(f, "dgv_cfdis").Rows.Count);
            }
            DataRow r = DataBase.Select("SELECT * FROM cfdis WHERE uuid='UUID-33'", "c").Rows[0];
            // The stored date keeps only the day. The rfc column holds the other party from
            // AAA010101AAA's point of view: the receptor here, because that RFC issued this CFDI.
            Assert.Equal(new object[] { "3.3", "P", new DateTime(2026, 2, 3), "AAA010101AAA", "XEXX010101000", "XEXX010101000", 0.0, "PAGOS", 500.5, false, File.ReadAllText(v33) },
                new[] { r["version"], r["tipo"], r["fecha"], r["rfcemisor"], r["rfcreceptor"], r["rfc"], r["total"], r["complemento"], r["totalcomplemento"], r["cancelado"], r["xml"] });
            r = DataBase.Select("SELECT * FROM cfdis WHERE uuid='UUID-32'", "c").Rows[0];
            // The 3.2 type "egreso" is stored as E. UUID-32 was issued by BBB010101BBB to
            // AAA010101AAA, so its rfc is the issuer. With no complement, that column is null.
            Assert.Equal(new object[] { "3.2", "E", new DateTime(2025, 11, 5), "BBB010101BBB", 116.0, DBNull.Value },
                new[] { r["version"], r["tipo"], r["fecha"], r["rfc"], r["total"], r["complemento"] });
        }

        [Fact]
        public void UnArchivoQueNoEsCfdiSeAvisa()
        {
            Base.Nueva();
            string m_ruta = Path.Combine(Base.Carpeta(), "roto.xml");
            // "<no" is not well-formed XML, so reading fails. The single message starts with the
            // fixed text, and nothing is counted.
            File.WriteAllText(m_ruta, "<no");
            using (Dialogos d = new Dialogos())
            {
                function.cargar_xml(m_ruta, true);
                Assert.StartsWith("No se pudo leer el CFDI", Assert.Single(d.Mensajes));
            }
            Assert.Equal(0, Globales.m_total_cfdis);
        }

        [Fact]
        public void ImportaUnZipYUnaCarpetaConXmlYZip()
        {
            Base.Nueva();
            string c = Base.Carpeta();
            string a = Cfdi.V33(c, "UUID-A", "I", "2026-01-10T10:00:00", "AAA010101AAA", "XEXX010101000", "100", "", "A1|01010101|Uno|1|100");
            string b = Cfdi.V33(c, "UUID-B", "I", "2026-01-11T10:00:00", "AAA010101AAA", "XEXX010101000", "200", "", "A1|01010101|Uno|2|200");
            string zip = Path.Combine(Base.Carpeta(), "dos.zip");
            // The third entry copies a under a name that climbs out of the extraction folder. It
            // must not be written outside that folder, and as a copy of a it adds nothing new.
            Zip(zip, "a.xml=" + a, "b.xml=" + b, "..\\fuera.xml=" + a);

            string carpeta = Base.Carpeta();
            Cfdi.V33(carpeta, "UUID-C", "E", "2026-01-12T10:00:00", "AAA010101AAA", "XEXX010101000", "50", "", "A1|01010101|Uno|1|50");
            // otro.zip inside the folder repeats b, so UUID-C is the only new CFDI the folder
            // import finds.
            Zip(Path.Combine(carpeta, "otro.zip"), "b.xml=" + b);
            using (Dialogos d = new Dialogos())
            using (formCatalogoCFDIs f = new formCatalogoCFDIs())
            {
                f.Show();
                Importa(f, d, "b_zip_Click", zip);
                Assert.Equal(2, Globales.m_total_cfdis);
                // m_total_cfdis counts the CFDIs saved by the last import (2, then 1 below).
                // m_total_cfdis_existe is 2 and then 3, matching the rows in the grid.
                Assert.Equal(2, Globales.m_total_cfdis_existe);
                // The "..\\fuera.xml" entry left no file beside the application.
                Assert.False(File.Exists(Path.Combine(Application.StartupPath, "fuera.xml")));

                Importa(f, d, "b_carpeta_Click", carpeta);
                Assert.Equal(1, Globales.m_total_cfdis);
                Assert.Equal(3, Globales.m_total_cfdis_existe);
                Assert.Equal(new[] { "Se guardaron 2 CFDIS", "Se guardaron 1 CFDIS" }, d.Mensajes);
                Assert.Equal(3, Base.Campo<DataGridView>(f, "dgv_cfdis").Rows.Count);
            }
        }

        [Fact]
        public void ImportaZipsEscritosComoFlujoOConCarpetasYXmlEnMayusculas()
        {
            Base.Nueva();
            string c = Base.Carpeta();
            string s = Cfdi.V33(c, "UUID-S", "I", "2026-01-10T10:00:00", "AAA010101AAA", "XEXX010101000", "100", "", "A1|01010101|Uno|1|100");
            string k = Cfdi.V33(c, "UUID-K", "I", "2026-01-11T10:00:00", "AAA010101AAA", "XEXX010101000", "200", "", "A1|01010101|Uno|2|200");
            string carpeta = Base.Carpeta();
            SinRetroceso m_flujo = new SinRetroceso();
            Zip(m_flujo, "s.xml=" + s);
            // Puts the stream-written zip on disk inside the folder that will be imported.
            File.WriteAllBytes(Path.Combine(carpeta, "flujo.zip"), m_flujo.ToArray());
            Zip(Path.Combine(carpeta, "carpetas.zip"), "sub/", "sub/k.xml=" + k);
            // The third CFDI is moved in under an upper-case .XML name, so the folder import has
            // to match the extension regardless of case.
            File.Move(Cfdi.V33(c, "UUID-M", "E", "2026-01-12T10:00:00", "AAA010101AAA", "XEXX010101000", "50", "", "A1|01010101|Uno|1|50"), Path.Combine(carpeta, "M.XML"));
            using (Dialogos d = new Dialogos())
            using (formCatalogoCFDIs f = new formCatalogoCFDIs())
            {
                f.Show();
                Importa(f, d, "b_carpeta_Click", carpeta);
                Importa(f, d, "b_zip_Click", Path.Combine(carpeta, "flujo.zip"));
                Importa(f, d, "b_zip_Click", Path.Combine(carpeta, "carpetas.zip"));
                // The folder import saved all three CFDIs, reading the XML file and both zips in
                // the folder. Importing each zip afterwards finds nothing new.
                Assert.Equal(new[] { "Se guardaron 3 CFDIS", "No se encontraron CFDIS nuevos en el .Zip", "No se encontraron CFDIS nuevos en el .Zip" }, d.Mensajes);
                Assert.Equal(3, Base.Campo<DataGridView>(f, "dgv_cfdis").Rows.Count);
            }
        }
    }
}
