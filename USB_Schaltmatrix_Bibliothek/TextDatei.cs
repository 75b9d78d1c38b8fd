using System;
using System.IO;
using System.Text;
namespace USB_Schaltmatrix_Bibliothek
{
    public class TextDatei
    {
        public TextDatei()
        {
        }

        /// <summary>
        /// Returns the whole file as one string, or an empty string if the file does not exist. It
        /// decodes UTF-8, which WriteFile, Append and WriteLine write (the StreamWriter default).
        /// </summary>
        public string ReadFile(string sFilename)
        {
            string str = "";
            if (File.Exists(sFilename))
            {
                StreamReader streamReader = new StreamReader(sFilename, Encoding.UTF8);
                str = streamReader.ReadToEnd();
                streamReader.Close();
            }
            return str;
        }

        public void WriteFile(string sFilename, string sLines)
        {
            // Creates or overwrites the file. sLines is written as given, with no line break
            // added.
            StreamWriter streamWriter = new StreamWriter(sFilename);
            streamWriter.Write(sLines);
            streamWriter.Close();
        }

        public void Append(string sFilename, string sLines)
        {
            // Appends at the end, creating the file if it does not exist.
            StreamWriter streamWriter = new StreamWriter(sFilename, true);
            streamWriter.Write(sLines);
            streamWriter.Close();
        }

        /// <summary>
        /// Returns line iLine, counted from 1. The result is empty when the file is missing, when
        /// iLine is 0 or less, or when the file has fewer lines. For example, a three-line file
        /// with iLine 5 gives an empty string.
        /// </summary>
        public string ReadLine(string sFilename, int iLine)
        {
            string str = "";
            float single = 0f;
            if (File.Exists(sFilename))
            {
                StreamReader streamReader = new StreamReader(sFilename, Encoding.UTF8);
                while (!streamReader.EndOfStream && (float)iLine > single)
                {
                    single += 1f;
                    str = streamReader.ReadLine();
                }
                streamReader.Close();
                // When the file ran out before line iLine, the last line read is discarded.
                if ((float)iLine > single)
                {
                    str = "";
                }
            }
            return str;
        }

        /// <summary>
        /// Lines count from 1 and are split on "\r\n" only. iLine must be at least 1 when the file
        /// already has that many lines.
        /// </summary>
        public void WriteLine(string sFilename, int iLine, string sLines, bool bReplace)
        {
            StreamReader streamReader = null;
            string[] strArrays = new string[] { "\r\n" };
            string[] strArrays1 = strArrays;
            string str = "";
            if (File.Exists(sFilename))
            {
                streamReader = new StreamReader(sFilename, true);
                str = streamReader.ReadToEnd();
                streamReader.Close();
            }
            string[] strArrays2 = str.Split(strArrays1, StringSplitOptions.None);
            // Example for the content "a\r\nb" and sLines "X". iLine 2 with bReplace false gives
            // "a\r\nX\r\nb". With bReplace true it gives "a\r\nX".
            if ((int)strArrays2.Length >= iLine)
            {
                if (!bReplace)
                {
                    strArrays2[iLine - 1] = string.Concat(sLines, "\r\n", strArrays2[iLine - 1]);
                }
                else
                {
                    strArrays2[iLine - 1] = sLines;
                }
                str = "";
                for (int i = 0; i < (int)strArrays2.Length - 1; i++)
                {
                    str = string.Concat(str, strArrays2[i], "\r\n");
                }
                str = string.Concat(str, strArrays2[(int)strArrays2.Length - 1]);
            }
            else
            {
                // Pads with line breaks so that sLines lands on line iLine. A missing file splits
                // into one empty line, so iLine 3 gives two line breaks followed by sLines.
                for (int j = 0; j < iLine - (int)strArrays2.Length; j++)
                {
                    str = string.Concat(str, "\r\n");
                }
                str = string.Concat(str, sLines);
            }
            // The whole file is rewritten, not patched in place.
            StreamWriter streamWriter = new StreamWriter(sFilename);
            streamWriter.Write(str);
            streamWriter.Close();
        }
    }
}
