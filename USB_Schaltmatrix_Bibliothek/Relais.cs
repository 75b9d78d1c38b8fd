/*
 * Drives up to eight serial-port switch-matrix boards with fixed five-byte frames that start and
 * end with 255. The SerialPort objects for these boards live in Konfiguration. Relay state is kept
 * in static fields that every caller shares. Karte_ansteuern sends one group's high and low byte
 * to a port that must already be open. nullsetzen sends a clear frame to one board or to all of
 * them, and then resets the shared state. Some port exceptions are stored as text in
 * Fehlermeldung.arr_err_USB_Schaltmatrix_SerialPort under the board number instead of being
 * thrown, and the caught exception types differ between the two methods.
 */
using System;
using System.IO.Ports;
namespace USB_Schaltmatrix_Bibliothek
{
    public static class Relais
    {
        /// <summary>
        /// Group values; within this class they are only ever reset to zero, and only by
        /// nullsetzen.
        /// </summary>
        public static int HighGruppe1;

        public static int LowGruppe1;

        public static int HighGruppe2;

        public static int LowGruppe2;

        public static int HighGruppe3;

        public static int LowGruppe3;

        public static int HighGruppe4;

        public static int LowGruppe4;

        public static int LowGruppe2alt;

        public static int LowGruppe3alt;

        public static int HighGruppe3alt;

        /// <summary>
        /// Three sets of Neu, Alt and Soll arrays of 20 flags each, one set per suffix 1 to 3;
        /// nullsetzen clears all nine arrays.
        /// </summary>
        public static bool[] StatusNeu1 = new bool[20];

        public static bool[] StatusAlt1 = new bool[20];

        public static bool[] StatusSoll1 = new bool[20];

        public static bool[] StatusNeu2 = new bool[20];

        public static bool[] StatusAlt2 = new bool[20];

        public static bool[] StatusSoll2 = new bool[20];

        public static bool[] StatusNeu3 = new bool[20];

        public static bool[] StatusAlt3 = new bool[20];

        public static bool[] StatusSoll3 = new bool[20];

        /// <summary>
        /// Three entries each; nullsetzen sets every entry to 0.
        /// </summary>
        public static int[] StatusNeuKarteNr = new int[3];

        public static int[] StatusAltKarteNr = new int[3];

        public static int[] StatusSollKarteNr = new int[3];

        /// <summary>
        /// Builds the frame and writes it to the port chosen by Matrix_Nr, where 0 to 7 selects
        /// port 1 to 8. The port is not opened here, so a closed port makes Write throw
        /// InvalidOperationException, which is caught and stored. A Matrix_Nr above 7 matches no
        /// case, so nothing is sent and no error is recorded. A successful write does not clear an
        /// earlier message for that board.
        /// </summary>
        public static void Karte_ansteuern(byte Matrix_Nr, byte Gruppe_Nr, byte H_Byte, byte L_Byte)
        {
            // Frame layout is 255, group byte, high byte, low byte, 255, and all five bytes are
            // written.
            byte[] Rahmen = new byte[] { 255, 0, 0, 0, 255 };
            Rahmen[1] = Gruppe_Nr;
            // Bit 4 is always set in the group byte: Gruppe_Nr 2 gives 2 | 16 = 18, and a
            // Gruppe_Nr that already has bit 4 set, such as 18, is sent unchanged.
            Rahmen[1] |= 16;
            Rahmen[2] = H_Byte;
            Rahmen[3] = L_Byte;

            try
            {
                // Example: Karte_ansteuern(2, 1, 0x0F, 0xF0) writes 255, 17, 15, 240, 255 to
                // serialPort_USB_Schaltmatrix_3, since 1 | 16 = 17.
                switch (Matrix_Nr)
                {
                    case 0:
                        {
                            Konfiguration.serialPort_USB_Schaltmatrix_1.Write(Rahmen, 0, 5);
                            break;
                        }
                    case 1:
                        {
                            Konfiguration.serialPort_USB_Schaltmatrix_2.Write(Rahmen, 0, 5);
                            break;
                        }
                    case 2:
                        {
                            Konfiguration.serialPort_USB_Schaltmatrix_3.Write(Rahmen, 0, 5);
                            break;
                        }
                    case 3:
                        {
                            Konfiguration.serialPort_USB_Schaltmatrix_4.Write(Rahmen, 0, 5);
                            break;
                        }
                    case 4:
                        {
                            Konfiguration.serialPort_USB_Schaltmatrix_5.Write(Rahmen, 0, 5);
                            break;
                        }
                    case 5:
                        {
                            Konfiguration.serialPort_USB_Schaltmatrix_6.Write(Rahmen, 0, 5);
                            break;
                        }
                    case 6:
                        {
                            Konfiguration.serialPort_USB_Schaltmatrix_7.Write(Rahmen, 0, 5);
                            break;
                        }
                    case 7:
                        {
                            Konfiguration.serialPort_USB_Schaltmatrix_8.Write(Rahmen, 0, 5);
                            break;
                        }
                }
            }
            catch (InvalidOperationException ex)
            {
                // Only these three exception types become a stored message; any other exception
                // from Write reaches the caller. The index stays within the eight slots because
                // only Matrix_Nr 0 to 7 reaches a Write.
                Fehlermeldung.arr_err_USB_Schaltmatrix_SerialPort[Matrix_Nr] = ex.Message;
            }
            catch (System.IO.IOException ex)
            {
                Fehlermeldung.arr_err_USB_Schaltmatrix_SerialPort[Matrix_Nr] = ex.Message;
            }
            catch (UnauthorizedAccessException ex)
            {
                Fehlermeldung.arr_err_USB_Schaltmatrix_SerialPort[Matrix_Nr] = ex.Message;
            }
        }

