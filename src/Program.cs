/*
 * Starts the application by preparing the database paths and shared settings, then showing the
 * login dialog. The main window runs only if login returns OK.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace DaldeRia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Both rendering settings must be set before the first window is created;
            // SetCompatibleTextRenderingDefault throws once any window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs before the login dialog so the database paths and Globales are ready for it.
            Inicia(Path.Combine(Application.StartupPath, "cfdis.db"));
            formAcceso m_acceso = new formAcceso();
            // Any result other than OK ends Main without starting the message loop, which closes
            // the application.
            if (m_acceso.ShowDialog() == DialogResult.OK)
                Application.Run(new formPrincipal());
        }

        /// <summary>
        /// Points the data classes at the database file, makes the Temporal folder and loads the
        /// licensee's data and the regimen catalogue into Globales.
        /// </summary>
        public static void Inicia(string m_archivobase)
        {
            Globales.m_RutadelServidor = Application.StartupPath;
            DataBase.Direccion = m_archivobase;
            DataBaseReporte.Direccion = m_archivobase;
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(Path.Combine(Globales.m_RutadelServidor, "Temporal"));

            // Only the first configuration row is read. A null or empty result leaves the licensee
            // fields as empty strings, and a DBNull column also becomes "" through ToString.
            DataTable m_configuracion = function.inicia("SELECT * FROM configuracion", "configuracion");
            if (m_configuracion != null && m_configuracion.Rows.Count > 0)
            {
                Globales.mp_rfc = m_configuracion.Rows[0]["rfc"].ToString();
                Globales.mp_propietario = m_configuracion.Rows[0]["propietario"].ToString();
                Globales.mp_clave = m_configuracion.Rows[0]["clave"].ToString();
                Globales.mp_cadenaserie1 = m_configuracion.Rows[0]["cadenaserie1"].ToString();
                Globales.mp_cadenaserie2 = m_configuracion.Rows[0]["cadenaserie2"].ToString();
            }
            DataTable m_regimenes = function.inicia("SELECT * FROM regimenfiscal", "regimenfiscal");
            if (m_regimenes != null)
                Globales.c_RegimenFiscalSAT = m_regimenes;
        }
    }
}
