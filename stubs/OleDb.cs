// Stand-in for the Access engine (Microsoft.ACE.OLEDB.12.0), which can't be had here: the
// System.Data.OleDb members that the program calls, handing on to SQLite through Mono.Data.Sqlite.
// The connection string's Data Source is the database file; its password part is ignored. The
// Access dialect the program uses is turned into SQLite's: positional ? parameters, #MM/dd/yyyy#
// and #MM/dd/yyyy HH:mm:ss# date literals, MONTH() and YEAR(); an integer scalar comes back as Int32.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal SqliteConnection m_sqlite;
        string m_cadena = "";

        public OleDbConnection() { }

        public OleDbConnection(string cadena)
        {
            ConnectionString = cadena;
        }

        public string ConnectionString
        {
            get { return m_cadena; }
            set
            {
                if (m_sqlite != null && m_sqlite.State == ConnectionState.Open)
                    throw new InvalidOperationException("No se puede cambiar la cadena de conexión de una conexión abierta.");
                m_cadena = value;
                m_sqlite = new SqliteConnection("Data Source=" + Archivo(value) + ";Version=3;");
            }
        }

        public ConnectionState State
        {
            get { return m_sqlite == null ? ConnectionState.Closed : m_sqlite.State; }
        }

        public void Open()
        {
            if (m_sqlite == null)
                throw new InvalidOperationException("La cadena de conexión no se ha inicializado.");
            m_sqlite.Open();
        }

        public void Close()
        {
            if (m_sqlite != null)
                m_sqlite.Close();
        }

        /// <summary>
        /// The isolation level is ignored and SQLite's default transaction is begun;
        /// System.Data.OleDb passes the level on to the provider.
        /// </summary>
        public OleDbTransaction BeginTransaction(IsolationLevel nivel)
        {
            return new OleDbTransaction(m_sqlite.BeginTransaction());
        }

        public void Dispose()
        {
            Close();
        }

        static string Archivo(string cadena)
        {
            foreach (string parte in (cadena ?? "").Split(';'))
            {
                int igual = parte.IndexOf('=');
                if (igual > 0 && string.Equals(parte.Substring(0, igual).Trim(), "Data Source", StringComparison.OrdinalIgnoreCase))
                    return parte.Substring(igual + 1).Trim();
            }
            throw new ArgumentException("La cadena de conexión no indica Data Source.");
        }
    }

    public sealed class OleDbTransaction
    {
        internal readonly SqliteTransaction m_sqlite;

        internal OleDbTransaction(SqliteTransaction transaccion)
        {
            m_sqlite = transaccion;
        }

        public void Commit() { m_sqlite.Commit(); }

        public void Rollback() { m_sqlite.Rollback(); }
    }

    public sealed class OleDbParameter
    {
        public string ParameterName;
        public object Value;
    }

    public sealed class OleDbParameterCollection : Collections.Generic.List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string nombre, object valor)
        {
            OleDbParameter p = new OleDbParameter { ParameterName = nombre, Value = valor };
            Add(p);
            return p;
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        static readonly Regex m_funcionfecha = new Regex(@"\b(MONTH|YEAR)\s*\(([^()]*)\)", RegexOptions.IgnoreCase);

        public OleDbCommand() { }

        public OleDbCommand(string texto, OleDbConnection conexion)
        {
            CommandText = texto;
            Connection = conexion;
        }

        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; } = "";
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            using (SqliteCommand c = Traduce())
                return c.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            object resultado;
            using (SqliteCommand c = Traduce())
                resultado = c.ExecuteScalar();
            if (resultado is long && (long)resultado >= int.MinValue && (long)resultado <= int.MaxValue)
                return (int)(long)resultado;
            return resultado;
        }

        /// <summary>
        /// Dispose does nothing in this stub, since each execution builds and disposes its own
        /// SqliteCommand; OleDbCommand's Dispose releases the command.
        /// </summary>
        public void Dispose() { }

        /// <summary>
        /// Builds the SQLite command: ? becomes @p0, @p1… in order and an Access date literal
        /// becomes an ISO text date, both only outside quoted strings.
        /// </summary>
        internal SqliteCommand Traduce()
        {
            StringBuilder sql = new StringBuilder();
            string texto = CommandText ?? "";
            bool encomillas = false;
            int n = 0;
            for (int i = 0; i < texto.Length; i++)
            {
                char c = texto[i];
                if (c == '\'')
                    encomillas = !encomillas;
                if (!encomillas && c == '?')
                {
                    sql.Append("@p" + n++);
                    continue;
                }
                if (!encomillas && c == '#')
                {
                    int fin = texto.IndexOf('#', i + 1);
                    DateTime fecha;
                    if (fin > i && DateTime.TryParseExact(texto.Substring(i + 1, fin - i - 1).Trim(), new[] { "MM/dd/yyyy", "M/d/yyyy", "MM/dd/yyyy HH:mm:ss", "M/d/yyyy H:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha))
                    {
                        sql.Append("'" + TextoFecha(fecha) + "'");
                        i = fin;
                        continue;
                    }
                }
                sql.Append(c);
            }
            // MONTH and YEAR are rewritten only when their argument holds no parentheses, so
            // MONTH(Date()) reaches SQLite unchanged; Access accepts any expression there.
            string traducido = m_funcionfecha.Replace(sql.ToString(), m => "CAST(strftime('" + (m.Groups[1].Value.ToUpper() == "MONTH" ? "%m" : "%Y") + "', " + m.Groups[2].Value + ") AS INTEGER)");

            if (Connection == null)
                throw new InvalidOperationException("El comando no tiene conexión.");
            SqliteCommand comando = new SqliteCommand(traducido, Connection.m_sqlite);
            // No check is made that a command on a connection with an open transaction has
            // Transaction set; System.Data.OleDb throws InvalidOperationException when it is
            // missing.
            if (Transaction != null)
                comando.Transaction = Transaction.m_sqlite;
            for (int i = 0; i < Parameters.Count; i++)
            {
                object valor = Parameters[i].Value;
                if (valor is DateTime)
                    valor = TextoFecha((DateTime)valor);
                comando.Parameters.Add(new SqliteParameter("@p" + i, valor ?? DBNull.Value));
            }
            return comando;
        }

        static string TextoFecha(DateTime fecha)
        {
            return fecha.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }

    public sealed class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet datos, string tabla)
        {
            using (SqliteDataAdapter adaptador = new SqliteDataAdapter(SelectCommand.Traduce()))
                return adaptador.Fill(datos, tabla);
        }

        public int Fill(DataTable tabla)
        {
            using (SqliteDataAdapter adaptador = new SqliteDataAdapter(SelectCommand.Traduce()))
                return adaptador.Fill(tabla);
        }
    }
}
