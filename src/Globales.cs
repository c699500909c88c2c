/*
 * Holds application-wide state in static fields. Program.Inicia fills the licensee and regimen
 * data from the database, and the forms read titles, paths and the print option from here.
 */
using System.Data;
using System.Windows.Forms;

namespace DaldeRia
{
    /// <summary>
    /// Values shared by every screen. The start fills the licensee's data from the configuration
    /// row and the regimen catalogue; the login fills the user.
    /// </summary>
    public static class Globales
    {
        public static string titulo_mensaje = Application.ProductName;
        public static string mp_titulo = Application.ProductName;
        public static string nombre_producto = Application.ProductName;
        public static string mp_version = "Demostrativo";
        public static string mp_clave = "";
        public static string mp_propietario = "";
        public static string mp_rfc = "";
        public static string mp_cadenaserie1 = "";
        public static string mp_cadenaserie2 = "";
        public static bool mp_activado = false;
        public static string mp_usuario = "";
        public static string mp_tipousuario = "";
        /// <summary>
        /// Index 0 is Enero, so month number m is read as mp_meses[m - 1].
        /// </summary>
        public static string[] mp_meses = { "Enero", "Febrero", "Marzo", "Abril", "Mayo", "Junio", "Julio", "Agosto", "Septiembre", "Octubre", "Noviembre", "Diciembre" };
        /// <summary>
        /// The option value that b_imprimir_Click hands to the options dialog to mark it as a print
        /// choice.
        /// </summary>
        public static string m_imprimir = "Imprimir";
        public static int m_total_cfdis = 0;
        public static int m_total_cfdis_existe = 0;
        public static string m_RutadelServidor = Application.StartupPath;
        /// <summary>
        /// A single fixed file that reporte_cfdi overwrites for each CFDI it renders.
        /// </summary>
        public static string m_rutacfditimbrado = Application.StartupPath + "\\cfditimbrado.xml";
        /// <summary>
        /// Starts as an empty table so readers get an empty catalogue rather than null when Inicia
        /// gets no table back.
        /// </summary>
        public static DataTable c_RegimenFiscalSAT = new DataTable();
    }
}
