using System;
using System.Data;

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
