/*
 * Builds a test program as plain text in richTextBox_PRF from the settings made in the form's
 * controls. The selected test system sets Prüfhardware, which picks the header's system line and
 * decides whether relays 21 to 24 can appear in a relay command. A header can only be created
 * while the text box is empty, and a fixed chain of init methods runs after it. The relay handler
 * turns a card number and 24 check boxes into an "R:" line, keeps each card's relay states in
 * Status_Karte, and compares them with Status_Karte_Alt to catch commands that change nothing. It
 * then inserts the line at the caret through the clipboard.
 */
using System;
using System.Windows.Forms;

namespace USB_Schaltmatrix
{
    public partial class Form_Editor : Form
    {
        #region Steuerelemente

        private System.ComponentModel.IContainer components;
        private GroupBox groupBox_Relaiskarte;
        private TextBox textBox_RelaisKarte;
        private GroupBox groupBox2;
        private Button button_PRF_Erstellen;
        private RadioButton radioButton_Prüfsystem_Unimenu;
        private RadioButton radioButton_Prüfsystem_Umatrix;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        /// <summary>
        /// Box n stands for relay n and for column n-1 of Status_Karte; boxes 21 to 24 enter a
        /// relay command only when Prüfhardware is false.
        /// </summary>
        private CheckBox checkBox_Rel24;
        private CheckBox checkBox_Rel23;
        private CheckBox checkBox_Rel22;
        private CheckBox checkBox_Rel21;
        private CheckBox checkBox_Rel20;
        private CheckBox checkBox_Rel19;
        private CheckBox checkBox_Rel18;
        private CheckBox checkBox_Rel17;
        private CheckBox checkBox_Rel16;
        private CheckBox checkBox_Rel15;
        private CheckBox checkBox_Rel14;
        private CheckBox checkBox_Rel13;
        private CheckBox checkBox_Rel12;
        private CheckBox checkBox_Rel11;
        private CheckBox checkBox_Rel10;
        private CheckBox checkBox_Rel9;
        private CheckBox checkBox_Rel8;
        private CheckBox checkBox_Rel7;
        private CheckBox checkBox_Rel6;
        private CheckBox checkBox_Rel5;
        private CheckBox checkBox_Rel4;
        private CheckBox checkBox_Rel3;
        private CheckBox checkBox_Rel2;
        private CheckBox checkBox_Rel1;
        private Button button_Relaisbefehl;
        private GroupBox groupBox_Messung_durchführen;
        private Label label10;
        private TextBox textBox_SollMin;
        private Label label9;
        private TextBox textBox_MessgeräteNr;
        private RadioButton radioButton_Einzelmessung;
        private Label label13;
        private TextBox textBox_Messfaktor;
        private Label label12;
        private TextBox textBox_SollMax;
        private Label label11;
        private TextBox textBox_Sollwert;
        private RadioButton radioButton_Dauermessung;
        private GroupBox groupBox4;
        private RadioButton radioButton_Wartemessung;
        private TextBox textBox_Sprungzielmessung;
        private RadioButton radioButton_Fehlermessung;
        private RadioButton radioButton_Gutmessung;
        private Button button_MessungZeileEinfügen;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private TextBox textBox_WarteZeit;
        private RadioButton radioButton_WarteZeit;
        private RadioButton radioButton_WarteEndlos;
        private TextBox textBox_Messhinweis;
        private Button button_Wartebefehl;
        private RichTextBox richTextBox_PRF;
        private TextBox textBox_Name;
        private Label label14;
        private TextBox textBox_Bezeichnung;
        private Label label15;
        private GroupBox groupBox_Befehlsblock;
        private Button button_BlockDO;
        private TextBox textBox_Block;
        private Label label16;
        private Button button_BlockEND;
        private GroupBox groupBox10;
        private Label label17;
        private TextBox textBox_Prüfschritt;
        private Button button_RelAus;
        private Button button_Prüfschritt;
        private Label label18;
        private TextBox textBox_PrüfschrittNr;
        private Button button_AllesLöschen;
        private Button button_ZeileLöschen;
        private TextBox textBox_Messeinheit;
        private GroupBox groupBox7;
        private Button button_Messeinheit;
        private GroupBox groupBox11;
        private Button button_Kommentar;
        private TextBox textBox_Kommentar;
        private Button button_Speichern;
        private SaveFileDialog saveFileDialog_PRF;
        private Label label20;
        private Label label19;
        private Label label21;
        private Button button_Messhinweis;
        private Button button_ProtokollEinAus;
        private GroupBox groupBox8;
        private GroupBox groupBox12;
        private Label label1;
        private RadioButton radioButton_AufzeichnungAus;
        private RadioButton radioButton_AufzeichnungAn;
        private Panel panel1;
        private Button button_MessungEinfügen;
        private Button button_PRF_öffnen;
        private OpenFileDialog openFileDialog_PRF;
        private ToolStrip toolStrip_Befehlsgruppen;
        private ToolStripLabel toolStripLabel1;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem gOTOToolStripMenuItem;
        private ToolStripMenuItem lABELToolStripMenuItem;
        private RadioButton radioButton_Kommentar_PRK;
        private RadioButton radioButton_Kommentar_PRF;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripMenuItem nullsetzenToolStripMenuItem;
        private ToolStripMenuItem endeDerFehlerauswertungToolStripMenuItem;
        private GroupBox groupBox_Netzteilkarte;
        private GroupBox groupBox14;
        private Button button_BefehlNetzteilkarte;
        private TextBox textBox_Netzteil1;
        private GroupBox groupBox17;
        private TextBox textBox_NetzteilkarteNr;
        private GroupBox groupBox15;
        private Label label22;
        private TextBox textBox_Netzteil2;
        private GroupBox groupBox16;
        private Label label23;
        private TextBox textBox_Netzteil3;
        private Label label2;
        private Button button_Einschubkarten_Rechts;
        private Button button_Einschubkarten_Links;
        private GroupBox groupBox_FGkarte;
        private GroupBox groupBox13;
        private Label label24;
        private TextBox textBox_FG_Offset;
        private GroupBox groupBox18;
        private Label label25;
        private TextBox textBox_FG_Amplitude;
        private GroupBox groupBox19;
        private TextBox textBox_FG_KarteNr;
        private GroupBox groupBox20;
        private Label label26;
        private TextBox textBox_FG_Frequenz;
        private Button button_FG_Zeile_einfügen;
        private Button button_FG_Dreieck;
        private Button button_FG_Sinus;
        private Button button_FG_Rechteck;
        private RadioButton radioButton_FG_OffsetAus;
        private RadioButton radioButton_FG_OffsetAn;
        private RadioButton radioButton_FG_AmplitudeAus;
        private RadioButton radioButton_FG_AmplitudeAn;
        private GroupBox groupBox_Fehlerauswertung;
        private Button button_FehlerBlockEnde;
        private Label label27;
        private Button button_FehlerBlockStart;
        private TextBox textBox_Fehlerbezeichnung;
        private Button button_Blockbefehle_Links;
        private Button button_AllesKopieren;
        private Button button_ZeileKopieren;
        private Button button_Messgeräte_Links;
        private Button button_Messgeräte_Rechts;
        private GroupBox groupBox_Messgerät_Initialisieren;
        private Button button_Initstring;
        private GroupBox groupBox_Initstring;
        private TextBox textBox_InitString;
        private Label label34;
        private TextBox textBox_Initstring_GerätNr;
        private Button button_Initgerät;
        private GroupBox groupBox_Digitalmultimeter;
        private Label label35;
        private TextBox textBox8;
        private GroupBox groupBox_Netzteile;
        private Label label29;
        private TextBox textBox2;
        private Label label31;
        private RadioButton radioButton_DMM2000;
        private RadioButton radioButton_Fluke45;
        private RadioButton radioButton_34405A;
        private RadioButton radioButton_HM7044;
        private Label label_ZeileNr;

