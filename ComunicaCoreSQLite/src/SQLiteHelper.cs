/*
 * Wraps System.Data.SQLite in static methods that all go through PrepareCommand, which opens the
 * connection when needed, attaches an optional transaction and adds the parameters to a fresh
 * command. Overloads taking a connection string open their own connection and close it before
 * returning. The exception is the reader variants, which hand the connection's lifetime to the
 * returned reader through CommandBehavior.CloseConnection. ExecuteDataSet reads such a reader
 * fully into memory. The database path is fixed when the class is first initialised, and a
 * synchronized hashtable holds parameter arrays that are cloned on retrieval.
 */
using System; 

using System.Data.SQLite;

using System.Data;
using System.Collections;

namespace ComunicaCoreSQLite
{
    public class SQLiteHelper
    {
        /// <summary>
        /// Evaluated once by the static initializer. If Comunica.ini cannot be read, the first use
        /// of the class fails with TypeInitializationException, and later changes to the install
        /// path are not seen until the process restarts.
        /// </summary>
        public static readonly string CONN_STRING = "Data Source=" + Configuracoes.PegaCaminhoApp() + "LorvaRen.sqlite;Version=3;";

        /// <summary>
        /// Synchronized wrapper so concurrent CacheParameters writes are serialized; stored arrays
        /// are only handed out as clones.
        /// </summary>
        private static Hashtable parmCache = Hashtable.Synchronized(new Hashtable());

        #region ExecuteNonQuery
        /// <summary>
        /// Opens a dedicated connection and returns the driver's count of affected rows; the using
        /// block disposes the connection even if execution throws.
        /// </summary>
        public static int ExecuteNonQuery(string connString, CommandType cmdType, string cmdText,
                                                params SQLiteParameter[] cmdParms)
        {
            SQLiteCommand cmd = new SQLiteCommand();

            using (SQLiteConnection conn = new SQLiteConnection(connString))
            {
                PrepareCommand(cmd, conn, null, cmdType, cmdText, cmdParms);
                int val = cmd.ExecuteNonQuery();
                // Detaches the caller's parameter objects from the command once it has run.
                cmd.Parameters.Clear();
                conn.Close();
                return val;
            }
        }

        /// <summary>
        /// Same flow as ExecuteNonQuery with a connection string, except the parameters stay in the
        /// command's collection after execution.
        /// </summary>
        public static int ExecuteNonQueryOutPut(string connString, CommandType cmdType, string cmdText,
                                                params SQLiteParameter[] cmdParms)
        {

            SQLiteCommand cmd = new SQLiteCommand();

            using (SQLiteConnection conn = new SQLiteConnection(connString))
            {
                PrepareCommand(cmd, conn, null, cmdType, cmdText, cmdParms);
                int val = cmd.ExecuteNonQuery();
                conn.Close();
                return val;
            }
        }


        /// <summary>
        /// Copies the reader into a single unnamed DataTable: columns take ColumnName and DataType
        /// from the schema table, and rows are copied value by value in column order. Closing the
        /// reader at the end also closes its connection when it was opened with CloseConnection.
        /// </summary>
        public static DataSet converteDataReaderToDataSet(SQLiteDataReader reader)
        {
            DataSet objDataSet = new DataSet();
            DataTable objSchemaTable = reader.GetSchemaTable();
            DataTable objDataTable = new DataTable();

            // Column names must be unique: a query returning two columns named "id" makes
            // Columns.Add throw DuplicateNameException.
            for (int _IntIdx = 0; _IntIdx <= objSchemaTable.Rows.Count - 1; _IntIdx++)
            {
                DataRow objDataRow;
                objDataRow = objSchemaTable.Rows[_IntIdx];
                DataColumn objDataColumn = new DataColumn(
                                    (string)objDataRow["ColumnName"], (Type)(objDataRow["DataType"]));
                objDataTable.Columns.Add(objDataColumn);
            }

            objDataSet.Tables.Add(objDataTable);

            while (reader.Read())
            {
                DataRow objDataRow = objDataTable.NewRow();

                for (int i = 0; i <= reader.FieldCount - 1; i++)
                {
                    // NULL values arrive as DBNull and are stored as such in the row.
                    objDataRow[i] = reader.GetValue(i);
                }
                objDataTable.Rows.Add(objDataRow);
            }
            reader.Close();
            return objDataSet;
        }

