using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace IxveTro
{
    public class IniReader
    {

        /// <summary>
        /// 讀取指定ID的值
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="filepath">ini檔</param>
        /// <returns>ID的值</returns>
        public string ReadIconName(string id, string filepath)
        {
            //畫面上logo檔，有兩種情況要判斷
            //1.預設檔 2.總覽畫面的資料庫，info.ini
            //檔案有問題就顯示空
            if (!File.Exists(filepath))
            {
                return "";
            }
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            string s = File.ReadAllText(filepath, Encoding.GetEncoding("big5"));
            // Only Environment.NewLine is removed, so rows may be split across lines and still
            // join into one delimited stream.
            s = s.Replace(Environment.NewLine, string.Empty);
            if (s.Length == 0 || s[0] != '|')
            {
                return "";
            }
            List<string> tempString = SplitStrings(s, '|');
            int Columnum;

            // The second token is the row width. A file without a positive number there is faulty
            // and shows an empty name.
            if (tempString.Count < 2 || !int.TryParse(tempString[1], out Columnum) || Columnum < 1)//取出2ndColumn變數
            {
                return "";
            }

            for (int i = 2; i < tempString.Count; i += Columnum)
            {
                // A row is matched if the field after its ID is there, with or without a trailing
                // '|'. Example: "|x|2|A|a.ico" splits to x,2,A,a.ico (count 4), and i=2 passes.
                if (i + 1 < tempString.Count)
                {
                    if (id == tempString[i])
                    {
                        // The icon name is the field right after the ID in its row.
                        return tempString[i + 1];
                    }
                }
            }

            return "";

        }

        /// <summary>
        /// 輸入字串跟分割字，分割字串
        /// </summary>
        /// <param name="str">字串</param>
        /// <param name="dl">分割字</param>
        /// <returns></returns>
        public static List<string> SplitStrings(string str, char dl)
        {
            string temp = "";
            // The appended delimiter flushes the last token. Empty tokens are dropped only before
            // the first non-empty one, so a trailing '|' yields a final "".
            str += dl.ToString();
            int len = str.Length;

            List<string> tempstring = new List<string>();

            for (int j = 0; j < len; j++)
            {
                if (str[j] != dl)
                {
                    temp += str[j].ToString();
                }
                else
                {
                    if (tempstring.Count > 0 || temp.Length != 0)
                    {
                        tempstring.Add(temp);
                    }
                    temp = "";
                }
            }
            return tempstring;
        }
    }
}