        #endregion

        #region private Felder zur Klasse Form_Editor: zusätzliche globale Variablen

        /// <summary>
        /// Flag-Variable: speichert wie die ausgewählte Karte als letztes Initialisiert wurde (true=Matrix, false=Unimenu)
        /// </summary>
        bool Prüfhardware = true;

        int AutoNummer = -1;        //Startwert für alle Automatiknummerierungen

        /// <summary>
        /// Set to the card number after each relay command whose number passed the 1...256 check,
        /// whether or not the user let the line be inserted.
        /// </summary>
        int KarteNr_Alt;            //vorherige Karte im Editor
        int NetzteilKarteNr_Alt;    //vorherige Netzteilkarte im Editor

        /// <summary>
        /// Indexed [card number - 1, relay number - 1]. A checked box sets its entry to true, and
        /// an unchecked box leaves its entry as it was. Entries go back to false only all together,
        /// when a command for that card has no box checked.
        /// </summary>
        bool[,] Status_Karte = new bool[256, 24];       //es können bis zu 256 Relaiskarten a 24 Relais angesteuert werden
        /// <summary>
        /// Holds each card's row as it stood after the last relay command for that card; the relay
        /// handler compares the new row against it and then overwrites it with the new row.
        /// </summary>
        bool[,] Status_Karte_Alt = new bool[256, 24];   //Merker vom letzten Schaltzustand
        /// <summary>
        /// Has one row per card for 256 cards like the relay arrays, with three double values each,
        /// indexed by card number - 1; the _Alt array below has the same shape.
        /// </summary>
        double[,] Status_Netzteilkarte = new double[256, 3];    //Merker von den letzten Parameter einer Netzteilkarte
        double[,] Status_Netzteilkarte_Alt = new double[256, 3];        //Merker von de letzten Einstellungen einer Netzteilkarte
        #endregion

