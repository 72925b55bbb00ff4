/*
 * Reads and writes rows of the SQLite log table through SQLiteHelper using static methods that
 * keep no state between calls. Each method builds a SQLiteParameter array named after the PARM_
 * constants. It fills the array by index from its arguments or a LogInfo, then passes it with one
 * of the SQL constants and SQLiteHelper.CONN_STRING to the helper. The two query methods map every
 * returned row into a new LogInfo and return a fully read list. The write methods return nothing
 * and report failure by throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

using ComunicaCoreSQLite.Dominio;


namespace ComunicaCoreSQLite.DAO
{
    /// <summary>
    /// Classe responsável pelo acesso a tabela LOG no banco SQLITE
    /// </summary>
    public class Log
    {
        #region constantes

        /// <summary>
        /// Matches id and tipo exactly and keeps only rows whose data falls between the two bounds,
        /// both ends included, with the newest row first.
        /// </summary>
        public const String SQL_SELECT_LOG =
            "SELECT sequencia, id, data, servico, chave, arquivo, tipo, erro, codpedlab " +
            "FROM log " +
            "WHERE id=@id and tipo=@tipo and data >= @data_inicio and data <= @data_fim " +
            "ORDER BY data DESC";

        /// <summary>
        /// Returns every log row, unfiltered and in no set order, and lacks the codpedlab column
        /// that the row mapping in this class reads.
        /// </summary>
        public const String SQL_SELECT_LOG_DATA =
            "SELECT sequencia, id, data, servico, chave, arquivo, tipo, erro " +
            "FROM log" ;

        /// <summary>
        /// Exact match on codpedlab with no ORDER BY, so rows come back in whatever order SQLite
        /// yields them.
        /// </summary>
        public const String SQL_SELECT_LOG_CODPEDLAB =
            "SELECT sequencia, id, data, servico, chave, arquivo, tipo, erro, codpedlab " +
            "FROM log " +
            "WHERE codpedlab = @codpedlab";

        /// <summary>
        /// sequencia is left out of the column list, so callers never supply it and
        /// LogInfo.Sequencia is ignored on insert.
        /// </summary>
        public const String SQL_INSERT_LOG =
            "INSERT INTO log " +
            "( id, data, servico, chave, arquivo, tipo, erro, codpedlab) " +
            "VALUES ( @id, @data, @servico, @chave, @arquivo, @tipo, @erro, @codpedlab)";

        /// <summary>
        /// Deletes a single row by its sequencia value, the same column the queries map into
        /// LogInfo.Sequencia.
        /// </summary>
        public const String SQL_DELETE_LOG =
            "DELETE FROM log WHERE sequencia=@sequencia";

        /// <summary>
        /// Each parameter name must match its @ placeholder in the SQL constants above character
        /// for character.
        /// </summary>
        public const String PARM_SEQUENCIA = "@sequencia";
        public const String PARM_ID = "@id";
        public const String PARM_DATA = "@data";
        public const String PARM_DATA_INICIO = "@data_inicio";
        public const String PARM_DATA_FIM = "@data_fim";
        public const String PARM_SERVICO = "@servico";
        public const String PARM_CHAVE = "@chave";
        public const String PARM_ARQUIVO = "@arquivo";
        public const String PARM_TIPO = "@tipo";
        public const String PARM_ERRO = "@erro";
        public const String PARM_CODPEDLAB = "@codpedlab";
        #endregion


        /// <summary>
        /// Incluir um novo LOG.
        /// </summary>
        /// <param name="context"></param>
        public static void Incluir(LogInfo context)
        {
            // The eight entries follow the column order of SQL_INSERT_LOG, and the assignments
            // below address them by index, so adding or moving one means changing both places.
            SQLiteParameter[] spParms =
				{
					new SQLiteParameter(PARM_ID ,DbType.Int32),
					new SQLiteParameter(PARM_DATA ,DbType.Date),
					new SQLiteParameter(PARM_SERVICO ,DbType.String),
					new SQLiteParameter(PARM_CHAVE ,DbType.String),
					new SQLiteParameter(PARM_ARQUIVO ,DbType.String),
					new SQLiteParameter(PARM_TIPO ,DbType.String),
					new SQLiteParameter(PARM_ERRO ,DbType.String),
                    new SQLiteParameter(PARM_CODPEDLAB ,DbType.String)
            };
       
            // Of the LogInfo fields the queries read back, Sequencia is the only one not copied
            // here, since the insert does not take it.
            spParms[0].Value = context.Id;
            spParms[1].Value = context.Data;
            spParms[2].Value = context.Servico;
            spParms[3].Value = context.Chave;
            spParms[4].Value = context.Arquivo;
            spParms[5].Value = context.Tipo;
            spParms[6].Value = context.Erro;
            spParms[7].Value = context.CodPedLab;

            try
            {
                SQLiteHelper.ExecuteNonQuery(SQLiteHelper.CONN_STRING,
                                                CommandType.Text,
                                                SQL_INSERT_LOG,
                                                spParms);
            }
            catch (Exception erro)
            {
                // Failures are rewrapped as a plain Exception with a fixed prefix on the message;
                // the original exception type and stack are not attached as an inner exception.
                throw new Exception("Erro incluindo Log : " + erro.Message);
            }
        }


        /// <summary>
        /// Obtem a lista de logs
        /// </summary>
        /// <param name="id">ID do Login</param>
        /// <param name="datainicio">Data de início</param>
        /// <param name="datafim">Data final</param>
        /// <returns>Lista de logs</returns>
        public static List<LogInfo> ObterListaDeLogs(int id, string tipo, DateTime datainicio, DateTime datafim)
        {
            // Starts empty, so a query with no matching rows returns an empty list rather than
            // null.
            List<LogInfo> lstLogInfo = new List<LogInfo>();
            LogInfo logInfo = null;

            SQLiteParameter[] parms =
                {
                    new SQLiteParameter(PARM_ID, DbType.Int32),
                    new SQLiteParameter(PARM_TIPO, DbType.String),
                    new SQLiteParameter(PARM_DATA_INICIO, DbType.Date),
                    new SQLiteParameter(PARM_DATA_FIM , DbType.Date)
                };

            // The four values bind to @id, @tipo and the two date bounds; a datainicio later than
            // datafim can match no row.
            parms[0].Value = id;
            parms[1].Value = tipo;
            parms[2].Value = datainicio;
            parms[3].Value = datafim;

            try
            {
                using (SQLiteDataReader dr = SQLiteHelper.ExecuteReader(SQLiteHelper.CONN_STRING, CommandType.Text, SQL_SELECT_LOG, parms))
                {
                    while (dr.Read())
                    {
                        logInfo = new LogInfo();
                        // Numeric columns go through ToString and int.Parse, so a NULL sequencia
                        // or id, which DBNull turns into an empty string, makes int.Parse throw
                        // and aborts the whole read.
                        logInfo.Sequencia = int.Parse(dr["sequencia"].ToString());
                        logInfo.Id = int.Parse(dr["id"].ToString());
                        logInfo.Data = Converte.ConverterParaData(dr["data"].ToString());
                        // Text columns use ToString directly, so NULL values arrive as empty
                        // strings, never as null.
                        logInfo.Servico = dr["servico"].ToString();
                        logInfo.Chave = dr["chave"].ToString();
                        logInfo.Arquivo = dr["arquivo"].ToString();
                        logInfo.Tipo = dr["tipo"].ToString();
                        logInfo.Erro = dr["erro"].ToString();
                        logInfo.CodPedLab = dr["codpedlab"].ToString();

                        lstLogInfo.Add(logInfo);
                    }
                    // The reader is closed before the list is returned, so callers get fully read
                    // data and no open reader.
                    dr.Close();
                }

                return lstLogInfo;
            }
            catch (Exception erro)
            {
                // Any failure reaches the caller as the same exception object, unwrapped, unlike
                // Incluir, which wraps it.
                throw erro;
            }
        }

        /// <summary>
        /// Exclui todos os logs
        /// </summary>
        public static void ExcluiTodosLogs()
        {

            try
            {
                // Empties the whole log table with no filter and no parameters; SQL_DELETE_LOG and
                // Login.Excluir remove narrower sets of rows.
                SQLiteHelper.ExecuteNonQuery(SQLiteHelper.CONN_STRING,
                                                CommandType.Text,
                                                "DELETE FROM log",
                                                null);
            }
            catch
            {
                // The bare catch discards the original error, so callers see only this fixed
                // message.
                throw new Exception("Erro excluindo Logs");
            }
        }

        /// <summary>
        /// Returns all log rows tagged with one codpedlab value, mapped the same way as in
        /// ObterListaDeLogs, or an empty list when none match.
        /// </summary>
        public static List<LogInfo> ObterListaDeLogsCodPedLab(string codpedlab)
        {
            List<LogInfo> lstLogInfo = new List<LogInfo>();
            LogInfo logInfo = null;

            SQLiteParameter[] parms =
                {
                    new SQLiteParameter(PARM_CODPEDLAB, DbType.String)
                };

            // Compared with = in the SQL, so surrounding spaces must match the stored value
            // exactly.
            parms[0].Value = codpedlab;
         

            try
            {
                using (SQLiteDataReader dr = SQLiteHelper.ExecuteReader(SQLiteHelper.CONN_STRING, CommandType.Text, SQL_SELECT_LOG_CODPEDLAB, parms))
                {
                    while (dr.Read())
                    {
                        logInfo = new LogInfo();
                        logInfo.Sequencia = int.Parse(dr["sequencia"].ToString());
                        logInfo.Id = int.Parse(dr["id"].ToString());
                        logInfo.Data = Converte.ConverterParaData(dr["data"].ToString());
                        logInfo.Servico = dr["servico"].ToString();
                        logInfo.Chave = dr["chave"].ToString();
                        logInfo.Arquivo = dr["arquivo"].ToString();
                        logInfo.Tipo = dr["tipo"].ToString();
                        logInfo.Erro = dr["erro"].ToString();
                        logInfo.CodPedLab = dr["codpedlab"].ToString();
                     
                        lstLogInfo.Add(logInfo);
                    }
                    dr.Close();
                }

                return lstLogInfo;
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }
    }
}
