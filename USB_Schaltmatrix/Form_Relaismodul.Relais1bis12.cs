/*
 * Handles clicks on the twelve relay buttons of a relay module form, each handler switching one
 * relay in one of two ways chosen by the shared Konfiguration.Bytemode flag. In character mode a
 * handler writes a two-character prefix to the shared serial port, waiting for the card to echo
 * each character, and then writes the relay number followed by CRLF; gray buttons get the prefix
 * "rs" and orange-red buttons get "rr". In byte mode nothing is written to the port here: the
 * handler adds or subtracts the relay's bit in StatusGruppe1l (relays 1 to 8) or StatusGruppe1h
 * (relays 9 to 12), then hands both bytes to Relais.Karte_ansteuern. In both modes the button's
 * BackColor is the state a handler reads to choose the direction, and afterwards the matching text
 * box and group button are updated from the status byte.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace USB_Schaltmatrix
{
    //Form für die Steuerung eines Relaismoduls
    public partial class Form_Relaismodul : Form
    {
        //Variable für den Bytemode
        byte[] Befehl = { 0xFF, 0x10, 0x00, 0x00, 0xFF };

        //Konstruktor mit Übergabe des Hauptmenüs
        public Form_Relaismodul(Form_Hauptmenü p)
        {
            // Creates the buttons and text boxes that the click handlers read and recolor, so it
            // must run before anything touches those controls.
            InitializeComponent();
            // Keeps the main menu form in parent; the parameterless constructor below does not
            // assign it, so code that relies on parent needs a form built through this
            // constructor.
            this.parent=p;
        }

        //Konstruktor ohne Parameter
        public Form_Relaismodul()
        {
            // Same control setup as above, without storing a main menu reference.
            InitializeComponent();
        }

        //Entsprechender Event für die Buttons zum Ansteuern der Relais
        private void button_Relais1_Click(object sender, EventArgs e)
        {
            // The flag is read on every click, so changing Konfiguration.Bytemode takes effect
            // from the next button press onwards.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false) 
            {
                // In this branch the button color is the only record of the relay's state: gray
                // selects the prefix r then s, orange-red selects r then r.
                if (button_Relais1.BackColor == Color.Gray)
                {
                    // Each character is echoed by the card before the next one is written, as for
                    // relays 2 to 60.
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    // ReadChar blocks until a character arrives and returns its code, so the loop
                    // throws away every character except 'r' (code 114); stray bytes in the
                    // receive buffer are skipped, and the UI thread waits here until the echo
                    // arrives.
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    // 115 is the code of 's'; the color changes only after this second echo, so if
                    // a port call throws, the button keeps its old color.
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115) { }
                    // Orange-red sends the next click on this button into the else-if branch.
                    button_Relais1.BackColor = Color.OrangeRed;
                }
                else if (button_Relais1.BackColor == Color.OrangeRed)
                {
                    // The second prefix writes the same character twice, and each one waits for
                    // its own echo before the code moves on.
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    // Back to gray, so the next click sends the r-s prefix again.
                    button_Relais1.BackColor = Color.Gray;
                }

                // The relay number plus CRLF ends the command and is written after either prefix;
                // if the color is neither gray nor orange-red, the number goes out without a
                // prefix. Example: clicking relay 1 while it is gray writes "r", "s" and then
                // "1\r\n".
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("1" + "\r\n");
            }
            else //wenn Bytemode
            {
                // Byte mode does not wait for an echo; relay 1 owns bit 0x01 of StatusGruppe1l.
                if (button_Relais1.BackColor == Color.Gray)
                {
                    button_Relais1.BackColor = Color.OrangeRed;
                    // Adding instead of OR-ing works only because the color tracks the bit: gray
                    // means the bit is clear, so adding 0x01 sets it without a carry into the next
                    // bit.
                    StatusGruppe1l = StatusGruppe1l + 0x01;
                }
                else if (button_Relais1.BackColor == Color.OrangeRed)
                {
                    button_Relais1.BackColor = Color.Gray;
                    // Subtraction depends on the same rule in reverse: orange-red means the bit is
                    // set, so taking away 0x01 clears exactly that bit.
                    StatusGruppe1l = StatusGruppe1l - 0x01;
                }

                // Both status bytes are sent on every click, high byte before low, so the card
                // gets the whole state and not only the changed bit; as long as colors and bits
                // stay in step each value stays within 0 to 255, and the byte casts lose nothing.
                USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 0x01, (byte)StatusGruppe1h, (byte)StatusGruppe1l);
                // ToString writes decimal: with relays 1 and 3 on, StatusGruppe1l is 0x05 and the
                // box shows "5".
                textBox_Gruppe1l.Text = StatusGruppe1l.ToString();
                // The group button turns orange-red only at 0xFF, when all eight bits of the low
                // byte are set (0x01+0x02+...+0x80 = 255); every other value resets it to gray.
                if (StatusGruppe1l == 0xFF) { button_Gruppe1.BackColor = Color.OrangeRed; }
                else { button_Gruppe1.BackColor = Color.Gray; }
            }
        }

        //behandelt die gedrückten Relais in der Gruppe 0
        private void button_Relais2_Click(object sender, EventArgs e)
        {
            // Same two-path structure as relay 1, with relay number "2" and bit 0x02.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                // Gray means the relay is treated as off, so the r-s prefix goes out.
                if (button_Relais2.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    // The loop spins until 'r' is echoed; no timeout is set in this code, so
                    // progress depends on the card answering.
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    // Waits for the echoed 's' before recoloring, which keeps the color from
                    // running ahead of what the card has acknowledged.
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115) { }
                    button_Relais2.BackColor = Color.OrangeRed;
                }
                else if (button_Relais2.BackColor == Color.OrangeRed)
                {
                    // Orange-red path: two 'r' characters, each confirmed by its echo.
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");

                    // The first 'r' echo has to arrive before the second 'r' is written.
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }

                    // Gray again, so relay 2's next click takes the r-s branch.
                    button_Relais2.BackColor = Color.Gray;
                }

                //Syntax: "Nummer"+"\r\n"
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("2" + "\r\n");
            }
            else //wenn Bytemode
            {
                // In byte mode relay 2 owns bit 0x02 of the low byte.
                if (button_Relais2.BackColor == Color.Gray)
                {
                    button_Relais2.BackColor = Color.OrangeRed;
                    // Example: with only relay 1 on, StatusGruppe1l is 1; this click adds 2,
                    // giving 3.
                    StatusGruppe1l = StatusGruppe1l + 0x02;
                }
                else if (button_Relais2.BackColor == Color.OrangeRed)
                {
                    button_Relais2.BackColor = Color.Gray;
                    // From 3, clearing relay 2 gives 1 and leaves relay 1's bit untouched.
                    StatusGruppe1l = StatusGruppe1l - 0x02;
                }

                // matrix_nr and the constant 0x01 are passed unchanged, the same in every handler
                // here; only the two status bytes vary.
                USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 0x01, (byte)StatusGruppe1h, (byte)StatusGruppe1l);
                // Only the low-byte text box is refreshed, because this click changed only
                // StatusGruppe1l.
                textBox_Gruppe1l.Text = StatusGruppe1l.ToString();
                // Group 1 reports full only once relays 1 to 8 are all orange-red.
                if (StatusGruppe1l == 0xFF) { button_Gruppe1.BackColor = Color.OrangeRed; }
                else { button_Gruppe1.BackColor = Color.Gray; }
            }
        }

        //Entsprechender Event für die Buttons zum Ansteuern der Relais
        private void button_Relais3_Click(object sender, EventArgs e)
        {
            // Relay 3 follows the same pattern with number "3" and bit 0x04.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                // The color test decides whether this click sends the r-s or the r-r prefix.
                if (button_Relais3.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    // After the echoed 's' the relay is shown as on.
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115) { }
                    button_Relais3.BackColor = Color.OrangeRed;
                }
                else if (button_Relais3.BackColor == Color.OrangeRed)
                {
                    // The r-r prefix is written one character at a time, each waiting for its
                    // echo.
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    // Gray marks relay 3 as off for the next click.
                    button_Relais3.BackColor = Color.Gray;
                }

                //Syntax: "Nummer"+"\r\n"
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("3" + "\r\n");
            }
            else //wenn Bytemode
            {
                // Relay 3 owns bit 0x04 of StatusGruppe1l.
                if (button_Relais3.BackColor == Color.Gray)
                {
                    button_Relais3.BackColor = Color.OrangeRed;
                    // Example: with relays 1 and 2 on (3), adding 4 gives 7.
                    StatusGruppe1l = StatusGruppe1l + 0x04;
                }
                else if (button_Relais3.BackColor == Color.OrangeRed)
                {
                    button_Relais3.BackColor = Color.Gray;
                    // Taking away 4 from 7 gives 3 again; this is correct only while the button
                    // was orange-red and the bit was actually set.
                    StatusGruppe1l = StatusGruppe1l - 0x04;
                }

                // The high byte is sent unchanged beside the new low byte.
                USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 0x01, (byte)StatusGruppe1h, (byte)StatusGruppe1l);
                // Decimal display: 7 appears as "7".
                textBox_Gruppe1l.Text = StatusGruppe1l.ToString();
                // Recomputed on every click, so clearing any one bit drops the group button back
                // to gray.
                if (StatusGruppe1l == 0xFF) { button_Gruppe1.BackColor = Color.OrangeRed; }
                else { button_Gruppe1.BackColor = Color.Gray; }
            }
        }

        //Entsprechender Event für die Buttons zum Ansteuern der Relais
        private void button_Relais4_Click(object sender, EventArgs e)
        {
            // Relay 4: number "4", bit 0x08.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                // Gray leads to the on prefix r then s.
                if (button_Relais4.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    // Every character other than 'r' is discarded while waiting for the echo.
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115) { }
                    // Recolored only after both echoes have arrived.
                    button_Relais4.BackColor = Color.OrangeRed;
                }
                else if (button_Relais4.BackColor == Color.OrangeRed)
                {
                    // Off prefix r then r, each one acknowledged.
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    // Gray means the next click turns relay 4 on again.
                    button_Relais4.BackColor = Color.Gray;
                }

                //Syntax: "Nummer"+"\r\n"
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("4" + "\r\n");
            }
            else //wenn Bytemode
            {
                // Relay 4 owns bit 0x08 of the low byte.
                if (button_Relais4.BackColor == Color.Gray)
                {
                    button_Relais4.BackColor = Color.OrangeRed;
                    // Example: from 7 (relays 1 to 3 on), adding 8 gives 15 (0x0F).
                    StatusGruppe1l = StatusGruppe1l + 0x08;
                }
                else if (button_Relais4.BackColor == Color.OrangeRed)
                {
                    button_Relais4.BackColor = Color.Gray;
                    // From 15, clearing relay 4 gives 7.
                    StatusGruppe1l = StatusGruppe1l - 0x08;
                }

                // Sends the updated low byte together with the current high byte.
                USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 0x01, (byte)StatusGruppe1h, (byte)StatusGruppe1l);
                // Shows 15 as "15", not as hex.
                textBox_Gruppe1l.Text = StatusGruppe1l.ToString();
                // 15 is below 255, so the group button stays gray.
                if (StatusGruppe1l == 0xFF) { button_Gruppe1.BackColor = Color.OrangeRed; }
                else { button_Gruppe1.BackColor = Color.Gray; }
            }
        }

        //Entsprechender Event für die Buttons zum Ansteuern der Relais
        private void button_Relais5_Click(object sender, EventArgs e)
        {
            // Relay 5: number "5", bit 0x10.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                // The color picks the prefix in character mode.
                if (button_Relais5.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    // Blocks the UI thread until 'r' is read back.
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115) { }
                    // Orange-red once the 's' echo has been received.
                    button_Relais5.BackColor = Color.OrangeRed;
                }
                else if (button_Relais5.BackColor == Color.OrangeRed)
                {
                    // The two 'r' writes are serialized by their echo waits.
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    // Gray selects the on prefix for the next click.
                    button_Relais5.BackColor = Color.Gray;
                }

                //Syntax: "Nummer"+"\r\n"
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("5" + "\r\n");
            }
            else //wenn Bytemode
            {
                // Relay 5 owns bit 0x10, the lowest bit of the upper nibble of StatusGruppe1l.
                if (button_Relais5.BackColor == Color.Gray)
                {
                    button_Relais5.BackColor = Color.OrangeRed;
                    // Example: from 0x0F, adding 0x10 gives 0x1F (31).
                    StatusGruppe1l = StatusGruppe1l + 0x10;
                }
                else if (button_Relais5.BackColor == Color.OrangeRed)
                {
                    button_Relais5.BackColor = Color.Gray;
                    // From 0x1F, taking away 0x10 gives 0x0F.
                    StatusGruppe1l = StatusGruppe1l - 0x10;
                }

                // Both bytes go to Karte_ansteuern on every change.
                USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 0x01, (byte)StatusGruppe1h, (byte)StatusGruppe1l);
                // 0x1F is displayed as "31".
                textBox_Gruppe1l.Text = StatusGruppe1l.ToString();
                // Still not 0xFF, so the group button stays gray.
                if (StatusGruppe1l == 0xFF) { button_Gruppe1.BackColor = Color.OrangeRed; }
                else { button_Gruppe1.BackColor = Color.Gray; }
            }
        }

        //Entsprechender Event für die Buttons zum Ansteuern der Relais
        private void button_Relais6_Click(object sender, EventArgs e)
        {
            // Relay 6: number "6", bit 0x20.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                // Gray means relay 6 is turned on by this click.
                if (button_Relais6.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    // Waits for the echo of 'r' before writing 's'.
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115) { }
                    // Recolored only after the card has echoed 's'.
                    button_Relais6.BackColor = Color.OrangeRed;
                }
                else if (button_Relais6.BackColor == Color.OrangeRed)
                {
                    // The off path sends 'r' twice.
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    // Gray marks relay 6 as off.
                    button_Relais6.BackColor = Color.Gray;
                }

                //Syntax: "Nummer"+"\r\n"
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("6" + "\r\n");
            }
            else //wenn Bytemode
            {
                // Relay 6 owns bit 0x20 of the low byte.
                if (button_Relais6.BackColor == Color.Gray)
                {
                    button_Relais6.BackColor = Color.OrangeRed;
                    // Example: from 0x1F, adding 0x20 gives 0x3F (63).
                    StatusGruppe1l = StatusGruppe1l + 0x20;
                }
                else if (button_Relais6.BackColor == Color.OrangeRed)
                {
                    button_Relais6.BackColor = Color.Gray;
                    // From 0x3F, taking away 0x20 gives 0x1F.
                    StatusGruppe1l = StatusGruppe1l - 0x20;
                }

                // The high byte is passed along unchanged.
                USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 0x01, (byte)StatusGruppe1h, (byte)StatusGruppe1l);
                // 0x3F appears as "63".
                textBox_Gruppe1l.Text = StatusGruppe1l.ToString();
                // 63 is not 255, so the group button stays gray.
                if (StatusGruppe1l == 0xFF) { button_Gruppe1.BackColor = Color.OrangeRed; }
                else { button_Gruppe1.BackColor = Color.Gray; }
            }
        }

        //Entsprechender Event für die Buttons zum Ansteuern der Relais
        private void button_Relais7_Click(object sender, EventArgs e)
        {
            // Relay 7: number "7", bit 0x40.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                // The color again decides between the two prefixes.
                if (button_Relais7.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    // Characters other than 'r' are skipped.
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115) { }
                    // Orange-red after the 's' echo.
                    button_Relais7.BackColor = Color.OrangeRed;
                }
                else if (button_Relais7.BackColor == Color.OrangeRed)
                {
                    // The off prefix waits for each 'r' in turn.
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    // Gray marks relay 7 as off.
                    button_Relais7.BackColor = Color.Gray;
                }

                //Syntax: "Nummer"+"\r\n"
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("7" + "\r\n");
            }
            else //wenn Bytemode
            {
                // Relay 7 owns bit 0x40 of the low byte.
                if (button_Relais7.BackColor == Color.Gray)
                {
                    button_Relais7.BackColor = Color.OrangeRed;
                    // Example: from 0x3F, adding 0x40 gives 0x7F (127).
                    StatusGruppe1l = StatusGruppe1l + 0x40;
                }
                else if (button_Relais7.BackColor == Color.OrangeRed)
                {
                    button_Relais7.BackColor = Color.Gray;
                    // From 0x7F, taking away 0x40 gives 0x3F.
                    StatusGruppe1l = StatusGruppe1l - 0x40;
                }

                // Both bytes are sent again.
                USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 0x01, (byte)StatusGruppe1h, (byte)StatusGruppe1l);
                // 0x7F appears as "127".
                textBox_Gruppe1l.Text = StatusGruppe1l.ToString();
                // 127 is one bit short of 255, so the group button stays gray.
                if (StatusGruppe1l == 0xFF) { button_Gruppe1.BackColor = Color.OrangeRed; }
                else { button_Gruppe1.BackColor = Color.Gray; }
            }
        }

        //Entsprechender Event für die Buttons zum Ansteuern der Relais
        private void button_Relais8_Click(object sender, EventArgs e)
        {
            // Relay 8: number "8", bit 0x80.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                // Gray leads to the on prefix.
                if (button_Relais8.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    // Waits for the 'r' echo.
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115) { }
                    // Orange-red once both echoes are in.
                    button_Relais8.BackColor = Color.OrangeRed;
                }
                else if (button_Relais8.BackColor == Color.OrangeRed)
                {
                    // Two 'r' characters, one echo each.
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    // Gray marks relay 8 as off.
                    button_Relais8.BackColor = Color.Gray;
                }

                //Syntax: "Nummer"+"\r\n"
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("8" + "\r\n");
            }
            else //wenn Bytemode
            {
                // Relay 8 owns bit 0x80, the highest bit of StatusGruppe1l.
                if (button_Relais8.BackColor == Color.Gray)
                {
                    button_Relais8.BackColor = Color.OrangeRed;
                    // Example: from 0x7F (relays 1 to 7 on), adding 0x80 gives 0xFF (255), the
                    // only value that lights the group button.
                    StatusGruppe1l = StatusGruppe1l + 0x80;
                }
                else if (button_Relais8.BackColor == Color.OrangeRed)
                {
                    button_Relais8.BackColor = Color.Gray;
                    // From 0xFF, taking away 0x80 gives 0x7F and the group button goes gray.
                    StatusGruppe1l = StatusGruppe1l - 0x80;
                }

                // The card receives the completed low byte.
                USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 0x01, (byte)StatusGruppe1h, (byte)StatusGruppe1l);
                // 0xFF appears as "255".
                textBox_Gruppe1l.Text = StatusGruppe1l.ToString();
                // This is the click that can take the low byte to 0xFF by itself, once relays 1 to
                // 7 are on.
                if (StatusGruppe1l == 0xFF) { button_Gruppe1.BackColor = Color.OrangeRed; }
                else { button_Gruppe1.BackColor = Color.Gray; }
            }
        }

        //behandelt die gedrückten Relais in der Gruppe 1
        private void button_Relais9_Click(object sender, EventArgs e)
        {
            // Relay 9: number "9", and byte mode moves to StatusGruppe1h.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                // Gray selects the r-s prefix.
                if (button_Relais9.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    // Waits for 'r' to be echoed.
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115) { }
                    // Orange-red after the 's' echo.
                    button_Relais9.BackColor = Color.OrangeRed;
                }
                else if (button_Relais9.BackColor == Color.OrangeRed)
                {
                    // The off prefix is r then r.
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    // Gray marks relay 9 as off.
                    button_Relais9.BackColor = Color.Gray;
                }

                //Syntax: "Nummer"+"\r\n"
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("9" + "\r\n");
            }
            else //wenn Bytemode
            {
                // Relay 9 owns bit 0x01 of StatusGruppe1h rather than of the low byte.
                if (button_Relais9.BackColor == Color.Gray)
                {
                    button_Relais9.BackColor = Color.OrangeRed;
                    // Example: with the high byte at 0, adding 1 gives 1.
                    StatusGruppe1h = StatusGruppe1h + 0x01;
                }
                else if (button_Relais9.BackColor == Color.OrangeRed)
                {
                    button_Relais9.BackColor = Color.Gray;
                    // From 1, taking away 1 gives 0.
                    StatusGruppe1h = StatusGruppe1h - 0x01;
                }

                // The argument order is unchanged, so the high byte still goes before the low
                // byte.
                USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 0x01, (byte)StatusGruppe1h, (byte)StatusGruppe1l);
                // Only the high-byte text box is refreshed.
                textBox_Gruppe1h.Text = StatusGruppe1h.ToString();
                // High-byte changes drive button_Gruppe2 instead of button_Gruppe1, and it turns
                // orange-red only at 0xFF.
                if (StatusGruppe1h == 0xFF) { button_Gruppe2.BackColor = Color.OrangeRed; }
                else { button_Gruppe2.BackColor = Color.Gray; }
            }
        }

        //Entsprechender Event für die Buttons zum Ansteuern der Relais
        private void button_Relais10_Click(object sender, EventArgs e)
        {
            // Relay 10: the number text is two characters, "10", before CRLF.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                // Gray leads to the on prefix.
                if (button_Relais10.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    // Blocks until the 'r' echo arrives.
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115) { }
                    // Recolored after both echoes.
                    button_Relais10.BackColor = Color.OrangeRed;
                }
                else if (button_Relais10.BackColor == Color.OrangeRed)
                {
                    // Two 'r' characters, each one confirmed.
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    // Gray marks relay 10 as off.
                    button_Relais10.BackColor = Color.Gray;
                }

                //Syntax: "Nummer"+"\r\n"
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("10" + "\r\n");
            }
            else //wenn Bytemode
            {
                // Relay 10 owns bit 0x02 of StatusGruppe1h.
                if (button_Relais10.BackColor == Color.Gray)
                {
                    button_Relais10.BackColor = Color.OrangeRed;
                    // Example: with relay 9 on (1), adding 2 gives 3.
                    StatusGruppe1h = StatusGruppe1h + 0x02;
                }
                else if (button_Relais10.BackColor == Color.OrangeRed)
                {
                    button_Relais10.BackColor = Color.Gray;
                    // From 3, taking away 2 gives 1.
                    StatusGruppe1h = StatusGruppe1h - 0x02;
                }

                // The low byte is sent unchanged beside the new high byte.
                USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 0x01, (byte)StatusGruppe1h, (byte)StatusGruppe1l);
                // 3 appears as "3".
                textBox_Gruppe1h.Text = StatusGruppe1h.ToString();
                // 3 is not 255, so button_Gruppe2 stays gray.
                if (StatusGruppe1h == 0xFF) { button_Gruppe2.BackColor = Color.OrangeRed; }
                else { button_Gruppe2.BackColor = Color.Gray; }
            }
        }

        //Entsprechender Event für die Buttons zum Ansteuern der Relais
        private void button_Relais11_Click(object sender, EventArgs e)
        {
            // Relay 11: number "11", bit 0x04 of the high byte.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {

                // The color chooses the prefix.
                if (button_Relais11.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    // Any character other than 'r' is skipped.
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115) { }
                    // Orange-red after the 's' echo.
                    button_Relais11.BackColor = Color.OrangeRed;
                }
                else if (button_Relais11.BackColor == Color.OrangeRed)
                {
                    // The off prefix waits for each 'r'.
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    // Gray marks relay 11 as off.
                    button_Relais11.BackColor = Color.Gray;
                }

                //Syntax: "Nummer"+"\r\n"
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("11" + "\r\n");
            }
            else //wenn Bytemode
            {
                // Relay 11 owns bit 0x04 of StatusGruppe1h.
                if (button_Relais11.BackColor == Color.Gray)
                {
                    button_Relais11.BackColor = Color.OrangeRed;
                    // Example: from 3, adding 4 gives 7.
                    StatusGruppe1h = StatusGruppe1h + 0x04;
                }
                else if (button_Relais11.BackColor == Color.OrangeRed)
                {
                    button_Relais11.BackColor = Color.Gray;
                    // From 7, taking away 4 gives 3.
                    StatusGruppe1h = StatusGruppe1h - 0x04;
                }

                // Both bytes are sent.
                USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 0x01, (byte)StatusGruppe1h, (byte)StatusGruppe1l);
                // 7 appears as "7".
                textBox_Gruppe1h.Text = StatusGruppe1h.ToString();
                // Recomputed on every click from the high byte alone.
                if (StatusGruppe1h == 0xFF) { button_Gruppe2.BackColor = Color.OrangeRed; }
                else { button_Gruppe2.BackColor = Color.Gray; }
            }
        }

        //Entsprechender Event für die Buttons zum Ansteuern der Relais
        private void button_Relais12_Click(object sender, EventArgs e)
        {
            // Relay 12: number "12", bit 0x08 of the high byte.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {

                // Gray leads to the on prefix.
                if (button_Relais12.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    // Waits for the 'r' echo.
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115) { }
                    // Recolored only after the 's' echo.
                    button_Relais12.BackColor = Color.OrangeRed;
                }
                else if (button_Relais12.BackColor == Color.OrangeRed)
                {
                    // Two 'r' characters, each acknowledged.
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114) { }
                    // Gray marks relay 12 as off.
                    button_Relais12.BackColor = Color.Gray;
                }

                //Syntax: "Nummer"+"\r\n"
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("12" + "\r\n");
            }
            else //wenn Bytemode
            {
                // Relay 12 owns bit 0x08 of StatusGruppe1h.
                if (button_Relais12.BackColor == Color.Gray)
                {
                    button_Relais12.BackColor = Color.OrangeRed;
                    // Example: from 7, adding 8 gives 0x0F (15); bits 0x01 to 0x08 are the only
                    // ones the handlers here set in the high byte.
                    StatusGruppe1h = StatusGruppe1h + 0x08;
                }
                else if (button_Relais12.BackColor == Color.OrangeRed)
                {
                    button_Relais12.BackColor = Color.Gray;
                    // From 15, taking away 8 gives 7.
                    StatusGruppe1h = StatusGruppe1h - 0x08;
                }

                // Both bytes are sent again.
                USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 0x01, (byte)StatusGruppe1h, (byte)StatusGruppe1l);
                // 0x0F appears as "15".
                textBox_Gruppe1h.Text = StatusGruppe1h.ToString();
                // With relays 9 to 12 all on the high byte is only 0x0F, so button_Gruppe2 turns
                // orange-red only if bits 0x10 to 0x80 are set as well.
                if (StatusGruppe1h == 0xFF) { button_Gruppe2.BackColor = Color.OrangeRed; }
                else { button_Gruppe2.BackColor = Color.Gray; }
            }
        }
    }
}
