/*
 * Parses the command-line arguments into static start settings and then opens Form_Hauptmenü. Each
 * argument is tested against the keyword branches in order, and the first branch that matches
 * handles it. Prefixed forms such as PRF:, PRK:, PAR:, LAB: and NUM: copy the text after the first
 * colon into fields of Form_Messmodul.Messen. Bare keywords set Startmodul, Runmode, Blockmode or
 * the debug flags. Values build up across arguments, so a later argument overwrites the Startmodul
 * chosen by an earlier one. The help keyword and any unknown argument can end the process before
 * the main form is shown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using USB_Schaltmatrix_Bibliothek;

namespace USB_Schaltmatrix
{
    static class Program
    {
        /// <summary>
        /// Set by DEB. Like the other flags below, it is internal static so the rest of the
        /// assembly can read it after Main has parsed the arguments.
        /// </summary>
        internal static bool DEBUGMODE = false;
        internal static bool DEBUG_EVENTS = false;
        /// <summary>
        /// Becomes true when any start-relevant argument was given. HLF answered with Yes resets it
        /// to false, but arguments after HLF can set it again.
        /// </summary>
        internal static bool Startparameter_vorhanden = false;
        /// <summary>
        /// Module selector: 1 for the test-related arguments, 2 for PRFEDIT, 3 for RELMOD, 4 for
        /// CFGMOD and 0 for the debug keywords. The last matching argument decides the value.
        /// </summary>
        internal static int Startmodul = 0;
        /// <summary>
        /// Stays 0 unless EINBEF sets it to 1 or EINSCH sets it to 2.
        /// </summary>
        internal static int Runmode = 0;
        internal static int Blockmode = 0;




        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] Parameter)
        {
            // With no arguments the loop is skipped, and the main menu starts with all defaults.
            foreach (string Argument in Parameter)
            {
                // The matches use Contains, so the keyword may appear anywhere in the argument.
                // Because the branch order decides which keyword wins, an argument that matches
                // several keywords is handled only by the first one.
                if (Argument.ToUpper().Contains("PRF:") | (Argument.ToLower().Contains("prüfprogramm:")))
                {
                    // Only the first colon is split off, so a path keeps its drive colon: for
                    // "PRF:C:\a.PRF", IndexOf(':') returns 3 and the stored value is "C:\a.PRF".
                    Form_Messmodul.Messen.PRF_ohnePfad = Argument.Substring(Argument.IndexOf(':') + 1);
                    Startmodul = 1;

                    if (!Startparameter_vorhanden) Startparameter_vorhanden = true;
                }

                else if (Argument.ToUpper().Contains("PRK:") | (Argument.ToLower().Contains("protokoll:")))
                {
                    // A protocol file name also switches both protocol flags on, so naming the
                    // file is enough to enable logging.
                    Form_Messmodul.Messen.ProtokollDateiname = Argument.Substring(Argument.IndexOf(':') + 1);
                    Form_Messmodul.Messen.Protokoll = true;
                    Form_Messmodul.Messen.ProtokollEin = true;
                    Startmodul = 1;
                    
                    if (!Startparameter_vorhanden) Startparameter_vorhanden = true;
                }

                else if (Argument.ToUpper().Contains("PAR:") | (Argument.ToLower().Contains("parameter:")))
                {
                    Form_Messmodul.Messen.PRF_Startparameter = Argument.Substring(Argument.IndexOf(':') + 1);
                    Startmodul = 1;

                    if (!Startparameter_vorhanden) Startparameter_vorhanden = true;
                }

                else if ((Argument == "PAR") | (Argument.ToLower() == "parameter"))
                {
                    Startmodul = 1;
                    Blockmode = 1;      
                    
                    if (!Startparameter_vorhanden) Startparameter_vorhanden = true;
                }


                else if (Argument.ToUpper().Contains("LAB:") | (Argument.ToLower().Contains("label:")))
                {
                    Form_Messmodul.Messen.PRF_Sprungziel = Argument.Substring(Argument.IndexOf(':') + 1);
                    Startmodul = 1;
                    

                    if (!Startparameter_vorhanden) Startparameter_vorhanden = true;
                }

                else if (Argument.ToUpper().Contains("NUM:") | (Argument.ToLower().Contains("nummer:")))
                {
                     // The numbering text is stored as given and is not checked as a number here.
                     Form_Messmodul.Messen.Nummerierung = true;
                     Form_Messmodul.Messen.Prüfnummer = Argument.Substring(Argument.IndexOf(':') + 1);
                     Startmodul = 1;


                     if (!Startparameter_vorhanden) Startparameter_vorhanden = true;
                }

                else if (Argument.ToUpper().Contains("EINSCH") | (Argument.ToLower().Contains("einzelschritt")))
                {
                    Runmode = 2;
                }

                else if (Argument.ToUpper().Contains("EINBEF") | (Argument.ToLower().Contains("einzelbefehl")))
                {
                    Runmode = 1;
                }

                else if ((Argument.ToUpper() == "BAR") | (Argument.ToLower() == "barcode"))
                {
                    Konfiguration.Barcode_scannen = true;
                    Startmodul = 1;
                    
                    if (!Startparameter_vorhanden) Startparameter_vorhanden = true;
                }

                else if ((Argument.ToUpper() == "DEB") | (Argument.ToLower() == "debug"))
                {
                    // The debug keywords reset Startmodul to 0, overriding any module chosen by
                    // earlier arguments.
                    DEBUGMODE = true;
                    Startmodul = 0;

                    if (!Startparameter_vorhanden) Startparameter_vorhanden = true;
                }

                else if ((Argument == "DEBEV") | (Argument.ToLower() == "debug_events"))
                {
                    DEBUG_EVENTS = true;
                    Startmodul = 0;

                    if (!Startparameter_vorhanden) Startparameter_vorhanden = true;
                }

                else if ((Argument.ToUpper() == "HLF") | (Argument.ToLower() == "hilfe"))
                {
                    // The help text is shown in a Yes/No dialog. No ends the program, and Yes
                    // continues parsing the remaining arguments.
                    if (MessageBox.Show("Mögliche Start-Parameter" + "\r\n\r\n"
                        + "Dateiname des Prüfprogramms\t\t" + "PRF:<Dateiname.PRF>" + "\r\n"
                        + "Dateiname des Protokolls\t\t" + "PRK:<Dateiname.PRK>" + "\r\n"
                        + "Startwert der Nummerierung\t\t" + "NUM:<Nummer>" + "\r\n"
                        + "Prüfablauf Startparameter\t\t" + "PAR:<Parameter>" + "\r\n"
                        + "Start ab Sprungziel\t\t\t" + "LAB:<Sprungziel>" + "\r\n"
                        + "Einzelschrittausführung\t\t" + "EINSCH" + "\r\n"
                        + "Einzelbefehlsausführung\t\t" + "EINBEF" + "\r\n"
                        + "Barcode scannen erzwingen\t\t" + "BAR" + "\r\n"
                        + "Debug-Mode aktivieren\t\t" + "DEB" + "\r\n"
                        + "Event-Debugging aktiviern\t\t" + "DEBEV" + "\r\n"
                        + "Hilfe anzeigen\t\t\t" + "HLF" + "\r\n\r\n\r\n"
                        + "Funktionstest OHNE Parameter starten?", "Startparameter Hilfe", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                          
                            // This ends the process with exit code 0 before the main form is
                            // created.
                            Environment.Exit(0);  
                        }

                    else
                    {
                        // Answering Yes clears only this flag. Startmodul, Runmode and the Messen
                        // fields set by earlier arguments keep their values.
                        if (Startparameter_vorhanden) Startparameter_vorhanden = false; 
                    }

                }

                else if ((Argument.ToUpper() == "PRFMOD") | (Argument.ToLower().Contains("prüfmodul")))
                {
                    Startmodul = 1;

                    if (!Startparameter_vorhanden) Startparameter_vorhanden = true;
                }

                else if ((Argument.ToUpper() == "PRFEDIT") | (Argument.ToLower().Contains("prüfprogrammeditor")))
                {
                    Startmodul = 2;

                    if (!Startparameter_vorhanden) Startparameter_vorhanden = true;
                }

                else if ((Argument.ToUpper() == "RELMOD") | (Argument.ToLower().Contains("relaismodul")))
                {
                    Startmodul = 3;

                    if (!Startparameter_vorhanden) Startparameter_vorhanden = true;
                }

                else if ((Argument.ToUpper() == "CFGMOD") | (Argument.ToLower().Contains("configmodul")))
                {
                    Startmodul = 4;

                    if (!Startparameter_vorhanden) Startparameter_vorhanden = true;
                }

                else
                {
                    // Any argument that matches no branch is reported by name, and the process
                    // then exits with code 0.
                    MessageBox.Show("Der angegebene Startparameter" + "\n" + Argument + "\n" + "ist ungültig!", "Parameter-Fehler");
                    Environment.Exit(0);
                }
 
            }
            
            
            // Hauptfenster ausführen
            Application.Run(new Form_Hauptmenü());

        }
    }

}
