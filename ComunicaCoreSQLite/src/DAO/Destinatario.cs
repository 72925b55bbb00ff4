/*
 * Reads and writes rows of the SQLite destinatario table and maps them to DestinatarioInfo
 * objects. Every query is parameterized: each method builds a SQLiteParameter array whose names
 * come from the PARM_ constants, fills it by index from its arguments or from the passed object,
 * and hands the SQL and array to SQLiteHelper together with SQLiteHelper.CONN_STRING. Readers copy
 * columns one field at a time, trimming text and passing most values through Converte. List
 * methods append one object per row, while the single-object getters keep only the last row read
 * and return null when nothing matches. Incluir always stores rows as inactive, so the lists
 * filtered on the active flag leave them out until Alterar writes IdMetodoAtivo as true.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using ComunicaCoreSQLite.Dominio;
using System.Data;

namespace ComunicaCoreSQLite.DAO
{
    /// <summary>
    /// All members are static or const and no state is kept between calls, so each method stands
    /// alone and the methods may be called in any order.
    /// </summary>
    public class Destinatario
    {
        #region constantes

        //CONSTANTES DE LEITURA
        public const string SQL_SELECT_ALL = "SELECT id, chavedest, nome, tipo_conversao, dir_envio, dir_recebimento, cd_origem, nm_metodo, id_metodo, cd_metodo_extensao, id_metodo_ativo, id_existe_cfg_controle FROM destinatario WHERE id_metodo_ativo=@id_metodo_ativo ORDER BY chavedest";
        /// <summary>
        /// A reader that indexes a column by name needs that column in the SELECT list, so any
        /// column mapped by a reader using this text must be listed here.
        /// </summary>
        public const string SQL_SELECT_ID = "SELECT id, chavedest, nome, tipo_conversao, dir_envio, dir_recebimento, cd_origem, nm_metodo, id_metodo, cd_metodo_extensao, id_metodo_ativo, id_existe_cfg_controle, id_envia_arquivo FROM destinatario WHERE id=@id and id_metodo_ativo=@id_metodo_ativo ORDER BY chavedest";
        /// <summary>
        /// Same columns as SQL_SELECT_ID but without the active filter, so both active and inactive
        /// rows of the id are returned.
        /// </summary>
        public const string SQL_SELECT_TREEVIEW = "SELECT id, chavedest, nome, tipo_conversao, dir_envio, dir_recebimento, cd_origem, nm_metodo, id_metodo, cd_metodo_extensao, id_metodo_ativo, id_existe_cfg_controle, id_envia_arquivo FROM destinatario WHERE id=@id ORDER BY chavedest";
        /// <summary>
        /// Narrowest lookup, requiring the id, key and method number together; it is the only
        /// SELECT constant that lists id_imprime_etiqueta and dir_impressora, which
        /// GetDestinatario(int, string, int) reads.
        /// </summary>
        public const string SQL_SELECT_CHAVE_METODO = "SELECT id, chavedest, nome, tipo_conversao, dir_envio, dir_recebimento, cd_origem, nm_metodo, id_metodo, cd_metodo_extensao, id_imprime_etiqueta, dir_impressora, id_metodo_ativo, id_existe_cfg_controle, id_envia_arquivo  FROM destinatario WHERE id=@id and chavedest=@chavedest and id_metodo=@id_metodo ORDER BY chavedest";
        public const string SQL_SELECT_PELA_CHAVE_ENVIO = "SELECT id, chavedest, nome, tipo_conversao, dir_envio, dir_recebimento, cd_origem, nm_metodo, id_metodo, cd_metodo_extensao, id_metodo_ativo, id_envia_arquivo FROM destinatario WHERE chavedest <> @chavedest AND dir_envio=@caminho ";
        /// <summary>
        /// Same as the send variant, but the path is compared with dir_recebimento.
        /// </summary>
        public const string SQL_SELECT_PELA_CHAVE_RECEB = "SELECT id, chavedest, nome, tipo_conversao, dir_envio, dir_recebimento, cd_origem, nm_metodo, id_metodo, cd_metodo_extensao, id_metodo_ativo, id_envia_arquivo FROM destinatario WHERE chavedest <> @chavedest AND dir_recebimento=@caminho ";

        //CONSTANTES DE ATUALIZAÇÃO
        public const string SQL_UPDATE = "UPDATE destinatario SET nome=@nome, tipo_conversao=@tipo_conversao, dir_envio=@dir_envio, dir_recebimento=@dir_recebimento, cd_origem=@cd_origem, nm_metodo=@nm_metodo, cd_metodo_extensao=@cd_metodo_extensao, id_imprime_etiqueta=@id_imprime_etiqueta, dir_impressora=@dir_impressora, id_metodo_ativo=@id_metodo_ativo, id_existe_cfg_controle=@id_existe_cfg_controle, id_envia_arquivo=@id_envia_arquivo WHERE id=@id and chavedest=@chavedest and id_metodo=@id_metodo";

        /// <summary>
        /// There is no id_metodo condition, so one call removes every row with that id and key,
        /// whatever its method number.
        /// </summary>
        public const string SQL_DELETE = "DELETE FROM destinatario WHERE id=@id AND chavedest=@chavedest";

        //PARAMETROS - PARM_NOMECAMPOTABELA
        public const string PARM_ID = "@id";
        public const string PARM_CHAVEDEST = "@chavedest";
        public const string PARM_NOME = "@nome";
        public const string PARM_TIPO_CONVERSAO = "@tipo_conversao";
        public const string PARM_DIRENVIO = "@dir_envio";
        public const string PARM_DIRRECEB = "@dir_recebimento";
        public const string PARM_CD_ORIGEM = "@cd_origem";
        public const string PARM_ID_METODO = "@id_metodo";
        public const string PARM_NM_METODO = "@nm_metodo";
        public const string PARM_CD_METODO_EXTENSAO = "@cd_metodo_extensao";
        public const string PARM_ID_IMPRIME_ETIQUETA = "@id_imprime_etiqueta";
        public const string PARM_DIRIMPRESSORA = "@dir_impressora";
        public const string PARM_ID_METODO_ATIVO = "@id_metodo_ativo";
        public const string PARM_ID_EXISTE_CFG_CONTROLE = "@id_existe_cfg_controle";
        public const string PARM_ID_ENVIA_ARQUIVO = "@id_envia_arquivo";
        /// <summary>
        /// Used only by the two directory lookups, where it carries the path compared with
        /// dir_envio or dir_recebimento.
        /// </summary>
        public const string PARM_CAMINHO = "@caminho";

        #endregion

        #region métodos utilitários


        /// <summary>
        /// Chooses the origin filter in ListaDestinatario(LoginInfo, tpProcesso, bool): Enviar
        /// keeps rows whose cd_origem equals the login's installation type, and Receber keeps rows
        /// whose cd_origem differs from it.
        /// </summary>
        public enum tpProcesso
        {
            Enviar,
            Receber
        }


        #endregion

        /// <summary>
        /// Returns at most one object: when several rows match, the loop overwrites iObj and the
        /// last row read wins, and when none match, null is returned. Only the exact string "E"
        /// selects the send-directory query; any other value, including null or a lowercase "e",
        /// searches the receive directory. IdExisteCfgControle and the printing fields are not
        /// assigned here.
        /// </summary>
        public static DestinatarioInfo GetDiretorioDestinatario(int id /* ID DA EMPRESA */
                                               , string chave /* CHAVE DO METODO */
                                               , string caminho
                                               , string tipo)
        {
            string SQL = "";

            if (tipo == "E")
            {
                SQL = SQL_SELECT_PELA_CHAVE_ENVIO;
            }
            else
            {
                SQL = SQL_SELECT_PELA_CHAVE_RECEB;
            }

            SQLiteParameter[] Parameters = {
				new SQLiteParameter(PARM_ID, DbType.Int32),
				new SQLiteParameter(PARM_CHAVEDEST, DbType.String),
                new SQLiteParameter(PARM_CAMINHO, DbType.String)};

            Parameters[0].Value = id;
            Parameters[1].Value = chave;
            Parameters[2].Value = caminho;
            DestinatarioInfo iObj = null;

            try
            {
                using (SQLiteDataReader dr = SQLiteHelper.ExecuteReader(SQLiteHelper.CONN_STRING, CommandType.Text, SQL, Parameters))
                {
                    // Rows arrive in chavedest order, and each pass replaces iObj instead of
                    // collecting it, so only the final row survives.
                    while (dr.Read())
                    {
                        iObj = new DestinatarioInfo();
                        // A DBNull id becomes an empty string, which int.Parse rejects with a
                        // FormatException; text columns read through ToString become empty strings
                        // instead of failing.
                        iObj.Id = int.Parse(dr["id"].ToString());
                        iObj.ChaveDest = dr["chavedest"].ToString().Trim();
                        iObj.Nome = dr["nome"].ToString().Trim();
                        iObj.TipoConversao = Converte.ConverterParaString(dr["tipo_conversao"]).Trim();
                        iObj.Direnvio = Converte.ConverterParaString(dr["dir_envio"]).Trim();
                        iObj.Dirreceb = Converte.ConverterParaString(dr["dir_recebimento"]).Trim();
                        iObj.CdOrigem = Converte.ConverterParaString(dr["cd_origem"]).Trim();
                        iObj.IdMetodo = Converte.ConverterParaInteiro(dr["id_metodo"]);
                        iObj.NmMetodo = Converte.ConverterParaString(dr["nm_metodo"]).Trim();
                        iObj.CdMetodoExtensao = Converte.ConverterParaString(dr["cd_metodo_extensao"]).Trim();
                        iObj.IdMetodoAtivo = Converte.ConverterParaBoolean(dr["id_metodo_ativo"]);
                        iObj.IdEnviaArquivo = Converte.ConverterParaBoolean(dr["id_envia_arquivo"]);
                    }
                    dr.Close();
                }
                return iObj;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Loads every row of the given id whose active flag equals id_ativo, sorted by key. With
        /// the default of true only active rows come back, and passing false returns only inactive
        /// rows, not all of them. When nothing matches, an empty list is returned, never null.
        /// </summary>
        public static List<DestinatarioInfo> ListaDestinatario(int id, bool id_ativo = true)
        {
            List<DestinatarioInfo> listagemDestinatario = new List<DestinatarioInfo>();
            DestinatarioInfo iObj = null;
            SQLiteParameter[] Parameters = {
				new SQLiteParameter(PARM_ID, DbType.Int32),
                new SQLiteParameter(PARM_ID_METODO_ATIVO, DbType.Boolean)
            };

            Parameters[0].Value = id;
            Parameters[1].Value = id_ativo;

            try
            {
                using (SQLiteDataReader dr = SQLiteHelper.ExecuteReader(SQLiteHelper.CONN_STRING, CommandType.Text, SQL_SELECT_ID, Parameters))
                {
                    while (dr.Read())
                    {
                        iObj = new DestinatarioInfo();
                        iObj.Id = int.Parse(dr["id"].ToString());
                        iObj.ChaveDest = dr["chavedest"].ToString().Trim();
                        iObj.Nome = dr["nome"].ToString().Trim();
                        iObj.TipoConversao = Converte.ConverterParaString(dr["tipo_conversao"]).Trim();
                        iObj.Direnvio = Converte.ConverterParaString(dr["dir_envio"]).Trim();
                        iObj.Dirreceb = Converte.ConverterParaString(dr["dir_recebimento"]).Trim();
                        iObj.CdOrigem = Converte.ConverterParaString(dr["cd_origem"]).Trim();
                        iObj.IdMetodo = Converte.ConverterParaInteiro(dr["id_metodo"]);
                        iObj.NmMetodo = Converte.ConverterParaString(dr["nm_metodo"]).Trim();
                        iObj.CdMetodoExtensao = Converte.ConverterParaString(dr["cd_metodo_extensao"]).Trim();
                        iObj.IdMetodoAtivo = Converte.ConverterParaBoolean(dr["id_metodo_ativo"]);
                        iObj.IdEnviaArquivo = Converte.ConverterParaBoolean(dr["id_envia_arquivo"]);
                        listagemDestinatario.Add(iObj);
                    }
                    dr.Close();
                }

                return listagemDestinatario;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists the rows of login.Id split by origin: tipo decides the text of the WHERE clause,
        /// and login.TipoInstalacao supplies the value compared with cd_origem. Rows whose
        /// cd_origem is 'A' pass both filters, so they appear for Enviar and for Receber alike.
        /// </summary>
        public static List<DestinatarioInfo> ListaDestinatario(LoginInfo login, tpProcesso tipo, bool id_ativo = true)
        {


            // @1 is a text placeholder that is replaced before execution, not a bound parameter,
            // and it is absent from the parameter array; each branch below replaces it, so it
            // never reaches SQLite.
            string SQL = "SELECT id, chavedest, nome, tipo_conversao, dir_envio, dir_recebimento, cd_origem, nm_metodo, id_metodo, cd_metodo_extensao,id_metodo_ativo, id_existe_cfg_controle, id_envia_arquivo FROM destinatario WHERE id=@id and @1 and id_metodo_ativo=@id_metodo_ativo ORDER BY chavedest";
            if (tipo == tpProcesso.Enviar)
            {
                // Example: with TipoInstalacao "X", Enviar keeps the rows whose cd_origem is 'X'
                // or 'A'.
                SQL = SQL.Replace("@1", "(cd_origem = @cd_origem OR cd_origem='A')");
            }
            else
            {
                // With TipoInstalacao "X", Receber keeps every row whose cd_origem is not 'X',
                // plus the 'A' rows; a NULL cd_origem makes both comparisons NULL, so such rows
                // are left out in either branch.
                SQL = SQL.Replace("@1", "(cd_origem <> @cd_origem OR cd_origem='A')");
            }

            List<DestinatarioInfo> listagemDestinatario = new List<DestinatarioInfo>();
            DestinatarioInfo iObj = null;
            SQLiteParameter[] Parameters = {
				new SQLiteParameter(PARM_ID, DbType.Int32),
                new SQLiteParameter(PARM_CD_ORIGEM, DbType.String),
                new SQLiteParameter(PARM_ID_METODO_ATIVO, DbType.Boolean)
            };

            // login must not be null: this access sits outside the try block, and a null login
            // throws NullReferenceException here. Its Id selects the rows and its TipoInstalacao
            // fills @cd_origem.
            Parameters[0].Value = login.Id;
            Parameters[1].Value = login.TipoInstalacao;
            Parameters[2].Value = id_ativo;

            try
            {
                using (SQLiteDataReader dr = SQLiteHelper.ExecuteReader(SQLiteHelper.CONN_STRING, CommandType.Text, SQL, Parameters))
                {
                    while (dr.Read())
                    {
                        iObj = new DestinatarioInfo();
                        iObj.Id = int.Parse(dr["id"].ToString());
                        iObj.ChaveDest = dr["chavedest"].ToString().Trim();
                        iObj.Nome = dr["nome"].ToString().Trim();
                        iObj.TipoConversao = Converte.ConverterParaString(dr["tipo_conversao"]).Trim();
                        iObj.Direnvio = Converte.ConverterParaString(dr["dir_envio"]).Trim();
                        iObj.Dirreceb = Converte.ConverterParaString(dr["dir_recebimento"]).Trim();
                        iObj.CdOrigem = Converte.ConverterParaString(dr["cd_origem"]).Trim();
                        iObj.IdMetodo = Converte.ConverterParaInteiro(dr["id_metodo"]);
                        iObj.NmMetodo = Converte.ConverterParaString(dr["nm_metodo"]).Trim();
                        iObj.CdMetodoExtensao = Converte.ConverterParaString(dr["cd_metodo_extensao"]).Trim();
                        iObj.IdMetodoAtivo = Converte.ConverterParaBoolean(dr["id_metodo_ativo"]);
                        iObj.IdEnviaArquivo = Converte.ConverterParaBoolean(dr["id_envia_arquivo"]);
                        listagemDestinatario.Add(iObj);
                    }
                    dr.Close();
                }

                return listagemDestinatario;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns only the key, method number and two flags for rows of the id whose cd_origem
        /// differs from the argument and whose active flag is nonzero; all other DestinatarioInfo
        /// fields, Id included, are left unassigned.
        /// </summary>
        public static List<DestinatarioInfo> ListaDestinatarioFiltro(int id, string cd_origem)
        {
            // The bare id_metodo_ativo condition keeps rows whose stored value is true to SQLite
            // (nonzero); 0 and NULL are excluded. Unlike the LoginInfo overload there is no
            // cd_origem='A' branch, so 'A' rows are dropped only when the argument itself is 'A'.
            string SQL = "SELECT chavedest, nm_metodo, id_metodo, id_existe_cfg_controle, id_envia_arquivo  FROM destinatario WHERE id=@id AND cd_origem <> @cd_origem AND id_metodo_ativo ORDER by chavedest";
            List<DestinatarioInfo> listagemDestinatario = new List<DestinatarioInfo>();
            DestinatarioInfo iObj = null;
            SQLiteParameter[] Parameters = {
				new SQLiteParameter(PARM_ID, DbType.Int32),
                new SQLiteParameter(PARM_CD_ORIGEM, DbType.String)};

            Parameters[0].Value = id;
            Parameters[1].Value = cd_origem;

            try
            {
                using (SQLiteDataReader dr = SQLiteHelper.ExecuteReader(SQLiteHelper.CONN_STRING, CommandType.Text, SQL, Parameters))
                {
                    while (dr.Read())
                    {
                        iObj = new DestinatarioInfo();
                        iObj.ChaveDest = dr["chavedest"].ToString().Trim();
                        // Display text joins the key and the method name, each trimmed first:
                        // chavedest "K1  " and nm_metodo "M2" give "K1 (M2)".
                        iObj.Chaveselecao = dr["chavedest"].ToString().Trim() + " (" + dr["nm_metodo"].ToString().Trim() + ")";
                        iObj.IdMetodo = Converte.ConverterParaInteiro(dr["id_metodo"]);
                        iObj.IdExisteCfgControle = Converte.ConverterParaBoolean(dr["id_existe_cfg_controle"]);
                        iObj.IdEnviaArquivo = Converte.ConverterParaBoolean(dr["id_envia_arquivo"]);
                        listagemDestinatario.Add(iObj);
                    }
                    dr.Close();
                }

                return listagemDestinatario;
            }
            catch (Exception e)
            {
                throw e;
            }
        }



        /// <summary>
        /// Returns every row of the id, active and inactive alike, sorted by key; among the methods
        /// that load full rows into a list, it is the only one that also copies
        /// id_existe_cfg_controle.
        /// </summary>
        public static List<DestinatarioInfo> ListaDestinatarioTreeView(int id)
        {
            List<DestinatarioInfo> listagemDestinatario = new List<DestinatarioInfo>();
            DestinatarioInfo iObj = null;
            SQLiteParameter[] Parameters = {
				new SQLiteParameter(PARM_ID, DbType.Int32),
            };

            Parameters[0].Value = id;

            try
            {
                using (SQLiteDataReader dr = SQLiteHelper.ExecuteReader(SQLiteHelper.CONN_STRING, CommandType.Text, SQL_SELECT_TREEVIEW, Parameters))
                {
                    while (dr.Read())
                    {
                        iObj = new DestinatarioInfo();
                        iObj.Id = int.Parse(dr["id"].ToString());
                        iObj.ChaveDest = dr["chavedest"].ToString().Trim();
                        iObj.Nome = dr["nome"].ToString().Trim();
                        iObj.TipoConversao = Converte.ConverterParaString(dr["tipo_conversao"]).Trim();
                        iObj.Direnvio = Converte.ConverterParaString(dr["dir_envio"]).Trim();
                        iObj.Dirreceb = Converte.ConverterParaString(dr["dir_recebimento"]).Trim();
                        iObj.CdOrigem = Converte.ConverterParaString(dr["cd_origem"]).Trim();
                        iObj.IdMetodo = Converte.ConverterParaInteiro(dr["id_metodo"]);
                        iObj.NmMetodo = Converte.ConverterParaString(dr["nm_metodo"]).Trim();
                        iObj.CdMetodoExtensao = Converte.ConverterParaString(dr["cd_metodo_extensao"]).Trim();
                        iObj.IdExisteCfgControle = Converte.ConverterParaBoolean(dr["id_existe_cfg_controle"]);
                        iObj.IdMetodoAtivo = Converte.ConverterParaBoolean(dr["id_metodo_ativo"]);
                        iObj.IdEnviaArquivo = Converte.ConverterParaBoolean(dr["id_envia_arquivo"]);
                        listagemDestinatario.Add(iObj);
                    }
                    dr.Close();
                }

                return listagemDestinatario;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Inserts one row built from context, with all fifteen columns supplied explicitly.
        /// </summary>
        public static void Incluir(DestinatarioInfo context)
        {
            // The column list, the VALUES tokens and the array below must stay in step: each token
            // needs a parameter of the same name, and each index assigned below must point at the
            // parameter meant for that property.
            string SQL = "INSERT INTO destinatario( id, chavedest, nome, tipo_conversao, dir_envio, dir_recebimento, cd_origem, nm_metodo, id_metodo, cd_metodo_extensao, id_imprime_etiqueta, dir_impressora, id_metodo_ativo, id_existe_cfg_controle, id_envia_arquivo ) VALUES ( @id, @chavedest, @nome, @tipo_conversao, @dir_envio, @dir_recebimento, @cd_origem, @nm_metodo, @id_metodo, @cd_metodo_extensao, @id_imprime_etiqueta, @dir_impressora, @id_metodo_ativo, @id_existe_cfg_controle, @id_envia_arquivo )";

            SQLiteParameter[] Parameters = {
				new SQLiteParameter(PARM_ID, DbType.Int32),
				new SQLiteParameter(PARM_CHAVEDEST, DbType.String),
				new SQLiteParameter(PARM_NOME, DbType.String),
				new SQLiteParameter(PARM_TIPO_CONVERSAO, DbType.String),
				new SQLiteParameter(PARM_DIRENVIO, DbType.String),
				new SQLiteParameter(PARM_DIRRECEB, DbType.String),
				new SQLiteParameter(PARM_CD_ORIGEM, DbType.String),
				new SQLiteParameter(PARM_NM_METODO, DbType.String),
				new SQLiteParameter(PARM_ID_METODO, DbType.Int32),
				new SQLiteParameter(PARM_CD_METODO_EXTENSAO, DbType.String),
                new SQLiteParameter(PARM_ID_IMPRIME_ETIQUETA, DbType.Boolean),
                new SQLiteParameter(PARM_DIRIMPRESSORA, DbType.String),
				new SQLiteParameter(PARM_ID_METODO_ATIVO, DbType.Boolean),
                new SQLiteParameter(PARM_ID_EXISTE_CFG_CONTROLE, DbType.Boolean),
                new SQLiteParameter(PARM_ID_ENVIA_ARQUIVO, DbType.Boolean)
            };

            Parameters[0].Value = context.Id;
            Parameters[1].Value = context.ChaveDest;
            Parameters[2].Value = context.Nome;
            Parameters[3].Value = context.TipoConversao;
            Parameters[4].Value = context.Direnvio;
            Parameters[5].Value = context.Dirreceb;
            Parameters[6].Value = context.CdOrigem;
            Parameters[7].Value = context.NmMetodo;
            Parameters[8].Value = context.IdMetodo;
            Parameters[9].Value = context.CdMetodoExtensao;
            Parameters[10].Value = context.IdImprimeEtiqueta;
            Parameters[11].Value = context.Dirimpressora;
            // The active flag is written as false whatever context.IdMetodoAtivo holds, so a new
            // row is missing from ListaDestinatario with the default id_ativo and from
            // ListaDestinatarioFiltro until Alterar stores true.
            Parameters[12].Value = false;
            Parameters[13].Value = context.IdExisteCfgControle;
            Parameters[14].Value = context.IdEnviaArquivo;

            try
            {
                SQLiteHelper.ExecuteNonQuery(SQLiteHelper.CONN_STRING
                                              , CommandType.Text
                                              , SQL, Parameters);
            }
            catch (Exception e)
            {
                // Callers receive a System.Exception whose message is this prefix followed by the
                // provider's message; the caught exception is not attached as the inner exception.
                throw new Exception("Erro incluindo Destinatario : " + e.Message);
            }
        }

        /// <summary>
        /// Updates the row identified by context.Id, ChaveDest and IdMetodo and overwrites every
        /// other column with the values in context, including the active flag; after Incluir, this
        /// is the only method here that can set that flag to true.
        /// </summary>
        public static void Alterar(DestinatarioInfo context)
        {
            // The array order differs from the token order in SQL_UPDATE, which works because
            // binding is by name; what must agree is each index below with the parameter created
            // at that position, so index 9 is @chavedest and index 14 is @id.
            SQLiteParameter[] Parameters = {				
				new SQLiteParameter(PARM_NOME, DbType.String),
				new SQLiteParameter(PARM_TIPO_CONVERSAO, DbType.String),
				new SQLiteParameter(PARM_DIRENVIO, DbType.String),
				new SQLiteParameter(PARM_DIRRECEB, DbType.String),
				new SQLiteParameter(PARM_CD_ORIGEM, DbType.String),
				new SQLiteParameter(PARM_NM_METODO, DbType.String),
				new SQLiteParameter(PARM_CD_METODO_EXTENSAO, DbType.String),
                new SQLiteParameter(PARM_ID_IMPRIME_ETIQUETA, DbType.Boolean),
                new SQLiteParameter(PARM_DIRIMPRESSORA, DbType.String),
				new SQLiteParameter(PARM_CHAVEDEST, DbType.String),
                new SQLiteParameter(PARM_ID_METODO, DbType.Int32),
                new SQLiteParameter(PARM_ID_METODO_ATIVO, DbType.Boolean),
                new SQLiteParameter(PARM_ID_EXISTE_CFG_CONTROLE, DbType.Boolean),
                new SQLiteParameter(PARM_ID_ENVIA_ARQUIVO, DbType.Boolean),
                new SQLiteParameter(PARM_ID, DbType.Int32)
            };
            
            Parameters[0].Value = context.Nome;
            Parameters[1].Value = context.TipoConversao;
            Parameters[2].Value = context.Direnvio;
            Parameters[3].Value = context.Dirreceb;
            Parameters[4].Value = context.CdOrigem;
            Parameters[5].Value = context.NmMetodo;
            Parameters[6].Value = context.CdMetodoExtensao;
            Parameters[7].Value = context.IdImprimeEtiqueta;
            Parameters[8].Value = context.Dirimpressora;
            Parameters[9].Value = context.ChaveDest;
            Parameters[10].Value = context.IdMetodo;
            Parameters[11].Value = context.IdMetodoAtivo;
            Parameters[12].Value = context.IdExisteCfgControle;
            Parameters[13].Value = context.IdEnviaArquivo;            
            Parameters[14].Value = context.Id;

            try
            {
                // The affected-row count is not checked, so a context whose key triple matches no
                // row returns normally and nothing changes.
                SQLiteHelper.ExecuteNonQuery(SQLiteHelper.CONN_STRING
                                             , CommandType.Text
                                             , SQL_UPDATE, Parameters);
            }
            catch (Exception e)
            {
                throw new Exception("Erro alterando Destinatario : " + e.Message);
            }
        }

        /// <summary>
        /// Deletes all rows with this id and key, one per method number if there are several; a
        /// pair that matches nothing deletes nothing and raises no error.
        /// </summary>
        public static void Excluir(int id, string ChaveDest)
        {
            SQLiteParameter[] Parameters = { new SQLiteParameter(PARM_ID, DbType.Int32),
                                             new SQLiteParameter(PARM_CHAVEDEST, DbType.String) };
            Parameters[0].Value = id;
            Parameters[1].Value = ChaveDest;

            try
            {
                SQLiteHelper.ExecuteNonQuery(SQLiteHelper.CONN_STRING
                                             , CommandType.Text
                                             , SQL_DELETE, Parameters);
            }
            catch (Exception e)
            {
                throw new Exception("Erro excluindo Destinatario : " + e.Message);
            }
        }


        /// <summary>
        /// Looks up a row by id, key and method number, with no filter on the active flag, so
        /// inactive rows are found too. Apart from the two-argument overload, it is the only getter
        /// that reads the label-printing flag and the printer directory. Returns null when the
        /// triple matches no row.
        /// </summary>
        public static DestinatarioInfo GetDestinatario(int id, string chave, int idmetodo)
        {

            SQLiteParameter[] Parameters = {
				new SQLiteParameter(PARM_ID, DbType.Int32),
				new SQLiteParameter(PARM_CHAVEDEST, DbType.String),
                new SQLiteParameter(PARM_ID_METODO, DbType.Int32) };
            Parameters[0].Value = id;
            Parameters[1].Value = chave;
            Parameters[2].Value = idmetodo;

            DestinatarioInfo iObj = null;

            try
            {
                using (SQLiteDataReader dr = SQLiteHelper.ExecuteReader(SQLiteHelper.CONN_STRING, CommandType.Text, SQL_SELECT_CHAVE_METODO, Parameters))
                {
                    // If the triple matches several rows, each pass replaces iObj and the last row
                    // read is returned.
                    while (dr.Read())
                    {
                        iObj = new DestinatarioInfo();
                        iObj.Id = int.Parse(dr["id"].ToString());
                        iObj.ChaveDest = dr["chavedest"].ToString().Trim();
                        iObj.Nome = dr["nome"].ToString().Trim();
                        iObj.TipoConversao = Converte.ConverterParaString(dr["tipo_conversao"]).Trim();
                        iObj.Direnvio = Converte.ConverterParaString(dr["dir_envio"]).Trim();
                        iObj.Dirreceb = Converte.ConverterParaString(dr["dir_recebimento"]).Trim();
                        iObj.CdOrigem = Converte.ConverterParaString(dr["cd_origem"]).Trim();
                        iObj.IdMetodo = Converte.ConverterParaInteiro(dr["id_metodo"]);
                        iObj.NmMetodo = Converte.ConverterParaString(dr["nm_metodo"]).Trim();
                        iObj.CdMetodoExtensao = Converte.ConverterParaString(dr["cd_metodo_extensao"]).Trim();
                        iObj.IdImprimeEtiqueta = Converte.ConverterParaBoolean(dr["id_imprime_etiqueta"]);
                        iObj.Dirimpressora = Converte.ConverterParaString(dr["dir_impressora"]).Trim();
                        iObj.IdMetodoAtivo = Converte.ConverterParaBoolean(dr["id_metodo_ativo"]);
                        iObj.IdExisteCfgControle = Converte.ConverterParaBoolean(dr["id_existe_cfg_controle"]);
                        iObj.IdEnviaArquivo = Converte.ConverterParaBoolean(dr["id_envia_arquivo"]);



                    }
                    dr.Close();
                }
                return iObj;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Leaves out the method-number condition. When one key exists under several id_metodo
        /// values, ORDER BY chavedest does not order the rows that share that key, so this query
        /// does not fix which row is read last and returned.
        /// </summary>
        public static DestinatarioInfo GetDestinatario(int id, string chave)
        {
            // Selects the same columns as SQL_SELECT_CHAVE_METODO, and like that lookup it has no
            // active-flag filter.
            string SQL = "SELECT id, chavedest, nome, tipo_conversao, dir_envio, dir_recebimento, cd_origem, nm_metodo, id_metodo, cd_metodo_extensao, id_imprime_etiqueta, dir_impressora, id_metodo_ativo, id_existe_cfg_controle, id_envia_arquivo FROM destinatario WHERE id=@id and chavedest=@chavedest  ORDER BY chavedest";

            SQLiteParameter[] Parameters = {
				new SQLiteParameter(PARM_ID, DbType.Int32),
				new SQLiteParameter(PARM_CHAVEDEST, DbType.String)};
            Parameters[0].Value = id;
            Parameters[1].Value = chave;

            DestinatarioInfo iObj = null;

            try
            {
                using (SQLiteDataReader dr = SQLiteHelper.ExecuteReader(SQLiteHelper.CONN_STRING, CommandType.Text, SQL, Parameters))
                {
                    while (dr.Read())
                    {
                        iObj = new DestinatarioInfo();
                        iObj.Id = int.Parse(dr["id"].ToString());
                        iObj.ChaveDest = dr["chavedest"].ToString().Trim();
                        iObj.Nome = dr["nome"].ToString().Trim();
                        iObj.TipoConversao = Converte.ConverterParaString(dr["tipo_conversao"]).Trim();
                        iObj.Direnvio = Converte.ConverterParaString(dr["dir_envio"]).Trim();
                        iObj.Dirreceb = Converte.ConverterParaString(dr["dir_recebimento"]).Trim();
                        iObj.CdOrigem = Converte.ConverterParaString(dr["cd_origem"]).Trim();
                        iObj.IdMetodo = Converte.ConverterParaInteiro(dr["id_metodo"]);
                        iObj.NmMetodo = Converte.ConverterParaString(dr["nm_metodo"]).Trim();
                        iObj.CdMetodoExtensao = Converte.ConverterParaString(dr["cd_metodo_extensao"]).Trim();
                        iObj.IdImprimeEtiqueta = Converte.ConverterParaBoolean(dr["id_imprime_etiqueta"]);
                        iObj.Dirimpressora = Converte.ConverterParaString(dr["dir_impressora"]).Trim();
                        iObj.IdMetodoAtivo = Converte.ConverterParaBoolean(dr["id_metodo_ativo"]);
                        iObj.IdExisteCfgControle = Converte.ConverterParaBoolean(dr["id_existe_cfg_controle"]);
                        iObj.IdEnviaArquivo = Converte.ConverterParaBoolean(dr["id_envia_arquivo"]);

                    }
                    dr.Close();
                }
                return iObj;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
