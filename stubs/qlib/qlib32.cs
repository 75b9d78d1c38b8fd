// Stand-in for the QUANCOM card driver qlib32 (qlib.qlib32): no card is here.
// Each card and each GPIB instrument is a pair of text files in one folder, named by the
// environment variable STANDIN_DIR (default: the working folder):
//   GPIB<adr>.in  - the instrument's answers, one line per read, taken from the top
//   GPIB<adr>.out - every string written to the instrument, one line each
//   QLIB<card>.out - every digital output and special call written to the card (card id in hex)
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace qlib
{
    public static class qlib32
    {
        static string Datei(string name)
        {
            return Path.Combine(Environment.GetEnvironmentVariable("STANDIN_DIR") ?? Directory.GetCurrentDirectory(), name);
        }

        static void Anhaengen(string name, string zeile)
        {
            File.AppendAllText(Datei(name), zeile + "\n");
        }

        // The handle carries the card id in its upper bits and the index + 1 below.
        static string Karte(uint handle)
        {
            return "QLIB" + (handle >> 8).ToString("X2") + ".out";
        }

        public static uint QAPIExtOpenCard(uint cardId, uint index)
        {
            return (cardId << 8) | (index + 1);
        }

        public static void QAPIExtCloseCard(uint handle)
        {
        }

        public static uint QAPIExtSpecial(uint handle, uint job, uint par1, uint par2)
        {
            Anhaengen(Karte(handle), "SPECIAL " + job + " " + par1 + " " + par2);
            return 1;
        }

        public static uint QAPIExtWriteDO8(uint handle, uint channel, uint value, uint mode)
        {
            Anhaengen(Karte(handle), "DO8 " + channel + " " + value);
            return 1;
        }

        public static uint QAPIExtWriteString(uint handle, uint address, string text, uint length, uint mode)
        {
            Anhaengen("GPIB" + address + ".out", text.Substring(0, (int)Math.Min(length, (uint)text.Length)));
            return 1;
        }

        // Returns the number of characters read; 0 when the instrument has no answer left.
        public static uint QAPIExtReadString(uint handle, uint address, StringBuilder buffer, uint max, uint mode)
        {
            string name = Datei("GPIB" + address + ".in");
            if (!File.Exists(name)) return 0;
            string[] zeilen = File.ReadAllLines(name);
            if (zeilen.Length == 0) return 0;
            File.WriteAllLines(name, zeilen.Skip(1));
            string antwort = zeilen[0].Length > max ? zeilen[0].Substring(0, (int)max) : zeilen[0];
            buffer.Length = 0;
            buffer.Append(antwort);
            return (uint)antwort.Length;
        }
    }
}
