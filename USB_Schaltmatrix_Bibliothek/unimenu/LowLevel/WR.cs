namespace unimenu.LowLevel
{
    using qlib;
    using unimenu.TestSystem;

    /// <summary>
    /// Schreibt die Karten des Unimenu-Testsystems über die PCI-TTL-Karte (quancom.PCITTL).
    /// Jede Karte hat drei 8-Bit-Register: 1 = Bits 0-7, 3 = Bits 8-15, 2 = Bits 16-23.
    /// Karten 1-7 sitzen im Grundgerät, Karten 9-14 in der Erweiterung 1; die Netzteilkarten
    /// 7 und 14 bekommen Volt x 10.
    /// PCI-TTL: Port 0 = Datenbyte, Port 1 = Kartennummer (Bit 7 = Erweiterung 1),
    /// Port 2 = Register (das Schreiben übernimmt das Datenbyte in die Karte),
    /// Port 3 = Versorgungsspannung (1 = ein).
    /// </summary>
    public static class WR
    {
        private const uint Port_Daten = 0;
        private const uint Port_Karte = 1;
        private const uint Port_Register = 2;
        private const uint Port_Spannung = 3;
        private const uint Bit_Erweiterung1 = 0x80;

        public static void karte(uint register, uint karteNr, uint wert)
        {
            schreiben(register, karteNr, wert);
        }

        public static void Erweiterung1(uint register, uint karteNr, uint wert)
        {
            schreiben(register, karteNr | Bit_Erweiterung1, wert);
        }

        /// <summary>
        /// Setzt alle drei Register aller Karten im Grundgerät und in der Erweiterung 1 auf 0.
        /// </summary>
        public static void Nullsetzen()
        {
            for (uint karteNr = 1; karteNr <= 14; karteNr++)
            {
                for (uint register = 1; register <= 3; register++)
                {
                    if (karteNr <= 7)
                    {
                        karte(register, karteNr, 0);
                    }
                    else if (karteNr >= 9)
                    {
                        Erweiterung1(register, karteNr, 0);
                    }
                }
            }
        }

        public static void SpannungAus()
        {
            qlib32.QAPIExtWriteDO8(quancom.PCITTL, Port_Spannung, 0, 0);
        }

        public static void SpannungEin()
        {
            qlib32.QAPIExtWriteDO8(quancom.PCITTL, Port_Spannung, 1, 0);
        }

        private static void schreiben(uint register, uint adresse, uint wert)
        {
            qlib32.QAPIExtWriteDO8(quancom.PCITTL, Port_Daten, wert & 0xFF, 0);
            qlib32.QAPIExtWriteDO8(quancom.PCITTL, Port_Karte, adresse, 0);
            qlib32.QAPIExtWriteDO8(quancom.PCITTL, Port_Register, register, 0);
        }
    }
}