        /// <summary>
        /// InitializeComponent creates and lays out all controls declared above. Every handler
        /// relies on those controls existing, so it has to run before anything else touches them.
        /// </summary>
        public Form_Editor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form is first shown. ForcedVertical keeps the vertical scroll bar visible
        /// even when the program text fits. Each BringToFront moves a group to the top of its
        /// parent's z-order, so where groups share the same place, these three are the ones seen at
        /// start.
        /// </summary>
        private void Form_Editor_Load(object sender, EventArgs e)
        {
            //Einstellungen von RichTextBox...PRF
            richTextBox_PRF.ScrollBars = RichTextBoxScrollBars.ForcedVertical;
   

            //Editorkommandos auf erstem Reiter: Relais schalten 
            groupBox_Relaiskarte.BringToFront();

            //Editorkommandos auf zweitem Reiter: Befehlsblockstruktur
            groupBox_Befehlsblock.BringToFront();

            //Editorkommandos auf dritten Reiter: Messgeräte
            groupBox_Messung_durchführen.BringToFront();

        }

        #region Programm erstellen und Einstellungen

        #region Prüf-Hardware-Auswahl

        /// <summary>
        /// Both this handler and the Unimenu one read only radioButton_Prüfsystem_Umatrix, so
        /// Prüfhardware ends up true exactly when the Umatrix button is checked, whichever of the
        /// two events fires.
        /// </summary>
        private void radioButton_Prüfsystem_Umatrix_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Prüfsystem_Umatrix.Checked)
                Prüfhardware = true;
            else
                Prüfhardware = false;

