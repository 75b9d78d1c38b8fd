/*
 * Toggles relays 25 to 36 of a switching matrix from their buttons on the relay-module form,
 * choosing one of two paths on every click from Konfiguration.Bytemode. With Bytemode off, each
 * handler talks to serialPort_USB_Schaltmatrix_1 directly. It sends a two-letter prefix, waiting
 * for each letter to be echoed back, then sends the relay number followed by CR LF. With Bytemode
 * on, a bit is added to or removed from a shared status value (StatusGruppe2h for relays 25 to 32,
 * StatusGruppe3l for relays 33 to 36), and the two bytes of that group are passed to
 * Relais.Karte_ansteuern. In both paths the button's BackColor is the only on/off record each
 * handler reads: Gray means off, OrangeRed means on, so the status bytes stay right only while
 * each button's colour and its bit change together.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using USB_Schaltmatrix_Bibliothek;

namespace USB_Schaltmatrix
{
    public partial class Form_Relaismodul : Form
    {
        /// <summary>
        /// Relay 25 is bit 0 (value 1) of StatusGruppe2h. The other eleven handlers repeat this
        /// exact pattern with their own number, bit, status value and group controls, so a protocol
        /// change has to be made in all of them alike.
        /// </summary>
        private void button_Relais25_Click(object sender, EventArgs e)
        {
            //Relais 25 Klick-Event
            if (Konfiguration.Bytemode == false)
            {
                // The current colour decides the direction. Gray switches on and OrangeRed
                // switches off. Any other colour sends no prefix and changes nothing in this mode.
                if (button_Relais25.BackColor == Color.Gray)
                {
                    // Each Write is followed by a loop that reads and discards characters until
                    // the same letter comes back, so the next letter goes out only after the
                    // device has answered. ReadChar blocks the UI thread while waiting. If the
                    // port has a finite ReadTimeout it throws TimeoutException, which leaves the
                    // colour unchanged because the colour is set last.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    // Switching on uses the prefix r then s. Switching off, in the branch below,
                    // uses r then r, so only the second letter tells the two directions apart.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's');
                    // The colour changes only after both echoes have arrived, so the button shows
                    // a change the device has answered.
                    button_Relais25.BackColor = Color.OrangeRed;
                }
                else if (button_Relais25.BackColor == Color.OrangeRed)
                {
                    // This is the same handshake as above, but the second letter is r instead of
                    // s.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    // The second r is also awaited before the colour changes, just like the s when
                    // switching on.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    // Going back to Gray marks the relay as off, so the next click takes the
                    // switch-on branch.
                    button_Relais25.BackColor = Color.Gray;
                }
                // The relay number goes out as the text 25 plus CR LF after the prefix, and no
                // echo is awaited. It is written on every click in this mode, even when neither
                // colour branch ran.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("25\r\n");
            }
            else
            {
                // In byte mode nothing is written to serialPort_USB_Schaltmatrix_1 in this
                // handler. The colour and the bit are toggled together, and the whole byte is
                // handed to Karte_ansteuern.
                if (button_Relais25.BackColor == Color.Gray)
                {
                    button_Relais25.BackColor = Color.OrangeRed;
                    // The bit is added rather than OR-ed, which only gives the right byte while
                    // the bit is clear whenever the button is Gray. For example, with relays 27
                    // and 29 on the value is 4 + 16 = 20, and switching 25 on makes it 21.
                    StatusGruppe2h = StatusGruppe2h + 1;
                }
                else if (button_Relais25.BackColor == Color.OrangeRed)
                {
                    button_Relais25.BackColor = Color.Gray;
                    // Subtracting undoes the addition above. From 21, switching 25 off returns the
                    // value to 20.
                    StatusGruppe2h = StatusGruppe2h - 1;
                }
                // Both bytes of the group are passed on each click. StatusGruppe2l, which this
                // file never changes, goes out unchanged together with the new StatusGruppe2h.
                Relais.Karte_ansteuern(matrix_nr, 2, (byte)StatusGruppe2h, (byte)StatusGruppe2l);
                // The text box shows the byte as a decimal number, for example 21 for relays 25,
                // 27 and 29.
                textBox_Gruppe2h.Text = StatusGruppe2h.ToString();
                // 255 means all eight bits are set, so relays 25 to 32 are all on
                // (1+2+4+8+16+32+64+128 = 255). Only then is button_Gruppe4 shown OrangeRed, and
                // switching any one of them off turns it Gray again.
                if (StatusGruppe2h == 255)
                {
                    button_Gruppe4.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe4.BackColor = Color.Gray;
                }

            }
        }

        /// <summary>
        /// Relay 26 uses the same serial sequence with the number 26, and bit 1 (value 2) of
        /// StatusGruppe2h in byte mode.
        /// </summary>
        private void button_Relais26_Click(object sender, EventArgs e)
        {
            //Relais 26 Klick-Event
            if (Konfiguration.Bytemode == false)
            {
                // Gray switches on with the prefix r, s and OrangeRed switches off with r, r, each
                // letter awaited before the next.
                if (button_Relais26.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's');
                    button_Relais26.BackColor = Color.OrangeRed;
                }
                else if (button_Relais26.BackColor == Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    button_Relais26.BackColor = Color.Gray;
                }
                // The text 26 plus CR LF follows the prefix without waiting for an echo.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("26\r\n");
            }
            else
            {
                if (button_Relais26.BackColor == Color.Gray)
                {
                    button_Relais26.BackColor = Color.OrangeRed;
                    // Example: with only relay 25 on (1), switching 26 on gives 3.
                    StatusGruppe2h = StatusGruppe2h + 2;
                }
                else if (button_Relais26.BackColor == Color.OrangeRed)
                {
                    button_Relais26.BackColor = Color.Gray;
                    StatusGruppe2h = StatusGruppe2h - 2;
                }
                // The group-2 call is the same as in every handler for relays 25 to 32. Only the
                // bit that changed differs.
                Relais.Karte_ansteuern(matrix_nr, 2, (byte)StatusGruppe2h, (byte)StatusGruppe2l);
                textBox_Gruppe2h.Text = StatusGruppe2h.ToString();
                if (StatusGruppe2h == 255)
                {
                    button_Gruppe4.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe4.BackColor = Color.Gray;
                }

            }
        }

        /// <summary>
        /// Relay 27 is bit 2 (value 4) of StatusGruppe2h.
        /// </summary>
        private void button_Relais27_Click(object sender, EventArgs e)
        {
            //Relais 27 Klick-Event
            if (Konfiguration.Bytemode == false)
            {
                if (button_Relais27.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's');
                    button_Relais27.BackColor = Color.OrangeRed;
                }
                else if (button_Relais27.BackColor == Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    button_Relais27.BackColor = Color.Gray;
                }
                // The relay number is sent as two ASCII digits plus CR LF, here 27.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("27\r\n");
            }
            else
            {
                if (button_Relais27.BackColor == Color.Gray)
                {
                    button_Relais27.BackColor = Color.OrangeRed;
                    // Example: from 3 (relays 25 and 26 on), switching 27 on gives 7.
                    StatusGruppe2h = StatusGruppe2h + 4;
                }
                else if (button_Relais27.BackColor == Color.OrangeRed)
                {
                    button_Relais27.BackColor = Color.Gray;
                    StatusGruppe2h = StatusGruppe2h - 4;
                }
                Relais.Karte_ansteuern(matrix_nr, 2, (byte)StatusGruppe2h, (byte)StatusGruppe2l);
                textBox_Gruppe2h.Text = StatusGruppe2h.ToString();
                // This is the same all-on check as for relay 25. Any one of relays 25 to 32 can
                // complete or break the 255.
                if (StatusGruppe2h == 255)
                {
                    button_Gruppe4.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe4.BackColor = Color.Gray;
                }

            }
        }

        /// <summary>
        /// Relay 28 is bit 3 (value 8) of StatusGruppe2h. With relays 25 to 28 on, the value is 15.
        /// </summary>
        private void button_Relais28_Click(object sender, EventArgs e)
        {
            //Relais 28 Klick-Event
            if (Konfiguration.Bytemode == false)
            {
                if (button_Relais28.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's');
                    button_Relais28.BackColor = Color.OrangeRed;
                }
                else if (button_Relais28.BackColor == Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    button_Relais28.BackColor = Color.Gray;
                }
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("28\r\n");
            }
            else
            {
                if (button_Relais28.BackColor == Color.Gray)
                {
                    button_Relais28.BackColor = Color.OrangeRed;
                    // From 7, switching 28 on gives 15, which sets all four lower bits.
                    StatusGruppe2h = StatusGruppe2h + 8;
                }
                else if (button_Relais28.BackColor == Color.OrangeRed)
                {
                    button_Relais28.BackColor = Color.Gray;
                    StatusGruppe2h = StatusGruppe2h - 8;
                }
                Relais.Karte_ansteuern(matrix_nr, 2, (byte)StatusGruppe2h, (byte)StatusGruppe2l);
                textBox_Gruppe2h.Text = StatusGruppe2h.ToString();
                if (StatusGruppe2h == 255)
                {
                    button_Gruppe4.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe4.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Relay 29 is bit 4 (value 16) of StatusGruppe2h.
        /// </summary>
        private void button_Relais29_Click(object sender, EventArgs e)
        {
            //Relais 29 Klick-Event
            if (Konfiguration.Bytemode == false)
            {
                if (button_Relais29.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's');
                    button_Relais29.BackColor = Color.OrangeRed;
                }
                else if (button_Relais29.BackColor == Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    button_Relais29.BackColor = Color.Gray;
                }
                // The number 29 is written after the prefix on every click in serial mode, as in
                // the other handlers.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("29\r\n");
            }
            else
            {
                if (button_Relais29.BackColor == Color.Gray)
                {
                    button_Relais29.BackColor = Color.OrangeRed;
                    StatusGruppe2h = StatusGruppe2h + 16;
                }
                else if (button_Relais29.BackColor == Color.OrangeRed)
                {
                    button_Relais29.BackColor = Color.Gray;
                    // Example: with relays 25 to 29 on (31), switching 29 off gives 31 - 16 = 15.
                    StatusGruppe2h = StatusGruppe2h - 16;
                }
                Relais.Karte_ansteuern(matrix_nr, 2, (byte)StatusGruppe2h, (byte)StatusGruppe2l);
                textBox_Gruppe2h.Text = StatusGruppe2h.ToString();
                if (StatusGruppe2h == 255)
                {
                    button_Gruppe4.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe4.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Relay 30 is bit 5 (value 32) of StatusGruppe2h.
        /// </summary>
        private void button_Relais30_Click(object sender, EventArgs e)
        {
            // Relais 30 Klick-Event
            if (Konfiguration.Bytemode == false)
            {
                if (button_Relais30.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's');
                    button_Relais30.BackColor = Color.OrangeRed;
                }
                else if (button_Relais30.BackColor == Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    button_Relais30.BackColor = Color.Gray;
                }
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("30\r\n");
            }
            else
            {
                if (button_Relais30.BackColor == Color.Gray)
                {
                    button_Relais30.BackColor = Color.OrangeRed;
                    // Example: from 31 (relays 25 to 29 on), switching 30 on gives 63.
                    StatusGruppe2h = StatusGruppe2h + 32;
                }
                else if (button_Relais30.BackColor == Color.OrangeRed)
                {
                    button_Relais30.BackColor = Color.Gray;
                    StatusGruppe2h = StatusGruppe2h - 32;
                }
                Relais.Karte_ansteuern(matrix_nr, 2, (byte)StatusGruppe2h, (byte)StatusGruppe2l);
                textBox_Gruppe2h.Text = StatusGruppe2h.ToString();
                if (StatusGruppe2h == 255)
                {
                    button_Gruppe4.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe4.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Relay 31 is bit 6 (value 64) of StatusGruppe2h.
        /// </summary>
        private void button_Relais31_Click(object sender, EventArgs e)
        {
            //Relais 31 Klick-Event
            if (Konfiguration.Bytemode == false)
            {
                if (button_Relais31.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's');
                    button_Relais31.BackColor = Color.OrangeRed;
                }
                else if (button_Relais31.BackColor == Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    button_Relais31.BackColor = Color.Gray;
                }
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("31\r\n");
            }
            else
            {
                if (button_Relais31.BackColor == Color.Gray)
                {
                    button_Relais31.BackColor = Color.OrangeRed;
                    // Example: from 63, switching 31 on gives 127, which is every bit except the
                    // top one.
                    StatusGruppe2h = StatusGruppe2h + 64;
                }
                else if (button_Relais31.BackColor == Color.OrangeRed)
                {
                    button_Relais31.BackColor = Color.Gray;
                    StatusGruppe2h = StatusGruppe2h - 64;
                }
                Relais.Karte_ansteuern(matrix_nr, 2, (byte)StatusGruppe2h, (byte)StatusGruppe2l);
                textBox_Gruppe2h.Text = StatusGruppe2h.ToString();
                if (StatusGruppe2h == 255)
                {
                    button_Gruppe4.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe4.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Relay 32 is the highest bit (value 128) of StatusGruppe2h and completes the byte. With
        /// relays 25 to 31 on (127), switching 32 on gives 255 and turns button_Gruppe4 OrangeRed.
        /// </summary>
        private void button_Relais32_Click(object sender, EventArgs e)
        {
            //Relais 32 Klick-Event
            if (Konfiguration.Bytemode == false)
            {
                if (button_Relais32.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's');
                    button_Relais32.BackColor = Color.OrangeRed;
                }
                else if (button_Relais32.BackColor == Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    button_Relais32.BackColor = Color.Gray;
                }
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("32\r\n");
            }
            else
            {
                if (button_Relais32.BackColor == Color.Gray)
                {
                    button_Relais32.BackColor = Color.OrangeRed;
                    StatusGruppe2h = StatusGruppe2h + 128;
                }
                else if (button_Relais32.BackColor == Color.OrangeRed)
                {
                    button_Relais32.BackColor = Color.Gray;
                    // From 255, switching 32 off gives 127, and the check below turns
                    // button_Gruppe4 Gray.
                    StatusGruppe2h = StatusGruppe2h - 128;
                }
                Relais.Karte_ansteuern(matrix_nr, 2, (byte)StatusGruppe2h, (byte)StatusGruppe2l);
                textBox_Gruppe2h.Text = StatusGruppe2h.ToString();
                if (StatusGruppe2h == 255)
                {
                    button_Gruppe4.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe4.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Relay 33 starts a new byte, bit 0 (value 1) of StatusGruppe3l. Its changes go to
        /// textBox_Gruppe3l and button_Gruppe5 instead of the group-2 controls.
        /// </summary>
        private void button_Relais33_Click(object sender, EventArgs e)
        {
            //Relais 33 Klick-Event
            if (Konfiguration.Bytemode == false)
            {
                if (button_Relais33.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's');
                    button_Relais33.BackColor = Color.OrangeRed;
                }
                else if (button_Relais33.BackColor == Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    button_Relais33.BackColor = Color.Gray;
                }
                // The serial path is the same as for relays 25 to 32. Only the number differs,
                // here 33.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("33\r\n");
            }
            else
            {
                if (button_Relais33.BackColor == Color.Gray)
                {
                    button_Relais33.BackColor = Color.OrangeRed;
                    // Only the low byte of group 3 changes here. StatusGruppe3h is passed
                    // unchanged to Karte_ansteuern below.
                    StatusGruppe3l = StatusGruppe3l + 1;
                }
                else if (button_Relais33.BackColor == Color.OrangeRed)
                {
                    button_Relais33.BackColor = Color.Gray;
                    StatusGruppe3l = StatusGruppe3l - 1;
                }
                // Same call as for relays 25 to 32, with 4 and the status bytes of group 3.
                Relais.Karte_ansteuern(matrix_nr, 4, (byte)StatusGruppe3h, (byte)StatusGruppe3l);
                textBox_Gruppe3l.Text = StatusGruppe3l.ToString();
                // 255 needs all eight bits of StatusGruppe3l, but relays 33 to 36 supply only the
                // lowest four (1+2+4+8 = 15). So with these four on and no other bits set, the
                // value is 15 and button_Gruppe5 stays Gray.
                if (StatusGruppe3l == 255)
                {
                    button_Gruppe5.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe5.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Relay 34 is bit 1 (value 2) of StatusGruppe3l.
        /// </summary>
        private void button_Relais34_Click(object sender, EventArgs e)
        {
            //Relais 34 Klick-Event
            if (Konfiguration.Bytemode == false)
            {
                if (button_Relais34.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's');
                    button_Relais34.BackColor = Color.OrangeRed;
                }
                else if (button_Relais34.BackColor == Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    button_Relais34.BackColor = Color.Gray;
                }
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("34\r\n");
            }
            else
            {
                if (button_Relais34.BackColor == Color.Gray)
                {
                    button_Relais34.BackColor = Color.OrangeRed;
                    // Example: with relay 33 on (1), switching 34 on gives 3.
                    StatusGruppe3l = StatusGruppe3l + 2;
                }
                else if (button_Relais34.BackColor == Color.OrangeRed)
                {
                    button_Relais34.BackColor = Color.Gray;
                    StatusGruppe3l = StatusGruppe3l - 2;
                }
                // The group-3 call is the same as for relay 33, with the updated low byte.
                Relais.Karte_ansteuern(matrix_nr, 4, (byte)StatusGruppe3h, (byte)StatusGruppe3l);
                textBox_Gruppe3l.Text = StatusGruppe3l.ToString();
                if (StatusGruppe3l == 255)
                {
                    button_Gruppe5.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe5.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Relay 35 is bit 2 (value 4) of StatusGruppe3l.
        /// </summary>
        private void button_Relais35_Click(object sender, EventArgs e)
        {
            //Relais 35 Klick-Event
            if (Konfiguration.Bytemode == false)
            {
                if (button_Relais35.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's');
                    button_Relais35.BackColor = Color.OrangeRed;
                }
                else if (button_Relais35.BackColor == Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    button_Relais35.BackColor = Color.Gray;
                }
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("35\r\n");
            }
            else
            {
                if (button_Relais35.BackColor == Color.Gray)
                {
                    button_Relais35.BackColor = Color.OrangeRed;
                    // Example: from 3 (relays 33 and 34 on), switching 35 on gives 7.
                    StatusGruppe3l = StatusGruppe3l + 4;
                }
                else if (button_Relais35.BackColor == Color.OrangeRed)
                {
                    button_Relais35.BackColor = Color.Gray;
                    StatusGruppe3l = StatusGruppe3l - 4;
                }
                Relais.Karte_ansteuern(matrix_nr, 4, (byte)StatusGruppe3h, (byte)StatusGruppe3l);
                textBox_Gruppe3l.Text = StatusGruppe3l.ToString();
                if (StatusGruppe3l == 255)
                {
                    button_Gruppe5.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe5.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Relay 36 is bit 3 (value 8), the highest bit of StatusGruppe3l that this file sets.
        /// </summary>
        private void button_Relais36_Click(object sender, EventArgs e)
        {
            //Relais 36 Klick-Event
            if (Konfiguration.Bytemode == false)
            {
                if (button_Relais36.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's');
                    button_Relais36.BackColor = Color.OrangeRed;
                }
                else if (button_Relais36.BackColor == Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r');
                    button_Relais36.BackColor = Color.Gray;
                }
                // The text 36 plus CR LF is sent after the prefix, whatever the colour was.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("36\r\n");
            }
            else
            {
                if (button_Relais36.BackColor == Color.Gray)
                {
                    button_Relais36.BackColor = Color.OrangeRed;
                    // Example: with relays 33 to 35 on (7), switching 36 on gives 15.
                    StatusGruppe3l = StatusGruppe3l + 8;
                }
                else if (button_Relais36.BackColor == Color.OrangeRed)
                {
                    button_Relais36.BackColor = Color.Gray;
                    // From 15, switching 36 off returns to 7.
                    StatusGruppe3l = StatusGruppe3l - 8;
                }
                Relais.Karte_ansteuern(matrix_nr, 4, (byte)StatusGruppe3h, (byte)StatusGruppe3l);
                textBox_Gruppe3l.Text = StatusGruppe3l.ToString();
                // This check only reaches 255 if bits outside relays 33 to 36 are also set in
                // StatusGruppe3l.
                if (StatusGruppe3l == 255)
                {
                    button_Gruppe5.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe5.BackColor = Color.Gray;
                }
            }
        }
    }
}
