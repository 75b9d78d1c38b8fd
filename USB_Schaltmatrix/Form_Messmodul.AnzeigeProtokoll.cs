/*
 * Formats the current measurement for display, moves and colours a track bar by the deviation from
 * the set value, appends header, result, comment and footer lines to a text test report, and sends
 * setup commands to up to four VISA instruments. The values come from the shared Messen and
 * Konfiguration state. Messwert_formatieren fills textBox_Messwert, and Protokollzeile copies that
 * text into the report, so formatting has to run before a result line is written. Protokollkopf is
 * the only method that checks the report folder and sets Messen.ProtokollEin, which Protokollzeile
 * requires. Each report method opens the same file in append mode and closes it again at its end.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using USB_Schaltmatrix_Bibliothek;
using EConTech.Windows.MACUI;
using Ivi.Visa.Interop;

namespace USB_Schaltmatrix
{
    /// <summary>
	/// Diese Form stellt die Messung grafisch als Balken dar
    /// </summary>
    public partial class Form_Messmodul : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes Messen.Messwert into textBox_Messwert with fewer decimals as the magnitude grows:
        /// at least 100000 gives none, at least 10000 gives one, at least 1000 gives two, and
        /// anything smaller gives three. The sign is written by hand and only the magnitude is
        /// formatted. Positive values get a leading space, so both signs take the same width.
        /// Example: 12345.678 gives " 12345.7" and -0.5 gives "-0.500". The decimal separator
        /// follows the current culture, because String.Format gets no format provider.
        /// </summary>
        public void Messwert_formatieren()
        {
            if (Program.DEBUGMODE) Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\n\tMesswert unformatiert = " + Messen.Messwert);
            // A Messwert of exactly zero takes this branch and shows " 0.000".
            if (Messen.Messwert >= 0) // positiven Messwert anzeigen
            {
                if ( (Messen.Messwert / 100000) >= 1.0)  // 100kV setzen
                {
                    textBox_Messwert.Text = " "+String.Format("{0:F0}",Messen.Messwert);
                }
                else if  ((Messen.Messwert / 10000) >= 1.0)  // 10kV setzen
                {
                    textBox_Messwert.Text = " "+String.Format("{0:F1}", Messen.Messwert);
                }
                else if  ((Messen.Messwert / 1000) >= 1.0)  // 1kV setzen
                {
                    textBox_Messwert.Text = " "+String.Format("{0:F2}", Messen.Messwert);
                }
                else  // 999V gesetzt
                {
                    textBox_Messwert.Text = " "+String.Format("{0:F3}", Messen.Messwert);
                }
            }
            else // negativen Messwert anzeigen
            {
                // Messwert * -1 is the magnitude, so negative values pass the same thresholds and
                // get the same decimal steps as positive ones.
                if  ((Messen.Messwert * -1 / 100000) >= 1.0)  // 100kV setzen
                {
                    textBox_Messwert.Text = "-"+String.Format("{0:F0}", (Messen.Messwert * -1));
                }
                else if  ((Messen.Messwert * -1 /10000) >= 1.0)  // 10kV setzen
                {
                    textBox_Messwert.Text = "-"+String.Format("{0:F1}", (Messen.Messwert *- 1));
                }
                else if  ((Messen.Messwert * -1 /1000) >= 1.0)  // 1kV setzen
                {
                    textBox_Messwert.Text = "-"+String.Format("{0:F2}", (Messen.Messwert * -1));
                }
                else  // 999V gesetzt
                {
                    textBox_Messwert.Text = "-"+String.Format("{0:F3}", (Messen.Messwert * -1));
                }
            }
            // Debug output only: the limits and the raw value are logged with three decimals each,
            // whatever precision the display uses above.
            if (Program.DEBUGMODE)
            {
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\n\tSollMin\tMesswert\tSollMax");
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\t"+String.Format("{0:F3}", (Messen.SollwertMin))+"\t"+String.Format("{0:F3}", Messen.Messwert)+"\t"+String.Format("{0:F3}", (Messen.SollwertMax)));
            }
        }

        /// <summary>
        /// Richtung only picks the colours: any nonzero value gives the red out-of-tolerance look,
        /// and zero gives black and lime. The bar position is computed from Messen, not from
        /// Richtung. Example with Sollwert 5, SollwertMin 4 and SollwertMax 6: Delta is 1 and
        /// MesswertGrenze becomes -100 / -1 = 100. Messwert 5.5 gives Analog 0.5 and Value 50, and
        /// Messwert 4.5 gives Analog -0.5 and Value -50, so a deviation equal to the tolerance maps
        /// to 100 or -100.
        /// </summary>
        public void MesswertAnzeige(int Richtung)
        {
            double Delta;
            double MesswertGrenze;
            double Faktor;
            double Analog;

            if (Richtung < 0) //Fehlerhafter Wert in negativer Richtung
            {
                textBox_Messwert.BackColor = Color.Red;
                textBox_Messwert.ForeColor = Color.Black;
                macTrackBar1.TrackerColor = Color.Red;
                macTrackBar1.TickColor = Color.Red;
            }
            else if (Richtung > 0) //Fehlerhafter Wert in positiver Richtung
            {
                textBox_Messwert.BackColor = Color.Red;
                textBox_Messwert.ForeColor = Color.Black;
                macTrackBar1.TrackerColor = Color.Red;
                macTrackBar1.TickColor = Color.Red;
            }
            else //in Ordnung
            {
                textBox_Messwert.BackColor = Color.Black;
                textBox_Messwert.ForeColor = Color.Lime;
                macTrackBar1.TrackerColor = Color.DarkGray;
                macTrackBar1.TickColor = Color.DarkGray;
            }
            // Both branches yield the same numbers, because adding -Sollwert equals subtracting
            // it. In each case the limits and the measurement are shifted so that Sollwert becomes
            // zero.
            if (Messen.Sollwert < 0) //bei negativem Sollwert (neg. Offset)
            {
                //Eingelesene Grenzwerte ggf anpassen
                Delta = Messen.SollwertMax + -Messen.Sollwert; //Delta ist immers positiv 0 ... +
                MesswertGrenze = Messen.SollwertMin + -Messen.Sollwert; //MesswertGrenze kann pos oder neg sein
                Analog = Messen.Messwert + -Messen.Sollwert; //Messung kann in allen Bereichen sein, abhängig von Sollwert
            }
            else //bei Sollwert=0 bzw Sollwert größer 0 (pos. Offset)
            {
                Delta = Messen.SollwertMax - Messen.Sollwert; //Delta ist immers positiv 0 ... +
                MesswertGrenze = Messen.SollwertMin - Messen.Sollwert; //MesswertGrenze kann pos oder neg sein
                Analog = Messen.Messwert - Messen.Sollwert; //Messung kann in allen Bereichen sein, abhängig von Sollwert
            }
            if (Program.DEBUGMODE)
            {
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\n\tAnalogMin\tAnalogMess\tAnalogMax");
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\t"+String.Format("{0:F3}", (MesswertGrenze))+"\t"+String.Format("{0:F3}", Analog)+"\t"+String.Format("{0:F3}", (Delta)));
            }
            // Faktor scales the upper tolerance band to 100 units; Analog times Faktor gives the
            // bar position for values above Sollwert.
            Faktor = 100 / Delta; //Faktor errechnen
            // MesswertGrenze is reused as the scale for the lower band. A lower limit below
            // Sollwert leaves a negative offset, so -100 divided by it is positive.
            MesswertGrenze = -100 / MesswertGrenze;
            // The bar moves when Messwert differs from Sollwert: above it to the right, below it
            // to the left, and beyond a tolerance limit it stops at the track bar's Maximum or
            // Minimum. A limit equal to Sollwert gives an infinite factor, which puts the bar at
            // the end as well. With Messwert equal to Sollwert it keeps its previous position.
            if (Messen.Messwert > Messen.Sollwert)
            {
                // Convert.ToInt32 rounds to the nearest integer and sends halves to the even
                // neighbour, so 50.5 becomes 50 and 51.5 becomes 52.
                macTrackBar1.Value = Convert.ToInt32(Math.Min(Math.Abs(Analog * Faktor), macTrackBar1.Maximum)); //Trackbar in Höhe der gemessenen Abweichung anzeigen
            }
            else if (Messen.Messwert < Messen.Sollwert)
            {
                // Math.Abs followed by negation keeps the result at or below zero whatever sign
                // the factor has, and Math.Max clamps it at the bar's Minimum.
                macTrackBar1.Value = Convert.ToInt32(Math.Max(-Math.Abs(Analog * MesswertGrenze), macTrackBar1.Minimum)); //Trackbar in Höhe der gemessenen Abweichung anzeigen
            }
            // Refresh repaints the form immediately instead of waiting for the message loop, so
            // the new colours and bar position show at once.
            this.Refresh();
        }

        /// <summary>
        /// Appends one result line, but only when reporting is enabled and Protokollkopf has set
        /// ProtokollEin. The line is built from the text boxes, not from the raw numbers, so the
        /// measured value appears exactly as Messwert_formatieren wrote it. The columns are the
        /// step name padded or cut, a colon, the lower limit right-aligned in 13 characters, the
        /// measured value in 11, the upper limit in 11, then a space and the trimmed unit.
        /// </summary>
        public void Protokollzeile()
        {
            // Both operands are bool, so & evaluates both of them and acts as a logical and.
            if (Messen.Protokoll & Messen.ProtokollEin)
            {
                StreamWriter sw = new StreamWriter(Messen.ProtokollPfad+"\\"+Messen.ProtokollDateiname, true, Encoding.UTF8);
                String Messung = textBox_Prüfschritt.Text;

                //Alle Messungen mit ... auf Drucker-Spalten-Breite auffüllen
                if (Messung.Length < 59) //kurze Prüfschritte mit Punkten auf 59 Zeichen auffüllen
                {
                    while (Messung.Length < 59)
                    {
                        Messung = Messung + ".";
                    }
                }
                else //Prüfschritte ab 59 Zeichen auf 58 reduzieren
                {
                    Messung = Messung.Substring(0, 58);
                }
                // The {0,13} and {0,11} alignments pad on the left with spaces. Text longer than
                // the width is kept whole and pushes the following columns to the right.
                String prüfMin = String.Format("{0,13}", textBox_Sollwert_Min.Text);
                String prüfMax = textBox_Sollwert_Max.Text;
                prüfMax = String.Format("{0,11}", textBox_Sollwert_Max.Text);
                String mess = String.Format("{0,11}", textBox_Messwert.Text);
                // The tolerance check includes both limits, so a value exactly at SollwertMin or
                // SollwertMax counts as good. The check after the result line repeats this rule, and
                // the two together frame a failed line with marker lines above and below.
                if (!((Messen.Messwert >= Messen.SollwertMin) & (Messen.Messwert <= Messen.SollwertMax)))
                {
                    sw.WriteLine();
                    sw.WriteLine("!!! FEHLERHAFTE MESSUNG !!!");
                }
                sw.WriteLine(Messung + ":" + prüfMin + mess + prüfMax + " " + Messen.Messeinheit.Trim());
                if (!((Messen.Messwert >= Messen.SollwertMin) & (Messen.Messwert <= Messen.SollwertMax)))
                {
                    sw.WriteLine("!!! FEHLERHAFTE MESSUNG !!!");
                    sw.WriteLine();
                }
                sw.Close();
            }
        }

        /// <summary>
        /// Opens a report for a new test run. If the configured folder is missing, the user is told
        /// and the path is switched to a PRK subfolder of the application folder, which this method
        /// does not create. If that folder is missing as well, the StreamWriter constructor throws
        /// DirectoryNotFoundException. The file is opened, and created if absent, even when
        /// Messen.Protokoll is false; in that case nothing is written and ProtokollEin keeps its
        /// value.
        /// </summary>
        public void Protokollkopf()
        {
            StreamWriter sw;
            if (!Directory.Exists(Messen.ProtokollPfad))
            {
                MessageBox.Show("Das ausgewählte Verzeichnis ist nicht vorhanden!" + Environment.NewLine + Environment.NewLine + "Der Pfad wird auf Standard zurückgesetzt!!", "Fehlerhafter Protokoll-Pfad");
                // The new path is written back to Messen.ProtokollPfad, so Protokollzeile,
                // Protokollfuss and Protokollkommentar also use it afterwards.
                Messen.ProtokollPfad = Application.StartupPath + "\\PRK";
            }
            sw = new StreamWriter(Messen.ProtokollPfad + "\\" + Messen.ProtokollDateiname, true, Encoding.UTF8);
            if (Messen.Protokoll) //Protokoll aktiv = Protokoll soll geschrieben werden
            {
                // Setting ProtokollEin here is what lets Protokollzeile write result lines from
                // now on.
                Messen.ProtokollEin = true;
                sw.WriteLine(label_Prüfprogramm_Bezeichnung.Text);
                sw.WriteLine();
                // {0,-20} left-aligns a label in 20 characters. This label is 25 characters long,
                // so no padding is added, and the time follows directly in the format of the
                // current culture.
                sw.WriteLine(String.Format("{0,-20}", "Funktionstest gestartet: ")+DateTime.Now);
                sw.WriteLine();
                if (Messen.ProtokollErweiterung) //Erweiterung = zusätzliche Felder im Protokoll
                {
                    // Shorter labels, such as this 16-character one, get four trailing spaces, so
                    // their values start at column 21.
                    sw.WriteLine(String.Format("{0,-20}", "Prueflosnummer: ")+Messen.Prüflosnummer);
                    sw.WriteLine(String.Format("{0,-20}", "Pruefernummer: ")+Messen.Prüfernummer);
                }
                sw.WriteLine(String.Format("{0,-20}", "Seriennummer: ")+Messen.Prüfnummer);
                sw.WriteLine();
                // These are the column titles for the result lines that Protokollzeile writes
                // later.
                sw.WriteLine("Pruefschritt                                                   Untergrenze  Messwert  Obergrenze");
                sw.WriteLine("----------------------------------------------------------------------------------------------------");
            }
            sw.Close();
        }


        /// <summary>
        /// Closes a report with a rule, the optional end time and run time, the optional lot and
        /// tester fields, the serial number, the company name and the configured closing text. It
        /// does not check the folder itself, so a missing folder makes the StreamWriter constructor
        /// throw. The file is opened even when reporting is off, and ProtokollEin is left
        /// unchanged.
        /// </summary>
        public void Protokollfuss()
        {
            StreamWriter sw = new StreamWriter(Messen.ProtokollPfad + "\\" + Messen.ProtokollDateiname, true, Encoding.UTF8);
            if (Messen.Protokoll) 
            {
                sw.WriteLine("----------------------------------------------------------------------------------------------------");
                sw.WriteLine();
                if (Konfiguration.Prüfzeiterfassung)
                {
                    // ZeitEndeDerPrüfung and ZeitDauerDerPrüfung are only read here; this method
                    // does not set them.
                    sw.WriteLine(String.Format("{0,-20}", "Funktionstest beendet: ") + (ZeitEndeDerPrüfung) + "    (Laufzeit " + ZeitDauerDerPrüfung + "s)");
                    sw.WriteLine();
                }
                if (Messen.ProtokollErweiterung) //Erweiterung = zusätzliche Felder im Protokoll
                {
                    sw.WriteLine(String.Format("{0,-20}", "Prueflosnummer: ") + Messen.Prüflosnummer);
                    sw.WriteLine(String.Format("{0,-20}", "Pruefernummer: ") + Messen.Prüfernummer);
                }
                sw.WriteLine(String.Format("{0,-20}", "Seriennummer.: ") + Messen.Prüfnummer);
                sw.WriteLine();
                sw.WriteLine(Konfiguration.Firmenname);
                sw.WriteLine();
                sw.WriteLine(Konfiguration.Protokollende);
            }
            sw.Close();
        }

        /// <summary>
        /// Appends free text as a line of its own with trailing whitespace removed. It does not
        /// look at Messen.Protokoll or ProtokollEin, so a comment is written even when reporting is
        /// off. A null Komentar throws NullReferenceException at TrimEnd.
        /// </summary>
        public void Protokollkommentar(String Komentar)
        {
            StreamWriter sw;
            sw = new StreamWriter(Messen.ProtokollPfad + "\\" + Messen.ProtokollDateiname, true, Encoding.UTF8);
            sw.WriteLine(Komentar.TrimEnd());
            sw.Close();
        }

        /// <summary>
        /// Reads one reply from the serial instrument picked by Nr and checks the trimmed reply
        /// against three prompts. Nr counts from 1 to 4 here, unlike the 0 to 3 used by
        /// InitUSBgerät. The outcome is only shown in message boxes and nothing is returned, so a
        /// caller cannot tell success from failure.
        /// </summary>
        private void Fluke45_Befehl_OK(int Nr)
        {
            string rStr = null; 
            // For any Nr outside 1 to 4 no reply is read and rStr stays null, which falls through
            // to the communication error below.
            switch (Nr)
            {
                case 1:
                    // ReadString waits until the instrument answers or the VISA timeout runs out;
                    // a timeout surfaces as an exception to the caller.
                    rStr = ASRLInstrument1_VisaFormattedIO488.ReadString().Trim();
                    break;
                case 2:
                    rStr = ASRLInstrument2_VisaFormattedIO488.ReadString().Trim();
                    break;
                case 3:
                    rStr = ASRLInstrument3_VisaFormattedIO488.ReadString().Trim();
                    break;
                case 4:
                    rStr = ASRLInstrument4_VisaFormattedIO488.ReadString().Trim();
                    break;
            }
            //check for an error or query
            if (rStr == "=>")
            {
                return;
            }
            else if (rStr == "?>")
            {
                MessageBox.Show("Fehler in der Befehls-Syntax!","Fluke45 Fehler");
            }
            else if (rStr == "!>")
            {
                MessageBox.Show("Fehler in der Befehls-Ausführung!","Fluke45 Fehler");
            }
            else
            {
                MessageBox.Show("Fehler in der Kommunikation!","Fluke45 Fehler");
            }
        }

        /// <summary>
        /// Sends initString to USB instrument Nr (0 to 3) and records in messString[Nr] the query
        /// for that instrument. There are four cases. READ? is stored without being sent. Any other
        /// query is sent, its reply is saved in USBantwort[Nr] and shown, and messString[Nr] keeps
        /// its previous value. A configuration command without a space is sent and turned into a
        /// MEAS query, and one with a space is sent and turned into a MEAS query that keeps its
        /// first parameter. An instrument whose IO session is null is skipped without notice, but
        /// messString is still derived. Any Nr outside 0 to 3 sends nothing.
        /// </summary>
        internal protected void InitUSBgerät(int Nr)
        {
            if (Program.DEBUGMODE) Debug_Form_Messmodul.Debug_Ausgabe_Zeile("USB-Gerät Nr. "+Nr+" initString:  " + initString);
            // The test looks for a '?' anywhere in the string, so a command whose parameter
            // contains one is also treated as a query.
            if (initString.Contains("?")) //Abfrage auf Antwort
            {
                //Wenn nur die Antwort aus dem Messgerät geholt
                //werden soll, kann das mit READ? realisiert werden
                if (initString == "READ?")
                {
                    messString[Nr] = initString;
                }
                else
                {
                    if (Program.DEBUGMODE) Debug_Form_Messmodul.Debug_Ausgabe_Zeile("wird gesendet...\r\n");
                    switch (Nr)
                    {
                        case 0:
                            if (USBInstrument1_VisaFormattedIO488.IO != null)
                            {
                                try
                                {
                                    // The true argument flushes the buffer and ends the message,
                                    // so the command reaches the instrument before ReadString
                                    // waits for its answer.
                                    USBInstrument1_VisaFormattedIO488.WriteString(initString, true);
                                    USBantwort[0] = USBInstrument1_VisaFormattedIO488.ReadString();
                                    if (Program.DEBUGMODE) Debug_Form_Messmodul.Debug_Ausgabe_Zeile("USBantwort[0]\t" + USBantwort[0]);
                                    MessageBox.Show(USBantwort[0], "USB Gerät Nr " + Nr);
                                }
                                catch (SystemException ex)
                                {
                                    // COM errors from the VISA layer derive from SystemException
                                    // and are caught here, so a failed exchange shows a message
                                    // box and the method continues after the switch.
                                    MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "Init-Befehl USB Messgerät 1");
                                }
                            }
                            break;
                        case 1:
                            if (USBInstrument2_VisaFormattedIO488.IO != null)
                            {
                                try
                                {
                                    USBInstrument2_VisaFormattedIO488.WriteString(initString, true);
                                    USBantwort[1] = USBInstrument2_VisaFormattedIO488.ReadString();
                                    if (Program.DEBUGMODE) Debug_Form_Messmodul.Debug_Ausgabe_Zeile("USBantwort[1]\t" + USBantwort[1]);
                                    MessageBox.Show(USBantwort[1], "USB Gerät Nr " + Nr);
                                }
                                catch (SystemException ex)
                                {
                                    MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "Init-Befehl USB Messgerät 2");
                                }
                            }
                            break;
                        case 2:
                            if (USBInstrument3_VisaFormattedIO488.IO != null)
                            {
                                try
                                {
                                    USBInstrument3_VisaFormattedIO488.WriteString(initString, true);
                                    USBantwort[2] = USBInstrument3_VisaFormattedIO488.ReadString();
                                    if (Program.DEBUGMODE) Debug_Form_Messmodul.Debug_Ausgabe_Zeile("USBantwort[2]\t" + USBantwort[2]);
                                    MessageBox.Show(USBantwort[2], "USB Gerät Nr " + Nr);
                                }
                                catch (SystemException ex)
                                {
                                    MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "Init-Befehl USB Messgerät 3");
                                }
                            }
                            break;
                        case 3:
                            if (USBInstrument4_VisaFormattedIO488.IO != null)
                            {
                                try
                                {
                                    USBInstrument4_VisaFormattedIO488.WriteString(initString, true);
                                    USBantwort[3] = USBInstrument4_VisaFormattedIO488.ReadString();
                                    if (Program.DEBUGMODE) Debug_Form_Messmodul.Debug_Ausgabe_Zeile("USBantwort[3]\t" + USBantwort[3]);
                                    MessageBox.Show(USBantwort[3], "USB Gerät Nr " + Nr);
                                }
                                catch (SystemException ex)
                                {
                                    MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "Init-Befehl USB Messgerät 4");
                                }
                            }
                            break;
                    }
                }
            }
            else //Konfiguration wird gesendet, keine Antwort erwrtet
            {
                // A command without a space carries no parameter, so the whole string is
                // converted.
                if (!initString.Contains(" ")) //nur Konfigurationsbefehl enthalten
                {
                    if (Program.DEBUGMODE) Debug_Form_Messmodul.Debug_Ausgabe_Zeile("wird gesendet...\r\n");
                    switch (Nr)
                    {
                        case 0:
                            if (USBInstrument1_VisaFormattedIO488.IO != null)
                            {
                                try
                                {
                                    USBInstrument1_VisaFormattedIO488.WriteString(initString, true);
                                }
                                catch (SystemException ex)
                                {
                                    MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "Init-Befehl USB Messgerät 1");
                                }
                            }
                            break;
                        case 1:
                            if (USBInstrument2_VisaFormattedIO488.IO != null)
                            {
                                try
                                {
                                    USBInstrument2_VisaFormattedIO488.WriteString(initString, true);
                                }
                                catch (SystemException ex)
                                {
                                    MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "Init-Befehl USB Messgerät 2");
                                }
                            }
                            break;
                        case 2:
                            if (USBInstrument3_VisaFormattedIO488.IO != null)
                            {
                                try
                                {
                                    USBInstrument3_VisaFormattedIO488.WriteString(initString, true);
                                }
                                catch (SystemException ex)
                                {
                                    MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "Init-Befehl USB Messgerät 3");
                                }
                            }
                            break;
                        case 3:
                            if (USBInstrument4_VisaFormattedIO488.IO != null)
                            {
                                try
                                {
                                    USBInstrument4_VisaFormattedIO488.WriteString(initString, true);
                                }
                                catch (SystemException ex)
                                {
                                    MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "Init-Befehl USB Messgerät 4");
                                }
                            }
                            break;
                    }
                    // Replace is case-sensitive, so only an upper-case CONF: prefix becomes MEAS:.
                    // Example: CONF:VOLT:DC becomes MEAS:VOLT:DC?.
                    messString[Nr] = initString.Replace("CONF:", "MEAS:") + "?";
                    if (Program.DEBUGMODE) Debug_Form_Messmodul.Debug_Ausgabe_Zeile("wird zu messString umgewandelt...\r\n");
                }
                else //Parameter und Konfigurationsbefehl enthalten
                {
                    string[] parts;
                    switch (Nr)
                    {
                        case 0:
                            if (USBInstrument1_VisaFormattedIO488.IO != null)
                            {
                                try
                                {
                                    USBInstrument1_VisaFormattedIO488.WriteString(initString, true);
                                }
                                catch (SystemException ex)
                                {
                                    MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "Init-Befehl USB Messgerät 1");
                                }
                            }
                            break;
                        case 1:
                            if (USBInstrument2_VisaFormattedIO488.IO != null)
                            {
                                try
                                {
                                    USBInstrument2_VisaFormattedIO488.WriteString(initString, true);
                                }
                                catch (SystemException ex)
                                {
                                    MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "Init-Befehl USB Messgerät 2");
                                }
                            }
                            break;
                        case 2:
                            if (USBInstrument3_VisaFormattedIO488.IO != null)
                            {
                                try
                                {
                                    USBInstrument3_VisaFormattedIO488.WriteString(initString, true);
                                }
                                catch (SystemException ex)
                                {
                                    MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "Init-Befehl USB Messgerät 3");
                                }
                            }
                            break;
                        case 3:
                            if (USBInstrument4_VisaFormattedIO488.IO != null)
                            {
                                try
                                {
                                    USBInstrument4_VisaFormattedIO488.WriteString(initString, true);
                                }
                                catch (SystemException ex)
                                {
                                    MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "Init-Befehl USB Messgerät 4");
                                }
                            }
                            break;
                    }
                    // Splitting on single spaces and using only the first two parts turns
                    // CONF:VOLT:DC 10 into MEAS:VOLT:DC? 10. Anything after a second space is
                    // dropped, and two spaces in a row leave parts[1] empty.
                    parts = initString.Split(' ');
                    messString[Nr] = parts[0].Replace("CONF:", "MEAS:") + "? " + parts[1];
                    if (Program.DEBUGMODE) Debug_Form_Messmodul.Debug_Ausgabe_Zeile("wird zu messString umgewandelt...\r\n");
                }
            }
            if (Program.DEBUGMODE) Debug_Form_Messmodul.Debug_Ausgabe_Zeile("USB-Gerät Nr. "+Nr+" messString["+Nr+"]:  " + messString[Nr]);
        }

    }	//Ende der Klasse Form_Messmodul
}
