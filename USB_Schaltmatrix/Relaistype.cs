/*
 * Pairs a relay number with its text label and holds only data.
 */
namespace USB_Schaltmatrix
{
    public struct Relaistype
    {
        public ushort Relaisnummer;    //Relaisnummer
        public string Relaisbezeichnung;
    }

}
