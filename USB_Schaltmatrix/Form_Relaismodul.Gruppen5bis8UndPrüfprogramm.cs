/*
 * Switches relay groups 5 to 8 of a USB relay matrix from the form's group buttons, loads a
 * line-based system configuration file into static settings, and runs a test program file that
 * switches single relays and pauses. Each group button toggles between Gray and OrangeRed together
 * with its relay buttons, and in the character protocol that colour is the only state the handler
 * looks at. Without Bytemode, commands go out as single letters over
 * Konfiguration.serialPort_USB_Schaltmatrix_1, and the key letters wait for their echo. With
 * Bytemode, StatusGruppe3l, StatusGruppe3h, StatusGruppe4l and StatusGruppe4h hold one bit per
 * relay and are sent in pairs through Relais.Karte_ansteuern. Starten reads Nullsetzen and
 * Wartezeit_Nullsetzen, so a configuration should be loaded through init before a program that
 * depends on them is run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using USB_Schaltmatrix_Bibliothek;


namespace USB_Schaltmatrix
{
    public partial class Form_Relaismodul : Form
    {
        /// <summary>
        /// Toggles relays 33 to 40 as one block. The current BackColor of button_Gruppe5 alone
        /// picks the branch, so a colour other than Gray or OrangeRed changes no colours. Even
        /// then, the character protocol still sends the 'g' and the closing "3\r\n", and byte mode
        /// still sends the frame.
        /// </summary>
        private void button_Gruppe5_Click(object sender, EventArgs e)
        {
            // With Bytemode off, each step is sent to the matrix over the serial link. With
            // Bytemode on, the group is set in the byte value shown in textBox_Gruppe3l and both
            // status bytes of group 3 are sent as one frame.
            if (Konfiguration.Bytemode == false)
            { 
                // The 'g' opens the sequence. The loop below throws away every character until the
                // echo of 'g' arrives. ReadChar blocks until a character comes, or throws
                // TimeoutException once the port's ReadTimeout has passed, so a silent card holds
                // the UI thread here.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("g");
                // Status_Sicherung is reused for every echo wait in this handler. It holds the int
                // that ReadChar returns, which is compared directly against a char literal.
                int Status_Sicherung; 
                do
                {
                    Status_Sicherung = Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                } while (Status_Sicherung != ('g'));

                // The colour decides the direction: Gray leads to 's' and OrangeRed leads to 'r'.
                // The 'g' above has already been sent in both cases.
                if (button_Gruppe5.BackColor == Color.Gray)
                {
                    // 's' is sent only from the Gray state, and its echo is awaited before 'l'
                    // goes out. The card therefore receives g, s, l and 3 in that order, and
                    // neither 's' nor 'g' is followed by another letter before its echo has come
                    // back.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                
                    do
                    {
                        Status_Sicherung = Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (Status_Sicherung != ('s'));
                
                    // 'l' is not echo-checked; the next write is the closing "3\r\n". Groups 5 and
                    // 7 send 'l', and groups 6 and 8 send 'h'. This pairs each group with the same
                    // low or high status field that it uses in byte mode.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("l");
                    // The colours change only after the echo of 's' has arrived and 'l' has been
                    // written, so the buttons follow the exchange rather than run ahead of it.
                    button_Gruppe5.BackColor = Color.OrangeRed;
                    button_Relais33.BackColor = Color.OrangeRed;
                    button_Relais34.BackColor = Color.OrangeRed;
                    button_Relais35.BackColor = Color.OrangeRed;
                    button_Relais36.BackColor = Color.OrangeRed;
                    button_Relais37.BackColor = Color.OrangeRed;
                    button_Relais38.BackColor = Color.OrangeRed;
                    button_Relais39.BackColor = Color.OrangeRed;
                    button_Relais40.BackColor = Color.OrangeRed;
                }
                else if (button_Gruppe5.BackColor == Color.OrangeRed)
                {
                    // 'r' is the counterpart of 's'. It is sent only from the OrangeRed state and
                    // waits for its echo in the same way.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                
                    do
                    {
                        Status_Sicherung = Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (Status_Sicherung != ('r'));
                
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("l");
                    button_Gruppe5.BackColor = Color.Gray;
                    button_Relais33.BackColor = Color.Gray;
                    button_Relais34.BackColor = Color.Gray;
                    button_Relais35.BackColor = Color.Gray;
                    button_Relais36.BackColor = Color.Gray;
                    button_Relais37.BackColor = Color.Gray;
                    button_Relais38.BackColor = Color.Gray;
                    button_Relais39.BackColor = Color.Gray;
                    button_Relais40.BackColor = Color.Gray;
                }
                // Groups 5 and 6 end with "3\r\n", and groups 7 and 8 end with "4\r\n". This
                // matches StatusGruppe3x and StatusGruppe4x in byte mode. The line is reached from
                // either colour branch.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("3\r\n");
            }
            else
            {
                // In byte mode no letters are exchanged and nothing waits for an echo. Only the
                // status field, the text box and the colours change before the frame is sent.
                if (button_Gruppe5.BackColor == Color.Gray)
                {
                    button_Gruppe5.BackColor = Color.OrangeRed;
                    button_Relais33.BackColor = Color.OrangeRed;
                    button_Relais34.BackColor = Color.OrangeRed;
                    button_Relais35.BackColor = Color.OrangeRed;
                    button_Relais36.BackColor = Color.OrangeRed;
                    button_Relais37.BackColor = Color.OrangeRed;
                    button_Relais38.BackColor = Color.OrangeRed;
                    button_Relais39.BackColor = Color.OrangeRed;
                    button_Relais40.BackColor = Color.OrangeRed;

                    // 255 is all eight bits set, one per relay 33 to 40, whichever of them were on
                    // before, and a second press in the other state brings it back to 0.
                    StatusGruppe3l = 255;
                    // The text box shows the decimal value of the whole byte, here 255.
                    textBox_Gruppe3l.Text = Convert.ToString(StatusGruppe3l);

                }
                else if (button_Gruppe5.BackColor == Color.OrangeRed)
                {
                    button_Gruppe5.BackColor = Color.Gray;
                    button_Relais33.BackColor = Color.Gray;
                    button_Relais34.BackColor = Color.Gray;
                    button_Relais35.BackColor = Color.Gray;
                    button_Relais36.BackColor = Color.Gray;
                    button_Relais37.BackColor = Color.Gray;
                    button_Relais38.BackColor = Color.Gray;
                    button_Relais39.BackColor = Color.Gray;
                    button_Relais40.BackColor = Color.Gray;

                    // This reverses the 255 above; an OrangeRed group button always goes with 255.
                    StatusGruppe3l = StatusGruppe3l - 255;
                    textBox_Gruppe3l.Text = Convert.ToString(StatusGruppe3l);
                }
                // Sends both halves of the group 3 pair, so the unchanged StatusGruppe3h goes out
                // again with the new low byte. Worked: with StatusGruppe3h at 255, switching group
                // 5 on sends 255 and 255, and pressing it again sends 255 and 0. The second
                // argument is 4 for the group 3 pair and 8 for the group 4 pair.
                Relais.Karte_ansteuern(matrix_nr, 4, (byte)StatusGruppe3h, (byte)StatusGruppe3l);
            } 
        }
        /// <summary>
        /// Follows the same sequence as group 5, for relays 41 to 48. It sends 'h' in place of 'l'
        /// and uses StatusGruppe3h in place of StatusGruppe3l.
        /// </summary>
        private void button_Gruppe6_Click(object sender, EventArgs e)
        {
            if (Konfiguration.Bytemode == false)
            {
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("g");
                int Status_Sicherung;
                do
                {
                    Status_Sicherung = Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                } while (Status_Sicherung != ('g'));

                if (button_Gruppe6.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                
                    do
                    {
                        Status_Sicherung = Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (Status_Sicherung != ('s'));
                
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("h");
                    button_Gruppe6.BackColor = Color.OrangeRed;
                    button_Relais41.BackColor = Color.OrangeRed;
                    button_Relais42.BackColor = Color.OrangeRed;
                    button_Relais43.BackColor = Color.OrangeRed;
                    button_Relais44.BackColor = Color.OrangeRed;
                    button_Relais45.BackColor = Color.OrangeRed;
                    button_Relais46.BackColor = Color.OrangeRed;
                    button_Relais47.BackColor = Color.OrangeRed;
                    button_Relais48.BackColor = Color.OrangeRed;
                }
                else if (button_Gruppe6.BackColor == Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                
                    do
                    {
                        Status_Sicherung = Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (Status_Sicherung != ('r'));
                
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("h");
                    button_Gruppe6.BackColor = Color.Gray;
                    button_Relais41.BackColor = Color.Gray;
                    button_Relais42.BackColor = Color.Gray;
                    button_Relais43.BackColor = Color.Gray;
                    button_Relais44.BackColor = Color.Gray;
                    button_Relais45.BackColor = Color.Gray;
                    button_Relais46.BackColor = Color.Gray;
                    button_Relais47.BackColor = Color.Gray;
                    button_Relais48.BackColor = Color.Gray;
                }
                // Group 6 shares the "3\r\n" ending with group 5, so within these letters only 'l'
                // or 'h' differs between the two groups.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("3\r\n");
            }
            else
            {
                if (button_Gruppe6.BackColor == Color.Gray)
                {
                    button_Gruppe6.BackColor = Color.OrangeRed;
                    button_Relais41.BackColor = Color.OrangeRed;
                    button_Relais42.BackColor = Color.OrangeRed;
                    button_Relais43.BackColor = Color.OrangeRed;
                    button_Relais44.BackColor = Color.OrangeRed;
                    button_Relais45.BackColor = Color.OrangeRed;
                    button_Relais46.BackColor = Color.OrangeRed;
                    button_Relais47.BackColor = Color.OrangeRed;
                    button_Relais48.BackColor = Color.OrangeRed;

                    // Setting all eight bits for relays 41 to 48 sets the high byte of register 3
                    // to 255.
                    StatusGruppe3h = 255;
                    textBox_Gruppe3h.Text = Convert.ToString(StatusGruppe3h);

                }
                else if (button_Gruppe6.BackColor == Color.OrangeRed)
                {
                    button_Gruppe6.BackColor = Color.Gray;
                    button_Relais41.BackColor = Color.Gray;
                    button_Relais42.BackColor = Color.Gray;
                    button_Relais43.BackColor = Color.Gray;
                    button_Relais44.BackColor = Color.Gray;
                    button_Relais45.BackColor = Color.Gray;
                    button_Relais46.BackColor = Color.Gray;
                    button_Relais47.BackColor = Color.Gray;
                    button_Relais48.BackColor = Color.Gray;

                    // Worked: 255 - 255 = 0, so textBox_Gruppe3h shows 0 and the frame below
                    // carries 0 as its first byte.
                    StatusGruppe3h = StatusGruppe3h - 255;
                    textBox_Gruppe3h.Text = Convert.ToString(StatusGruppe3h);
                }
                // This is the same call as in the group 5 handler. Whichever group of the pair
                // changes, the card receives the current value of both halves.
                Relais.Karte_ansteuern(matrix_nr, 4, (byte)StatusGruppe3h, (byte)StatusGruppe3l);
            }
        }
        /// <summary>
        /// Handles relays 49 to 56 the way group 5 handles its block. Its letter sequence ends with
        /// "4\r\n", and in byte mode it works on StatusGruppe4l.
        /// </summary>
        private void button_Gruppe7_Click(object sender, EventArgs e)
        {
            if (Konfiguration.Bytemode == false)
            {
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("g");
                int Status_Sicherung;
                do
                {
                    Status_Sicherung = Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                } while (Status_Sicherung != ('g'));

                if (button_Gruppe7.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                
                    do
                    {
                        Status_Sicherung = Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (Status_Sicherung != ('s'));
                
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("l");
                    button_Gruppe7.BackColor = Color.OrangeRed;
                    button_Relais49.BackColor = Color.OrangeRed;
                    button_Relais50.BackColor = Color.OrangeRed;
                    button_Relais51.BackColor = Color.OrangeRed;
                    button_Relais52.BackColor = Color.OrangeRed;
                    button_Relais53.BackColor = Color.OrangeRed;
                    button_Relais54.BackColor = Color.OrangeRed;
                    button_Relais55.BackColor = Color.OrangeRed;
                    button_Relais56.BackColor = Color.OrangeRed;
                }
                else if (button_Gruppe7.BackColor == Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                
                    do
                    {
                        Status_Sicherung = Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (Status_Sicherung != ('r'));
                
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("l");
                    button_Gruppe7.BackColor = Color.Gray;
                    button_Relais49.BackColor = Color.Gray;
                    button_Relais50.BackColor = Color.Gray;
                    button_Relais51.BackColor = Color.Gray;
                    button_Relais52.BackColor = Color.Gray;
                    button_Relais53.BackColor = Color.Gray;
                    button_Relais54.BackColor = Color.Gray;
                    button_Relais55.BackColor = Color.Gray;
                    button_Relais56.BackColor = Color.Gray;
                }
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("4\r\n");
            }
            else
            {
                if (button_Gruppe7.BackColor == Color.Gray)
                {
                    button_Gruppe7.BackColor = Color.OrangeRed;
                    button_Relais49.BackColor = Color.OrangeRed;
                    button_Relais50.BackColor = Color.OrangeRed;
                    button_Relais51.BackColor = Color.OrangeRed;
                    button_Relais52.BackColor = Color.OrangeRed;
                    button_Relais53.BackColor = Color.OrangeRed;
                    button_Relais54.BackColor = Color.OrangeRed;
                    button_Relais55.BackColor = Color.OrangeRed;
                    button_Relais56.BackColor = Color.OrangeRed;

                    // With all eight relays 49 to 56 on, the low field of the group 4 pair becomes
                    // 255.
                    StatusGruppe4l = 255;
                    textBox_Gruppe4l.Text = Convert.ToString(StatusGruppe4l);

                }
                else if (button_Gruppe7.BackColor == Color.OrangeRed)
                {
                    button_Gruppe7.BackColor = Color.Gray;
                    button_Relais49.BackColor = Color.Gray;
                    button_Relais50.BackColor = Color.Gray;
                    button_Relais51.BackColor = Color.Gray;
                    button_Relais52.BackColor = Color.Gray;
                    button_Relais53.BackColor = Color.Gray;
                    button_Relais54.BackColor = Color.Gray;
                    button_Relais55.BackColor = Color.Gray;
                    button_Relais56.BackColor = Color.Gray;

                    StatusGruppe4l = StatusGruppe4l - 255;
                    textBox_Gruppe4l.Text = Convert.ToString(StatusGruppe4l);
                }
                // The group 4 pair is sent with second argument 8, where groups 5 and 6 use 4.
                Relais.Karte_ansteuern(matrix_nr, 8, (byte)StatusGruppe4h, (byte)StatusGruppe4l);
            }
        }
        /// <summary>
        /// Handles the four relays 57 to 60. The character protocol matches group 6, sending 'h',
        /// but ends in "4\r\n". Byte mode uses StatusGruppe4h.
        /// </summary>
        private void button_Gruppe8_Click(object sender, EventArgs e)
        {
            if (Konfiguration.Bytemode == false)
            {
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("g");
                int Status_Sicherung;
                do
                {
                    Status_Sicherung = Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                } while (Status_Sicherung != ('g'));

                if (button_Gruppe8.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                
                    do
                    {
                        Status_Sicherung = Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (Status_Sicherung != ('s'));
                
                    // Only four relay buttons change colour here, but the letters sent have the
                    // same form as for the eight-relay groups.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("h");
                    button_Gruppe8.BackColor = Color.OrangeRed;
                    button_Relais57.BackColor = Color.OrangeRed;
                    button_Relais58.BackColor = Color.OrangeRed;
                    button_Relais59.BackColor = Color.OrangeRed;
                    button_Relais60.BackColor = Color.OrangeRed;
                }
                else if (button_Gruppe8.BackColor == Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                
                    do
                    {
                        Status_Sicherung = Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (Status_Sicherung != ('r'));
                
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("h");
                    button_Gruppe8.BackColor = Color.Gray;
                    button_Relais57.BackColor = Color.Gray;
                    button_Relais58.BackColor = Color.Gray;
                    button_Relais59.BackColor = Color.Gray;
                    button_Relais60.BackColor = Color.Gray;
                }
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("4\r\n");
            }
            else
            {
                if (button_Gruppe8.BackColor == Color.Gray)
                {
                    button_Gruppe8.BackColor = Color.OrangeRed;
                    button_Relais57.BackColor = Color.OrangeRed;
                    button_Relais58.BackColor = Color.OrangeRed;
                    button_Relais59.BackColor = Color.OrangeRed;
                    button_Relais60.BackColor = Color.OrangeRed;

                    // Only four relays belong to this group, so all on is 15, as for relays 57 to 60.
                    StatusGruppe4h = 15;
                    textBox_Gruppe4h.Text = Convert.ToString(StatusGruppe4h);

                }
                else if (button_Gruppe8.BackColor == Color.OrangeRed)
                {
                    button_Gruppe8.BackColor = Color.Gray;
                    button_Relais57.BackColor = Color.Gray;
                    button_Relais58.BackColor = Color.Gray;
                    button_Relais59.BackColor = Color.Gray;
                    button_Relais60.BackColor = Color.Gray;

                    // Worked: 15 - 15 = 0, so textBox_Gruppe4h shows 0. The value 15 has only the
                    // four lowest bits set, one for each of relays 57 to 60.
                    StatusGruppe4h = StatusGruppe4h - 15;
                    textBox_Gruppe4h.Text = Convert.ToString(StatusGruppe4h);
                }
                // Both fields of the group 4 pair go out together, as in the group 7 handler. With
                // group 7 on and group 8 on, the call carries 15 as the high byte and 255 as the
                // low byte.
                Relais.Karte_ansteuern(matrix_nr, 8, (byte)StatusGruppe4h, (byte)StatusGruppe4l);
            }
        }
        

        /// <summary>
        /// Asks the user for a .cfg file and loads it through init(String). If the dialog is
        /// cancelled, no setting is touched, so values from an earlier load stay in place.
        /// </summary>
        public static void init()
        {
            OpenFileDialog CFG_Datei = new OpenFileDialog();

            // The filter pairs a description with a pattern, separated by '|', so only .cfg files
            // are listed.
            CFG_Datei.Filter = "Systemkonfiguration (*.cfg)|*.cfg";

            if (CFG_Datei.ShowDialog() == DialogResult.OK)
            {
                init(CFG_Datei.FileName);
            }
        }

        /// <summary>
        /// Reads a configuration file line by line into static fields; since the method is static,
        /// every field it sets is static too. If the file does not exist, it falls back to the
        /// dialog of init(), which calls back here with the chosen name. The pair repeats until the
        /// user picks an existing file or cancels. A setting whose letter is absent from the file
        /// keeps its previous value, except Oszi_Anzahl_.
        /// </summary>
        public static void init(String CFG_Dateiname)
        {
            if (!File.Exists(CFG_Dateiname))
            {
                init();
            }
            else
            {
                // The using block disposes the reader even when a conversion below throws, for
                // example Convert.ToInt16 on a malformed 'M' or 'W' line.
                using (StreamReader KONFIG_Datei = File.OpenText(CFG_Dateiname))
                {
                    String Datei_Text;
                    // The oscillographs are counted anew for each file.
                    Oszi_Anzahl_ = 0;

                    // ReadLine returns null at the end of the file, which ends the loop. An empty
                    // line gives an empty string and is passed through the switch like any other
                    // line.
                    while ((Datei_Text = KONFIG_Datei.ReadLine()) != null)
                    {
                        // Each line is copied into a fresh buffer of 60 characters. Characters
                        // past index 59 are dropped, and a shorter line leaves the rest as '\0'.
                        // The first character picks the setting, and most values sit at index 2,
                        // so index 1 is not read.
                        Char[] Datei_Buffer = new Char[60];

                        StringReader PRF_stream = new StringReader(Datei_Text);

                        PRF_stream.Read(Datei_Buffer, 0, 60);

                        // A line whose first character is none of the cases below, including an
                        // empty line, is skipped without a message.
                        switch (Datei_Buffer[0])
                        {
                            ///////////////////////////////////////////////////////////////////// Auswahl Programmlogo
                            case 'I':
                            {
                                // Only '1' and '0' are accepted. Any other character shows the
                                // error box, leaves Logo as it was, and lets parsing go on with
                                // the next line. The flags under 'Y', '#', 'A', '$', '!' and '%'
                                // follow the same rule.
                                switch (Datei_Buffer[2])
                                {
                                    case '1': 
                                    Logo = true;
                                    break;

                                    case '0':
                                    Logo = false;
                                    break;

                                    default:
                                    //Fehlerhafte Konfiguration
                                    System.Windows.Forms.MessageBox.Show("!!! Fehlerhafte Konfigurations-Datei !!!");
                                    break;
                                }
                                break;
                            }
                            ///////////////////////////////////////////////////////////////////// Auswahl Messgeraet
                            case 'M':
                            {
                                // Index 2 holds one hexadecimal digit for the meter address. 'A'
                                // to 'F' in either case map to 10 to 15, and '0' to '9' go through
                                // Convert.ToInt16, so 'b' gives 11 and '7' gives 7. Any other
                                // character makes Convert.ToInt16 throw FormatException, which
                                // ends the load.
                                if ((Datei_Buffer[2] == 'A') | (Datei_Buffer[2] == 'a')) Messgerät_Adresse = 10;
                                else if ((Datei_Buffer[2] == 'B') | (Datei_Buffer[2] == 'b')) Messgerät_Adresse = 11;
                                else if ((Datei_Buffer[2] == 'C') | (Datei_Buffer[2] == 'c')) Messgerät_Adresse = 12;
                                else if ((Datei_Buffer[2] == 'D') | (Datei_Buffer[2] == 'd')) Messgerät_Adresse = 13;
                                else if ((Datei_Buffer[2] == 'E') | (Datei_Buffer[2] == 'e')) Messgerät_Adresse = 14;
                                else if ((Datei_Buffer[2] == 'F') | (Datei_Buffer[2] == 'f')) Messgerät_Adresse = 15;
                                else Messgerät_Adresse = Convert.ToInt16(Convert.ToString(Datei_Buffer[2]));
                                             
                                // The type letter at index 5 is stored under that address.
                                // Messgerät_Typ_ and Messgerät_Name_ are indexed by address, so a
                                // later 'M' line with the same address replaces the stored type.
                                Messgerät_Typ_[Messgerät_Adresse] = Datei_Buffer[5];

                                // A known type letter sets the display name. A letter with no case
                                // here, such as 'J' or any lowercase letter, stores the type but
                                // leaves the name entry as it was.
                                switch (Messgerät_Typ_[Messgerät_Adresse])
                                {
                                    case 'A':
                                    Messgerät_Name_[Messgerät_Adresse] = "Hameg HM 8112";
                                    break;
                        
                                    case 'B':
                                    Messgerät_Name_[Messgerät_Adresse] = "Keithley DMM 199";
                                    break;
                        
                                    case 'C':
                                    Messgerät_Name_[Messgerät_Adresse] = "Philips PM 2534";
                                    break;
                        
                                    case 'D':
                                    Messgerät_Name_[Messgerät_Adresse] = "Wavetek DMM 25";
                                    break;
                        
                                    case 'E':
                                    Messgerät_Name_[Messgerät_Adresse] = "Iwatsu VOAC 7412";
                                    break;
                        
                                    case 'F':
                                    Messgerät_Name_[Messgerät_Adresse] = "Hameg HM x0x";
                                    break;
                        
                                    case 'G':
                                    Messgerät_Name_[Messgerät_Adresse] = "Fluke FLUKE 45";
                                    break;
                        
                                    case 'H':
                                    Messgerät_Name_[Messgerät_Adresse] = "Hameg HM 8142";
                                    break;
                        
                                    case 'I':
                                    Messgerät_Name_[Messgerät_Adresse] = "Rohde+Schwarz URE 3";
                                    break;
                        
                                    case 'K':
                                    Messgerät_Name_[Messgerät_Adresse] = "Hameg HM 8122";
                                    break;
                        
                                    case 'L':
                                    Messgerät_Name_[Messgerät_Adresse] = "Keithley DMM 2000";
                                    break;
                        
                                    case 'M':
                                    Messgerät_Name_[Messgerät_Adresse] = "OR-X Modell 402";
                                    break;
                        
                                    case 'N':
                                    Messgerät_Name_[Messgerät_Adresse] = "Hameg HM 8130";
                                    break;
                                
                                    case 'O':
                                    Messgerät_Name_[Messgerät_Adresse] = "Wayne-Ken AP 6050 A";
                                    break;
                                }
                                break;
                            }
                            ///////////////////////////////////////////////////////////////////// Auswahl Oszillograph
                            case 'O':
                            {
                                // Stores the address character at the current Oszi_Anzahl_ index
                                // and counts it, so each 'O' line adds one oscillograph.
                                Oszi_Adr_[Oszi_Anzahl_++] =  Datei_Buffer[2];
                                break;
                            }
                            ///////////////////////////////////////////////////////////////////// Wartezeit Nullsetzen
                            case 'W':
                            {
                                // The characters from index 2 on are gathered into dummy and
                                // converted with Convert.ToInt16, so the value must fit a signed
                                // 16-bit number. Starten passes Wartezeit_Nullsetzen to
                                // Thread.Sleep, as milliseconds, before each 'R' relay list when
                                // Nullsetzen is on.
                                String dummy = "";
                                for (uint i = 2; i <= Datei_Text.Length; i++)
                                {
                                    dummy += Convert.ToString(Datei_Buffer[i]);
                                }
                                dummy.Trim();
                                Wartezeit_Nullsetzen = Convert.ToInt16(dummy);
                                break;
                            }
                            ///////////////////////////////////////////////////////////////////// Firmenname 
                            case 'L':
                            {
                                // Replaces Firmenname with the characters after "L ", up to the
                                // end of the line.
                                Firmenname = "";
                                for (uint i = 2; i < Datei_Text.Length; i++)
                                {
                                    Firmenname += Convert.ToString(Datei_Buffer[i]);
                                }                           
                                break;
                            }
                            ///////////////////////////////////////////////////////////////////// Nachkommastellen
                            case 'K':
                            {
                                // The character at index 2 is stored as it stands; a digit
                                // character is not turned into its number.
                                Nachkommastellen = Datei_Buffer[2];
                                break;
                            }
                            ///////////////////////////////////////////////////////////////////// Parameterformat
                            case 'Y':
                            {
                                switch (Datei_Buffer[2])
                                {
                                    case '1':
                                    Parameterformat = true;
                                    break;
                        
                                    case '0':
                                    Parameterformat = false;
                                    break;
                        
                                    default:
                                    System.Windows.Forms.MessageBox.Show("!!! Fehlerhafte Konfigurations-Datei !!!");
                                    break;
                                }
                                break;
                            }
                            ///////////////////////////////////////////////////////////////////// Nullsetzen
                            case '#':
                            {
                                // When Nullsetzen is set, Starten pauses for Wartezeit_Nullsetzen
                                // before each relay list.
                                switch (Datei_Buffer[2])
                                {
                                    case '1':
                                    Nullsetzen = true;
                                    break;

                                    case '0':
                                    Nullsetzen = false;
                                    break;

                                    default:
                                    System.Windows.Forms.MessageBox.Show("!!! Fehlerhafte Konfigurations-Datei !!!");
                                    break;
                                }
                                break;
                            }
                            ///////////////////////////////////////////////////////////////////// Auswählbare Nummerierungsart
                            case 'A':
                            {
                                switch (Datei_Buffer[2])
                                {
                                    case '1':
                                    Auto_Nummerierung = true;
                                    break;
                        
                                    case '0':
                                    Auto_Nummerierung = false;
                                    break;
                        
                                    default:
                                    System.Windows.Forms.MessageBox.Show("!!! Fehlerhafte Konfigurations-Datei !!!");
                                    break;
                                }
                                break;
                            }
                            ///////////////////////////////////////////////////////////////////// Erster Messwert
                            case '$':
                            {
                                switch (Datei_Buffer[2])
                                {
                                    case '1':
                                    Erster_Messwert = true;
                                    break;
                        
                                    case '0':
                                    Erster_Messwert = false;
                                    break;
                        
                                    default:
                                    System.Windows.Forms.MessageBox.Show("!!! Fehlerhafte Konfigurations-Datei !!!");
                                    break;
                                }
                                break;
                            }
                            ///////////////////////////////////////////////////////////////////// IEEE-Bus
                            case '!':
                            {
                                switch (Datei_Buffer[2])
                                {
                                    case '1':
                                    IEEE_NoRemote = true;
                                    break;
                        
                                    case '0':
                                    IEEE_NoRemote = false;
                                    break;
                        
                                    default:
                                    System.Windows.Forms.MessageBox.Show("!!! Fehlerhafte Konfigurations-Datei !!!");
                                    break;
                                }
                                break;
                            }
                            ///////////////////////////////////////////////////////////////////// Fehlerprotokoll
                            case '%':
                            {
                                switch (Datei_Buffer[2])
                                {
                                    case '1':
                                    Fehlerprotokoll = true;
                                    break;
                        
                                    case '0':
                                    Fehlerprotokoll = false;
                                    break;
                        
                                    default:
                                    System.Windows.Forms.MessageBox.Show("!!! Fehlerhafte Konfigurations-Datei !!!");
                                    break;
                                }
                                break;
                            }
                        }//switch 
                        PRF_stream.Close();
                    }
                    KONFIG_Datei.Close();
                }
            }
        }

        /*****************************************************************************/

        public void Starten(String PRF_Dateiname)
        {
            // Runs a test program file. Each line is uppercased and scanned one character at a
            // time through a 60-character buffer. Every command letter found runs its action, so
            // one line may hold several commands. Relay commands go to the card over the same
            // serial port the group buttons use, with the same echo wait on 's'.
            uint Mux_Nummer;

            // A missing file only shows a message, and nothing is sent to the card.
            if (!File.Exists(PRF_Dateiname))
            {
                System.Windows.Forms.MessageBox.Show("Datei nicht vorhanden!");
            }
            else
            {
                using (StreamReader PRF_Datei = File.OpenText(PRF_Dateiname))
                {
                    String Datei_Text;

                    // Each line is handled completely, including its serial exchanges and pauses,
                    // before the next line is read.
                    while ((Datei_Text = PRF_Datei.ReadLine()) != null)
                    {
                        // The unit of an 'E' command is taken from the line as written.
                        String Zeile = Datei_Text;
                        // Uppercasing lets commands be written in either case. The buffer and the
                        // Substring calls below both read this uppercased text.
                        Datei_Text = Datei_Text.ToUpper();

                        // As in init, the buffer holds at most 60 characters and pads with '\0'.
                        // The '\0' characters match no case, and the scan steps past them until
                        // index 60.
                        Char[] Datei_Buffer = new Char[60];

                        StringReader PRF_stream = new StringReader(Datei_Text);

                        PRF_stream.Read(Datei_Buffer, 0, 60);

                        int Zeichenanzahl = 0;

                        // Zeichenanzahl is the scan position. A case that consumes the rest of the
                        // line sets it to 60, and the increment at the end of the loop then takes
                        // it past the last index.
                        while (Zeichenanzahl < Datei_Buffer.Length)
                        {
                            // Runs of spaces are skipped before the switch, so commands may be
                            // indented or separated by several spaces.
                            while (Datei_Buffer[Zeichenanzahl] == ' ')
                            {
                                Zeichenanzahl = Zeichenanzahl + 1;
                            }

                            // A character that matches no case, such as a digit, '\0' or an
                            // unknown letter, does nothing, and the scan moves on by one.
                            switch (Datei_Buffer[Zeichenanzahl])
                            {
                                ///////////////////////////////////////////////////////////////////// Test_Relais
                                case 'R':
                                {
                                    // Only "R:" is a relay command; an 'R' without the colon is
                                    // passed over as one character. The digit after the colon
                                    // picks the multiplexer, and the relay list is read starting
                                    // five characters after the 'R'.
                                    if (Datei_Buffer[Zeichenanzahl + 1] == ':')
                                    {
                                        String Dummy;
                                        String[] Relais_Nummer;

                                        Dummy = Convert.ToString(Datei_Buffer[Zeichenanzahl + 2]);
                                        // A non-digit in this place makes Convert.ToUInt16 throw
                                        // FormatException, which ends the run with the file reader
                                        // disposed.
                                        Mux_Nummer = Convert.ToUInt16(Dummy); // Muxnummer auslesen
                                        Zeichenanzahl = Zeichenanzahl + 5;
                                        
                                        // The pause comes once per relay list, before its first
                                        // relay is sent, and lasts Wartezeit_Nullsetzen
                                        // milliseconds as loaded by init.
                                        if (Nullsetzen)
                                        {
                                            System.Threading.Thread.Sleep(Wartezeit_Nullsetzen);
                                        }
                                        
                                        String dummy2;
                                        // Takes the rest of the original line; the relay numbers
                                        // end at the first token that does not start with a digit,
                                        // which is the next command on the line.
                                        dummy2 = Datei_Text.Substring(Zeichenanzahl);
                                        // A double or trailing space gives an empty token, which
                                        // is skipped.
                                        Relais_Nummer = dummy2.Split(' ');

                                        for (uint i = 0; i < Relais_Nummer.Length; i++)
                                        {
                                            Dummy = Relais_Nummer[i];
                                            if (Dummy == "") continue;
                                            if (!Char.IsDigit(Dummy[0])) break;
                                            // The multiplexer number offsets the relay number: 1
                                            // keeps it, 2 adds 20 and 3 adds 40. Worked: "5" under
                                            // multiplexer 2 becomes "25", and under 3 it becomes
                                            // "45". The round trip through Convert.ToUInt16 also
                                            // drops leading zeros, so "07" under 1 is sent as "7".
                                            // Any other multiplexer number matches no case, and
                                            // the token is sent as written.
                                            switch (Mux_Nummer)
                                            {
                                                case 1:
                                                Relais_Nummer[i] = Convert.ToString((Convert.ToUInt16(Dummy)));
                                                break;
                                    
                                                case 2:
                                                Relais_Nummer[i] = Convert.ToString((Convert.ToUInt16(Dummy) + 20));
                                                break;
                                    
                                                case 3:
                                                Relais_Nummer[i] = Convert.ToString((Convert.ToUInt16(Dummy) + 40));
                                                break;
                                    
                                            }
                                            
                                            // Each relay is its own exchange: 's', wait for the
                                            // echo, then the number and a carriage return. Unlike
                                            // the group buttons, no 'g' comes before it and no
                                            // line feed follows.
                                            Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                                            int Status_Sicherung;

                                            do
                                            {
                                                Status_Sicherung = Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                                            } while (Status_Sicherung != ('s'));

                                            Konfiguration.serialPort_USB_Schaltmatrix_1.Write(Relais_Nummer[i] + "\r");
                                            // The 3 ms pause follows each number, before the next
                                            // 's'. Characters the card sends after the number are
                                            // not read here; the next echo loop skips them while
                                            // it waits.
                                            System.Threading.Thread.Sleep(3);
                                                                                
                                        }
                                    }
                                    break;
                                }
                                ///////////////////////////////////////////////////////////////////// Warten
                                case 'W':
                                {
                                    String dummy = "";
                                    // Reads from two characters after 'W' up to the next space or
                                    // the end of the line; a later command on the line is scanned
                                    // on its own.
                                    for (int i = Zeichenanzahl + 2; (i < Datei_Text.Length) && (Datei_Buffer[i] != ' '); i++)
                                    {
                                        dummy += Convert.ToString(Datei_Buffer[i]);
                                    }
                                    dummy.Trim();
                                    // A value of 0 means wait for the user, and the message box
                                    // blocks until it is closed. Any other value is a sleep in
                                    // milliseconds, so "W:1500" pauses for 1.5 seconds. The text
                                    // must parse as Int16: digits above 32767 throw
                                    // OverflowException, and non-digits throw FormatException.
                                    if (Convert.ToInt16(dummy) == 0)
                                    {
                                        System.Windows.Forms.MessageBox.Show("Pause bis Benutzer bestätigt!");
                                    }
                                    else
                                    {
                                        System.Threading.Thread.Sleep(Convert.ToInt16(dummy));
                                    }
                                    break;
                                }
                                ///////////////////////////////////////////////////////////////////// Zeilenkommentar
                                case '/':
                                {
                                    // Setting 60 ends the scan of this line after the increment,
                                    // so everything after '/' is ignored.
                                    Zeichenanzahl = 60;
                                    break;
                                }
                                ///////////////////////////////////////////////////////////////////// Kommentar
                                case '#':
                                {
                                    // '#' sends a single 'n' to the card and, unlike 's', waits
                                    // for no echo. The scan then carries on with the next
                                    // character of the same line.
                                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("n");
                                    break;
                                }
                                ///////////////////////////////////////////////////////////////////// If...Then
                                case 'I':
                                {
                                    if (Datei_Buffer[Zeichenanzahl + 1] == ':')
                                    {
                                        String dummy;
                                        dummy = Datei_Text.Substring(Zeichenanzahl + 4);
                                    }
                                    else if (Datei_Buffer[Zeichenanzahl + 1] == 'F')
                                    {
                                        break;
                                    }
                                    break;
                                }
                                ///////////////////////////////////////////////////////////////////// Test_MUX
                                case 'M':
                                {
                                    if (Datei_Buffer[Zeichenanzahl + 1] == ':')
                                    {
                                        if (!((Datei_Buffer[Zeichenanzahl + 2] == 'A') | (Datei_Buffer[Zeichenanzahl + 2] == 'a') | (Datei_Buffer[Zeichenanzahl + 2] == 'B') | (Datei_Buffer[Zeichenanzahl + 2] == 'b') |
                                            (Datei_Buffer[Zeichenanzahl + 2] == 'C') | (Datei_Buffer[Zeichenanzahl + 2] == 'c') | (Datei_Buffer[Zeichenanzahl + 2] == 'D') | (Datei_Buffer[Zeichenanzahl + 2] == 'd') |
                                            (Datei_Buffer[Zeichenanzahl + 2] == 'E') | (Datei_Buffer[Zeichenanzahl + 2] == 'e') | (Datei_Buffer[Zeichenanzahl + 2] == 'F') | (Datei_Buffer[Zeichenanzahl + 2] == 'f')))
                                        {
                                            Convert.ToInt16(Convert.ToString(Datei_Buffer[Zeichenanzahl + 2]));
                                        }
                                        String dummy;
                                        String[] dummy2;

                                        dummy = Datei_Text.Substring(Zeichenanzahl + 4);

                                        dummy2 = dummy.Split(' ');

                                        Convert.ToDouble(dummy2[1].Replace('.', ','));
                                        Convert.ToDouble(dummy2[2].Replace('.', ','));
                                        Convert.ToDouble(dummy2[3].Replace('.', ','));

                                        Char Dummy = Convert.ToChar(dummy2[4]);
                                        if (!((Dummy == 'e') | (Dummy == 'E') | (Dummy == 'd') | (Dummy == 'D') | (Dummy == 'f') | (Dummy == 'F') | (Dummy == 'g') | (Dummy == 'G')))
                                        {
                                            break;
                                        }
                                    }
                                    break;
                                }
                                ///////////////////////////////////////////////////////////////////// Test_Oszi
                                case 'D':
                                {
                                    break;
                                }
                                ///////////////////////////////////////////////////////////////////// Eingabe einer Einheit
                                case 'E':
                                {
                                    if (Datei_Buffer[Zeichenanzahl + 1] == ':')
                                    {
                                        // Appends the characters after "E: " up to the end of the
                                        // line, as written, to Messeinheit without clearing it
                                        // first, so each 'E' command adds to the unit from earlier
                                        // commands. The unit ends the scan of this line.
                                        for (int i = Zeichenanzahl + 3; i < Zeile.Length; i++)
                                        {
                                            Messeinheit = Messeinheit + Zeile[i];
                                        }
                                        Zeichenanzahl = 60;
                                    }
                                    break;
                                }
                            }
                            // Moves past the command character. Commands that read further, except
                            // '/' and 'E', leave their arguments to be rescanned as characters on
                            // their own.
                            Zeichenanzahl = Zeichenanzahl + 1;
                        }

                        PRF_stream.Close();
                    }
                    PRF_Datei.Close();
                }
            }
        }
    }
}
