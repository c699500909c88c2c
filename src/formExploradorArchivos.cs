/*
 * Lets the user browse the machine in a modal form and pick a file or folder, handing the chosen
 * path back through m_rutaarchivoseleccionado with DialogResult.OK. Browsing starts at a root view
 * of special folders and drives. Each successful descent pushes the listed directory onto a stack
 * whose top is the folder on screen, and going back pops it; an empty stack means the root view.
 * Every grid row carries a hidden type code: "F" folder, "A" file, "D" fixed drive, "E" removable
 * drive. The caller sets m_esimagen, m_escarpeta and m_extensiones before showing the form,
 * because the Load handler and every listing read them.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using DaldeRia.Properties;

namespace DaldeRia
{
    public partial class formExploradorArchivos : System.Windows.Forms.Form
    {
        /// <summary>
        /// Paths of the directories entered. Special folders and subfolders are pushed with a
        /// trailing backslash, and drive roots as DriveInfo.Name gives them, so a child path is
        /// built by appending a folder name and another backslash. A count of zero means the root
        /// view.
        /// </summary>
        private Stack<string> m_pilanavegacion = new Stack<string>();
        private string m_directorioactual = "";
        /// <summary>
        /// Prefix used by GridImagenes_DoubleClick to build the returned path; the parameters named
        /// m_ruta in CargarImagen and Listar shadow this field.
        /// </summary>
        public string m_ruta = "";
        /// <summary>
        /// Result the caller reads after OK. It is the text box path plus the chosen row's name, or
        /// a special folder's full path with a trailing backslash when it is chosen from the root
        /// view.
        /// </summary>
        public string m_rutaarchivoseleccionado = "";
        /// <summary>
        /// When true, the preview box is visible and single clicks on image files load into it.
        /// </summary>
        public bool m_esimagen = true;
        /// <summary>
        /// Folder mode: listings hold only folders, and Seleccionar accepts the current row
        /// whatever its type.
        /// </summary>
        public bool m_escarpeta = false;
        /// <summary>
        /// Extension filter for file rows; an empty list lets every non-hidden file through.
        /// </summary>
        public List<string> m_extensiones = new List<string>();


        public formExploradorArchivos()
        {
            InitializeComponent();   
        }

        /// <summary>
        /// Accepts the current row: in file mode only an "A" row, in folder mode any row. With no
        /// rows nothing happens and the form stays open. The path is the text box plus the row
        /// name, so in a folder shown as "C:\Datos\", choosing "informe.txt" gives
        /// "C:\Datos\informe.txt".
        /// </summary>
        private void b_carpeta_Click(object sender, EventArgs e)
        {
            if (GridDirectorio.Rows.Count > 0)
            {
                if (GridDirectorio.CurrentRow.Cells["tipo"].Value.ToString() == "A" && !m_escarpeta)
                {
                    m_rutaarchivoseleccionado = t_directorioactual.Text + GridDirectorio.CurrentRow.Cells["nombre"].Value.ToString();
                    if (m_rutaarchivoseleccionado == "Escritorio") m_rutaarchivoseleccionado = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\";
                    if (m_rutaarchivoseleccionado == "Usuario") m_rutaarchivoseleccionado = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\";
                    if (m_rutaarchivoseleccionado == "Documentos") m_rutaarchivoseleccionado = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\";
                    if (m_rutaarchivoseleccionado == "Musica") m_rutaarchivoseleccionado = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic) + "\\";
                    if (m_rutaarchivoseleccionado == "Imagenes") m_rutaarchivoseleccionado = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + "\\";
                    if (m_rutaarchivoseleccionado == "Videos") m_rutaarchivoseleccionado = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos) + "\\";
                    // Setting DialogResult makes ShowDialog return OK to the caller.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    
                }
                else
                if (m_escarpeta)
                {
                    // At the root view the text box is empty, so a special folder name such as
                    // "Documentos" arrives alone and is swapped for the real path plus a
                    // backslash, while a drive row keeps its own name. A subfolder chosen deeper
                    // comes back without a trailing backslash.
                    m_rutaarchivoseleccionado = t_directorioactual.Text + GridDirectorio.CurrentRow.Cells["nombre"].Value.ToString();
                    if (m_rutaarchivoseleccionado == "Escritorio") m_rutaarchivoseleccionado = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\";
                    if (m_rutaarchivoseleccionado == "Usuario") m_rutaarchivoseleccionado = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\";
                    if (m_rutaarchivoseleccionado == "Documentos") m_rutaarchivoseleccionado = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\";
                    if (m_rutaarchivoseleccionado == "Musica") m_rutaarchivoseleccionado = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic) + "\\";
                    if (m_rutaarchivoseleccionado == "Imagenes") m_rutaarchivoseleccionado = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + "\\";
                    if (m_rutaarchivoseleccionado == "Videos") m_rutaarchivoseleccionado = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos) + "\\";
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }                        
        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel and makes it the form's CancelButton,
        /// so the caller sees Cancel both here and on Escape.
        /// </summary>
        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds the result from the public m_ruta instead of the text box and does not check the
        /// row type.
        /// </summary>
        private void GridImagenes_DoubleClick(object sender, EventArgs e)
        {
            if (GridDirectorio.Rows.Count > 0)
            {
                DataGridViewRow fila = null;
                fila = GridDirectorio.CurrentRow;

                m_rutaarchivoseleccionado = m_ruta + fila.Cells["nombre"].Value.ToString();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Must run after the caller has set the mode fields. It shows or hides the preview, then
        /// fills the root view, leaving the text box empty.
        /// </summary>
        private void formImagen_Load(object sender, EventArgs e)
        {
            if (m_esimagen)
                pb_imagenactual.Visible = true;
            else
                pb_imagenactual.Visible = false;

            ListaEquipo();

        }

        private void GridImagenes_CurrentCellChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Shows the file stretched in the preview box. A missing file gives an error box captioned
        /// with Globales.mp_titulo, and any exception is shown as its message.
        /// </summary>
        private bool CargarImagen(string m_ruta)
        {
            bool r = false;

            try
            {
                if (System.IO.File.Exists(m_ruta))
                {
                    // The file is opened through System.IO, which reads the backslash paths under Mono;
                    // the stream stays open for as long as the image lives.
                    pb_imagenactual.Image = System.Drawing.Image.FromStream(System.IO.File.OpenRead(m_ruta));
                    pb_imagenactual.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else
                {
                    MessageBox.Show("No se puede encontrar el archivo especificado.", Globales.mp_titulo,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return r;
        }

        /// <summary>
        /// Runs on any click in the grid. In image mode it previews the current row if that row is
        /// a file ending in .jpg, .jpeg, .png, .bmp or .gif, compared in lower case. Other files
        /// clear the preview, and folder or drive rows leave it unchanged.
        /// </summary>
        private void GridImagenes_Click(object sender, EventArgs e)
        {
            if (m_esimagen)
            {
                if (GridDirectorio.Rows.Count > 0)
                {
                    DataGridViewRow fila = null;
                    fila = GridDirectorio.CurrentRow;

                    if (fila.Cells["tipo"].Value.ToString() == "A")
                    {
                        m_rutaarchivoseleccionado = t_directorioactual.Text + fila.Cells["nombre"].Value.ToString();
                        FileInfo info = new FileInfo(m_rutaarchivoseleccionado);

                        if (info.Extension.ToLower() == ".jpg" || info.Extension.ToLower() == ".jpeg" || info.Extension.ToLower() == ".png" ||
                            info.Extension.ToLower() == ".bmp" || info.Extension.ToLower() == ".gif")
                            CargarImagen(m_rutaarchivoseleccionado);
                        else
                            pb_imagenactual.Image = null;
                    }
                    
                }
            }
        }

        /// <summary>
        /// Double-click navigation. At the root (empty stack) the row name becomes a path: special
        /// folders map to their real path plus a backslash, and drive rows keep names such as
        /// "C:\". Deeper, "A" rows are accepted through b_carpeta_Click and "F" rows are entered.
        /// </summary>
        private void GridImagenes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            string m_nuevaruta = "";

            if (GridDirectorio.Rows.Count == 0)
            {
                
                return;
            }

            if (m_pilanavegacion.Count == 0)
            {
                m_nuevaruta = GridDirectorio.CurrentRow.Cells["nombre"].Value.ToString();
                if (m_nuevaruta == "Escritorio") m_nuevaruta = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\";
                if (m_nuevaruta == "Usuario") m_nuevaruta = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\";
                if (m_nuevaruta == "Documentos") m_nuevaruta = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\";
                if (m_nuevaruta == "Musica") m_nuevaruta = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic) + "\\";
                if (m_nuevaruta == "Imagenes") m_nuevaruta = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + "\\";
                if (m_nuevaruta == "Videos") m_nuevaruta = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos) + "\\";

                // The path is pushed only when Listar succeeds, so a folder that cannot be read
                // leaves the stack as it was.
                if (Listar(m_nuevaruta))
                {
                    m_pilanavegacion.Push(m_nuevaruta);
                }

                
                
            }
            else
            {
                if (GridDirectorio.CurrentRow.Cells["tipo"].Value.ToString() == "A")
                {
                    b_carpeta_Click(sender, e);
                }
                if (GridDirectorio.CurrentRow.Cells["tipo"].Value.ToString() == "F")
                {
                    // Builds the child from the stack top rather than the text box: a top of
                    // "C:\Datos\" and the row "Fotos" give "C:\Datos\Fotos\".
                    m_nuevaruta = m_pilanavegacion.Peek() + GridDirectorio.CurrentRow.Cells["nombre"].Value.ToString() + "\\" ;
                    if (Listar(m_nuevaruta))
                    {
                        m_pilanavegacion.Push(m_nuevaruta);
                    }
                }
            }
                    
        }

        /// <summary>
        /// Pops the current folder and lists the new top, or returns to the root view once the
        /// stack is empty. With an empty stack it only clears the text box.
        /// </summary>
        private void b_atras_Click(object sender, EventArgs e)
        {
            if (m_pilanavegacion.Count > 0)
            {
                m_pilanavegacion.Pop();

                if (m_pilanavegacion.Count == 0)
                {
                    ListaEquipo();
                    t_directorioactual.Text = "";
                }
                else
                {
                    // The result of Listar is not checked here, and the stack has already been
                    // popped.
                    Listar(m_pilanavegacion.Peek());
                }
            }
            else
                t_directorioactual.Text = "";
            
        }

        /// <summary>
        /// Root view: six special folder rows marked "F", whose names turn into real paths only
        /// when chosen, followed by fixed drives as "D" and removable drives as "E". Other drive
        /// types are not listed. An exception shows its message and returns false.
        /// </summary>
        private bool ListaEquipo()
        {
            try
            {
                GridDirectorio.Rows.Clear();

                System.IO.DriveInfo[] unidades = System.IO.DriveInfo.GetDrives();

                m_directorioactual = "";
                

                //Carpetas especiales
                GridDirectorio.Rows.Add(DaldeRia.Properties.Resources.folder, "Escritorio", "F");
                GridDirectorio.Rows.Add(DaldeRia.Properties.Resources.folder, "Usuario", "F");
                GridDirectorio.Rows.Add(DaldeRia.Properties.Resources.folder, "Documentos", "F");
                GridDirectorio.Rows.Add(DaldeRia.Properties.Resources.folder, "Imagenes", "F");
                GridDirectorio.Rows.Add(DaldeRia.Properties.Resources.folder, "Musica", "F");
                GridDirectorio.Rows.Add(DaldeRia.Properties.Resources.folder, "Videos", "F");

                foreach (System.IO.DriveInfo unidad in unidades)
                {
                    if(unidad.DriveType == DriveType.Fixed)
                        GridDirectorio.Rows.Add(DaldeRia.Properties.Resources.imageres_dll_I001d_0409, unidad.Name, "D");
                    if(unidad.DriveType == DriveType.Removable)
                        GridDirectorio.Rows.Add(DaldeRia.Properties.Resources.Install, unidad.Name, "E");
                }

                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Lists the non-hidden subfolders of m_ruta. Outside folder mode it then adds the
        /// non-hidden files, filtered by m_extensiones when that list has entries; file rows get no
        /// icon.
        /// </summary>
        private bool Listar(string m_ruta)
        {
            try
            {
                System.IO.DirectoryInfo di  = new System.IO.DirectoryInfo(m_ruta);                                

                // Subfolders are read before the grid is cleared. A folder that cannot be opened
                // throws here, so the previous listing stays on screen and false tells the caller
                // not to push it.
                DirectoryInfo[] subdirs = di.GetDirectories();

                GridDirectorio.Rows.Clear();

                foreach (System.IO.DirectoryInfo subdir in subdirs)
                {
                    if (!subdir.Attributes.HasFlag(FileAttributes.Hidden))
                    {
                        GridDirectorio.Rows.Add(DaldeRia.Properties.Resources.folder, subdir.Name, "F");
                    }
                }

                if (!m_escarpeta)
                {
                    FileInfo[] fileNames = di.GetFiles();
                    foreach (FileInfo fi in fileNames)
                    {
                        if (!fi.Attributes.HasFlag(FileAttributes.Hidden))
                        {
                            if (m_extensiones.Count > 0)
                            {
                                // FileInfo.Extension includes the leading dot and is compared in
                                // lower case. Entries must look like ".png", and a file named
                                // "x.PNG" matches that entry.
                                if (m_extensiones.Contains(fi.Extension.ToLower()))
                                    GridDirectorio.Rows.Add(null, fi.Name, "A");
                            }
                            else
                                GridDirectorio.Rows.Add(null, fi.Name, "A");
                        }
                    }
                }

                // Shows the listed path, which b_carpeta_Click and GridImagenes_Click prepend to
                // row names; an empty path is shown as "Equipo".
                t_directorioactual.Text = m_ruta;
                if (t_directorioactual.Text == "") t_directorioactual.Text = "Equipo";
                return true;                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        private void GridDirectorio_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