        /// <summary>
        /// Works on the caller's connection, opening it if needed, and after a successful run
        /// closes it whether or not it was open beforehand. The connection is not disposed.
        /// </summary>
        public static int ExecuteNonQuery(SQLiteConnection conn, CommandType cmdType, string cmdText,
                                                    params SQLiteParameter[] cmdParms)
        {

            SQLiteCommand cmd = new SQLiteCommand();

            PrepareCommand(cmd, conn, null, cmdType, cmdText, cmdParms);
            int val = cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();
            conn.Close();
            return val;
        }




        /// <summary>
        /// Runs on the transaction's connection and neither closes it nor commits, so commit or
        /// rollback stays with the caller.
        /// </summary>
        public static int ExecuteNonQuery(SQLiteTransaction trans, CommandType cmdType,
                                                    string cmdText, params SQLiteParameter[] cmdParms)
        {

            SQLiteCommand cmd = new SQLiteCommand();

            PrepareCommand(cmd, trans.Connection, trans, cmdType, cmdText, cmdParms);
            int val = cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();
            return val;
        }
        #endregion

        #region ExecuteDataReader

        /// <summary>
        /// The connection cannot be disposed here because the returned reader still reads through
        /// it; it is closed here when a failure occurs before the reader is handed out, and
        /// otherwise when the caller closes the reader.
        /// </summary>
        public static SQLiteDataReader ExecuteReader(string connString, CommandType cmdType, string cmdText,
                                                    params SQLiteParameter[] cmdParms)
        {

            SQLiteCommand cmd = new SQLiteCommand();
            SQLiteConnection conn = new SQLiteConnection(connString);


            try
            {
                PrepareCommand(cmd, conn, null, cmdType, cmdText, cmdParms);
                SQLiteDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return rdr;
            }
            catch
            {
                conn.Close();
                throw;
            }
        }

        /// <summary>
        /// Same connection lifetime as ExecuteReader, but the parameters remain attached to the
        /// command after execution.
        /// </summary>
        public static SQLiteDataReader ExecuteReaderOutPut(string connString, CommandType cmdType,
                                                        string cmdText, params SQLiteParameter[] cmdParms)
        {

            SQLiteCommand cmd = new SQLiteCommand();
            SQLiteConnection conn = new SQLiteConnection(connString);

            try
            {
                PrepareCommand(cmd, conn, null, cmdType, cmdText, cmdParms);
                SQLiteDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                return rdr;
            }
            catch
            {
                conn.Close();
                throw;
            }
        }


