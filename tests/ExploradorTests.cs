/*
 * Drives the file-explorer form by selecting grid rows and invoking its handlers directly. The
 * listing is checked as "name:type" strings, where F marks a folder and A a file. Casa builds a
 * throwaway folder tree, and Abre walks to it from the root view one path segment at a time. Each
 * test then checks one behaviour: the extension filter, folder-only mode, back navigation, the
 * path left in m_rutaarchivoseleccionado, or the image preview. A Dialogos instance records any
 * message the form shows, and the tests expect none.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DaldeRia.Pruebas
{
    public class ExploradorTests
    {
        static string[] Filas(formExploradorArchivos f)
        {
            return Base.Campo<DataGridView>(f, "GridDirectorio").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["nombre"].Value + ":" + r.Cells["tipo"].Value).ToArray();
        }

        static void Elige(formExploradorArchivos f, string m_nombre, string m_evento)
        {
            DataGridView g = Base.Campo<DataGridView>(f, "GridDirectorio");
            // First throws if no row has that name, so a missing entry fails here instead of
            // selecting the wrong row.
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["nombre"].Value == m_nombre).Cells["nombre"];
            // Double-click handlers get cell event args for column 1 of the current row. The other
            // handlers get EventArgs.Empty.
            Base.Invoca(f, m_evento, null, m_evento.EndsWith("CellDoubleClick") ? (object)new DataGridViewCellEventArgs(1, g.CurrentRow.Index) : EventArgs.Empty);
        }

        /// <summary>A home folder with a subfolder, two XML files (one upper case), a text file and an image.</summary>
        static string Casa()
        {
            string m_casa = Base.Carpeta();
            Directory.CreateDirectory(Path.Combine(m_casa, "sub"));
            File.WriteAllText(Path.Combine(m_casa, "sub", "dentro.xml"), "");
            File.WriteAllText(Path.Combine(m_casa, "a.xml"), "");
            File.WriteAllText(Path.Combine(m_casa, "B.XML"), "");
            File.WriteAllText(Path.Combine(m_casa, "c.txt"), "");
            using (Bitmap b = new Bitmap(4, 4)) b.Save(Path.Combine(m_casa, "foto.png"));
            return m_casa;
        }

        /// <summary>From the root view down the drive "/" to the folder.</summary>
        static void Abre(formExploradorArchivos f, string m_carpeta)
        {
            Elige(f, "/", "GridImagenes_CellDoubleClick");
            // Trim('/') drops the leading slash so that Split gives no empty first segment; for
            // example, "/tmp/x" becomes "tmp" then "x".
            foreach (string m_parte in m_carpeta.Trim('/').Split('/'))
                Elige(f, m_parte, "GridImagenes_CellDoubleClick");
        }

        [Fact]
        public void NavegaFiltraPorExtensionYRegresa()
        {
            string m_casa = Casa();
            using (Dialogos d = new Dialogos())
            using (formExploradorArchivos f = new formExploradorArchivos())
            {
                Assert.Empty(d.Mensajes);
                // Only .xml files should be listed. The match ignores case, so B.XML is listed
                // while c.txt and foto.png are not.
                f.m_extensiones.Add(".xml");
                f.Show();
                // The root view starts with these six user folders in this order. The drive "/"
                // that Abre opens follows after them.
                Assert.Equal(new[] { "Escritorio:F", "Usuario:F", "Documentos:F", "Imagenes:F", "Musica:F", "Videos:F" }, Filas(f).Take(6));

                Abre(f, m_casa);
                Assert.Equal(new string[0], d.Mensajes);
                // Ordinal ordering puts the upper-case "B.XML" before "a.xml", which keeps the
                // expected array fixed whatever order the form lists them in.
                Assert.Equal(new[] { "B.XML:A", "a.xml:A", "sub:F" }, Filas(f).OrderBy(x => x, StringComparer.Ordinal));
                Elige(f, "sub", "GridImagenes_CellDoubleClick");
                Assert.Equal(new[] { "dentro.xml:A" }, Filas(f));

                // Back returns to the parent listing with the same filtered entries.
                Base.Invoca(f, "b_atras_Click");
                Assert.Equal(new[] { "B.XML:A", "a.xml:A", "sub:F" }, Filas(f).OrderBy(x => x, StringComparer.Ordinal));
                Elige(f, "a.xml", "b_carpeta_Click");
                Assert.Equal(DialogResult.OK, f.DialogResult);
                // The selected path is converted to forward slashes and a full path, so it
                // compares equal however the form joined its parts.
                Assert.Equal(Path.Combine(m_casa, "a.xml"), Path.GetFullPath(f.m_rutaarchivoseleccionado.Replace('\\', '/')));
            }
        }

        [Fact]
        public void EnModoCarpetaSoloListaCarpetasYMuestraLaImagen()
        {
            string m_casa = Casa();
            using (Dialogos d = new Dialogos())
            using (formExploradorArchivos f = new formExploradorArchivos())
            {
                // Folder mode lists only subfolders, so of the home contents just "sub" remains.
                f.m_escarpeta = true;
                f.Show();
                Abre(f, m_casa);
                Assert.Equal(new[] { "sub:F" }, Filas(f));
                Elige(f, "sub", "b_carpeta_Click");
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Equal(Path.Combine(m_casa, "sub"), Path.GetFullPath(f.m_rutaarchivoseleccionado.Replace('\\', '/')));
            }
            using (Dialogos d = new Dialogos())
            using (formExploradorArchivos f = new formExploradorArchivos())
            {
                f.Show();
                Abre(f, m_casa);
                // A single click previews an image. A non-image file then clears the preview
                // instead of leaving the old picture, and no message is shown.
                Elige(f, "foto.png", "GridImagenes_Click");
                Assert.NotNull(Base.Campo<PictureBox>(f, "pb_imagenactual").Image);
                Elige(f, "c.txt", "GridImagenes_Click");
                Assert.Null(Base.Campo<PictureBox>(f, "pb_imagenactual").Image);
                Assert.Empty(d.Mensajes);
            }
        }
    }
}
