/*
 * Toggles relays 13 to 24 of the switching matrix from their buttons, and each button's BackColor
 * records whether that relay is on (OrangeRed) or off (Gray). Every handler branches on
 * Konfiguration.Bytemode. In text mode it sends single-character commands over the shared serial
 * port, waits for each echo, and then sends the relay number as a line. In byte mode it adds or
 * removes the relay's bit weight in a shared status field and sends the group's two status bytes
 * through Relais.Karte_ansteuern. Relays 13 to 16 use bits 4 to 7 of StatusGruppe1h, relays 17 to
 * 24 use bits 0 to 7 of StatusGruppe2l, and the color is read before anything changes, so color
 * and status field must always be updated together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using USB_Schaltmatrix_Bibliothek;

namespace USB_Schaltmatrix
{
    public partial class Form_Relaismodul : Form
    {
        /// <summary>
        /// Handles relay 13, whose bit weight in StatusGruppe1h is 16 (bit 4). Click events run on
        /// the UI thread, so while this handler waits for serial echoes the form cannot repaint or
        /// take other clicks.
        /// </summary>
        private void button_Relais13_Click(object sender, EventArgs e)
        {
            // Text mode runs when Bytemode is false. Only one of the two branches runs for a
            // click, and text mode never touches the status fields or text boxes.
            if (!Konfiguration.Bytemode)
            {
                if (button_Relais13.BackColor == Color.Gray)
                {
                    // The loop reads and discards incoming characters until the device sends back
                    // the same letter. This way the next command is written only after the
                    // previous one was echoed. ReadChar blocks until a character arrives, or
                    // throws TimeoutException if the port has a read timeout set and none comes in
                    // time.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    // Switching on is the pair "r" then "s". Switching off, below, is "r" then
                    // "r", so the first command is the same in both directions and only the second
                    // one chooses the state.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's') ;

                    // The color changes only after both echoes arrived. If ReadChar throws, the
                    // button keeps its old color and the later number line is not written.
                    button_Relais13.BackColor = Color.OrangeRed;
                }
                else if (button_Relais13.BackColor == Color.OrangeRed)
                {
                    // This is the same handshake as for switching on, but it sends "r" twice.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    button_Relais13.BackColor = Color.Gray;
                }
                // This line is written after the color branch, whichever branch ran, and also when
                // the color was neither Gray nor OrangeRed. The int 13 joined to the string gives
                // the text "13\r\n". No echo is awaited for it.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write(13 + "\r\n");
            }
            else
            {
                // In byte mode the relay state is kept in StatusGruppe1h and sent as a whole byte,
                // without the character handshake used above.
                if (button_Relais13.BackColor == Color.Gray)
                {
                    button_Relais13.BackColor = Color.OrangeRed;
                    // This add relies on the color and the field agreeing. If bit 4 were already
                    // set, adding 16 would carry into bit 5 instead. Example: with bits 0 to 3
                    // set, 15 becomes 31.
                    StatusGruppe1h = StatusGruppe1h + 16;
                }
                else if (button_Relais13.BackColor == Color.OrangeRed)
                {
                    button_Relais13.BackColor = Color.Gray;
                    // This clears bit 4 under the same rule, so 31 becomes 15.
                    StatusGruppe1h = StatusGruppe1h - 16;
                }
                // The status and color are updated before this call. The second argument is 1 for
                // relays 1 to 16 and 2 for relays 17 to 32; both status bytes of the group follow.
                Relais.Karte_ansteuern(matrix_nr, 1, (byte)StatusGruppe1h, (byte)StatusGruppe1l);
                // The text box shows the whole byte in decimal, not just this relay's bit. For
                // example, relays 13 and 16 on with bits 0 to 3 clear shows 144 (16 + 128).
                textBox_Gruppe1h.Text = StatusGruppe1h.ToString();

                // 255 means all eight bits of StatusGruppe1h are set. Relays 13 to 16 alone give
                // at most 240 (16 + 32 + 64 + 128), so 255 also needs the weights 1, 2, 4 and 8 in
                // the field. The test runs on every click, so switching any one of these relays
                // off returns button_Gruppe2 to Gray.
                if (StatusGruppe1h == 255)
                {
                    button_Gruppe2.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe2.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Relay 14 follows the same steps as relay 13. Only its bit weight in StatusGruppe1h (32,
        /// bit 5) and its number line "14\r\n" differ.
        /// </summary>
        private void button_Relais14_Click(object sender, EventArgs e)
        {
            if (!Konfiguration.Bytemode)
            {
                if (button_Relais14.BackColor == Color.Gray)
                {
                    // The loop ends only when an 'r' arrives, and every other character read
                    // before it is dropped.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's') ;

                    button_Relais14.BackColor = Color.OrangeRed;
                }
                else if (button_Relais14.BackColor == Color.OrangeRed)
                {
                    // For switching off, the second command is again "r", and its echo must arrive
                    // before the color turns Gray.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    button_Relais14.BackColor = Color.Gray;
                }
                // This sends "14\r\n" for either direction of the toggle.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write(14 + "\r\n");
            }
            else
            {
                if (button_Relais14.BackColor == Color.Gray)
                {
                    button_Relais14.BackColor = Color.OrangeRed;
                    // Example: with relay 13 on and bits 0 to 3 clear, StatusGruppe1h goes from 16
                    // to 48.
                    StatusGruppe1h = StatusGruppe1h + 32;
                }
                else if (button_Relais14.BackColor == Color.OrangeRed)
                {
                    button_Relais14.BackColor = Color.Gray;
                    StatusGruppe1h = StatusGruppe1h - 32;
                }
                // StatusGruppe1l is passed unchanged, because clicks on relays 13 to 16 never
                // alter it.
                Relais.Karte_ansteuern(matrix_nr, 1, (byte)StatusGruppe1h, (byte)StatusGruppe1l);
                textBox_Gruppe1h.Text = StatusGruppe1h.ToString();

                // Example: at 223 (bit 5 clear, every other bit set) the group button stays Gray,
                // and switching relay 14 on makes 255 and turns it OrangeRed.
                if (StatusGruppe1h == 255)
                {
                    button_Gruppe2.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe2.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Relay 15 has the bit weight 64 (bit 6) in StatusGruppe1h and sends "15\r\n" in text
        /// mode.
        /// </summary>
        private void button_Relais15_Click(object sender, EventArgs e)
        {
            if (!Konfiguration.Bytemode)
            {
                if (button_Relais15.BackColor == Color.Gray)
                {
                    // Write with a string encodes it with the port's Encoding. Each of these ASCII
                    // letters becomes a single byte on the line.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's') ;

                    button_Relais15.BackColor = Color.OrangeRed;
                }
                else if (button_Relais15.BackColor == Color.OrangeRed)
                {
                    // Turning relay 15 off needs two acknowledged "r" commands before the button
                    // goes Gray.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    button_Relais15.BackColor = Color.Gray;
                }
                // This sends "15\r\n" once the handshake has finished.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write(15 + "\r\n");
            }
            else
            {
                if (button_Relais15.BackColor == Color.Gray)
                {
                    button_Relais15.BackColor = Color.OrangeRed;
                    // Example: with relays 13 and 14 on and bits 0 to 3 clear, 48 becomes 112.
                    StatusGruppe1h = StatusGruppe1h + 64;
                }
                else if (button_Relais15.BackColor == Color.OrangeRed)
                {
                    button_Relais15.BackColor = Color.Gray;
                    // 112 becomes 48 again. Bits of other relays are left as they were because
                    // only this weight is subtracted.
                    StatusGruppe1h = StatusGruppe1h - 64;
                }
                // This passes the updated high byte together with the unchanged low byte of group
                // 1.
                Relais.Karte_ansteuern(matrix_nr, 1, (byte)StatusGruppe1h, (byte)StatusGruppe1l);
                textBox_Gruppe1h.Text = StatusGruppe1h.ToString();

                // With relay 15 on, 255 is reached only when every other bit of StatusGruppe1h is
                // also set.
                if (StatusGruppe1h == 255)
                {
                    button_Gruppe2.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe2.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Relay 16 has the bit weight 128 (bit 7), the top bit of StatusGruppe1h, and sends
        /// "16\r\n" in text mode.
        /// </summary>
        private void button_Relais16_Click(object sender, EventArgs e)
        {
            if (!Konfiguration.Bytemode)
            {
                if (button_Relais16.BackColor == Color.Gray)
                {
                    // Switching on starts with the same "r" and echo wait as every other relay in
                    // this file.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's') ;

                    button_Relais16.BackColor = Color.OrangeRed;
                }
                else if (button_Relais16.BackColor == Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    button_Relais16.BackColor = Color.Gray;
                }
                // This sends "16\r\n" after the color has changed.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write(16 + "\r\n");
            }
            else
            {
                if (button_Relais16.BackColor == Color.Gray)
                {
                    button_Relais16.BackColor = Color.OrangeRed;
                    // Example: 112 + 128 = 240, the value with all of relays 13 to 16 on and bits
                    // 0 to 3 clear.
                    StatusGruppe1h = StatusGruppe1h + 128;
                }
                else if (button_Relais16.BackColor == Color.OrangeRed)
                {
                    button_Relais16.BackColor = Color.Gray;
                    // 240 - 128 = 112.
                    StatusGruppe1h = StatusGruppe1h - 128;
                }
                // As long as each weight is added only when its bit is clear, the value stays
                // within 0 to 255, so the cast to byte leaves it as it is.
                Relais.Karte_ansteuern(matrix_nr, 1, (byte)StatusGruppe1h, (byte)StatusGruppe1l);
                textBox_Gruppe1h.Text = StatusGruppe1h.ToString();

                // All four handlers for relays 13 to 16 set button_Gruppe2 with this same test, so
                // the last click decides its color.
                if (StatusGruppe1h == 255)
                {
                    button_Gruppe2.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe2.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Relay 17 starts the relays kept in StatusGruppe2l. Its weight 1 sets bit 0, and the
        /// results go to textBox_Gruppe2l and button_Gruppe3 instead of the controls used for
        /// relays 13 to 16.
        /// </summary>
        private void button_Relais17_Click(object sender, EventArgs e)
        {
            if (!Konfiguration.Bytemode)
            {
                if (button_Relais17.BackColor == Color.Gray)
                {
                    // The command and echo sequence is the same as for relays 13 to 16; only the
                    // number line sent at the end differs.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's') ;

                    button_Relais17.BackColor = Color.OrangeRed;
                }
                else if (button_Relais17.BackColor == Color.OrangeRed)
                {
                    // Switching off sends "r" twice, and each one waits for its own echo.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    button_Relais17.BackColor = Color.Gray;
                }
                // This sends "17\r\n".
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write(17 + "\r\n");
            }
            else
            {
                if (button_Relais17.BackColor == Color.Gray)
                {
                    button_Relais17.BackColor = Color.OrangeRed;
                    // Example: with relays 18 to 24 off, 0 becomes 1.
                    StatusGruppe2l = StatusGruppe2l + 1;
                }
                else if (button_Relais17.BackColor == Color.OrangeRed)
                {
                    button_Relais17.BackColor = Color.Gray;
                    StatusGruppe2l = StatusGruppe2l - 1;
                }
                // The second argument is 2 for every relay counted in StatusGruppe2l or
                // StatusGruppe2h.
                Relais.Karte_ansteuern(matrix_nr, 2, (byte)StatusGruppe2h, (byte)StatusGruppe2l);
                // This shows the decimal value of StatusGruppe2l, the byte that relays 17 to 24
                // share.
                textBox_Gruppe2l.Text = StatusGruppe2l.ToString();

                // The weights 1 to 128 of relays 17 to 24 sum to exactly 255. So, as long as
                // colors and field agree, button_Gruppe3 turns OrangeRed exactly when all eight of
                // these buttons are OrangeRed.
                if (StatusGruppe2l == 255)
                {
                    button_Gruppe3.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe3.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Relay 18 has the weight 2 (bit 1) in StatusGruppe2l and sends "18\r\n" in text mode.
        /// </summary>
        private void button_Relais18_Click(object sender, EventArgs e)
        {
            if (!Konfiguration.Bytemode)
            {
                if (button_Relais18.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    // Relay 18 is switched on with the "s" command, written only after the first
                    // echo was read.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's') ;

                    button_Relais18.BackColor = Color.OrangeRed;
                }
                else if (button_Relais18.BackColor == Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    button_Relais18.BackColor = Color.Gray;
                }
                // This sends "18\r\n".
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write(18 + "\r\n");
            }
            else
            {
                if (button_Relais18.BackColor == Color.Gray)
                {
                    button_Relais18.BackColor = Color.OrangeRed;
                    // Example: with relay 17 on, 1 becomes 3.
                    StatusGruppe2l = StatusGruppe2l + 2;
                }
                else if (button_Relais18.BackColor == Color.OrangeRed)
                {
                    button_Relais18.BackColor = Color.Gray;
                    StatusGruppe2l = StatusGruppe2l - 2;
                }
                // StatusGruppe2h is passed unchanged, because relays 17 to 24 change only the low
                // byte.
                Relais.Karte_ansteuern(matrix_nr, 2, (byte)StatusGruppe2h, (byte)StatusGruppe2l);
                textBox_Gruppe2l.Text = StatusGruppe2l.ToString();

                // At 253 (bit 1 clear) the group button stays Gray until this relay is switched
                // on.
                if (StatusGruppe2l == 255)
                {
                    button_Gruppe3.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe3.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Relay 19 has the weight 4 (bit 2) in StatusGruppe2l and sends "19\r\n" in text mode.
        /// </summary>
        private void button_Relais19_Click(object sender, EventArgs e)
        {
            if (!Konfiguration.Bytemode)
            {
                if (button_Relais19.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's') ;

                    button_Relais19.BackColor = Color.OrangeRed;
                }
                else if (button_Relais19.BackColor == Color.OrangeRed)
                {
                    // The color turns Gray only after both "r" echoes for switching off have been
                    // read.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    button_Relais19.BackColor = Color.Gray;
                }
                // This sends "19\r\n".
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write(19 + "\r\n");
            }
            else
            {
                if (button_Relais19.BackColor == Color.Gray)
                {
                    button_Relais19.BackColor = Color.OrangeRed;
                    // Example: with relays 17 and 18 on, 3 becomes 7.
                    StatusGruppe2l = StatusGruppe2l + 4;
                }
                else if (button_Relais19.BackColor == Color.OrangeRed)
                {
                    button_Relais19.BackColor = Color.Gray;
                    StatusGruppe2l = StatusGruppe2l - 4;
                }
                // This sends the group 2 status bytes again with bit 2 changed.
                Relais.Karte_ansteuern(matrix_nr, 2, (byte)StatusGruppe2h, (byte)StatusGruppe2l);
                textBox_Gruppe2l.Text = StatusGruppe2l.ToString();

                if (StatusGruppe2l == 255)
                {
                    button_Gruppe3.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe3.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Relay 20 has the weight 8 (bit 3) in StatusGruppe2l and sends "20\r\n" in text mode.
        /// </summary>
        private void button_Relais20_Click(object sender, EventArgs e)
        {
            if (!Konfiguration.Bytemode)
            {
                if (button_Relais20.BackColor == Color.Gray)
                {
                    // Each Write here is matched by a read loop, so no command is sent before the
                    // previous one was echoed.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's') ;

                    button_Relais20.BackColor = Color.OrangeRed;
                }
                else if (button_Relais20.BackColor == Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    button_Relais20.BackColor = Color.Gray;
                }
                // This sends "20\r\n".
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write(20 + "\r\n");
            }
            else
            {
                if (button_Relais20.BackColor == Color.Gray)
                {
                    button_Relais20.BackColor = Color.OrangeRed;
                    // Example: with relays 17 to 19 on, 7 becomes 15, which is the low four bits
                    // all set.
                    StatusGruppe2l = StatusGruppe2l + 8;
                }
                else if (button_Relais20.BackColor == Color.OrangeRed)
                {
                    button_Relais20.BackColor = Color.Gray;
                    StatusGruppe2l = StatusGruppe2l - 8;
                }
                Relais.Karte_ansteuern(matrix_nr, 2, (byte)StatusGruppe2h, (byte)StatusGruppe2l);
                // For example, the box shows 15 when relays 17 to 20 are on and relays 21 to 24
                // are off.
                textBox_Gruppe2l.Text = StatusGruppe2l.ToString();

                if (StatusGruppe2l == 255)
                {
                    button_Gruppe3.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe3.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Relay 21 has the weight 16 (bit 4) in StatusGruppe2l and sends "21\r\n" in text mode.
        /// </summary>
        private void button_Relais21_Click(object sender, EventArgs e)
        {
            if (!Konfiguration.Bytemode)
            {
                if (button_Relais21.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's') ;

                    button_Relais21.BackColor = Color.OrangeRed;
                }
                else if (button_Relais21.BackColor == Color.OrangeRed)
                {
                    // This is the off path: "r" and then "r", each waited for.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    button_Relais21.BackColor = Color.Gray;
                }
                // This sends "21\r\n".
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write(21 + "\r\n");
            }
            else
            {
                if (button_Relais21.BackColor == Color.Gray)
                {
                    button_Relais21.BackColor = Color.OrangeRed;
                    // Example: with relays 17 to 20 on, 15 becomes 31.
                    StatusGruppe2l = StatusGruppe2l + 16;
                }
                else if (button_Relais21.BackColor == Color.OrangeRed)
                {
                    button_Relais21.BackColor = Color.Gray;
                    // 31 becomes 15, leaving relays 17 to 20 as they were.
                    StatusGruppe2l = StatusGruppe2l - 16;
                }
                Relais.Karte_ansteuern(matrix_nr, 2, (byte)StatusGruppe2h, (byte)StatusGruppe2l);
                textBox_Gruppe2l.Text = StatusGruppe2l.ToString();

                if (StatusGruppe2l == 255)
                {
                    button_Gruppe3.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe3.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Relay 22 has the weight 32 (bit 5) in StatusGruppe2l and sends "22\r\n" in text mode.
        /// </summary>
        private void button_Relais22_Click(object sender, EventArgs e)
        {
            if (!Konfiguration.Bytemode)
            {
                if (button_Relais22.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    // The second command, "s", is what distinguishes switching on from switching
                    // off.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's') ;

                    button_Relais22.BackColor = Color.OrangeRed;
                }
                else if (button_Relais22.BackColor == Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    button_Relais22.BackColor = Color.Gray;
                }
                // This sends "22\r\n".
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write(22 + "\r\n");
            }
            else
            {
                if (button_Relais22.BackColor == Color.Gray)
                {
                    button_Relais22.BackColor = Color.OrangeRed;
                    // Example: with relays 17 to 21 on, 31 becomes 63.
                    StatusGruppe2l = StatusGruppe2l + 32;
                }
                else if (button_Relais22.BackColor == Color.OrangeRed)
                {
                    button_Relais22.BackColor = Color.Gray;
                    StatusGruppe2l = StatusGruppe2l - 32;
                }
                Relais.Karte_ansteuern(matrix_nr, 2, (byte)StatusGruppe2h, (byte)StatusGruppe2l);
                textBox_Gruppe2l.Text = StatusGruppe2l.ToString();

                if (StatusGruppe2l == 255)
                {
                    button_Gruppe3.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe3.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Relay 23 has the weight 64 (bit 6) in StatusGruppe2l and sends "23\r\n" in text mode.
        /// </summary>
        private void button_Relais23_Click(object sender, EventArgs e)
        {
            if (!Konfiguration.Bytemode)
            {
                if (button_Relais23.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's') ;

                    button_Relais23.BackColor = Color.OrangeRed;
                }
                else if (button_Relais23.BackColor == Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    button_Relais23.BackColor = Color.Gray;
                }
                // This sends "23\r\n".
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write(23 + "\r\n");
            }
            else
            {
                if (button_Relais23.BackColor == Color.Gray)
                {
                    button_Relais23.BackColor = Color.OrangeRed;
                    // Example: with relays 17 to 22 on, 63 becomes 127.
                    StatusGruppe2l = StatusGruppe2l + 64;
                }
                else if (button_Relais23.BackColor == Color.OrangeRed)
                {
                    button_Relais23.BackColor = Color.Gray;
                    StatusGruppe2l = StatusGruppe2l - 64;
                }
                Relais.Karte_ansteuern(matrix_nr, 2, (byte)StatusGruppe2h, (byte)StatusGruppe2l);
                textBox_Gruppe2l.Text = StatusGruppe2l.ToString();

                // At 127 only bit 7 is missing, so the group button stays Gray until relay 24 is
                // on.
                if (StatusGruppe2l == 255)
                {
                    button_Gruppe3.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe3.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Relay 24 has the weight 128 (bit 7), the top bit of StatusGruppe2l, and sends "24\r\n"
        /// in text mode.
        /// </summary>
        private void button_Relais24_Click(object sender, EventArgs e)
        {
            if (!Konfiguration.Bytemode)
            {
                if (button_Relais24.BackColor == Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 's') ;

                    button_Relais24.BackColor = Color.OrangeRed;
                }
                else if (button_Relais24.BackColor == Color.OrangeRed)
                {
                    // The off path waits for two 'r' echoes, just like the other eleven handlers
                    // here.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 'r') ;

                    button_Relais24.BackColor = Color.Gray;
                }
                // This sends "24\r\n".
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write(24 + "\r\n");
            }
            else
            {
                if (button_Relais24.BackColor == Color.Gray)
                {
                    button_Relais24.BackColor = Color.OrangeRed;
                    // Example: with relays 17 to 23 on, 127 + 128 = 255, and this click turns
                    // button_Gruppe3 OrangeRed.
                    StatusGruppe2l = StatusGruppe2l + 128;
                }
                else if (button_Relais24.BackColor == Color.OrangeRed)
                {
                    button_Relais24.BackColor = Color.Gray;
                    // From 255 this gives 127, and the check below turns button_Gruppe3 back to
                    // Gray.
                    StatusGruppe2l = StatusGruppe2l - 128;
                }
                // This sends both bytes of the group that holds relays 17 to 24, with only bit 7
                // of the low byte changed.
                Relais.Karte_ansteuern(matrix_nr, 2, (byte)StatusGruppe2h, (byte)StatusGruppe2l);
                textBox_Gruppe2l.Text = StatusGruppe2l.ToString();

                // This is the same full-byte test as in the other group 2 handlers.
                if (StatusGruppe2l == 255)
                {
                    button_Gruppe3.BackColor = Color.OrangeRed;
                }
                else
                {
                    button_Gruppe3.BackColor = Color.Gray;
                }
            }
        }
    }
}
