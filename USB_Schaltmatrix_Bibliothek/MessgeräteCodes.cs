/*
 * Holds three display-ready legends, one per instrument interface, mapping single-letter codes to
 * instrument names, one CRLF-terminated line each, ending with "-" for no instrument configured.
 */
namespace USB_Schaltmatrix_Bibliothek
{
    public static class MessgeräteCodes
    {
        /// <summary>
        /// These fields are static but not readonly, so any code can replace a legend at runtime.
        /// </summary>
        public static string RS232 = "G = Fluke FLUKE 45\r\n" +
            "L = Keithley DMM 2000\r\n" +
            "S = Hameg 4-Kanal Netzteil 7044\r\n" +
            "T = Hameg HM 8012\r\n" +
            "U = Hameg HMP 2030\r\n" +
            "V = UNI-T UT61D\r\n\r\n" +
            "- = kein Messgerät konfiguriert";

        /// <summary>
        /// A letter means different instruments per interface, so a code must be read with its
        /// interface: A is an Agilent DMM here but a Hameg HM 8112 on GPIB.
        /// </summary>
        public static string USB = "A = Agilent DMM 34405A\r\n" +
            "U = Hameg HMP 2030\r\n" +
            "V = VisaFormattedIO488\r\n\r\n" +
            "- = kein Messgerät konfiguriert";

        /// <summary>
        /// Unlike RS232 and USB, this legend has no blank line before the "-" entry.
        /// </summary>
        public static string GPIB = "A = Hameg HM 8112\r\n" +
            "B = Keithley DMM 199\r\n" +
            "C = Philips PM 2534\r\n" +
            "D = Wavetek DMM 25\r\n" +
            "E = Iwatsu VOAC 7412\r\n" +
            "F = Hameg HM x0x\r\n" +
            "G = Fluke FLUKE 45\r\n" +
            "H = Hameg HM 8142/8143\r\n" +
            "I = Rohde+Schwarz URE 3\r\n" +
            "K = Hameg HM 8122\r\n" +
            "L = Keithley DMM 2000\r\n" +
            "M = OR-X Modell 402\r\n" +
            "N = Hameg HM 8130/8150\r\n" +
            "O = Wayne-Ken AP 6050 A\r\n" +
            "- = kein Messgerät konfiguriert";
    }
}
