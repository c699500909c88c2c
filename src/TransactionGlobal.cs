/*
 * Runs several SQL statements as one unit over a single OleDb connection and one ReadCommitted
 * transaction. Calls go in this order: BeginTransaction opens the connection and starts the
 * transaction. EjecutaCommandTransaction and EjecutaSelectTransaction then run statements in it,
 * and CommitTransaction or RollbackTransaction ends it and closes the connection. A statement that
 * fails shows its error in a message box and rolls the whole transaction back at once. Failures
 * come back to the caller as false or null rather than as exceptions.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DaldeRia
{
    public class TransactionGlobal
    {
        public OleDbTransaction m_transaccion;
        public OleDbConnection m_conexiontransaccion = new OleDbConnection();
        /// <summary>
        /// Set to true after a rollback succeeds and reset to false by BeginTransaction, so a
        /// caller can tell whether a failed statement has already ended the transaction.
        /// </summary>
        public bool m_cancelada;

        public bool BeginTransaction()
        {
            //Openconection
            // Reusing an instance may find the connection still open, and both setting the
            // connection string and Open on an open connection throw.
            if (!(m_conexiontransaccion.State == ConnectionState.Open))
                m_conexiontransaccion.ConnectionString = function.conecta();
            try
            {
                if (!(m_conexiontransaccion.State == ConnectionState.Open)) 
                    m_conexiontransaccion.Open();

                // Commands on a connection with a pending transaction must have their Transaction
                // set to it, which is why both command builders assign this field next to the
                // connection.
                m_transaccion = m_conexiontransaccion.BeginTransaction(IsolationLevel.ReadCommitted);
                m_cancelada = false;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Closing here leaves the connection ready for the next BeginTransaction to set
                // its connection string again.
                m_conexiontransaccion.Close();
                return false;
            }
        }

        public bool EjecutaCommandTransaction(string m_sql)
        {
            //Ejecuta las concultas
            OleDbCommand m_command = new OleDbCommand();
            m_command.Connection = m_conexiontransaccion;
            m_command.Transaction = m_transaccion;

            try
            {
                m_command.CommandText = m_sql;
                m_command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // After this rollback the transaction is finished, so further statements need a
                // new BeginTransaction.
                RollbackTransaction();
                return false;
            }
        }

        public DataTable EjecutaSelectTransaction(string m_sql, string m_tabla)
        {
            var m_dt = new DataTable();
            var m_command = new OleDbCommand();
            m_command.Connection = m_conexiontransaccion;
            m_command.Transaction = m_transaccion;

            try
            {
                m_command.CommandText = m_sql;
                var m_adapter = new OleDbDataAdapter();
                m_adapter.SelectCommand = m_command;
                m_adapter.Fill(m_dt);
                // On failure the method returns null, not an empty table, so callers must check
                // for null before using the result.
                m_dt.TableName = m_tabla;
                return m_dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                RollbackTransaction();
                return null;
            }
        }

        public bool CommitTransaction()
        {
            try
            {
                // If Commit throws, the connection stays open and nothing is rolled back here, so
                // the caller decides what happens next.
                m_transaccion.Commit();
                if (m_conexiontransaccion != null) m_conexiontransaccion.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        public void RollbackTransaction()
        {
            try
            {
                m_transaccion.Rollback();
                // Set only after Rollback returns; if Rollback throws, the flag stays false, the
                // error is shown and the connection is closed all the same.
                m_cancelada = true;
                if (m_conexiontransaccion != null) m_conexiontransaccion.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (m_conexiontransaccion != null) m_conexiontransaccion.Close();
            }
        }
    }
}
