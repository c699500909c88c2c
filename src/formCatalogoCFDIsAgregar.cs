using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace DaldeRia
{
    public partial class formCatalogoCFDIsAgregar : Form
    {        
        Thread hilosecundario;
        public formCatalogoCFDIsAgregar()
        {
            InitializeComponent();
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void b_xml_Click(object sender, EventArgs e)
        {
            Globales.m_total_cfdis = 0;
            Globales.m_total_cfdis_existe=0;

            formExploradorArchivos m_buscador = new formExploradorArchivos();
            m_buscador.m_esimagen = true;
            m_buscador.m_extensiones.Add(".xml");
            m_buscador.Text = "Seleccionar archivo XML";
            if (m_buscador.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                // The single-file path passes true. The folder and zip loops pass false.
                function.cargar_xml(m_buscador.m_rutaarchivoseleccionado, true);
                Cursor.Current = Cursors.Default;
                DialogResult = DialogResult.OK;
            }
            // This is also reached when the picker is cancelled. DialogResult was left unset, so
            // the caller gets Cancel.
            Close();
        }
        public string m_ruta = "";
        private void b_zip_Click(object sender, EventArgs e)
        {
            Globales.m_total_cfdis = 0;
            Globales.m_total_cfdis_existe = 0;

            formExploradorArchivos m_buscador = new formExploradorArchivos();
            m_buscador.m_esimagen = true;
            m_buscador.m_extensiones.Add(".zip");
            m_buscador.m_extensiones.Add(".rar");
            m_buscador.Text = "Seleccionar archivo Zip";
            // m_ruta is shared with b_carpeta. It is cleared so descomprime and its error message
            // use only this pick.
            m_ruta = "";
            if (m_buscador.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                m_ruta = m_buscador.m_rutaarchivoseleccionado;
                descomprime();
                Cursor.Current = Cursors.Default;
                DialogResult = DialogResult.OK;
                // This dialog closes only after a pick. Cancelling the picker leaves it open.
                Close();
            }
        }
        private void descomprime()
        {
            try
            {
                // Empiezo a leer el .zip de entrada
                ZipInputStream m_zip_original = new ZipInputStream(File.OpenRead(m_ruta));

                // Variable para recorrer cada entrada del .zip
                ZipEntry m_xml_extencion;
                // Obtener el tamaño total del contenido del .zip
                Int64 m_memoriatotal = 0;
                while ((m_xml_extencion = m_zip_original.GetNextEntry()) != null)
                {
                    // Acumulo el tamaño de cada entrada
                    int m_longitud = (int)m_xml_extencion.Size;
                    byte[] m_buffer;
                    m_buffer = new byte[Math.Max(m_longitud, 0)];
                    m_memoriatotal += m_buffer.LongLength;
                }

                // Cierro el archivo de entrada
                m_zip_original.Close();

                // Vuelvo a leer el .zip de entrada y extraigo su contenido
                // en la carpeta temporal
                m_zip_original = new ZipInputStream(File.OpenRead(m_ruta));

                // The stream is forward-only, so this pass needs the fresh ZipInputStream opened
                // above.
                while ((m_xml_extencion = m_zip_original.GetNextEntry()) != null)
                {
                    // Creo el archivo de salida para la entrada del .zip
                    string m_destino = rutaDentroDeCarpeta(Globales.m_RutadelServidor + "\\Temporal\\", m_xml_extencion.Name);
                    // An entry that would land outside the temporary folder is skipped, and the
                    // rest of the archive is still extracted. Folder entries are skipped too.
                    if (m_destino == null || m_xml_extencion.IsDirectory)
                        continue;
                    // A file inside a folder of the zip lands in the temporary folder itself.
                    // File.Create overwrites a file of the same name left by an earlier entry or
                    // import.
                    FileStream m_archivo_salida = File.Create(Globales.m_RutadelServidor + "\\Temporal\\" + Path.GetFileName(m_destino));
                    int m_tamano = (int)m_xml_extencion.Size;
                    byte[] m_contenido;
                    // A zip written as a stream leaves the size unknown (-1) in the entry header.
                    m_contenido = new byte[m_tamano > 0 ? m_tamano : 4096];
                    // Bucle para recorrer todo el .zip 
                    while (true)
                    {
                        // Leer un buffer de cada archivo del .zip
                        m_tamano = m_zip_original.Read(m_contenido, 0, m_contenido.Length);
                        // Si contiene datos, escribo el archivo correspondiente
                        if (m_tamano > 0)
                            m_archivo_salida.Write(m_contenido, 0, m_tamano);
                        else
                            // Si ya no tiene datos salgo
                            break;
                    }
                    // Cierro el archivo
                    m_archivo_salida.Close();
                }
                m_zip_original.Close();
                var m_info = new System.IO.DirectoryInfo(Application.StartupPath + "\\Temporal\\");
                string[] m_cantidadarchivos = System.IO.Directory.GetFiles(Application.StartupPath + "\\Temporal\\");
                // Maximum counts every file, hidden ones too, but only visible files advance
                // Value, so Value never passes Maximum. For example, 10 files with 2 hidden end
                // the bar at 8 of 10.
                progressBar1.Maximum = m_cantidadarchivos.Length;
                progressBar1.Value = 0;
                FileInfo m_file;
                foreach (FileInfo m_file_temporal in m_info.GetFiles())
                {
                    m_file = m_file_temporal;
                    if (!m_file.Attributes.HasFlag(FileAttributes.Hidden))
                    {
                        progressBar1.Value += 1;
                        // The match ignores case, so "A.XML" is counted and loaded too.
                        if (m_file.Extension.ToLower() == ".xml")
                        {
                            // Counts every XML handed to cargar_xml. The messages below compare it
                            // with m_total_cfdis, which was reset in the click handler and is only
                            // read here.
                            Globales.m_total_cfdis_existe++;
                            function.cargar_xml(Application.StartupPath + "\\Temporal\\" + m_file.Name, false);
                        }
                    }
                }
                if (Globales.m_total_cfdis_existe > 0)
                {
                    if (Globales.m_total_cfdis == 0)
                    {
                        MessageBox.Show("No se encontraron CFDIS nuevos en el .Zip", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Se guardaron " + Globales.m_total_cfdis + " CFDIS", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                    MessageBox.Show("No se encontraron CFDIS en el .Zip", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                
            }
            catch (Exception)
            {
                // Any failure in opening, extracting or loading ends here with this one message.
                // The remaining entries are not processed.
                MessageBox.Show("No se pudo encontrar el archivo de zip " + m_ruta, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only the top level of the chosen folder is scanned. XML files are copied and zip files
        /// are extracted into the temporary folder, and then every visible XML there is loaded in
        /// one pass.
        /// </summary>
        private void b_carpeta_Click(object sender, EventArgs e)
        {
            Globales.m_total_cfdis = 0;
            Globales.m_total_cfdis_existe = 0;
            formExploradorArchivos m_buscador = new formExploradorArchivos();
            m_buscador.Text = "Buscar carpeta";
            m_buscador.m_escarpeta = true;
            if (m_buscador.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                m_ruta = m_buscador.m_rutaarchivoseleccionado;
                DirectoryInfo m_temporal = new DirectoryInfo(m_ruta);
                foreach (FileInfo m_file_temporal in m_temporal.GetFiles())
                {
                    FileInfo m_file = m_file_temporal;
                    if (!m_file.Attributes.HasFlag(FileAttributes.Hidden))
                    {
                        if (m_file.Extension.ToLower() == ".xml")
                        {
                            // Overwrite is allowed, so importing the same folder twice replaces
                            // the earlier copy instead of throwing IOException.
                            File.Copy(m_ruta + "\\" + m_file.Name, Application.StartupPath + "\\Temporal\\" + m_file.Name, true);
                        }
                        else if (m_file.Extension.ToLower() == ".zip")
                        {
                            // Only the file name is passed. descomprimecarpeta rebuilds the path
                            // from m_ruta, so m_ruta must already hold this folder.
                            descomprimecarpeta(m_file.Name);
                        }
                    }
                }
                m_temporal = new DirectoryInfo(Application.StartupPath + "\\Temporal\\");
                    string[] m_cantidadarchivos = System.IO.Directory.GetFiles(Application.StartupPath + "\\Temporal\\");
                    progressBar1.Maximum = m_cantidadarchivos.Length;
                    progressBar1.Value = 0;
                    foreach (FileInfo m_file_temporal in m_temporal.GetFiles())
                    {
                        FileInfo m_file = m_file_temporal;
                        if (!m_file.Attributes.HasFlag(FileAttributes.Hidden))
                        {
                            progressBar1.Value += 1;
                            if (m_file.Extension.ToLower() == ".xml")
                            {
                                Globales.m_total_cfdis_existe++;
                                function.cargar_xml(Application.StartupPath + "\\Temporal\\" + m_file.Name, false);
                            }
                        }
                    }  
                    Cursor.Current = Cursors.Default;
                    if (Globales.m_total_cfdis_existe > 0)
                    {
                        if (Globales.m_total_cfdis == 0)
                        {
                            MessageBox.Show("No se encontraron CFDIS nuevos en la carpeta", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Se guardaron " + Globales.m_total_cfdis + " CFDIS", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                        MessageBox.Show("No se encontraron CFDIS en la carpeta", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.OK;
                    Close();
            }
        }
        /// <summary>
        /// Extracts only; loading happens in the caller's pass over the temporary folder. Errors
        /// are caught per archive, so one unreadable zip shows a message and the folder import goes
        /// on with the other files.
        /// </summary>
        private void descomprimecarpeta(string m_archivo)
        {
            try
            {
                // Empiezo a leer el .zip de entrada
                ZipInputStream m_zip_original = new ZipInputStream(File.OpenRead(m_ruta + "\\" + m_archivo));

                // Variable para recorrer cada entrada del .zip
                ZipEntry m_xml_extencion;
                // Obtener el tamaño total del contenido del .zip
                Int64 m_memoriatotal = 0;
                while ((m_xml_extencion = m_zip_original.GetNextEntry()) != null)
                {
                    // Acumulo el tamaño de cada entrada
                    int m_longitud = (int)m_xml_extencion.Size;
                    byte[] m_buffer;
                    m_buffer = new byte[Math.Max(m_longitud, 0)];
                    m_memoriatotal += m_buffer.LongLength;
                }

                // Cierro el archivo de entrada
                m_zip_original.Close();

                // Vuelvo a leer el .zip de entrada y extraigo su contenido
                // en la carpeta temporal
                m_zip_original = new ZipInputStream(File.OpenRead(m_ruta + "\\" + m_archivo));

                while ((m_xml_extencion = m_zip_original.GetNextEntry()) != null)
                {
                    // Creo el archivo de salida para la entrada del .zip
                    string m_destino = rutaDentroDeCarpeta(Globales.m_RutadelServidor + "\\Temporal\\", m_xml_extencion.Name);
                    if (m_destino == null || m_xml_extencion.IsDirectory)
                        continue;
                    FileStream m_archivo_salida = File.Create(Globales.m_RutadelServidor + "\\Temporal\\" + Path.GetFileName(m_destino));
                    int m_tamano = (int)m_xml_extencion.Size;
                    byte[] m_contenido;
                    // A zip written as a stream leaves the size unknown (-1) in the entry header.
                    m_contenido = new byte[m_tamano > 0 ? m_tamano : 4096];
                    // Bucle para recorrer todo el .zip 
                    while (true)
                    {
                        // Leer un buffer de cada archivo del .zip
                        m_tamano = m_zip_original.Read(m_contenido, 0, m_contenido.Length);
                        // Si contiene datos, escribo el archivo correspondiente
                        if (m_tamano > 0)
                            m_archivo_salida.Write(m_contenido, 0, m_tamano);
                        else
                            // Si ya no tiene datos salgo
                            break;
                    }
                    // Cierro el archivo
                    m_archivo_salida.Close();
                }
                m_zip_original.Close();
            }
            catch (Exception)
            {
                MessageBox.Show("No se pudo encontrar el archivo de zip " + m_ruta, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        

        /// <summary>
        /// Resolves the entry name against the folder and returns null when the result falls
        /// outside it. GetFullPath collapses "..", and Path.Combine returns the name itself when it
        /// is rooted, so "..\x.xml" or "C:\x.xml" both fail the prefix test. The separator is added
        /// first so that "C:\a\Temporal2\x.xml" is not accepted as inside "C:\a\Temporal". The
        /// comparison ignores case because Windows paths do.
        /// </summary>
        private static string rutaDentroDeCarpeta(string m_carpeta, string m_nombre)
        {
            string m_base = Path.GetFullPath(m_carpeta);
            if (!m_base.EndsWith(Path.DirectorySeparatorChar.ToString()))
                m_base += Path.DirectorySeparatorChar;
            string m_destino = Path.GetFullPath(Path.Combine(m_base, m_nombre));
            if (!m_destino.StartsWith(m_base, StringComparison.OrdinalIgnoreCase))
                return null;
            return m_destino;
        }

        private void formCatalogoCFDIsAgregar_Load(object sender, EventArgs e)
        {

        }
    }
}