        /// <summary>
        /// No CloseConnection here, because the transaction's connection belongs to the caller;
        /// closing the reader leaves that connection open.
        /// </summary>
        public static SQLiteDataReader ExecuteReader(SQLiteTransaction trans, CommandType cmdType,
                                                    string cmdText, params SQLiteParameter[] cmdParms)
        {

            SQLiteCommand cmd = new SQLiteCommand();

            try
            {
                PrepareCommand(cmd, trans.Connection, trans, cmdType, cmdText, cmdParms);
                SQLiteDataReader rdr = cmd.ExecuteReader();
                cmd.Parameters.Clear();
                return rdr;
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region ExecuteScalar
        /// <summary>
        /// Returns the first column of the first row: null when there are no rows, DBNull when that
        /// value is NULL.
        /// </summary>
        public static object ExecuteScalar(string connString, CommandType cmdType, string cmdText,
                                                params SQLiteParameter[] cmdParms)
        {

            SQLiteCommand cmd = new SQLiteCommand();

            using (SQLiteConnection conn = new SQLiteConnection(connString))
            {
                PrepareCommand(cmd, conn, null, cmdType, cmdText, cmdParms);
                object val = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                conn.Close();
                return val;
            }
        }

        public static object ExecuteScalar(SQLiteTransaction trans, CommandType cmdType,
                                                    string cmdText, params SQLiteParameter[] cmdParms)
        {

            SQLiteCommand cmd = new SQLiteCommand();

            PrepareCommand(cmd, trans.Connection, trans, cmdType, cmdText, cmdParms);
            object val = cmd.ExecuteScalar();
            cmd.Parameters.Clear();
            return val;
        }

        /// <summary>
        /// Unlike the ExecuteNonQuery overload taking a connection, this one leaves the caller's
        /// connection open after returning.
        /// </summary>
        public static object ExecuteScalar(SQLiteConnection conn, CommandType cmdType, string cmdText,
                                                    params SQLiteParameter[] cmdParms)
        {

            SQLiteCommand cmd = new SQLiteCommand();

            PrepareCommand(cmd, conn, null, cmdType, cmdText, cmdParms);
            object val = cmd.ExecuteScalar();
            cmd.Parameters.Clear();
            return val;
        }
        #endregion

        #region ExecuteDataSet
        /// <summary>
        /// The whole result is read into memory by converteDataReaderToDataSet, which closes the
        /// reader and with it the connection.
        /// </summary>
        public static DataSet ExecuteDataSet(string connString, CommandType cmdType, string cmdText,
                                                    params SQLiteParameter[] cmdParms)
        {

            SQLiteCommand cmd = new SQLiteCommand();
            SQLiteConnection conn = new SQLiteConnection(connString);


            try
            {
                PrepareCommand(cmd, conn, null, cmdType, cmdText, cmdParms);
                SQLiteDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return converteDataReaderToDataSet(rdr);

            }
            catch
            {
                // Covers failures both before the reader exists and during conversion, when the
                // reader has not been closed.
                conn.Close();
                throw;
            }
        }

        #endregion

        #region Variáveis de cache

        /// <summary>
        /// Stores the array by reference under the key and replaces any earlier entry, so later
        /// changes to those parameter objects are visible in the cache.
        /// </summary>
        public static void CacheParameters(string cacheKey, params SQLiteParameter[] cmdParms)
        {
            parmCache[cacheKey] = cmdParms;
        }

        /// <summary>
        /// Returns null for an unknown key. Otherwise each parameter is cloned, so callers can set
        /// values without altering the cached templates or sharing one parameter instance between
        /// commands.
        /// </summary>
        public static SQLiteParameter[] GetCachedParameters(string cacheKey)
        {
            SQLiteParameter[] cachedParms = (SQLiteParameter[])parmCache[cacheKey];

            if (cachedParms == null)
                return null;

            SQLiteParameter[] clonedParms = new SQLiteParameter[cachedParms.Length];

            for (int i = 0, j = cachedParms.Length; i < j; i++)
                clonedParms[i] = (SQLiteParameter)cachedParms[i].Clone();

            return clonedParms;
        }
        #endregion

        #region PrepareCommand

        private static void PrepareCommand(SQLiteCommand cmd, SQLiteConnection conn, SQLiteTransaction trans,
                                            CommandType cmdType, string cmdText, SQLiteParameter[] cmdParms)
        {

            // Only a state other than Open triggers Open, so a caller's open connection is reused
            // as it is; the connection-string overloads always arrive here with a new, closed
            // connection.
            if (conn.State != ConnectionState.Open)
                conn.Open();

            cmd.Connection = conn;
            cmd.CommandText = cmdText;

            if (trans != null)
                cmd.Transaction = trans;

            cmd.CommandType = cmdType;

            // A null array adds nothing; otherwise parameters are added in array order.
            if (cmdParms != null)
            {
                foreach (SQLiteParameter parm in cmdParms)
                    cmd.Parameters.Add(parm);
            }
        }

        #endregion
    }
}