        /// <summary>
        /// Matrix_Nr 9 sends the clear frame to all eight boards in order 0 to 7, a value from 0 to
        /// 7 sends it to that board only, and any other number sends nothing. Whenever the method
        /// gets past the sends, the shared state below is cleared for all boards at once, not only
        /// for the chosen one.
        /// </summary>
        public static void nullsetzen(int Matrix_Nr)
        {
            // Same layout as a Karte_ansteuern frame: 31 is group 15 with bit 4 set (15 | 16 =
            // 31), and both data bytes are 0.
            byte[] Rahmen = new byte[] { 255, 31, 0, 0, 255 };

            if (Matrix_Nr == 9 || Matrix_Nr == 0)
            {
                // A closed port is opened only for this frame and then closed again, also when
                // the write fails, so it ends closed as it was found. Only
                // InvalidOperationException is recorded here. Any other exception from Open or
                // Write stops the method before the later cards and before the state is cleared.
                if (!Konfiguration.serialPort_USB_Schaltmatrix_1.IsOpen)
                {
                    try
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_1.Open();
                        Konfiguration.serialPort_USB_Schaltmatrix_1.Write(Rahmen, 0, 5);
                    }
                    catch (InvalidOperationException ex)
                    {
                        Fehlermeldung.arr_err_USB_Schaltmatrix_SerialPort[0] = ex.Message;
                    }
                    finally
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_1.Close();
                    }
                }
                else
                {
                    // An open port stays open and is written outside any try, so even an
                    // InvalidOperationException from this Write reaches the caller and skips the
                    // later boards and the reset.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write(Rahmen, 0, 5);
                }
            }
            // The board checks are separate if statements rather than else-if, so with Matrix_Nr 9
            // every block runs; each block uses its own port and its own error slot.
            if (Matrix_Nr == 9 || Matrix_Nr == 1)
            {
                if (!Konfiguration.serialPort_USB_Schaltmatrix_2.IsOpen)
                {
                    try
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_2.Open();
                        Konfiguration.serialPort_USB_Schaltmatrix_2.Write(Rahmen, 0, 5);
                    }
                    catch (InvalidOperationException ex)
                    {
                        Fehlermeldung.arr_err_USB_Schaltmatrix_SerialPort[1] = ex.Message;
                    }
                    finally
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_2.Close();
                    }
                }
                else
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_2.Write(Rahmen, 0, 5);
                }
            }
            if (Matrix_Nr == 9 || Matrix_Nr == 2)
            {
                if (!Konfiguration.serialPort_USB_Schaltmatrix_3.IsOpen)
                {
                    try
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_3.Open();
                        Konfiguration.serialPort_USB_Schaltmatrix_3.Write(Rahmen, 0, 5);
                    }
                    catch (InvalidOperationException ex)
                    {
                        Fehlermeldung.arr_err_USB_Schaltmatrix_SerialPort[2] = ex.Message;
                    }
                    finally
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_3.Close();
                    }
                }
                else
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_3.Write(Rahmen, 0, 5);
                }
            }
            if (Matrix_Nr == 9 || Matrix_Nr == 3)
            {
                if (!Konfiguration.serialPort_USB_Schaltmatrix_4.IsOpen)
                {
                    try
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_4.Open();
                        Konfiguration.serialPort_USB_Schaltmatrix_4.Write(Rahmen, 0, 5);
                    }
                    catch (InvalidOperationException ex)
                    {
                        Fehlermeldung.arr_err_USB_Schaltmatrix_SerialPort[3] = ex.Message;
                    }
                    finally
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_4.Close();
                    }
                }
                else
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_4.Write(Rahmen, 0, 5);
                }
            }
            if (Matrix_Nr == 9 || Matrix_Nr == 4)
            {
                if (!Konfiguration.serialPort_USB_Schaltmatrix_5.IsOpen)
                {
                    try
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_5.Open();
                        Konfiguration.serialPort_USB_Schaltmatrix_5.Write(Rahmen, 0, 5);
                    }
                    catch (InvalidOperationException ex)
                    {
                        Fehlermeldung.arr_err_USB_Schaltmatrix_SerialPort[4] = ex.Message;
                    }
                    finally
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_5.Close();
                    }
                }
                else
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_5.Write(Rahmen, 0, 5);
                }
            }
            if (Matrix_Nr == 9 || Matrix_Nr == 5)
            {
                if (!Konfiguration.serialPort_USB_Schaltmatrix_6.IsOpen)
                {
                    try
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_6.Open();
                        Konfiguration.serialPort_USB_Schaltmatrix_6.Write(Rahmen, 0, 5);
                    }
                    catch (InvalidOperationException ex)
                    {
                        Fehlermeldung.arr_err_USB_Schaltmatrix_SerialPort[5] = ex.Message;
                    }
                    finally
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_6.Close();
                    }
                }
                else
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_6.Write(Rahmen, 0, 5);
                }
            }
            if (Matrix_Nr == 9 || Matrix_Nr == 6)
            {
                if (!Konfiguration.serialPort_USB_Schaltmatrix_7.IsOpen)
                {
                    try
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_7.Open();
                        Konfiguration.serialPort_USB_Schaltmatrix_7.Write(Rahmen, 0, 5);
                    }
                    catch (InvalidOperationException ex)
                    {
                        Fehlermeldung.arr_err_USB_Schaltmatrix_SerialPort[6] = ex.Message;
                    }
                    finally
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_7.Close();
                    }
                }
                else
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_7.Write(Rahmen, 0, 5);
                }
            }
            if (Matrix_Nr == 9 || Matrix_Nr == 7)
            {
                if (!Konfiguration.serialPort_USB_Schaltmatrix_8.IsOpen)
                {
                    try
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_8.Open();
                        Konfiguration.serialPort_USB_Schaltmatrix_8.Write(Rahmen, 0, 5);
                    }
                    catch (InvalidOperationException ex)
                    {
                        Fehlermeldung.arr_err_USB_Schaltmatrix_SerialPort[7] = ex.Message;
                    }
                    finally
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_8.Close();
                    }
                }
                else
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_8.Write(Rahmen, 0, 5);
                }
            }
            // Reached only if no exception escaped the sends above.
            for (int i = 0; i < 3; i++)
            {
                StatusNeuKarteNr[i] = 0;
                StatusAltKarteNr[i] = 0;
                StatusSollKarteNr[i] = 0;
            }
            // Clears all 20 flags in each of the nine Neu, Alt and Soll arrays.
            for (int j = 0; j < 20; j++)
            {
                StatusNeu1[j] = false;
                StatusNeu2[j] = false;
                StatusNeu3[j] = false;
                StatusAlt1[j] = false;
                StatusAlt2[j] = false;
                StatusAlt3[j] = false;
                StatusSoll1[j] = false;
                StatusSoll2[j] = false;
                StatusSoll3[j] = false;
            }
            // Resets the eight group values; LowGruppe2alt, LowGruppe3alt and HighGruppe3alt are
            // left as they were.
            HighGruppe1 = 0;
            HighGruppe2 = 0;
            HighGruppe3 = 0;
            HighGruppe4 = 0;
            LowGruppe1 = 0;
            LowGruppe2 = 0;
            LowGruppe3 = 0;
            LowGruppe4 = 0;
        }
    }
}