            // Enabling the description box after any system choice makes it the next input step;
            // its EnabledChanged handler fires only when the value actually flips.
            textBox_Bezeichnung.Enabled = true;
        }

        /// <summary>
        /// Gives the same result as the Umatrix handler because it tests the Umatrix button, not
        /// its own: with Unimenu selected the else branch sets Prüfhardware to false.
        /// </summary>
        private void radioButton_Prüfsystem_Unimenu_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Prüfsystem_Umatrix.Checked)
                Prüfhardware = true;
            else
                Prüfhardware = false;

            textBox_Bezeichnung.Enabled = true;
        }

        #endregion

        #region Generierung der Prüfsystem-Datei

        /// <summary>
        /// Ties the create button and the author name box to a non-empty description. Typing the
        /// first character enables both, and clearing the text disables both. The check compares
        /// only with the empty string, so text made of spaces counts as filled.
        /// </summary>
        private void textBox_Bezeichnung_TextChanged(object sender, EventArgs e)
        {
            if (textBox_Bezeichnung.Text != "")
            {
                button_PRF_Erstellen.Enabled = true;
                textBox_Name.Enabled = true;
            }
            else
            {
                button_PRF_Erstellen.Enabled = false;
                textBox_Name.Enabled = false;
            }
        }

        /// <summary>
        /// Re-checks the description when the box becomes enabled or disabled, so text kept from
        /// earlier enables the create button straight away. Unlike the TextChanged handler, an
        /// empty text here disables only the create button and leaves textBox_Name as it is.
        /// </summary>
        private void textBox_Bezeichnung_EnabledChanged(object sender, EventArgs e)
        {
            if (textBox_Bezeichnung.Text != "")
            {
                button_PRF_Erstellen.Enabled = true;
                textBox_Name.Enabled = true;
            }
            else
                button_PRF_Erstellen.Enabled = false;
        }

        /// <summary>
        /// Writes the program header only into an empty text box. Any existing text, even a single
        /// line break, leads to the message instead, so the user has to clear everything first.
        /// </summary>
        private void button_PRF_Erstellen_Click(object sender, EventArgs e)
        {
            if (richTextBox_PRF.Text != "")
            {
                System.Windows.Forms.MessageBox.Show(
                "Es wurde schon ein Programm erstellt.\r\n\r\nZuerst auf alles Löschen klicken.",
                "PRF vorhanden");
            }
            else
            {
                //Header des Prüfsystemprogramms erstellen
                richTextBox_PRF.AppendText(textBox_Bezeichnung.Text + " \r\n\r\n");
                // Prüfhardware true, from the Umatrix button, gives the USB-Schaltmatrix system
                // line; false gives the Unimenu 10 line.
                if (Prüfhardware)   //für Messkarte-Matrix
                    richTextBox_PRF.AppendText("/ Testsystem: USB-Schaltmatrix \r\n\r\n");
                else                //für Digicon200 oder Unimenu 10
                    richTextBox_PRF.AppendText("/ Testsystem: Unimenu 10 \r\n\r\n");
                // Convert.ToString on DateTime.Now uses the current culture's date and time
                // format, so the header's date text depends on the machine's regional settings.
                richTextBox_PRF.AppendText("/ Erstellt am:  " + Convert.ToString(System.DateTime.Now) + " \r\n");
                // textBox_Name may still be empty here, and the author line is then written with
                // nothing after the label.
                richTextBox_PRF.AppendText("/ Erstellt von: " + textBox_Name.Text + " \r\n\r\n");
                // The change date and author fields are written with empty values, leaving them
                // blank in the header.
                richTextBox_PRF.AppendText("/ Geändert am: \r\n");
                richTextBox_PRF.AppendText("/ Geändert von: \r\n");

                //Schließt den Ersteller-Dialog mittels Einfügen des Default-Wertezustandes
                Anfangszustand_PRF_erstellt();
            }
        }

        /// <summary>
        /// Runs the init methods in this fixed sequence right after the header has been written,
        /// then unlocks the device number box of the init-string section. The create handler above
        /// calls it once a header exists.
        /// </summary>
        private void Anfangszustand_PRF_erstellt()
        {
            PRF_erstellen_Init();

            PRF_bearbeiten_Init();

            Prüfschritt_Init();

            Befehlsblock_Init();

            Wartezeit_Init();

            Kommentar_Init();

            Messgerät_Sollwerte_Init();

            Messart_Init();

            Messoptionen_Init();

            Relaiskarte_Init();

            FGkarte_Init();

            Netzteilkarte_Init();

            Kartenumschalten_Init();

            //Messgeräte-Init-Übersicht: Dialog entriegeln
            textBox_Initstring_GerätNr.Enabled = true;
        }

        #endregion

        #endregion

        #region USB-Schaltmatrix

        #region Einfügen von dem Programm entsprechenden Schaltbefehlen

        /// <summary>
        /// Einfügen eines Relaisbefehl in das Prüfprogramm
        /// des Prüfsystem USB-Schaltmatrix
        /// </summary>
        private void button_Relaisbefehl_Click(object sender, EventArgs e)
        {
            // Stays 0 when parsing fails, which makes the range check below fail, so nothing is
            // inserted and no state changes.
            int DummyKartennummer = 0;     //temp. Variable für Karten-Nummer

            // Convert.ToUInt16 throws for empty or non-numeric text and for values outside
            // 0...65535, such as "-1" or "70000"; those cases show the message and clear the box.
            // Numbers that parse but lie outside 1...256, such as 0 or 300, get past this point
            // and are then skipped by the range check without any message.
            try
            {
                //Kartennummer einlesen
                DummyKartennummer = Convert.ToUInt16(textBox_RelaisKarte.Text);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(
                    ex.Message + "\r\n\r\nBitte eine Zahl von 1...256 eingeben!",
                    "Karten-Nummer fehlerhaft!", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                DummyKartennummer = 0;
                textBox_RelaisKarte.Text = "";
            }

            // Card numbers 1...256 map to array rows 0...255 through DummyKartennummer - 1.
            // Example: card 3 with boxes 1 and 5 checked builds "R:3= 1 5" and sets
            // Status_Karte[2,0] and Status_Karte[2,4] to true.
            if (DummyKartennummer > 0 && DummyKartennummer <= 256)
            {             
                //Text für Relaisbefehl erstellen
                string temp_Text = "R:" + Convert.ToString(DummyKartennummer) + "=";  //Kartennummer

                // Relays are appended in ascending order, each with a leading space. Boxes that
                // are not checked add nothing and leave their state entry untouched.
                if (checkBox_Rel1.Checked)
                {
                    temp_Text = temp_Text + " 1";               //1. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 0] = true;
                }

                if (checkBox_Rel2.Checked)
                {
                    temp_Text = temp_Text + " 2";               //2. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 1] = true;
                }

                if (checkBox_Rel3.Checked)
                {
                    temp_Text = temp_Text + " 3";               //3. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 2] = true;
                }

                if (checkBox_Rel4.Checked)
                {
                    temp_Text = temp_Text + " 4";               //4. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 3] = true;
                }

                if (checkBox_Rel5.Checked)
                {
                    temp_Text = temp_Text + " 5";               //5. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 4] = true;
                }

                if (checkBox_Rel6.Checked)
                {
                    temp_Text = temp_Text + " 6";               //6. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 5] = true;
                }

                if (checkBox_Rel7.Checked)
                {
                    temp_Text = temp_Text + " 7";               //7. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 6] = true;
                }

                if (checkBox_Rel8.Checked)
                {
                    temp_Text = temp_Text + " 8";               //8. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 7] = true;
                }

                if (checkBox_Rel9.Checked)
                {
                    temp_Text = temp_Text + " 9";               //9. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 8] = true;
                }

                if (checkBox_Rel10.Checked)
                {
                    temp_Text = temp_Text + " 10";              //10. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 9] = true;
                }

                if (checkBox_Rel11.Checked)
                {
                    temp_Text = temp_Text + " 11";              //11. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 10] = true;
                }

                if (checkBox_Rel12.Checked)
                {
                    temp_Text = temp_Text + " 12";              //12. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 11] = true;
                }

                if (checkBox_Rel13.Checked)
                {
                    temp_Text = temp_Text + " 13";              //13. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 12] = true;
                }

                if (checkBox_Rel14.Checked)
                {
                    temp_Text = temp_Text + " 14";              //14. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 13] = true;
                }

                if (checkBox_Rel15.Checked)
                {
                    temp_Text = temp_Text + " 15";              //15. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 14] = true;
                }

                if (checkBox_Rel16.Checked)
                {
                    temp_Text = temp_Text + " 16";              //16. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 15] = true;
                }

                if (checkBox_Rel17.Checked)
                {
                    temp_Text = temp_Text + " 17";              //17. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 16] = true;
                }

                if (checkBox_Rel18.Checked)
                {
                    temp_Text = temp_Text + " 18";              //18. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 17] = true;
                }

                if (checkBox_Rel19.Checked)
                {
                    temp_Text = temp_Text + " 19";              //19. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 18] = true;
                }

                if (checkBox_Rel20.Checked)
                {
                    temp_Text = temp_Text + " 20";              //20. Relais (der Karte) ein
                    Status_Karte[DummyKartennummer - 1, 19] = true;
                }

                // For Unimenu (Prüfhardware false), relays 21 to 24 are added as well, and the
                // all-off test covers all 24 boxes.
                if (!Prüfhardware)          //Digitest und Unimenu 10
                {
                    if (checkBox_Rel21.Checked)
                    {
                        temp_Text = temp_Text + " 21";          //21. Relais (der Karte) ein
                        Status_Karte[DummyKartennummer - 1, 20] = true;
                    }

                    if (checkBox_Rel22.Checked)
                    {
                        temp_Text = temp_Text + " 22";          //22. Relais (der Karte) ein
                        Status_Karte[DummyKartennummer - 1, 21] = true;
                    }

                    if (checkBox_Rel23.Checked)
                    {
                        temp_Text = temp_Text + " 23";          //23. (+DMM1.-Hi) ein
                        Status_Karte[DummyKartennummer - 1, 22] = true;
                    }

                    if (checkBox_Rel24.Checked)
                    {
                        temp_Text = temp_Text + " 24";          //24. (+DMM1.-Lo) ein
                        Status_Karte[DummyKartennummer - 1, 23] = true;
                    }

                    // No box checked means an all-off command: " 0" is appended and the card's
                    // whole row of 24 entries is cleared. Example: card 7 with nothing checked
                    // gives "R:7= 0".
                    if ((!checkBox_Rel1.Checked) && (!checkBox_Rel2.Checked) && (!checkBox_Rel3.Checked) &&
                        (!checkBox_Rel4.Checked) && (!checkBox_Rel5.Checked) && (!checkBox_Rel6.Checked) &&
                        (!checkBox_Rel7.Checked) && (!checkBox_Rel8.Checked) && (!checkBox_Rel9.Checked) &&
                        (!checkBox_Rel10.Checked) && (!checkBox_Rel11.Checked) && (!checkBox_Rel12.Checked) &&
                        (!checkBox_Rel13.Checked) && (!checkBox_Rel14.Checked) && (!checkBox_Rel15.Checked) &&
                        (!checkBox_Rel16.Checked) && (!checkBox_Rel17.Checked) && (!checkBox_Rel18.Checked) &&
                        (!checkBox_Rel19.Checked) && (!checkBox_Rel20.Checked) && (!checkBox_Rel21.Checked) &&
                        (!checkBox_Rel22.Checked) && (!checkBox_Rel23.Checked) && (!checkBox_Rel24.Checked))
                    { 
                        temp_Text = temp_Text + " 0";               //alle Relais (der Karte) aus
                        for (int i = 0; i < 24; i++)
                            Status_Karte[DummyKartennummer - 1, i] = false;
                    }
                }
                else    //Matrix
                {
                    // For the matrix, only boxes 1 to 20 are tested, so boxes 21 to 24 neither
                    // appear in the line nor prevent the all-off case. The clear loop still resets
                    // all 24 entries.
                    if ((!checkBox_Rel1.Checked) && (!checkBox_Rel2.Checked) && (!checkBox_Rel3.Checked) &&
                        (!checkBox_Rel4.Checked) && (!checkBox_Rel5.Checked) && (!checkBox_Rel6.Checked) &&
                        (!checkBox_Rel7.Checked) && (!checkBox_Rel8.Checked) && (!checkBox_Rel9.Checked) &&
                        (!checkBox_Rel10.Checked) && (!checkBox_Rel11.Checked) && (!checkBox_Rel12.Checked) &&
                        (!checkBox_Rel13.Checked) && (!checkBox_Rel14.Checked) && (!checkBox_Rel15.Checked) &&
                        (!checkBox_Rel16.Checked) && (!checkBox_Rel17.Checked) && (!checkBox_Rel18.Checked) &&
                        (!checkBox_Rel19.Checked) && (!checkBox_Rel20.Checked))
                    {
                        temp_Text = temp_Text + " 0";               //alle Relais (der Karte) aus
                        for (int i = 0; i < 24; i++)
                            Status_Karte[DummyKartennummer - 1, i] = false;
                    }
                }

                // Compares each relay of the card with its previous state. Once one differs, later
                // comparisons are skipped, but the copy into Status_Karte_Alt still runs for all
                // 24 entries, so the old row always ends up equal to the new one.
                bool war_was_edit = false;      //temp. Wert ob Relaisstatus durch den Befehl edit            
                for (int i = 0; i < 24; i++)    //Änderungen des Relaisstatus?
                {
                    if (!war_was_edit)
                    {
                        if (Status_Karte_Alt[DummyKartennummer - 1, i] != Status_Karte[DummyKartennummer - 1, i])
                            war_was_edit = true;
                    }

                    Status_Karte_Alt[DummyKartennummer - 1, i] = Status_Karte[DummyKartennummer - 1, i];
                }
                // No difference means the command would not change the card, for example switching
                // relay 1 on again while it is already on. The user then decides whether to insert
                // the line anyway.
                if (!war_was_edit)
                {
                    if (System.Windows.Forms.MessageBox.Show(
                        "Der Relaisstatus der gewählten Karte wird durch diesen Befehl nicht" +
                        "beeinflusst. Soll diese Zeile trotzdem eingefügt werden?",
                        "Wirkungsloser Relaisbefehl",
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        //temp_Line-String in die Zwischenablage kopieren
                        System.Windows.Forms.Clipboard.Clear();
                        // Paste inserts the clipboard text at the caret of richTextBox_PRF and
                        // replaces any selected text. The clipboard is cleared before and after,
                        // so whatever the user had copied earlier is gone afterwards.
                        System.Windows.Forms.Clipboard.SetText(temp_Text + " \r\n");

                        //Zwischenablage in div. Controls einfügen
                        richTextBox_PRF.Paste();

                        //Zwischenablage wieder löschen, sonst kopiert "Paste" auch den 
                        //"Cut"- bzw. "Copy"-Befehl!!
                        System.Windows.Forms.Clipboard.Clear();
                    }
                }
                else
                {
                    //temp_Line-String in die Zwischenablage kopieren
                    System.Windows.Forms.Clipboard.Clear();
                    // Same insertion as in the Yes branch, for a command that does change the
                    // card: the line text plus " \r\n" is pasted at the caret.
                    System.Windows.Forms.Clipboard.SetText(temp_Text + " \r\n");

                    //Zwischenablage in div. Controls einfügen
                    richTextBox_PRF.Paste();

                    //Zwischenablage wieder löschen, sonst kopiert "Paste" auch den 
                    //"Cut"- bzw. "Copy"-Befehl!!
                    System.Windows.Forms.Clipboard.Clear();
                }

                //Merker des letzten Relaiskartenbefehles
                KarteNr_Alt = DummyKartennummer;

                //Kartennummer und Checkbox's wieder deaktivieren
                textBox_RelaisKarte.Clear();
                // This reset runs only after a valid card number, whether or not the line was
                // inserted; an invalid number leaves the selection in place for correction. All 24
                // boxes are disabled and unchecked, so no selection carries over into the next
                // command.
                button_RelAus.Enabled = false;
                checkBox_Rel1.Enabled = false;
                checkBox_Rel2.Enabled = false;
                checkBox_Rel3.Enabled = false;
                checkBox_Rel4.Enabled = false;
                checkBox_Rel5.Enabled = false;
                checkBox_Rel6.Enabled = false;
                checkBox_Rel7.Enabled = false;
                checkBox_Rel8.Enabled = false;
                checkBox_Rel9.Enabled = false;
                checkBox_Rel10.Enabled = false;
                checkBox_Rel11.Enabled = false;
                checkBox_Rel12.Enabled = false;
                checkBox_Rel13.Enabled = false;
                checkBox_Rel14.Enabled = false;
                checkBox_Rel15.Enabled = false;
                checkBox_Rel16.Enabled = false;
                checkBox_Rel17.Enabled = false;
                checkBox_Rel18.Enabled = false;
                checkBox_Rel19.Enabled = false;
                checkBox_Rel20.Enabled = false;
                checkBox_Rel21.Enabled = false;
                checkBox_Rel22.Enabled = false;
                checkBox_Rel23.Enabled = false;
                checkBox_Rel24.Enabled = false;
                checkBox_Rel1.Checked = false;
                checkBox_Rel2.Checked = false;
                checkBox_Rel3.Checked = false;
                checkBox_Rel4.Checked = false;
                checkBox_Rel5.Checked = false;
                checkBox_Rel6.Checked = false;
                checkBox_Rel7.Checked = false;
                checkBox_Rel8.Checked = false;
                checkBox_Rel9.Checked = false;
                checkBox_Rel10.Checked = false;
                checkBox_Rel11.Checked = false;
                checkBox_Rel12.Checked = false;
                checkBox_Rel13.Checked = false;
                checkBox_Rel14.Checked = false;
                checkBox_Rel15.Checked = false;
                checkBox_Rel16.Checked = false;
                checkBox_Rel17.Checked = false;
                checkBox_Rel18.Checked = false;
                checkBox_Rel19.Checked = false;
                checkBox_Rel20.Checked = false;
                checkBox_Rel21.Checked = false;
                checkBox_Rel22.Checked = false;
                checkBox_Rel23.Checked = false;
                checkBox_Rel24.Checked = false;
            }
        }

        /// <summary>
        /// Only unchecks the 24 boxes and does not touch Status_Karte or insert a line. A relay
        /// command built right after this becomes the all-off " 0" command.
        /// </summary>
        private void button_RelAus_Click(object sender, EventArgs e)
        {
            checkBox_Rel1.Checked = false;
            checkBox_Rel2.Checked = false;
            checkBox_Rel3.Checked = false;
            checkBox_Rel4.Checked = false;
            checkBox_Rel5.Checked = false;
            checkBox_Rel6.Checked = false;
            checkBox_Rel7.Checked = false;
            checkBox_Rel8.Checked = false;
            checkBox_Rel9.Checked = false;
            checkBox_Rel10.Checked = false;
            checkBox_Rel11.Checked = false;
            checkBox_Rel12.Checked = false;
            checkBox_Rel13.Checked = false;
            checkBox_Rel14.Checked = false;
            checkBox_Rel15.Checked = false;
            checkBox_Rel16.Checked = false;
            checkBox_Rel17.Checked = false;
            checkBox_Rel18.Checked = false;
            checkBox_Rel19.Checked = false;
            checkBox_Rel20.Checked = false;
            checkBox_Rel21.Checked = false;
            checkBox_Rel22.Checked = false;
            checkBox_Rel23.Checked = false;
            checkBox_Rel24.Checked = false;
        }

        #endregion

        #endregion
    }
}
