using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Text;

namespace DaldeRia
{
    /// <summary>
    /// Helpers shared by the screens.
    /// </summary>
    public static class function
    {
        public static DataTable inicia(string m_sql, string m_tabla)
        {
            return DataBase.Select(m_sql, m_tabla);
        }

        public static void ejecuta(string m_sql)
        {
            DataBase.Peticion(m_sql);
        }

        public static string conecta()
        {
            return DataBase.CadenaConexion;
        }

        /// <summary>
        /// Runs one statement with its values as positional ? parameters, in order, and returns the
        /// scalar (m_escalar) or the number of rows it touched.
        /// </summary>
        public static object consulta(string m_sql, bool m_escalar, params object[] m_valores)
        {
            OleDbConnection m_conexion = new OleDbConnection(conecta());
            OleDbCommand m_comando = new OleDbCommand(m_sql, m_conexion);
            for (int i = 0; i < m_valores.Length; i++)
                m_comando.Parameters.AddWithValue("p" + i, m_valores[i]);
            m_conexion.Open();
            try
            {
                return m_escalar ? m_comando.ExecuteScalar() : m_comando.ExecuteNonQuery();
            }
            finally
            {
                m_conexion.Close();
            }
        }

        public static string Codifica(string m_texto)
        {
            return codificador.codifica(m_texto);
        }

        public static string invierte_cadena(string m_texto)
        {
            char[] m_caracteres = m_texto.ToCharArray();
            Array.Reverse(m_caracteres);
            return new string(m_caracteres);
        }

        /// <summary>
        /// Six characters taken from a hash of the machine name, so they are the same on every
        /// call on this machine.
        /// </summary>
        public static string obtener6caracteresserie()
        {
            using (MD5 m_md5 = MD5.Create())
                return BitConverter.ToString(m_md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName))).Replace("-", "").Substring(0, 6);
        }

        /// <summary>
        /// Checks the activation key against the one that m_cadena calls for, both left-padded with
        /// zeros to 12 characters; a match is stored in the configuration row of the installation.
        /// </summary>
        public static bool guarda_activacion(string m_numero, string m_clave, string m_cadena)
        {
            string m_activacion = m_clave.Trim().PadLeft(12, '0');
            if (codificador.codifica(m_cadena).PadLeft(12, '0') != m_activacion)
                return false;
            consulta("UPDATE configuracion SET activacion = ? WHERE instalacion = ?", false, m_activacion, m_numero);
            return true;
        }

        /// <summary>
        /// The text as a dd/MM/yyyy date, or "" when it is no date.
        /// </summary>
        public static string fechacorta(string m_texto)
        {
            DateTime m_fecha;
            return DateTime.TryParse(m_texto, out m_fecha) ? m_fecha.ToString("dd/MM/yyyy") : "";
        }

        /// <summary>
        /// Stores the CFDI file at m_ruta, 3.2 or 3.3, as one row of cfdis unless its UUID is
        /// already there; each stored one adds 1 to Globales.m_total_cfdis. With m_mensaje the user
        /// is told whether it was stored, was already there or could not be read.
        /// </summary>
        public static void cargar_xml(string m_ruta, bool m_mensaje)
        {
            string m_aviso;
            try
            {
                XmlDocument m_documento = new XmlDocument();
                m_documento.Load(m_ruta);
                XmlElement m_comprobante = m_documento.DocumentElement;
                string m_version, m_tipo, m_fecha, m_emisor, m_receptor, m_total, m_uuid, m_complemento = null;
                object m_totalcomplemento = null;
                if (m_comprobante.GetAttribute("Version") == "3.3")
                {
                    CFDIV33 m_cfdi = CFDIV33.LeerCFDIdeXML33(m_ruta);
                    m_version = m_cfdi.Version;
                    m_tipo = m_cfdi.TipoDeComprobante;
                    m_fecha = m_cfdi.Fecha;
                    m_emisor = m_cfdi.Emisor.Rfc;
                    m_receptor = m_cfdi.Receptor.Rfc;
                    m_total = m_cfdi.Total;
                    m_uuid = m_cfdi.Complemento.TimbreFiscalDigital.UUID;
                    if (m_cfdi.Complemento.Nomina12 != null)
                        m_complemento = "NOMINA";
                    if (m_cfdi.Pagos != null)
                    {
                        m_complemento = "PAGOS";
                        m_totalcomplemento = m_cfdi.Pagos.Pago.Sum(p => Convert.ToDouble(p.Monto, CultureInfo.InvariantCulture));
                    }
                }
                else
                {
                    const string m_espaciocfdi = "http://www.sat.gob.mx/cfd/3";
                    m_version = m_comprobante.GetAttribute("version");
                    string m_tipo32 = m_comprobante.GetAttribute("tipoDeComprobante");
                    m_tipo = m_tipo32 == "ingreso" ? "I" : m_tipo32 == "egreso" ? "E" : m_tipo32 == "traslado" ? "T" : m_tipo32;
                    m_fecha = m_comprobante.GetAttribute("fecha");
                    m_emisor = ((XmlElement)m_documento.GetElementsByTagName("Emisor", m_espaciocfdi)[0]).GetAttribute("rfc");
                    m_receptor = ((XmlElement)m_documento.GetElementsByTagName("Receptor", m_espaciocfdi)[0]).GetAttribute("rfc");
                    m_total = m_comprobante.GetAttribute("total");
                    m_uuid = ((XmlElement)m_documento.GetElementsByTagName("TimbreFiscalDigital", "http://www.sat.gob.mx/TimbreFiscalDigital")[0]).GetAttribute("UUID");
                    if (m_documento.SelectSingleNode("//*[local-name()='Nomina']") != null)
                        m_complemento = "NOMINA";
                }
                if (m_uuid == "")
                    throw new FormatException("El CFDI no está timbrado.");

                if (Convert.ToInt32(consulta("SELECT COUNT(*) FROM cfdis WHERE uuid = ?", true, m_uuid)) > 0)
                    m_aviso = "El CFDI " + m_uuid + " ya estaba registrado.";
                else
                {
                    consulta("INSERT INTO cfdis (uuid, version, tipo, fecha, rfcemisor, rfcreceptor, rfc, total, complemento, totalcomplemento, cancelado, xml) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", false,
                        m_uuid, m_version, m_tipo, Convert.ToDateTime(m_fecha, CultureInfo.InvariantCulture).Date, m_emisor, m_receptor, m_emisor == Globales.mp_rfc ? m_receptor : m_emisor,
                        Convert.ToDouble(m_total, CultureInfo.InvariantCulture), m_complemento, m_totalcomplemento, false, File.ReadAllText(m_ruta));
                    Globales.m_total_cfdis++;
                    m_aviso = "El CFDI " + m_uuid + " se guardó correctamente.";
                }
            }
            catch (Exception ex)
            {
                m_aviso = "No se pudo leer el CFDI " + m_ruta + ": " + ex.Message;
            }
            if (m_mensaje)
                MessageBox.Show(m_aviso, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
