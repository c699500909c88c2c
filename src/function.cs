using System;
using System.Data;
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

        public static string fechacorta(string m_texto)
        {
            throw new NotImplementedException("Issue 6: reporte de productos más vendidos");
        }

        public static void cargar_xml(string m_ruta, bool m_mensaje)
        {
            throw new NotImplementedException("Issue 4: importar CFDIs");
        }
    }
}
