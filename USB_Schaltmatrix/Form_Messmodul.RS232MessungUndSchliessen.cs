/*
 * Reads one measured value from a serially connected instrument into the shared Messen.Messwert,
 * and handles the form's closing and its two buttons. The letter in
 * Konfiguration.RS232_Messgerätetyp_[Nr] picks the protocol, and Nr 0 to 3 picks one of the four
 * ASRLInstrument VISA sessions. Every path starts from 1e9 and overwrites it only when a reply is
 * parsed. Closing the form resets the relays of each non-simulated matrix, closes the eight matrix
 * serial ports and closes the configured USB and RS232 sessions. The buttons only set the shared
 * Messen.weiter and Messen.abbruch flags; cancelling resets the relays first.
 */
using System;
using System.Windows.Forms;
using Ivi.Visa.Interop;
using unimenu.LowLevel;//USB-Schaltmatrixsteuerung enthalten!
using System.Text.RegularExpressions;
using USB_Schaltmatrix_Bibliothek;

namespace USB_Schaltmatrix
{
	public partial class Form_Messmodul : Form
	{
		//----------------------Auslesen der RS232-Messgeräte-------------------
		protected internal void Messung_RS232_Gerät(int Nr, int Kanal) //Kanal NICHT als interne 0 bis x Nummerierung sondern als Benutzer 1 bis x verstehen
		{
			// Nr is the 0-based device index from 0 to 3. Kanal is 1-based and only the 'S' branch
			// reads it. The method returns nothing, and its result is whatever is in
			// Messen.Messwert at the end.
			if(Program.DEBUGMODE)
			{
				Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\n\nSTART DER MESSUNG MIT RS232 GerätNr "+Nr.ToString());
			}
			// Until a reading arrives the value is 1e9, out of every tolerance, so a failed or
			// skipped reading is not judged on the previous measurement.
			Messen.Messwert = 1e9;
			
			// The device type letter is matched in both cases. A type with no matching branch
			// leaves Messen.Messwert at 1e9. Nr must be a valid index into RS232_Messgerätetyp_,
			// or this line throws.
			if ((Konfiguration.RS232_Messgerätetyp_[Nr] == 'V') || (Konfiguration.RS232_Messgerätetyp_[Nr] == 'v')) //wenn das Messgerät RS232-Fluke45 ist
			{
				string x = "";
				string Messwert_string = "";
				// This branch does not use the VISA sessions. It opens its own SerialPort on the
				// fixed name COM254 at 2400 baud, 8 data bits and no parity, and opens it anew on
				// each call.
				System.IO.Ports.SerialPort serialPort1 = new System.IO.Ports.SerialPort("COM254", 2400, System.IO.Ports.Parity.None, 8);
				serialPort1.Open();
				try
				{
					// The first line received is discarded and only the second is parsed. With
					// SerialPort's default infinite ReadTimeout, both calls wait until a full line
					// arrives. The finally block closes the port even if a read throws.
					serialPort1.ReadLine();
					x = serialPort1.ReadLine();
				}
				finally
				{
					serialPort1.Close();
				}
				
				// The line must be at least 7 characters long, because indexes 0 to 6 are read; a
				// shorter line throws IndexOutOfRangeException. A '?' at index 1 marks a line that
				// has no value.
				if (x[1] == '?')
				{
					Messen.Messwert = 1e9;
				}
				else
				{
					// Characters 1 to 4 give a four-digit integer, x[6] gives the decimal shift
					// and x[0] gives the sign. For example, "-1234 2" gives 1234, then 12.34 after
					// division by 100, then -12.34. Any x[6] other than '1', '2' or '4' leaves the
					// integer unscaled. Messen.Messfaktor is not applied in this branch.
					Messwert_string = Convert.ToString(x[1]);
					Messwert_string = Messwert_string + Convert.ToString(x[2]);
					Messwert_string = Messwert_string + Convert.ToString(x[3]);
					Messwert_string = Messwert_string + Convert.ToString(x[4]);
					Messen.Messwert = Convert.ToDouble(Messwert_string);
					switch (x[6])
					{
						case '1':
							Messen.Messwert /= 10;
							break;
						case '2':
							Messen.Messwert /= 100;
							break;
						case '4':
							Messen.Messwert /= 1000;
							break;
					}
					if (x[0] == '-')
					{
						Messen.Messwert *= -1;
					}
				}
			}			
			
			else if ((Konfiguration.RS232_Messgerätetyp_[Nr] == 'G') || (Konfiguration.RS232_Messgerätetyp_[Nr] == 'g')) //Messgerät ist Fluke
			{
				// initString is a field of the form. Each measurement of this type or of type 'L'
				// puts another "*RST; " in front of its current value.
				initString = "*RST; " + initString;
				// Each case writes the query to its own session and parses the reply as a double.
				// It then scales the reply by Messfaktor; for example, a reply of 0.0123 with
				// Messfaktor 1000 gives 12.3. An Nr outside 0 to 3 matches no case, and Messwert
				// stays 1e9.
				switch (Nr)
				{
					case 0:
						// Only device 1 catches a failed write. It then ends the measurement without
						// a read, and Messwert stays 1e9.
						try
						{
							ASRLInstrument1_VisaFormattedIO488.IO.WriteString("MEAS?\r\n");
						}
						catch
						{
							MessageBox.Show("Messung_RS232_Gerät(Nr 1, Kanal 1", "USB_Schaltmatrix.Form_Messmodul");
							return;
						}
						
						Messen.Messwert = ((double)ASRLInstrument1_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8, true)) * Messen.Messfaktor;
						break;
					case 1:
						// Devices 2 to 4 have no try/catch. A failed write or read throws out of
						// this method to the caller.
						ASRLInstrument2_VisaFormattedIO488.IO.WriteString("MEAS?\r\n");
						Messen.Messwert = ((double)ASRLInstrument2_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8, true)) * Messen.Messfaktor;
						break;
					case 2:
						ASRLInstrument3_VisaFormattedIO488.IO.WriteString("MEAS?\r\n");
						Messen.Messwert = ((double)ASRLInstrument3_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8, true)) * Messen.Messfaktor;
						break;
					case 3:
						ASRLInstrument4_VisaFormattedIO488.IO.WriteString("MEAS?\r\n");
						Messen.Messwert = ((double)ASRLInstrument4_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8, true)) * Messen.Messfaktor;
						break;
				}
				// Fluke45_Befehl_OK gets the 1-based device number after the read. The early
				// return for a failed write on device 1 skips this call and the debug output at
				// the end.
				Fluke45_Befehl_OK(Nr + 1);//Nr+1 auf gleichen Pfad, wie auch Messung_USB_Gerät  //Fluke
			}
			else if ((Konfiguration.RS232_Messgerätetyp_[Nr] == 'L') || (Konfiguration.RS232_Messgerätetyp_[Nr] == 'l'))
			{ //Messgerät ist LeCroy (LCDV300 ignoriert die Init-Voreinstellungen, wichtig die Werte beim LCDV300 vorher manuell einzustellen).
				initString = "*RST; " + initString;
				// The query is the same as in the 'G' branch but is sent without "\r\n". No
				// exception is caught, and no confirmation check follows the read.
				switch (Nr)
				{
					case 0:
						ASRLInstrument1_VisaFormattedIO488.IO.WriteString("MEAS?");
						Messen.Messwert = ((double)ASRLInstrument1_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8, true)) * Messen.Messfaktor;
						break;
					case 1:
						ASRLInstrument2_VisaFormattedIO488.IO.WriteString("MEAS?");
						Messen.Messwert = ((double)ASRLInstrument2_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8, true)) * Messen.Messfaktor;
						break;
					case 2:
						ASRLInstrument3_VisaFormattedIO488.IO.WriteString("MEAS?");
						Messen.Messwert = ((double)ASRLInstrument3_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8, true)) * Messen.Messfaktor;
						break;
					case 3:
						ASRLInstrument4_VisaFormattedIO488.IO.WriteString("MEAS?");
						Messen.Messwert = ((double)ASRLInstrument4_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8, true)) * Messen.Messfaktor;
						break;
				}
			}
			else if ((Konfiguration.RS232_Messgerätetyp_[Nr] == 'S') ||
			         (Konfiguration.RS232_Messgerätetyp_[Nr] == 's')) //Messgerät ist RS232-Voltcraft K151/HM7044
			{
				string Messwert_string = "";
				// The command "READ\r" is sent, and three ReadString results are joined into one
				// string. The parsing below expects that string to split on "\r" into at least
				// three parts, or the index 2 access throws.
				switch (Nr)
				{
					case 0:
						ASRLInstrument1_VisaFormattedIO488.IO.WriteString("READ\r");
						Messwert_string = (ASRLInstrument1_VisaFormattedIO488.ReadString() +
						                   ASRLInstrument1_VisaFormattedIO488.ReadString() +
						                   ASRLInstrument1_VisaFormattedIO488.ReadString());
						break;
					case 1:
						ASRLInstrument2_VisaFormattedIO488.IO.WriteString("READ\r");
						Messwert_string = (ASRLInstrument2_VisaFormattedIO488.ReadString() +
						                   ASRLInstrument2_VisaFormattedIO488.ReadString() +
						                   ASRLInstrument2_VisaFormattedIO488.ReadString());
						break;
					case 2:
						ASRLInstrument3_VisaFormattedIO488.IO.WriteString("READ\r");
						Messwert_string = (ASRLInstrument3_VisaFormattedIO488.ReadString() +
						                   ASRLInstrument3_VisaFormattedIO488.ReadString() +
						                   ASRLInstrument3_VisaFormattedIO488.ReadString());
						break;
					case 3:
						ASRLInstrument4_VisaFormattedIO488.IO.WriteString("READ\r");
						Messwert_string = (ASRLInstrument4_VisaFormattedIO488.ReadString() +
						                   ASRLInstrument4_VisaFormattedIO488.ReadString() +
						                   ASRLInstrument4_VisaFormattedIO488.ReadString());
						break;
				}
				// Part 0 holds the space-separated voltage fields and part 1 holds the current
				// fields. Each channel reads its field from the matching part.
				string[] ersterAnteil = Regex.Split(Messwert_string, "\r");
				string[] zweiterAnteil = Regex.Split(ersterAnteil[0], " ");
				string[] dritterAnteil = Regex.Split(ersterAnteil[1], " ");
				string[] vierterAnteil = Regex.Split(ersterAnteil[2], " ");
				// The unit is compared in lower case and with a leading space, so only a
				// Messeinheit such as " V" or " v" matches. A unit stored without the space falls
				// through to the message box.
				if (Messen.Messeinheit.ToLower() == " v")
				{
					// Kanal 1 to 4 picks the field, and any other value leaves 1e9. The field's
					// trailing 'V' and '\r' are removed and the number is divided by 100. For
					// example, "1234V" gives 12.34 before Messfaktor.
					switch (Kanal)
					{
						case 1:
							Messen.Messwert = (Convert.ToDouble(zweiterAnteil[0].TrimEnd('V', '\r'))) / 100 * Messen.Messfaktor;
							break;
						case 2:
							Messen.Messwert = (Convert.ToDouble(zweiterAnteil[1].TrimEnd('V', '\r'))) / 100 * Messen.Messfaktor;
							break;
						case 3:
							Messen.Messwert = (Convert.ToDouble(zweiterAnteil[2].TrimEnd('V', '\r'))) / 100 * Messen.Messfaktor;
							break;
						case 4:
							Messen.Messwert = (Convert.ToDouble(zweiterAnteil[3].TrimEnd('V', '\r'))) / 100 * Messen.Messfaktor;
							break;
					}
				}
				else if (Messen.Messeinheit.ToLower() == " mv")
				{
					// The mV and mA branches set nothing, so Messwert stays 1e9 for these units.
					switch (Kanal)
					{
						case 1:
							break;
						case 2:
							break;
						case 3:
							break;
						case 4:
							break;
					}
				}
				else if (Messen.Messeinheit.ToLower() == " a")
				{
					// Current fields are divided by 1000 after the trailing 'A' and '\r' are
					// removed. For example, "0567A" gives 0.567 before Messfaktor, and a Kanal
					// outside 1 to 4 leaves 1e9.
					switch (Kanal)
					{
						case 1:
							Messen.Messwert = (Convert.ToDouble(dritterAnteil[0].TrimEnd('A', '\r'))) / 1000 * Messen.Messfaktor;
							break;
						case 2:
							Messen.Messwert = (Convert.ToDouble(dritterAnteil[1].TrimEnd('A', '\r'))) / 1000 * Messen.Messfaktor;
							break;
						case 3:
							Messen.Messwert = (Convert.ToDouble(dritterAnteil[2].TrimEnd('A', '\r'))) / 1000 * Messen.Messfaktor;
							break;
						case 4:
							Messen.Messwert = (Convert.ToDouble(dritterAnteil[3].TrimEnd('A', '\r'))) / 1000 * Messen.Messfaktor;
							break;
					}
				}
				else if (Messen.Messeinheit.ToLower() == " ma")
				{
					switch (Kanal)
					{
						case 1:
							break;
						case 2:
							break;
						case 3:
							break;
						case 4:
							break;
					}
				}
				else
				{
					// Shown for any unit other than V, mV, A or mA. Messwert then stays at 1e9.
					MessageBox.Show("HM7044 - Messung nicht möglich,\r\nzuerst muss die Messeinheit mit dem\r\nBefehl E: festgelegt werden.\r\n\nMögliche Einheiten: V, A");
				}
			}
			else if ((Konfiguration.RS232_Messgerätetyp_[Nr] == 'T') || (Konfiguration.RS232_Messgerätetyp_[Nr] == 't')) //Messgerät ist RS232-Rhode Schwarz
			{
				// Cases 1 to 3 repeat the byte sequence of case 0 on their own sessions. Only the
				// captions of the message boxes differ. An Nr outside 0 to 3 sends nothing.
				switch (Nr)
				{
					case 0:
						ASRLInstrument1_VisaFormattedIO488.IO.WriteString("S?\r");
						// One byte is read and checked before the number. The number is read only
						// if that byte is 19, else Messwert stays 1e9. A second byte is read and
						// checked afterwards, even if the first check failed.
						byte[] txtoutput1_byte = ASRLInstrument1_VisaFormattedIO488.IO.Read(1);
						if (txtoutput1_byte[0] == 19) //19 --> $13
						{
							Messen.Messwert = ((double)ASRLInstrument1_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8, true)) * Messen.Messfaktor;
						}
						else
						{
							MessageBox.Show("Befehl wurde nicht vom Gerät bestätigt!", "IDN-Fehler ASRL1");
						}
						txtoutput1_byte = ASRLInstrument1_VisaFormattedIO488.IO.Read(1);
						if (txtoutput1_byte[0] != 17) //17 --> $11
						{
							MessageBox.Show("Gerät nicht empfangsbereit!", "IDN-Fehler ASRL1");
						}
						break;
					case 1:
						ASRLInstrument2_VisaFormattedIO488.IO.WriteString("S?\r");
						byte[] txtoutput2_byte = ASRLInstrument2_VisaFormattedIO488.IO.Read(1);
						if (txtoutput2_byte[0] == 19) //19 --> $13
						{
							Messen.Messwert = ((double)ASRLInstrument2_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8, true)) * Messen.Messfaktor;
						}
						else
						{
							MessageBox.Show("Befehl wurde nicht vom Gerät bestätigt!", "IDN-Fehler ASRL2");
						}
						txtoutput2_byte = ASRLInstrument2_VisaFormattedIO488.IO.Read(1);
						if (txtoutput2_byte[0] != 17) //17 --> $11
						{
							MessageBox.Show("Gerät nicht empfangsbereit!", "IDN-Fehler ASRL2");
						}
						break;
					case 2:
						ASRLInstrument3_VisaFormattedIO488.IO.WriteString("S?\r");
						byte[] txtoutput3_byte = ASRLInstrument3_VisaFormattedIO488.IO.Read(1);
						if (txtoutput3_byte[0] == 19) //19 --> $13
						{
							Messen.Messwert = ((double)ASRLInstrument3_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8, true)) * Messen.Messfaktor;
						}
						else
						{
							MessageBox.Show("Befehl wurde nicht vom Gerät bestätigt!", "IDN-Fehler ASRL3");
						}
						txtoutput3_byte = ASRLInstrument3_VisaFormattedIO488.IO.Read(1);
						if (txtoutput3_byte[0] != 17) //17 --> $11
						{
							MessageBox.Show("Gerät nicht empfangsbereit!", "IDN-Fehler ASRL3");
						}
						break;
					case 3:
						ASRLInstrument4_VisaFormattedIO488.IO.WriteString("S?\r");
						byte[] txtoutput_byte_ASRLInstrument4 = ASRLInstrument4_VisaFormattedIO488.IO.Read(1);
						if (txtoutput_byte_ASRLInstrument4[0] == 19) //19 --> $13
						{
							Messen.Messwert = ((double)ASRLInstrument4_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8, true)) * Messen.Messfaktor;
						}
						else
						{
							MessageBox.Show("Befehl wurde nicht vom Gerät bestätigt!", "IDN-Fehler ASRL4");
						}
						txtoutput_byte_ASRLInstrument4 = ASRLInstrument4_VisaFormattedIO488.IO.Read(1);
						if (txtoutput_byte_ASRLInstrument4[0] != 17) //17 --> $11
						{
							MessageBox.Show("Gerät nicht empfangsbereit!", "IDN-Fehler ASRL4");
						}
						break;
				}
			} //end RS232-Rhode Schwarz
			else if ((Konfiguration.RS232_Messgerätetyp_[Nr] == 'U') || (Konfiguration.RS232_Messgerätetyp_[Nr] == 'u'))
			{//Messgerät ist Programmierbares Labornetzgerät HMP2030
				// Only a message is shown for this type, and Messwert stays 1e9.
				MessageBox.Show("Das Auslesen des Netzteils HMP2030 wurde noch nicht implementiert!");
			}
			
			// These lines run after every branch that completes normally, so the logged Messwert
			// is either the parsed reading or the 1e9 start value.
			if(Program.DEBUGMODE)
			{
				Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\n\tMessart: " + Messen.Messart);
				Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\tMessfaktor: " + Messen.Messfaktor);
				Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\tSollMin: " + Messen.SollwertMin + Messen.Messeinheit);
				Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\tMesswert: " + Messen.Messwert + Messen.Messeinheit);
				Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\tSollMax: " + Messen.SollwertMax + Messen.Messeinheit);
				Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\nENDE DER MESSUNG");
			}
		}//End Method Messung_RS232_Gerät()
		

		
		/// <summary>
		/// Runs when the form is closing. Each of the eight matrices that is not in simulation mode
		/// gets Relais.nullsetzen. The empty catch blocks keep one failing matrix from stopping the
		/// resets of the rest or stopping the form from closing. Simulationsmodus_uMatrix must
		/// therefore have at least eight entries.
		/// </summary>
		private void Form_Messmodul_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(Program.DEBUG_EVENTS)	MessageBox.Show("Form_Messmodul_FormClosing", "EVENT");//DEBUG-EVENT
			
			if (!Konfiguration.Simulationsmodus_uMatrix[0])
			{
				try
				{
					Relais.nullsetzen(0);
				}
				catch
				{
				}
			}
			if (!Konfiguration.Simulationsmodus_uMatrix[1])
			{
				try
				{
					Relais.nullsetzen(1);
				}
				catch
				{
				}
			}
			if (!Konfiguration.Simulationsmodus_uMatrix[2])
			{
				try
				{
					Relais.nullsetzen(2);
				}
				catch
				{
				}
			}
			if (!Konfiguration.Simulationsmodus_uMatrix[3])
			{
				try
				{
					Relais.nullsetzen(3);
				}
				catch
				{
				}
			}
			if (!Konfiguration.Simulationsmodus_uMatrix[4])
			{
				try
				{
					Relais.nullsetzen(4);
				}
				catch
				{
				}
			}
			if (!Konfiguration.Simulationsmodus_uMatrix[5])
			{
				try
				{
					Relais.nullsetzen(5);
				}
				catch
				{
				}
			}
			if (!Konfiguration.Simulationsmodus_uMatrix[6])
			{
				try
				{
					Relais.nullsetzen(6);
				}
				catch
				{
				}
			}
			if (!Konfiguration.Simulationsmodus_uMatrix[7])
			{
				try
				{
					Relais.nullsetzen(7);
				}
				catch
				{
				}
			}
			
			// The matrix ports are closed as at the end of a run, also when a port that failed to
			// open ended the module before the run.
			Konfiguration.serialPort_USB_Schaltmatrix_1.Close();
			Konfiguration.serialPort_USB_Schaltmatrix_2.Close();
			Konfiguration.serialPort_USB_Schaltmatrix_3.Close();
			Konfiguration.serialPort_USB_Schaltmatrix_4.Close();
			Konfiguration.serialPort_USB_Schaltmatrix_5.Close();
			Konfiguration.serialPort_USB_Schaltmatrix_6.Close();
			Konfiguration.serialPort_USB_Schaltmatrix_7.Close();
			Konfiguration.serialPort_USB_Schaltmatrix_8.Close();
			
			// Close the USB Interface. The instruments were opened at Load unless simulation mode
			// was already set then; answering Yes to its question there sets it afterwards.
			if (USBInstrument1_VisaFormattedIO488 != null) //Messgeräte beim Laden geöffnet
			{
				// USBInstrument1 being non-null gates the whole block, including the RS232 closes
				// below, so none of these sessions is closed when it is null. Sessions 2 to 4 are
				// dereferenced without their own null check. The operator & evaluates both sides,
				// and "-" marks a slot with no device configured.
				if (Konfiguration.USB_Messgerät_Typ_[0] != "-" & (USBInstrument1_VisaFormattedIO488.IO != null))
				{
					try
					{
						USBInstrument1_VisaFormattedIO488.IO.Close();
					}
					catch (Exception ex)
					{
						MessageBox.Show(
							"Message: " + ex.Message + "\r\n" + "Source: " + ex.Source + "\r\n" + "GetBaseException() = " + ex.GetBaseException(),
							"USB Messgerät 1 schließen");//hat nicht geklappt
					}
				}
				// A failed Close only shows a message box, so the remaining sessions are still
				// closed.
				if (Konfiguration.USB_Messgerät_Typ_[1] != "-" & (USBInstrument2_VisaFormattedIO488.IO != null))
				{
					try
					{
						USBInstrument2_VisaFormattedIO488.IO.Close();
					}
					catch (Exception ex)
					{
						MessageBox.Show(
							"Message: " + ex.Message + "\r\n" + "Source: " + ex.Source + "\r\n" + "GetBaseException() = " + ex.GetBaseException(),
							"USB Messgerät 2 schließen");//hat nicht geklappt
					}
				}
				if (Konfiguration.USB_Messgerät_Typ_[2] != "-" & (USBInstrument3_VisaFormattedIO488.IO != null))
				{
					try
					{
						USBInstrument3_VisaFormattedIO488.IO.Close();
					}
					catch (Exception ex)
					{
						MessageBox.Show(
							"Message: " + ex.Message + "\r\n" + "Source: " + ex.Source + "\r\n" + "GetBaseException() = " + ex.GetBaseException(),
							"USB Messgerät 3 schließen");//hat nicht geklappt
					}
				}
				if (Konfiguration.USB_Messgerät_Typ_[3] != "-" & (USBInstrument4_VisaFormattedIO488.IO != null))
				{
					try
					{
						USBInstrument4_VisaFormattedIO488.IO.Close();
					}
					catch (Exception ex)
					{
						MessageBox.Show(
							"Message: " + ex.Message + "\r\n" + "Source: " + ex.Source + "\r\n" + "GetBaseException() = " + ex.GetBaseException(),
							"USB Messgerät 4 schließen");//hat nicht geklappt
					}
				}
				//-------
				
				//-------Close the Serial RS232-Interface
				if (Konfiguration.RS232_Messgerätetyp_[0] != '-')
				{
					try
					{
						ASRLInstrument1_VisaFormattedIO488.IO.Close();
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "RS232-Messgerät 1 schließen");//hat nicht geklappt
					}
				}
				if (Konfiguration.RS232_Messgerätetyp_[1] != '-')
				{
					try
					{
						ASRLInstrument2_VisaFormattedIO488.IO.Close();
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "RS232-Messgerät 2 schließen");//hat nicht geklappt
					}
				}
				if (Konfiguration.RS232_Messgerätetyp_[2] != '-')
				{
					try
					{
						ASRLInstrument3_VisaFormattedIO488.IO.Close();
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "RS232-Messgerät 3 schließen");//hat nicht geklappt
					}
				}
				if (Konfiguration.RS232_Messgerätetyp_[3] != '-')
				{
					try
					{
						ASRLInstrument4_VisaFormattedIO488.IO.Close();
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "RS232-Messgerät 4 schließen");//hat nicht geklappt
					}
				}
			}				 //Ende Simulationsmodus //SimulationsmodusMessgeräte
		}//Ende Event Form_Messmodul_FormClosing()

		/// <summary>
		/// Sets the shared weiter flag and hides both buttons. Refresh repaints the form at once,
		/// so the buttons disappear before control returns to the message loop.
		/// </summary>
		private void button_weiter_Click(object sender, System.EventArgs e)
		{
			if(Program.DEBUG_EVENTS) 	MessageBox.Show("Event button_weiter_Click...", "EVENT");//DEBUG-EVENT
			
			Messen.weiter = true;
			button_weiter.Visible = false;
			button_abbruch.Visible = false;
			this.Refresh();
		}
		
		/// <summary>
		/// Cancels the run. The relays are reset first, and then weiter and abbruch are both set.
		/// Unlike the closing handler, this path catches no exceptions, so a reset that throws
		/// stops the remaining resets and leaves both flags unchanged.
		/// </summary>
		private void button_abbruch_Click(object sender, System.EventArgs e)
		{
			if(Program.DEBUG_EVENTS)	MessageBox.Show("Event button_abbruch_Click...", "EVENT");//DEBUG-EVENT
			
			// The TestsystemHardware setting chooses between resetting each non-simulated matrix
			// through Relais and a single WR.Nullsetzen call.
			if(Konfiguration.TestsystemHardware)//durch Konfiguarator bestimmt-->Test-Hardware ohne unimenu.dll oder mit
			{
				if (!Konfiguration.Simulationsmodus_uMatrix[0])
				{
					Relais.nullsetzen(0);
				}
				if (!Konfiguration.Simulationsmodus_uMatrix[1])
				{
					Relais.nullsetzen(1);
				}
				if (!Konfiguration.Simulationsmodus_uMatrix[2])
				{
					Relais.nullsetzen(2);
				}
				if (!Konfiguration.Simulationsmodus_uMatrix[3])
				{
					Relais.nullsetzen(3);
				}
				if (!Konfiguration.Simulationsmodus_uMatrix[4])
				{
					Relais.nullsetzen(4);
				}
				if (!Konfiguration.Simulationsmodus_uMatrix[5])
				{
					Relais.nullsetzen(5);
				}
				if (!Konfiguration.Simulationsmodus_uMatrix[6])
				{
					Relais.nullsetzen(6);
				}
				if (!Konfiguration.Simulationsmodus_uMatrix[7])
				{
					Relais.nullsetzen(7);
				}
			}
			else
			{
				WR.Nullsetzen();
			}
			// weiter is set together with abbruch, unlike the plain continue button. The two
			// buttons are not hidden here.
			Messen.weiter = true;
			Messen.abbruch = true;
			this.Refresh();
		}

	}//end Class Form_Messmodul
}//end namespace USB_Schaltmatrix
