/*
 * Defines two plain property bags for one communication-file record, with no logic in either.
 * ArqcomInfo holds the stored fields, and ArqcomDTO repeats them and adds a control field name and
 * a selection flag. Unset DateTime properties stay at DateTime.MinValue and unset strings stay
 * null.
 */
using System;

namespace ComunicaCoreSQLite.DAO
{
    public class ArqcomInfo
    {
        public ArqcomInfo() { }

        public int idArqcom { get; set; }
        public string cdCliente { get; set; }
        public string cdUsucom { get; set; }
        public string cdServico { get; set; }
        public string cdEncode { get; set; }
        public string nmArqcom { get; set; }
        public DateTime dtArqcomIncl { get; set; }
        public DateTime dtArqcomInativado { get; set; }
        public int idMetodo { get; set; }
    }

    public class ArqcomDTO
    {
        public ArqcomDTO() { }

        public int idArqcom { get; set; }
        public string cdCliente { get; set; }
        public string cdUsucom { get; set; }
        public string cdServico { get; set; }
        public string cdEncode { get; set; }
        public string nmArqcom { get; set; }
        public DateTime dtArqcomIncl { get; set; }
        public DateTime dtArqcomInativado { get; set; }
        public int idMetodo { get; set; }
        public string nmCampoControle { get; set; }
        /// <summary>
        /// Selection flag that ArqcomDTO has and ArqcomInfo does not.
        /// </summary>
        public Boolean checkedMark { get; set; }
    }
}
