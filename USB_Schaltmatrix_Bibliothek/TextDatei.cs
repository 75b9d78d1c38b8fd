/*
 * Reads and writes whole text files or single lines counted from 1. WriteLine splits the file on
 * CRLF and rewrites the entire file on each call. Each method opens and closes its own reader or
 * writer, so no state is kept between calls.
 */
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

        /// <summary>
        /// Creates the file or replaces all of its content.
        /// </summary>
        public void WriteFile(string sFilename, string sLines)
        {
            StreamWriter streamWriter = new StreamWriter(sFilename);
            streamWriter.Write(sLines);
            streamWriter.Close();
        }

        /// <summary>
        /// Adds text at the end and creates the file if it is missing; no line break is added.
        /// </summary>
        public void Append(string sFilename, string sLines)
        {
            StreamWriter streamWriter = new StreamWriter(sFilename, true);
            streamWriter.Write(sLines);
            streamWriter.Close();
        }

        /// <summary>
        /// Returns line iLine, counting from 1. It returns an empty string if the file is missing,
        /// has fewer lines, or iLine is 0 or less. Example: for a file holding "a" and "b" with
        /// iLine 2, the loop reads "a" then "b" and stops with 2 lines read. With iLine 3 it
        /// reaches the end after 2 lines and returns an empty string.
        /// </summary>
        public string ReadLine(string sFilename, int iLine)
        {
            string str = "";
            float fLinesRead = 0f;
            if (File.Exists(sFilename))
            {
                StreamReader streamReader = new StreamReader(sFilename, Encoding.UTF8);
                while (!streamReader.EndOfStream && iLine > fLinesRead)
                {
                    fLinesRead += 1f;
                    str = streamReader.ReadLine();
                }
                streamReader.Close();
                if (iLine > fLinesRead)
                {
                    str = "";
                }
            }
            return str;
        }

        public void WriteLine(string sFilename, int iLine, string sLines, bool bReplace)
        {
            StreamReader streamReader = null;
            string[] arrSeparator = new string[] { "\r\n" };
            string str = "";
            if (File.Exists(sFilename))
            {
                streamReader = new StreamReader(sFilename, true);
                str = streamReader.ReadToEnd();
                streamReader.Close();
            }
            string[] arrLines = str.Split(arrSeparator, StringSplitOptions.None);
            if (arrLines.Length >= iLine)
            {
                if (!bReplace)
                {
                    arrLines[iLine - 1] = string.Concat(sLines, "\r\n", arrLines[iLine - 1]);
                }
                else
                {
                    arrLines[iLine - 1] = sLines;
                }
                str = "";
                for (int i = 0; i < arrLines.Length - 1; i++)
                {
                    str = string.Concat(str, arrLines[i], "\r\n");
                }
                str = string.Concat(str, arrLines[arrLines.Length - 1]);
            }
            else
            {
                for (int j = 0; j < iLine - arrLines.Length; j++)
                {
                    str = string.Concat(str, "\r\n");
                }
                str = string.Concat(str, sLines);
            }
            StreamWriter streamWriter = new StreamWriter(sFilename);
            streamWriter.Write(str);
            streamWriter.Close();
        }
    }
}
