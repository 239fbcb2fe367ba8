/*
 * Small string helpers that trim leading zeros from numeric text and return the text after the
 * first ':' or '='.
 */
using System;



namespace PelreVo
{
    public static class UtilString
    {
        /// <summary>
        /// 先頭の0を除いて返す
        /// </summary>
        /// <param name="data"> 対象の文字列 </param>
        /// <returns></returns>
        public static string TrimHeadZeroString(string data)
        {
            string ret = data;

            // "007" gives "7" and "000" gives "0". An empty string also gives "0", because
            // TrimStart leaves it empty and the fallback fills in "0".
            if (!data.Equals("0"))
            {
                ret = data.TrimStart('0');
                if (ret.Equals(""))
                {
                    ret = "0";
                }
            }

            return ret;
        }

        /// <summary>
        /// ":"以降の文字列を取得する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string GetStringNextToColon(string data)
        {
            // ":"がない場合は空文字を返す。
            if (data.IndexOf(":") < 0)
            {
                return "";
            }
            // Splits at the first colon only: "a:b:c" gives "b:c", and "a:" gives an empty string.
            return data.Substring(data.IndexOf(":") + 1);
        }

        /// <summary>
        /// "="以降の文字列を取得する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string GetStringNextToEqual(string data)
        {
            // "="がない場合は空文字を返す。
            if (data.IndexOf("=") < 0)
            {
                return "";
            }
            return data.Substring(data.IndexOf("=") + 1);
        }
    }
}
