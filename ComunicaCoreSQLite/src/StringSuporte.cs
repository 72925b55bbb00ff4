using System.Globalization;
using Microsoft.VisualBasic;

namespace ComunicaCoreSQLite
{
    public class StringSuporte
    {
        /// <summary>
        /// Wraps the text in single quotes and doubles embedded quotes, e.g. O'Neil becomes
        /// 'O''Neil'; a null argument throws.
        /// </summary>
        public static string Plic(string argumento)
        {
            return "'" + argumento.Replace("'", "''") + "'";
        }
        /// <summary>
        /// Utilizado para extrair o nome do arquivo de um caminho do arquivo 
        /// contido em nomeArquivoCompleto.
        /// </summary>
        public static string ExtraiNomeArquivo(string nomeArqCompleto)
        {
            // Positions are 1-based, as in the VisualBasic Strings functions used below.
            int pos;
            int inicio = 1;

            //Verifica se existe o caractere "Barra Invertida" no caminho do arquivo.
            //Ex:.'c:\arquivo.pdf' 
            pos = Strings.InStr(inicio, nomeArqCompleto, "\\", CompareMethod.Text);
            
            // Advances past each backslash until none is left, so inicio ends just after the last
            // one; e.g. c:\dir\a.pdf gives inicio 8 and returns a.pdf. With no backslash the whole
            // string is returned.
            while (pos != 0)
            {
                inicio = pos + 1;
                pos = Strings.InStr(inicio, nomeArqCompleto, "\\", CompareMethod.Text);
            }

            
            return Strings.Mid(nomeArqCompleto, inicio);
        }

        /// <summary>
        /// Formats the date with en-US culture between # signs, e.g. #3/14/2020 1:05:00 PM#.
        /// </summary>
        internal static string DateTimeAccess(System.DateTime data)
        {
            var ci = new CultureInfo("en-US");
            return "#" + data.ToString(ci) + "#";
        }
    }
}
