/*
 * Static string helpers that turn slash paths into lowercase text with no edge slashes, download a
 * page as text in a named encoding, and clean a delimited list, with the option to keep only
 * integer items. urlcode and setBzChar both end with RemoveStrChar, which drops one leading and
 * one trailing separator.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
namespace XlClass
{
    public class Xlmyfun
    {
        #region UrlCode
        /// <summary>
        /// Backslashes become forward slashes, and each non-overlapping double slash becomes one,
        /// so "a///b" still leaves "a//b". Example: "\Dir\Sub\" becomes "/Dir/Sub/", then
        /// "/dir/sub/", then "dir/sub".
        /// </summary>
        public static string urlcode(string ch)
        {
            if (ch == "")
                return "";
            else
            {
                ch = ch.Replace("\\", "/");
                ch = ch.Replace(@"\\", "\\");
                ch = ch.Replace("//", "/");
                ch = ch.ToLower();
                ch = RemoveStrChar(ch, "/");
                return ch;
            }
        }
        #endregion

        #region 获取编码格式
        /// <summary>
        /// The whole response stream is read and decoded with the named encoding. An unknown
        /// encoding name or a failed request throws to the caller, and the using blocks dispose the
        /// reader, the stream and the client either way.
        /// </summary>
        public static string GetWebClient(string url, string encodingStr)
        {
            string htmlStr = "";
            using (WebClient client = new WebClient())
            using (Stream myStream = client.OpenRead(url))
            using (StreamReader sr = new StreamReader(myStream, Encoding.GetEncoding(encodingStr)))
            {
                htmlStr = sr.ReadToEnd();
            }
            return htmlStr;
        }
        #endregion

        #region 连接符取左
        /// <summary>
        /// Input shorter than two characters gives an empty string. Otherwise one character is cut
        /// from the front if str starts with value, and one from the end if it ends with it, so
        /// "/a/" gives "a" and "//a" gives "/a".
        /// </summary>
        public static string RemoveStrChar(string str, string value)
        {
            if (str.Length < 2)
            {
                return "";
            }
            else
            {
                int index = str.IndexOf(value);
                if (index == 0)
                {
                    str = str.Substring(1);
                }
                index = str.LastIndexOf(value);
                if (index == str.Length - 1)
                {
                    str = str.Substring(0, str.Length - 1);
                }
                return str;
            }
        }
        #endregion

        #region 是否有数字
        /// <summary>
        /// Convert.ToInt32 accepts surrounding whitespace and a sign, so " 12" passes. Empty text,
        /// decimals and values outside the Int32 range throw, so they give false.
        /// </summary>
        public static bool IsNumberic(string oText)
        {
            try
            {
                Convert.ToInt32(oText);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region set匹配
        public static string setBzChar(string ch, string key, bool isNumber)
        {
            if (ch == "")
            {
                return "";
            }
            else
            {
                // Pipes, full-width commas and parentheses become commas, and quotes are removed.
                // Each Replace makes one pass, so a run of three commas or spaces is only partly
                // collapsed.
                ch = ch.Replace("|", ",");
                ch = ch.Replace("，", ",");
                ch = ch.Replace(",,", ",");
                ch = ch.Replace("'", "");
                ch = ch.Replace("(", ",");
                ch = ch.Replace(")", ",");
                ch = ch.Replace("  ", " ");
                ch = ch.Replace("　", " ");
                string vis = "";
                string[] mback;
                // Example with key "," and isNumber true: "1|2,x(3)" becomes "1,2,x,3,", splits
                // into 1, 2, x and 3, keeps "1,2,3,", and the final trim returns "1,2,3". If no
                // item survives, vis stays empty and an empty string comes back.
                mback = ch.Split(new string[] { key }, StringSplitOptions.RemoveEmptyEntries);
                for (int s = 0; s < mback.Length; s++)
                {
                    if (isNumber)
                    {
                        if (IsNumberic(mback[s]))
                        {
                            vis += mback[s] + key;
                        }
                    }
                    else
                    {
                        vis += mback[s] + key;
                    }
                }
                vis = RemoveStrChar(vis, key);
                return vis;
            }
        }
        #endregion
    }
}
