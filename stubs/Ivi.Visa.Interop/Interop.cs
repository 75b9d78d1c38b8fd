// Stand-in for the VISA COM interop (Ivi.Visa.Interop): no instrument and no VISA library are here.
// Each resource is a pair of files in one folder, named by the environment variable STANDIN_DIR
// (default: the working folder):
//   <resource>.in  - the instrument's output as a character stream; the resource is present only
//                    when this file exists. Every read takes its characters from the top of it.
//   <resource>.out - everything the program writes, appended exactly as sent
// An empty .in file stands for an instrument that does not answer: a read then throws a timeout.
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Ivi.Visa.Interop
{
    public enum AccessMode
    {
        NO_LOCK = 0
    }

    public enum IEEEASCIIType
    {
        ASCIIType_R8 = 6
    }

    public interface IMessage
    {
        int Timeout { get; set; }
        byte TerminationCharacter { get; set; }
        bool SendEndEnabled { get; set; }
        void WriteString(string data);
        byte[] Read(int count);
        void Close();
    }

    public interface FormattedIO488
    {
        IMessage IO { get; set; }
        void WriteString(string data, bool flushAndEND = true);
        string ReadString();
        object ReadNumber(IEEEASCIIType type, bool flushToEND = true);
    }

    public class ResourceManager
    {
        public object Open(string resourceName, AccessMode mode, int openTimeout, string options)
        {
            Sitzung sitzung = new Sitzung(resourceName);
            if (!File.Exists(sitzung.Eingabe)) throw new COMException("Resource not found: " + resourceName);
            return sitzung;
        }
    }

    public class FormattedIO488Class : FormattedIO488
    {
        public IMessage IO { get; set; }

        // A formatted write with END: the string followed by a line feed.
        public void WriteString(string data, bool flushAndEND = true)
        {
            IO.WriteString(data + "\n");
        }

        public string ReadString()
        {
            return ((Sitzung)IO).ZeileLesen();
        }

        public object ReadNumber(IEEEASCIIType type, bool flushToEND = true)
        {
            return double.Parse(ReadString().Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }

    // One open session to a resource. The files are read and written byte for byte (Latin-1).
    class Sitzung : IMessage
    {
        static readonly Encoding Zeichen = Encoding.GetEncoding(28591);
        readonly string name;

        public Sitzung(string resourceName)
        {
            name = Path.Combine(Environment.GetEnvironmentVariable("STANDIN_DIR") ?? Directory.GetCurrentDirectory(), resourceName);
        }

        public string Eingabe
        {
            get { return name + ".in"; }
        }

        public int Timeout { get; set; }

        public byte TerminationCharacter { get; set; } = (byte)'\n';

        public bool SendEndEnabled { get; set; }

        public void WriteString(string data)
        {
            using (FileStream f = new FileStream(name + ".out", FileMode.Append))
            {
                byte[] bytes = Zeichen.GetBytes(data);
                f.Write(bytes, 0, bytes.Length);
            }
        }

        // Takes up to count bytes from the top of the .in file.
        public byte[] Read(int count)
        {
            byte[] vorrat = File.ReadAllBytes(Eingabe);
            return Nehmen(vorrat, Math.Min(count, vorrat.Length));
        }

        // Takes the characters up to and including the next termination character (line feed unless
        // one was set), or the rest of the file when none follows.
        public string ZeileLesen()
        {
            byte[] vorrat = File.ReadAllBytes(Eingabe);
            int ende = Array.IndexOf(vorrat, TerminationCharacter);
            return Zeichen.GetString(Nehmen(vorrat, ende < 0 ? vorrat.Length : ende + 1));
        }

        byte[] Nehmen(byte[] vorrat, int anzahl)
        {
            if (anzahl == 0) throw new COMException("Timeout expired before operation completed: " + Path.GetFileName(name));
            byte[] teil = new byte[anzahl];
            Array.Copy(vorrat, teil, anzahl);
            byte[] rest = new byte[vorrat.Length - anzahl];
            Array.Copy(vorrat, anzahl, rest, 0, rest.Length);
            File.WriteAllBytes(Eingabe, rest);
            return teil;
        }

        public void Close()
        {
        }
    }
}
