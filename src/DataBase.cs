using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DaldeRia
{
public class DataBase
{
    #region variablesglobales
    static String dir;
    /// <summary>
    /// Must be set before any query runs, because every method builds its connection from dir.
    /// </summary>
    public static String Direccion { set { dir = "Provider = Microsoft.ACE.oledb.12.0; Data Source = " + value + "; Jet OLEDB:Database Password = <DATABASE_PASSWORD>"; } }
    public static String CadenaConexion { get { return dir; } }
    #endregion

    #region mètodos
    /// <summary>
    /// Fill opens and closes the connection itself. On any error it shows a message box and returns
    /// null, so callers must check for null.
    /// </summary>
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
            adaptador.Fill(ds, Tabla);
            // The table is looked up by the name passed to Fill, so the Tabla name picks the
            // result.
            return ds.Tables[Tabla];
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "DaldeRia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return null;
        }
    }

    /// <summary>
    /// No exception is caught here. If Open or ExecuteNonQuery throws, the error reaches the caller;
    /// an opened connection is closed all the same.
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
    /// The query must return an Int32 in the first column of the first row. Otherwise the cast
    /// throws, and so does a null or DBNull result; the connection is closed all the same.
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

    /// <summary>
    /// Select and Tabla are paired by index, so Tabla needs at least as many entries as Select. An
    /// empty Select returns an empty DataSet.
    /// </summary>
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
            for(int i =0 ; i < Select.Length;i++){
                Comando.CommandText = Select[i];
                adaptador.SelectCommand = Comando;  
                // Each query fills its own named table in the same DataSet. A repeated name merges
                // its rows into that table.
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
