/*
 * Runs OLE DB queries against an Access-format database whose file path is given once through
 * Direccion and kept in a static connection string that every method shares. Reads go through a
 * data adapter into a DataSet, while commands and counts open and close their own connection. The
 * read methods report failures in a message box and return null; the others let exceptions reach
 * the caller.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DaldeRia
{
public class DataBaseReporte
{
    #region variablesglobales
    static String dir;
    /// <summary>
    /// Direccion must be set before any other call, because until then dir is null and no
    /// connection can open.
    /// </summary>
    public static String Direccion { set { dir = "Provider = Microsoft.ACE.oledb.12.0; Data Source = " + value + "; Jet OLEDB:Database Password = <DATABASE_PASSWORD>"; } }
    #endregion

    #region mètodos
    public static DataTable Select(String select, String Tabla)
    {
        OleDbConnection Conexion = new OleDbConnection();
        Conexion.ConnectionString = dir;
        OleDbCommand Comando = new OleDbCommand();
        Comando.Connection = Conexion;
        Comando.CommandText = select;

        DataTable tabla = new DataTable();
        OleDbDataAdapter adaptador = new OleDbDataAdapter();
        adaptador.SelectCommand = Comando;
        try
        {
            DataSet ds = new DataSet();
            // Fill opens the closed connection itself and closes it again, so no explicit Open is
            // needed. The rows land in a table named Tabla, which is then looked up by that same
            // name.
            adaptador.Fill(ds, Tabla);
            return ds.Tables[Tabla];
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "DaldeRia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return null;
        }
    }

    /// <summary>
    /// Errors reach the caller, and a throw after Open still closes the connection.
    /// </summary>
    public static void Peticion(String Acccion)
    {
        OleDbConnection Conexion = new OleDbConnection();
        Conexion.ConnectionString = dir;
        OleDbCommand Comando = new OleDbCommand();
        Conexion.Open();
        Comando.Connection = Conexion;
        Comando.CommandText = Acccion;
        try
        {
            Comando.ExecuteNonQuery();
        }
        finally
        {
            Conexion.Close();
        }
    }

    /// <summary>
    /// The cast needs an Int32 scalar. A null or other numeric type makes it throw, and the
    /// connection is closed all the same.
    /// </summary>
    public static int NumeroFilas(String Select)
    {
        OleDbConnection conn = new OleDbConnection(dir);
        OleDbCommand cmd = new OleDbCommand(Select, conn);
        cmd.Connection.Open();
        try
        {
            Int32 count = (Int32)cmd.ExecuteScalar();
            return count;
        }
        finally
        {
            conn.Close();
        }
    }

    public static DataSet Imprimir(String[] Select, String[] Tabla)
    {
        OleDbConnection Conexion = new OleDbConnection();
        Conexion.ConnectionString = dir;
        OleDbCommand Comando = new OleDbCommand();
        Comando.Connection = Conexion;

        DataTable tabla = new DataTable();
        OleDbDataAdapter adaptador = new OleDbDataAdapter();
        try
        {
            DataSet ds = new DataSet();
            // Select and Tabla are parallel arrays: query i fills the table named Tabla[i], so
            // {"q1","q2"} with {"A","B"} yields tables A and B. A shorter Tabla throws out of
            // range, and the catch turns that into a message and null.
            for (int i = 0; i < Select.Length; i++)
            {
                Comando.CommandText = Select[i];
                adaptador.SelectCommand = Comando;
                adaptador.Fill(ds, Tabla[i]);
            }
            return ds;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "DaldeRia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return null;
        }
    }
    #endregion
}//clase
}//nombre_espacio
