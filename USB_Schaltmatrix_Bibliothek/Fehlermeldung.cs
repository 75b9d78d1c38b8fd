/*
 * Static fields that other classes fill with exception or error texts and then read.
 */
namespace USB_Schaltmatrix_Bibliothek
{
    public static class Fehlermeldung
    {
        public static string err_USB_Schaltmatrix_SerialPort;

        public static string err_SyntaxKonfiguration;

        public static string err_SyntaxPrüfprogramm;

        /// <summary>
        /// Slot n holds the port error text that Relais stores for board number n, from 0 to 7.
        /// </summary>
        public static string[] arr_err_USB_Schaltmatrix_SerialPort = new string[8];

        public static string[] err_RS232_Messgerät_ = new string[4];

        public static string[] err_USB_Messgerät_ = new string[4];
    }
}
