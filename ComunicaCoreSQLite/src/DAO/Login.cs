/*
 * Manages rows of the SQLite login table through SQLiteHelper using static methods that keep no
 * state between calls. Reads run one of the SQL_SELECT variants and map each row into a LoginInfo.
 * During mapping, text is trimmed, a NULL tipo_instalacao becomes an empty string and a NULL
 * ordem_execucao becomes 0. Writes bind LoginInfo fields or plain arguments to named parameters.
 * The general update leaves ordem_execucao alone, and AlterarOrdem changes it keyed by chave
 * rather than id. Deleting a login first removes its rows in the log and destinatario tables, in
 * that order, and then the login row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using ComunicaCoreSQLite.Dominio;

namespace ComunicaCoreSQLite.DAO
{
    /// <summary>
    /// Static data access for login rows, where each method makes one helper call through
    /// CONN_STRING, except Excluir, which makes three.
    /// </summary>
    public class Login
    {

        #region constantes

        /// <summary>
        /// Lists every login by ordem_execucao ascending; SQLite sorts NULL ordem_execucao first,
        /// and the readers then report those rows with Ordem 0.
        /// </summary>
        public const String SQL_SELECT =
            "SELECT id, chave, senha, nome, tipo_instalacao, ordem_execucao " +
            "FROM login " +
            "ORDER BY ordem_execucao";

        /// <summary>
        /// Exact match on the stored chave: the readers trim the value they return, but the WHERE
        /// clause compares the untrimmed column, so a padded stored key is not found by its trimmed
        /// form.
        /// </summary>
        public const String SQL_SELECT_CHAVE =
            "SELECT id, chave, senha, nome, tipo_instalacao, ordem_execucao " +
            "FROM login " +
            "WHERE chave=@chave";

        /// <summary>
        /// Looks up a single login by id, used by GetLoginPeloID.
        /// </summary>
        public const String SQL_SELECT_ID =
            "SELECT id, chave, senha, nome, tipo_instalacao, ordem_execucao " +
            "FROM login " +
            "WHERE id=@id";

        /// <summary>
        /// id and ordem_execucao are not supplied, so a new login's ordem_execucao stays at the
        /// column's default until AlterarOrdem sets it.
        /// </summary>
        public const String SQL_INSERT =
            "INSERT INTO login ( chave, senha, nome, tipo_instalacao) " +
            "VALUES ( @chave, @senha, @nome, @tipo_instalacao)";

        /// <summary>
        /// Rewrites the four editable columns for one id; ordem_execucao is not in the SET list, so
        /// saving a login keeps its position in the ordered list.
        /// </summary>
        public const String SQL_UPDATE =
            "UPDATE login SET " +
            "chave=@chave, " +
            "senha=@senha, " +
            "nome=@nome, " +
            "tipo_instalacao=@tipo_instalacao " +
            "WHERE id=@id";

        public const String SQL_DELETE_LOGIN =
            "DELETE FROM login WHERE id=@id";

        /// <summary>
        /// Removes the log rows belonging to a login id, run by Excluir before the login row itself
        /// is removed.
        /// </summary>
        public const String SQL_DELETE_LOG =
           "DELETE FROM log WHERE id=@id";

        /// <summary>
        /// Removes the destinatario rows belonging to a login id, also ahead of the login row.
        /// </summary>
        public const String SQL_DELETE_DESTINATARIOS =
           "DELETE FROM destinatario WHERE id=@id";

        public const String PARM_ID = "@id";
        public const String PARM_CHAVE = "@chave";
        public const String PARM_SENHA = "@senha";
        public const String PARM_NOME = "@nome";
        public const String PARM_TIPO_INSTALACAO = "@tipo_instalacao";
        /// <summary>
        /// Used only by the inline UPDATE in AlterarOrdem; the queries read ordem_execucao by
        /// column name instead.
        /// </summary>
        public const String PARM_ORDEM_EXECUCAO = "@ordem_execucao";

        #endregion

        /// <summary>
        /// Returns every login whose chave equals the argument, in the order SQLite yields them, or
        /// an empty list if none match; unlike GetLoginPeloChave it keeps every duplicate.
        /// </summary>
        public static List<LoginInfo> ObterListaLogin(string chave)
        {
            List<LoginInfo> lstLogin = new List<LoginInfo>();

            try
            {
                SQLiteParameter[] parms =
                {
                    new SQLiteParameter(PARM_CHAVE, DbType.String)
                };

                parms[0].Value = chave;


                using (SQLiteDataReader dr = SQLiteHelper.ExecuteReader(SQLiteHelper.CONN_STRING, CommandType.Text, SQL_SELECT_CHAVE, parms))
                {
                    while (dr.Read())
                    {
                        LoginInfo loginInfo = new LoginInfo();
                        loginInfo.Id = int.Parse(dr["id"].ToString());
                        // Text is trimmed on read, so padding stored in the table never reaches
                        // LoginInfo, and a NULL chave, senha or nome becomes an empty string.
                        loginInfo.Chave = dr["chave"].ToString().Trim();
                        loginInfo.Senha = dr["senha"].ToString().Trim();
                        loginInfo.Nome = dr["nome"].ToString().Trim();
                        // A NULL tipo_instalacao becomes an empty string instead of failing.
                        loginInfo.TipoInstalacao = dr["tipo_instalacao"] == DBNull.Value ? "" : dr["tipo_instalacao"].ToString().Trim();
                        // A NULL ordem_execucao becomes 0; any other value must parse as an int,
                        // so a stored 3 yields Ordem 3, while non-numeric text throws
                        // FormatException and aborts the read.
                        loginInfo.Ordem = dr["ordem_execucao"] == DBNull.Value ? 0 : int.Parse(dr["ordem_execucao"].ToString());

                        lstLogin.Add(loginInfo);
                    }
                    // The reader is closed before returning, so the list is complete and no reader
                    // stays open.
                    dr.Close();
                }

                return lstLogin;
            }
            catch (Exception erro)
            {
                // Failures reach the caller unwrapped, as the original exception object.
                throw erro;
            }
        }

        /// <summary>
        /// Returns every login sorted by ordem_execucao, each mapped exactly as in the chave
        /// overload; an empty table gives an empty list.
        /// </summary>
        public static List<LoginInfo> ObterListaLogin()
        {
            List<LoginInfo> lstLogin = new List<LoginInfo>();

            try
            {


                // The parameter array is null because SQL_SELECT has no placeholders.
                using (SQLiteDataReader dr = SQLiteHelper.ExecuteReader(SQLiteHelper.CONN_STRING, CommandType.Text, SQL_SELECT, null))
                {
                    while (dr.Read())
                    {
                        LoginInfo loginInfo = new LoginInfo();
                        loginInfo.Id = int.Parse(dr["id"].ToString());
                        loginInfo.Chave = dr["chave"].ToString().Trim();
                        loginInfo.Senha = dr["senha"].ToString().Trim();
                        loginInfo.Nome = dr["nome"].ToString().Trim();
                        loginInfo.TipoInstalacao = dr["tipo_instalacao"] == DBNull.Value ? "" : dr["tipo_instalacao"].ToString().Trim();
                        loginInfo.Ordem = dr["ordem_execucao"] == DBNull.Value ? 0 : int.Parse(dr["ordem_execucao"].ToString());

                        lstLogin.Add(loginInfo);
                    }
                    dr.Close();
                }

                return lstLogin;
            }
            catch (Exception erro)
            {
                throw erro;
            }

        }

        /// <summary>
        /// Returns one login for a chave, or null when no row matches, so callers must check for
        /// null.
        /// </summary>
        public static LoginInfo GetLoginPeloChave(string chave)
        {
            LoginInfo loginInfo = null;

            try
            {
                SQLiteParameter[] parms =
                {
                    new SQLiteParameter(PARM_CHAVE, DbType.String)
                };

                parms[0].Value = chave;

                using (SQLiteDataReader dr = SQLiteHelper.ExecuteReader(SQLiteHelper.CONN_STRING, CommandType.Text, SQL_SELECT_CHAVE, parms))
                {
                    // Every row read overwrites loginInfo, so if two rows share the chave, the
                    // last one read is returned; with one match the loop runs once.
                    while (dr.Read())
                    {
                        loginInfo = new LoginInfo();
                        loginInfo.Id = int.Parse(dr["id"].ToString());
                        loginInfo.Chave = dr["chave"].ToString().Trim();
                        loginInfo.Senha = dr["senha"].ToString().Trim();
                        loginInfo.Nome = dr["nome"].ToString().Trim();
                        loginInfo.TipoInstalacao = dr["tipo_instalacao"] == DBNull.Value ? "" : dr["tipo_instalacao"].ToString().Trim();
                        loginInfo.Ordem = dr["ordem_execucao"] == DBNull.Value ? 0 : int.Parse(dr["ordem_execucao"].ToString());
                    }
                    dr.Close();
                }

                return loginInfo;
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        /// <summary>
        /// Returns the login with this id, or null when there is none.
        /// </summary>
        public static LoginInfo GetLoginPeloID(int id)
        {
            LoginInfo loginInfo = null;

            try
            {
                SQLiteParameter[] parms =
                {
                    new SQLiteParameter(PARM_ID, DbType.Int32)
                };

                parms[0].Value = id;

                using (SQLiteDataReader dr = SQLiteHelper.ExecuteReader(SQLiteHelper.CONN_STRING, CommandType.Text, SQL_SELECT_ID, parms))
                {
                    // The loop keeps the last row read, so any further row would replace the
                    // first, and an empty result leaves the initial null.
                    while (dr.Read())
                    {
                        loginInfo = new LoginInfo();
                        loginInfo.Id = int.Parse(dr["id"].ToString());
                        loginInfo.Chave = dr["chave"].ToString().Trim();
                        loginInfo.Senha = dr["senha"].ToString().Trim();
                        loginInfo.Nome = dr["nome"].ToString().Trim();
                        loginInfo.TipoInstalacao = dr["tipo_instalacao"] == DBNull.Value ? "" : dr["tipo_instalacao"].ToString().Trim();
                        loginInfo.Ordem = dr["ordem_execucao"] == DBNull.Value ? 0 : int.Parse(dr["ordem_execucao"].ToString());
                    }
                    dr.Close();
                }

                return loginInfo;
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }


        /// <summary>
        /// Inserts a login from its chave, senha, nome and tipo_instalacao; context.Id and
        /// context.Ordem are not read.
        /// </summary>
        public static void Incluir(LoginInfo context)
        {
            // The assignments below fill this array by index, so entries and assignments must
            // change together.
            SQLiteParameter[] spParms =
                    {
                        new SQLiteParameter(PARM_CHAVE ,DbType.String),
                        new SQLiteParameter(PARM_SENHA ,DbType.String),
                        new SQLiteParameter(PARM_NOME ,DbType.String),
                        new SQLiteParameter(PARM_TIPO_INSTALACAO ,DbType.String)
                    };

            spParms[0].Value = context.Chave;
            spParms[1].Value = context.Senha;
            spParms[2].Value = context.Nome;
            spParms[3].Value = context.TipoInstalacao;

            try
            {
                SQLiteHelper.ExecuteNonQuery(SQLiteHelper.CONN_STRING,
                                                CommandType.Text,
                                                SQL_INSERT,
                                                spParms);


            }
            catch (Exception erro)
            {
                // Wraps the failure in a plain Exception, keeping only the original message after
                // the prefix.
                throw new Exception("Erro incluindo Log : " + erro.Message);
            }
        }

        /// <summary>
        /// Updates the login whose id is context.Id; when no row has that id, the UPDATE changes
        /// nothing.
        /// </summary>
        public static void Alterar(LoginInfo context)
        {
            SQLiteParameter[] spParms =
                    {
                        new SQLiteParameter(PARM_CHAVE ,DbType.String),
                        new SQLiteParameter(PARM_SENHA ,DbType.String),
                        new SQLiteParameter(PARM_NOME ,DbType.String),
                        new SQLiteParameter(PARM_TIPO_INSTALACAO ,DbType.String),
                        new SQLiteParameter(PARM_ID ,DbType.Int32)
                    };

            spParms[0].Value = context.Chave;
            spParms[1].Value = context.Senha;
            spParms[2].Value = context.Nome;
            spParms[3].Value = context.TipoInstalacao;
            // Id only selects the row and is never written, so a login's id stays fixed across
            // edits.
            spParms[4].Value = context.Id;

            try
            {
                SQLiteHelper.ExecuteNonQuery(SQLiteHelper.CONN_STRING,
                                                CommandType.Text,
                                                SQL_UPDATE,
                                                spParms);
            }
            catch (Exception erro)
            {
                throw new Exception("Erro alterando Login : " + erro.Message);
            }

        }

        /// <summary>
        /// Removes a login and every row keyed to its id in log and destinatario, passing one
        /// shared parameter array to all three statements.
        /// </summary>
        public static void Excluir(int Id)
        {
            SQLiteParameter[] parms =
                {
                    new SQLiteParameter(PARM_ID, DbType.Int32)
                };

            parms[0].Value = Id;

            try
            {
                // Log rows go first, then destinatario rows, and the login row last, each in its
                // own helper call; if a later call throws, rows already deleted stay deleted.
                SQLiteHelper.ExecuteNonQuery(SQLiteHelper.CONN_STRING,
                                                CommandType.Text,
                                                SQL_DELETE_LOG,
                                                parms);


                SQLiteHelper.ExecuteNonQuery(SQLiteHelper.CONN_STRING,
                                                CommandType.Text,
                                                SQL_DELETE_DESTINATARIOS,
                                                parms);


                SQLiteHelper.ExecuteNonQuery(SQLiteHelper.CONN_STRING,
                                                CommandType.Text,
                                                SQL_DELETE_LOGIN,
                                                parms);
            }
            catch (Exception erro)
            {
                // One message covers all three deletes, so only the driver message after the
                // prefix tells which statement failed.
                throw new Exception("Erro excluindo Login : " + erro.Message);
            }
        }

        /// <summary>
        /// Sets ordem_execucao for the login rows with the given chave, which moves them within the
        /// list returned by ObterListaLogin().
        /// </summary>
        public static void AlterarOrdem(string chave, int ordem)
        {
            // Keyed by chave, not id, so every row sharing that chave gets the same order, and a
            // chave with no row updates nothing.
            String sql =            
           "UPDATE login SET " +   
           "ordem_execucao=@ordem_execucao " +          
           "WHERE chave=@chave";

            SQLiteParameter[] spParms =
                    {
                        new SQLiteParameter(PARM_CHAVE ,DbType.String),
                        new SQLiteParameter(PARM_ORDEM_EXECUCAO ,DbType.Int32)
                    };

            // For example, chave "ABC" with ordem 2 places that login after any with orders 0 or 1
            // in the sorted list.
            spParms[0].Value = chave;
            spParms[1].Value = ordem;
      

            try
            {
                SQLiteHelper.ExecuteNonQuery(SQLiteHelper.CONN_STRING,
                                                CommandType.Text,
                                                sql,
                                                spParms);
            }
            catch (Exception erro)
            {
                throw new Exception("Erro alterando Login : " + erro.Message);
            }
            
        }

    }
}
