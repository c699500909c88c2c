/*
 * Guards inserts against duplicates. Each method runs a select through function.inicia and scans
 * the returned table for a row whose m_campo column matches m_valor. Only when no row matches does
 * it run the insert through function.ejecuta. The result is true when a duplicate was found and
 * the insert skipped, and false when the insert was issued, so callers must read true as not
 * saved. The methods differ only in the message shown and, for dates, in how the column text is
 * compared.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DaldeRia
{
    class Conexion
    {
        public bool guarda_dato_grilla(string m_select, string m_insert, string m_valor, string m_nombre_tabla, string m_campo)
        {
            // Every row is checked with no early exit, and the match is an exact, case-sensitive
            // comparison of the column text.
            bool m_continua = false;
            DataTable source = new DataTable();
            source = (DataTable)function.inicia(m_select, m_nombre_tabla);
            foreach (DataRow row in source.Rows)
            {
                if (row[m_campo].ToString() == m_valor)
                {
                    m_continua = true;
                }
            }
            if (m_continua)
            {
                // Only grupo, codigo and clave get a message, so any other column name still
                // returns true and skips the insert without telling the user.
                if (m_campo == "grupo")
                {
                    MessageBox.Show("El grupo " + m_valor + " ya esta dado de alta.", Globales.titulo_mensaje);
                }
                else if (m_campo == "codigo")
                {
                    MessageBox.Show("El código " + m_valor + " ya esta dado de alta.", Globales.titulo_mensaje);
                }
                else if (m_campo == "clave")
                {
                    MessageBox.Show("La clave " + m_valor + " ya esta dado de alta.", Globales.titulo_mensaje);
                }
                return m_continua;
            }
            else
            {
                function.ejecuta(m_insert);
                return m_continua;
            }
        }
        public bool guarda_complemento(string m_select, string m_insert, string m_valor, string m_nombre_tabla, string m_campo)
        {
            bool m_continua = false;
            DataTable source = new DataTable();
            source = (DataTable)function.inicia(m_select, m_nombre_tabla);
            foreach (DataRow row in source.Rows)
            {
                if (row[m_campo].ToString() == m_valor)
                {
                    m_continua = true;
                }
            }
            if (m_continua)
            {
                MessageBox.Show("El complemento " + m_valor + " ya esta dado de alta.", Globales.titulo_mensaje);
                return m_continua;
            }
            else
            {
                function.ejecuta(m_insert);
                return m_continua;
            }
        }
        public bool guarda_caducidad(string m_select, string m_insert, string m_valor, string m_nombre_tabla, string m_campo)
        {
            bool m_continua = false;
            DataTable source = new DataTable();
            source = (DataTable)function.inicia(m_select, m_nombre_tabla);
            foreach (DataRow row in source.Rows)
            {
                // Each cell is parsed as a date and reformatted as dd/MMM/yyyy under the current
                // culture, so m_valor must use that culture's month abbreviation to match. A cell
                // that cannot be parsed makes Convert.ToDateTime throw before any insert is run.
                if (Convert.ToDateTime(row[m_campo].ToString()).ToString("dd/MMM/yyyy") == m_valor)
                {
                    m_continua = true;
                }
            }
            if (m_continua)
            {
                MessageBox.Show("La fecha " + m_valor + " ya está dada de alta.", Globales.titulo_mensaje);
                return m_continua;
            }
            else
            {
                function.ejecuta(m_insert);
                return m_continua;
            }
        }
    }
}
