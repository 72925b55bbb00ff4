using System;
using System.Globalization;
using System.Windows.Forms;

namespace ComunicaCoreSQLite
{
    public class Converte
    {
        #region ConverterPara
        /// <summary>
        /// Converte para Inteiro.
        /// </summary>
        /// <param name="value">value como um objeto</param>
        /// <returns>value como um inteiro</returns>
        public static Int32 ConverterParaInteiro(object value)
        {
            if (value != null)
            {
                // An empty string maps to 0 instead of letting Convert throw a FormatException.
                if (value.ToString() == string.Empty)
                    return 0;

                return Convert.ToInt32(value);
            }

            return 0;
        }

        /// <summary>
        /// Converte para long.
        /// </summary>
        /// <param name="value">value como um objeto</param>
        /// <returns>value como um long</returns>
        public static long ConverterParaLong(object value)
        {
            if ((value != null) && (value.ToString() != string.Empty))
                return Convert.ToInt64(value);

            return 0;
        }

        /// <summary>
        /// Converte para Decimal.
        /// </summary>
        /// <param name="value">value como um objeto</param>
        /// <returns>value como um decimal</returns>
        public static decimal ConverterParaDecimal(object value)
        {
            // Unlike the integer and long versions, an empty string is not mapped to zero and will
            // throw.
            if (value != null)
                return Convert.ToDecimal(value);

            return System.Decimal.Zero;
        }
        /// <summary>
        /// Converte para Booleano.
        /// </summary>
        /// <param name="value">value como um objeto</param>
        /// <returns>value como um booleano</returns>
        public static Boolean ConverterParaBoolean(object value)
        {
            if (value == null)
            {
                return false;
            }

            // Case-insensitive "false"/"true", then "0"/"1"; anything else, such as "yes", yields
            // false.
            if (value.ToString().ToLower() == bool.FalseString.ToLower())
            {
                return false;
            }

            if (value.ToString().ToLower() == Boolean.TrueString.ToLower())
            {
                return true;
            }

            if (value.ToString() == "0")
            {
                return false;
            }
            if (value.ToString() == "1")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Converte para Data.
        /// </summary>
        /// <param name="value">value como um objeto</param>
        /// <returns>value como uma data pt-BR</returns>
        public static DateTime ConverterParaData(string value)
        {
            // Starts as the current time, which is returned for a null or empty input.
            DateTime VL_Data = System.DateTime.Now;

            if ((value != null) && (value != string.Empty))
            {
                DateTimeFormatInfo dtfi = new CultureInfo("pt-BR").DateTimeFormat;
                // pt-BR day/month order is tried first; if that fails, en-US parsing is used and
                // throws on text neither culture accepts.
                if (!DateTime.TryParse(value, dtfi, DateTimeStyles.None, out VL_Data))
                {
                    DateTimeFormatInfo dtfi1 = new CultureInfo("en-US").DateTimeFormat;
                    VL_Data = Convert.ToDateTime(value, dtfi1);
                }
            }

            return VL_Data;
        }

        /// <summary>
        /// Converte para Byte.
        /// </summary>
        /// <param name="value">value como um objeto</param>
        /// <returns>value como um Byte</returns>
        public static byte ConverterParaByte(object value)
        {
            if (value != null)
                return Convert.ToByte(value);

            return 0;
        }

        public static string FormataDataDb(string dtPrevista)
        {
            // Takes four characters starting at index 7, e.g. "01/02/ 2024" would need exactly
            // that layout; strings shorter than 11 characters throw.
            return dtPrevista.Substring(7, 4);
        }



        public static String ConverterParaString(Object value)
        {
            if (value != null)
                return Convert.ToString(value);

            return String.Empty;
        }



        #endregion
    }
}
