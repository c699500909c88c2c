using System;
using System.Data;
using System.Data.OleDb;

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
            throw new NotImplementedException("Issue 7: activación");
        }

        public static string obtener6caracteresserie()
        {
            throw new NotImplementedException("Issue 7: activación");
        }

        public static bool guarda_activacion(string m_numero, string m_clave, string m_cadena)
        {
            throw new NotImplementedException("Issue 7: activación");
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
