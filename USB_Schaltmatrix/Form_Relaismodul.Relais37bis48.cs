/*
 * Click handlers for the relay buttons 37 to 48 of group 3. Each one toggles its relay and shows
 * the state by the button's back color, with gray and OrangeRed standing for the two states. The
 * shared flag Konfiguration.Bytemode picks one of two paths. When it is false, the handler talks
 * to serialPort_USB_Schaltmatrix_1 directly: it writes single letters, blocks until the expected
 * character comes back, then writes the relay number followed by CR LF. When it is true, the
 * handler flips one bit weight in StatusGruppe3l (relays 37 to 40) or StatusGruppe3h (relays 41 to
 * 48), passes both bytes to Relais.Karte_ansteuern, and mirrors the changed byte in a text box and
 * a group button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using Ivi.Visa.Interop;

namespace USB_Schaltmatrix
{
    public partial class Form_Relaismodul : Form
    {

		#region Methoden - Buttons Gruppe 3
        /// <summary>
        ///  	37
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Relais37_Click(object sender, EventArgs e)
        {
            //Bytemode = false

            byte serialbyte;

            // Bytemode is read again on every click, so changing it at run time moves the next
            // click to the other path. The serial path returns early and never touches
            // StatusGruppe3l, StatusGruppe3h or the text boxes, so the status bytes reflect only
            // clicks made while Bytemode was true.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                // The current back color picks the direction. Gray leads to an r exchange followed
                // by an s exchange, and OrangeRed leads to two r exchanges. A button of any other
                // color skips both branches, but the relay number below is still written.
                if (button_Relais37.BackColor == Color.Gray)
                {
                    // Each letter is written and then answered before the next write, so the
                    // letters never overlap on the port.
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    // Reads and discards characters until one with code 114, the character code of
                    // the 'r' just written, arrives, so any other bytes already waiting are
                    // dropped. The loop has no count limit. The UI thread stays here until that
                    // byte comes or ReadChar throws, for example on a read timeout.
                    do
                    {
                        // SerialPort.ReadChar returns an int, and the cast to byte keeps its low
                        // eight bits for the comparison with 114.
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    // The second letter is what tells the two directions apart: s here, and a
                    // second r in the OrangeRed branch.
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    // Waits for code 115, the character code of 's', in the same unbounded way as
                    // the loop above.
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 115);
                    // The color changes only after both replies have arrived, so if a read throws,
                    // the button stays gray and the next click repeats the gray branch.
                    button_Relais37.BackColor = Color.OrangeRed;
                }
                else if (button_Relais37.BackColor == Color.OrangeRed)
                {
                    // Switching back begins with the same r exchange as switching on.
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    // This second r, in place of s, is the only step that differs from the gray
                    // branch.
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    // Back to gray, so the next click takes the r-then-s branch again.
                    button_Relais37.BackColor = Color.Gray;
                }
                // The relay number goes out as decimal text with CR LF after the letter exchange,
                // in both directions, because the letters themselves carry no relay number.
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("37\r\n");
                // Returning here keeps the byte-mode code below from also running on the same
                // click.
                return;
            }
            
            //Bytemode = true:

            if (button_Relais37.BackColor == Color.Gray)
            {
                // In byte mode no reply is awaited: the color and the status bit change together
                // at once.
                button_Relais37.BackColor = Color.OrangeRed;
                // Relay 37 owns weight 16, bit 4 of the low status byte. For example, with relays
                // 37 and 38 on, StatusGruppe3l is 16 + 32 = 48.
                StatusGruppe3l = StatusGruppe3l + 16;
            }
            else if (button_Relais37.BackColor == Color.OrangeRed)
            {
                button_Relais37.BackColor = Color.Gray;
                // Subtracting is correct only while the color matches the bit. The gray test adds
                // the weight once and the OrangeRed test removes it once, so the sum stays between
                // 0 and 255. A button in neither color changes nothing, but the card is still
                // driven below.
                StatusGruppe3l = StatusGruppe3l - 16;
            }
            // The card is driven after the status byte has changed. Every relay of group 3 passes
            // the same arguments here: both status bytes, so the card gets relays 33 to 48 at once.
            USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 4, (byte)StatusGruppe3h, (byte)StatusGruppe3l);
            // Shows the low byte as a decimal number, refreshed after the card call with the value
            // just sent.
            textBox_Gruppe3l.Text = StatusGruppe3l.ToString();
            // Group button 5 mirrors the low byte. It turns OrangeRed only at 255, when all eight
            // bits are set: 240 from relays 37 to 40 plus the 15 of the four lower bits. Any other
            // value leaves it gray.
            if (StatusGruppe3l == 255) button_Gruppe5.BackColor = Color.OrangeRed;
            else button_Gruppe5.BackColor = Color.Gray;
        }
        /// <summary>
        /// 	38
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Relais38_Click(object sender, EventArgs e)
        {
            // Holds each character read back from the port on the serial path. The byte-mode path
            // does not use it.
            byte serialbyte;
            //Bytemode = false
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                // Same direction choice as for relay 37: gray sends r then s, OrangeRed sends r
                // twice, and any other color sends only the relay number.
                if (button_Relais38.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        // Bytes other than 114 are thrown away here, including any leftovers from
                        // an earlier exchange.
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 115);
                    // Set only after the s reply has arrived.
                    button_Relais38.BackColor = Color.OrangeRed;
                }
                else if (button_Relais38.BackColor == Color.OrangeRed)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    // The second r of the switch-back sequence. The gray branch sends s at this
                    // point instead.
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    button_Relais38.BackColor = Color.Gray;
                }
                // Written whichever branch ran. If the color was neither gray nor OrangeRed, this
                // is the only write.
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("38\r\n");
                return;
            }
            
            //Bytemode = true:

            if (button_Relais38.BackColor == Color.Gray)
            {
                button_Relais38.BackColor = Color.OrangeRed;
                // Weight 32, bit 5 of the low byte. For example, relay 37 already on gives 16, and
                // this click makes it 48.
                StatusGruppe3l = StatusGruppe3l + 32;
            }
            else if (button_Relais38.BackColor == Color.OrangeRed)
            {
                button_Relais38.BackColor = Color.Gray;
                // Removes the same 32 that the gray branch added, which keeps the low byte equal
                // to the sum of the weights of its OrangeRed buttons.
                StatusGruppe3l = StatusGruppe3l - 32;
            }
            // Both bytes are sent even though only the low one changed, so the card receives the
            // full state of the group on every click. While the bit bookkeeping holds, both values
            // lie in 0 to 255 and the byte casts leave them unchanged.
            USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 4, (byte)StatusGruppe3h, (byte)StatusGruppe3l);
            textBox_Gruppe3l.Text = StatusGruppe3l.ToString();
            // Reaching 255 needs relay 38 together with the other seven low-byte bits. Clearing
            // any one of them turns group button 5 gray again.
            if (StatusGruppe3l == 255) button_Gruppe5.BackColor = Color.OrangeRed;
            else button_Gruppe5.BackColor = Color.Gray;
        }
        /// <summary>
        /// 	39
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Relais39_Click(object sender, EventArgs e)
        {
            //Bytemode = false
            byte serialbyte;
            // With Bytemode false, the exchange below talks to the port directly, and the status
            // bytes are left as they are.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                if (button_Relais39.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        // No relay number is involved in this wait; it waits only for code 114.
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    do
                    {
                        // The wait for code 115 follows the s, just as the wait for 114 follows
                        // each r.
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 115);
                    button_Relais39.BackColor = Color.OrangeRed;
                }
                else if (button_Relais39.BackColor == Color.OrangeRed)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    // Gray again after the two r replies have been read.
                    button_Relais39.BackColor = Color.Gray;
                }
                // The relay number "39" as text, terminated by CR LF.
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("39\r\n");
                return;
            }

            //Bytemode = true:

            if (button_Relais39.BackColor == Color.Gray)
            {
                button_Relais39.BackColor = Color.OrangeRed;
                // Weight 64, bit 6 of the low byte. With relays 37 and 38 on (48), this makes 112.
                StatusGruppe3l = StatusGruppe3l + 64;
            }
            else if (button_Relais39.BackColor == Color.OrangeRed)
            {
                button_Relais39.BackColor = Color.Gray;
                // Subtracting 64 from 112 returns to 48, the value before the relay was switched
                // on.
                StatusGruppe3l = StatusGruppe3l - 64;
            }
            USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 4, (byte)StatusGruppe3h, (byte)StatusGruppe3l);
            // The text box is updated from the int field, so it shows the same decimal value that
            // was cast and sent to the card.
            textBox_Gruppe3l.Text = StatusGruppe3l.ToString();
            // The check runs after both add and subtract, so clearing one bit from 255 turns the
            // group button back to gray.
            if (StatusGruppe3l == 255) button_Gruppe5.BackColor = Color.OrangeRed;
            else button_Gruppe5.BackColor = Color.Gray;
        }
        /// <summary>
        /// 	40
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Relais40_Click(object sender, EventArgs e)
        {
            //Bytemode = false
            byte serialbyte;
            // The serial path does not update textBox_Gruppe3l, so after serial clicks the box can
            // show a different value from what the buttons show.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                if (button_Relais40.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        // Blocks until code 114 arrives; ReadChar ends the wait only by returning
                        // that byte or by throwing.
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 115);
                    // Marks the relay as switched after the s exchange has finished.
                    button_Relais40.BackColor = Color.OrangeRed;
                }
                else if (button_Relais40.BackColor == Color.OrangeRed)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    button_Relais40.BackColor = Color.Gray;
                }
                // Sent after either branch, terminated by CR LF.
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("40\r\n");
                return;
            }
            
            //Bytemode = true:

            if (button_Relais40.BackColor == Color.Gray)
            {
                button_Relais40.BackColor = Color.OrangeRed;
                // Weight 128, the top bit of the low byte. Relays 37 to 40 together give 16 + 32 +
                // 64 + 128 = 240, the upper half of StatusGruppe3l.
                StatusGruppe3l = StatusGruppe3l + 128;
            }
            else if (button_Relais40.BackColor == Color.OrangeRed)
            {
                button_Relais40.BackColor = Color.Gray;
                // Taking 128 away from 240 leaves 112, the value with relays 37 to 39 still on.
                StatusGruppe3l = StatusGruppe3l - 128;
            }
            USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 4, (byte)StatusGruppe3h, (byte)StatusGruppe3l);
            // Shows the low byte after this change, for example 240 when relays 37 to 40 are all
            // on and the lower four bits are clear.
            textBox_Gruppe3l.Text = StatusGruppe3l.ToString();
            // With 240 from these four relays, group button 5 turns OrangeRed only once the lower
            // four bits add the missing 15.
            if (StatusGruppe3l == 255) button_Gruppe5.BackColor = Color.OrangeRed;
            else button_Gruppe5.BackColor = Color.Gray;
        }
        /// <summary>
        /// 	41
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Relais41_Click(object sender, EventArgs e)
        {
            //Bytemode = false
            byte serialbyte;
            // From relay 41 onward, byte mode writes to StatusGruppe3h instead of StatusGruppe3l.
            // The serial path is unchanged apart from the number sent.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                if (button_Relais41.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 115);
                    // Changed only after both replies have been read, as for the low-byte relays.
                    button_Relais41.BackColor = Color.OrangeRed;
                }
                else if (button_Relais41.BackColor == Color.OrangeRed)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    button_Relais41.BackColor = Color.Gray;
                }
                // The relay number "41" with CR LF, sent after the exchange.
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("41\r\n");
                return;
            }
            
            //Bytemode = true:

            if (button_Relais41.BackColor == Color.Gray)
            {
                button_Relais41.BackColor = Color.OrangeRed;
                // Relay 41 starts the high byte at weight 1, bit 0, so relays 41 to 48 map to bits
                // 0 to 7 of StatusGruppe3h.
                StatusGruppe3h = StatusGruppe3h + 1;
            }
            else if (button_Relais41.BackColor == Color.OrangeRed)
            {
                button_Relais41.BackColor = Color.Gray;
                // Clearing bit 0 keeps StatusGruppe3h equal to the sum of the weights of the
                // OrangeRed buttons among relays 41 to 48.
                StatusGruppe3h = StatusGruppe3h - 1;
            }
            // The arguments are the same as for the low-byte relays.
            USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 4, (byte)StatusGruppe3h, (byte)StatusGruppe3l);
            // Only the high-byte text box is refreshed here; textBox_Gruppe3l keeps its last
            // value.
            textBox_Gruppe3h.Text = StatusGruppe3h.ToString();
            // Group button 6 tracks the high byte the way button 5 tracks the low one: 255 means
            // relays 41 to 48 are all set.
            if (StatusGruppe3h == 255) button_Gruppe6.BackColor = Color.OrangeRed;
            else button_Gruppe6.BackColor = Color.Gray;
        }
        /// <summary>
        /// 	42
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Relais42_Click(object sender, EventArgs e)
        {
            //Bytemode = false
            byte serialbyte;
            // The same two-path split as the other handlers, chosen freshly on each click.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                if (button_Relais42.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 115);
                    button_Relais42.BackColor = Color.OrangeRed;
                }
                else if (button_Relais42.BackColor == Color.OrangeRed)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    // The second r of the switch-back sequence, answered by code 114 like the
                    // first.
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    button_Relais42.BackColor = Color.Gray;
                }
                // Follows the letter exchange whichever direction was taken.
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("42\r\n");
                return;
            }
            
            //Bytemode = true:

            if (button_Relais42.BackColor == Color.Gray)
            {
                button_Relais42.BackColor = Color.OrangeRed;
                // Weight 2, bit 1 of the high byte. For example, relays 41 and 42 on give
                // StatusGruppe3h = 1 + 2 = 3.
                StatusGruppe3h = StatusGruppe3h + 2;
            }
            else if (button_Relais42.BackColor == Color.OrangeRed)
            {
                button_Relais42.BackColor = Color.Gray;
                // Going back from 3 to 1 leaves only relay 41 counted.
                StatusGruppe3h = StatusGruppe3h - 2;
            }
            // Both status bytes are sent, so the low byte is passed along unchanged while the high
            // byte changes.
            USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 4, (byte)StatusGruppe3h, (byte)StatusGruppe3l);
            textBox_Gruppe3h.Text = StatusGruppe3h.ToString();
            // At 3, from relays 41 and 42, the group button stays gray, because all eight high
            // bits are needed for 255.
            if (StatusGruppe3h == 255) button_Gruppe6.BackColor = Color.OrangeRed;
            else button_Gruppe6.BackColor = Color.Gray;
        }
        /// <summary>
        /// 	43
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Relais43_Click(object sender, EventArgs e)
        {
            //Bytemode = false
            byte serialbyte;
            // Bytemode is the only switch between direct port commands and the status-byte path.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                if (button_Relais43.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    do
                    {
                        // Every character other than code 115 is discarded while waiting.
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 115);
                    button_Relais43.BackColor = Color.OrangeRed;
                }
                else if (button_Relais43.BackColor == Color.OrangeRed)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    // The color flips back only once both r replies are in.
                    button_Relais43.BackColor = Color.Gray;
                }
                // A button in neither color skips both branches and sends only this line.
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("43\r\n");
                return;
            }
            
            //Bytemode = true:

            if (button_Relais43.BackColor == Color.Gray)
            {
                button_Relais43.BackColor = Color.OrangeRed;
                // Weight 4, bit 2. Adding it to 3 from relays 41 and 42 gives 7.
                StatusGruppe3h = StatusGruppe3h + 4;
            }
            else if (button_Relais43.BackColor == Color.OrangeRed)
            {
                button_Relais43.BackColor = Color.Gray;
                // Subtracting 4 from 7 returns to 3.
                StatusGruppe3h = StatusGruppe3h - 4;
            }
            // The card receives the high byte with bit 2 updated together with the unchanged low
            // byte.
            USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 4, (byte)StatusGruppe3h, (byte)StatusGruppe3l);
            textBox_Gruppe3h.Text = StatusGruppe3h.ToString();
            // At 7, three of the eight high bits are set, so button_Gruppe6 stays gray.
            if (StatusGruppe3h == 255) button_Gruppe6.BackColor = Color.OrangeRed;
            else button_Gruppe6.BackColor = Color.Gray;
        }
        /// <summary>
        /// 	44
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Relais44_Click(object sender, EventArgs e)
        {
            //Bytemode = false
            byte serialbyte;
            // The serial branch below never reads or writes StatusGruppe3h.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                if (button_Relais44.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    do
                    {
                        // The loop has no count limit and no exit other than code 115 or an
                        // exception from ReadChar.
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 115);
                    button_Relais44.BackColor = Color.OrangeRed;
                }
                else if (button_Relais44.BackColor == Color.OrangeRed)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    button_Relais44.BackColor = Color.Gray;
                }
                // The relay number "44" with CR LF.
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("44\r\n");
                return;
            }
            
            //Bytemode = true:

            if (button_Relais44.BackColor == Color.Gray)
            {
                button_Relais44.BackColor = Color.OrangeRed;
                // Weight 8, bit 3. Relays 41 to 44 together give 1 + 2 + 4 + 8 = 15, the lower
                // half of the high byte.
                StatusGruppe3h = StatusGruppe3h + 8;
            }
            else if (button_Relais44.BackColor == Color.OrangeRed)
            {
                button_Relais44.BackColor = Color.Gray;
                // From 15, clearing this bit leaves 7.
                StatusGruppe3h = StatusGruppe3h - 8;
            }
            USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 4, (byte)StatusGruppe3h, (byte)StatusGruppe3l);
            // Shows the decimal value, for example 15 once relays 41 to 44 are all on.
            textBox_Gruppe3h.Text = StatusGruppe3h.ToString();
            // 15 is still short of 255, so the group button stays gray until the upper four high
            // bits are set as well.
            if (StatusGruppe3h == 255) button_Gruppe6.BackColor = Color.OrangeRed;
            else button_Gruppe6.BackColor = Color.Gray;
        }
        /// <summary>
        /// 	45
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Relais45_Click(object sender, EventArgs e)
        {
            //Bytemode = false
            byte serialbyte;
            // This click handler has the same structure as the other group 3 handlers; only the
            // button, the relay number and the bit weight differ.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                if (button_Relais45.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    do
                    {
                        // Discards characters until the one with code 115 is read.
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 115);
                    button_Relais45.BackColor = Color.OrangeRed;
                }
                else if (button_Relais45.BackColor == Color.OrangeRed)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    button_Relais45.BackColor = Color.Gray;
                }
                // The relay number "45" as text with CR LF.
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("45\r\n");
                return;
            }
            
            //Bytemode = true:

            if (button_Relais45.BackColor == Color.Gray)
            {
                button_Relais45.BackColor = Color.OrangeRed;
                // Weight 16, bit 4 of the high byte. With relays 41 to 44 already on (15), this
                // gives 31.
                StatusGruppe3h = StatusGruppe3h + 16;
            }
            else if (button_Relais45.BackColor == Color.OrangeRed)
            {
                button_Relais45.BackColor = Color.Gray;
                // Taking 16 away from 31 gives 15 again.
                StatusGruppe3h = StatusGruppe3h - 16;
            }
            USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 4, (byte)StatusGruppe3h, (byte)StatusGruppe3l);
            textBox_Gruppe3h.Text = StatusGruppe3h.ToString();
            // Turns OrangeRed only if the other seven high bits are also set.
            if (StatusGruppe3h == 255) button_Gruppe6.BackColor = Color.OrangeRed;
            else button_Gruppe6.BackColor = Color.Gray;
        }
        /// <summary>
        /// 	46
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Relais46_Click(object sender, EventArgs e)
        {
            //Bytemode = false
            byte serialbyte;
            // The serial path changes only the button color and the port traffic.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                if (button_Relais46.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    do
                    {
                        // Waits for code 115 after the s; stray bytes are thrown away.
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 115);
                    button_Relais46.BackColor = Color.OrangeRed;
                }
                else if (button_Relais46.BackColor == Color.OrangeRed)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    button_Relais46.BackColor = Color.Gray;
                }
                // The relay number "46" with CR LF, written after the exchange.
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("46\r\n");
                return;
            }

            //Bytemode = true:

            if (button_Relais46.BackColor == Color.Gray)
            {
                button_Relais46.BackColor = Color.OrangeRed;
                // Weight 32, bit 5. With relays 41 to 45 on (31), this gives 63.
                StatusGruppe3h = StatusGruppe3h + 32;
            }
            else if (button_Relais46.BackColor == Color.OrangeRed)
            {
                button_Relais46.BackColor = Color.Gray;
                // From 63 back to 31.
                StatusGruppe3h = StatusGruppe3h - 32;
            }
            // Sends the changed high byte together with the current low byte.
            USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 4, (byte)StatusGruppe3h, (byte)StatusGruppe3l);
            textBox_Gruppe3h.Text = StatusGruppe3h.ToString();
            // 63 leaves bits 6 and 7 clear, so the group button remains gray.
            if (StatusGruppe3h == 255) button_Gruppe6.BackColor = Color.OrangeRed;
            else button_Gruppe6.BackColor = Color.Gray;
        }
        /// <summary>
        /// 	47
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Relais47_Click(object sender, EventArgs e)
        {
            //Bytemode = false
            byte serialbyte;
            // Same mode choice as the other handlers.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                if (button_Relais47.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    do
                    {
                        // Returns to the caller only after code 115 has been read.
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 115);
                    button_Relais47.BackColor = Color.OrangeRed;
                }
                else if (button_Relais47.BackColor == Color.OrangeRed)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    button_Relais47.BackColor = Color.Gray;
                }
                // The relay number "47" as text with CR LF.
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("47\r\n");
                return;
            }
            
            //Bytemode = true:

            if (button_Relais47.BackColor == Color.Gray)
            {
                button_Relais47.BackColor = Color.OrangeRed;
                // Weight 64, bit 6. With relays 41 to 46 on (63), this gives 127.
                StatusGruppe3h = StatusGruppe3h + 64;
            }
            else if (button_Relais47.BackColor == Color.OrangeRed)
            {
                button_Relais47.BackColor = Color.Gray;
                // From 127 back to 63.
                StatusGruppe3h = StatusGruppe3h - 64;
            }
            USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 4, (byte)StatusGruppe3h, (byte)StatusGruppe3l);
            textBox_Gruppe3h.Text = StatusGruppe3h.ToString();
            // At 127 only bit 7 is missing, so the group button stays gray until relay 48 is set.
            if (StatusGruppe3h == 255) button_Gruppe6.BackColor = Color.OrangeRed;
            else button_Gruppe6.BackColor = Color.Gray;
        }
        /// <summary>
        /// 	48
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Relais48_Click(object sender, EventArgs e)
        {
            //Bytemode = false
            byte serialbyte;
            // The last handler of the group follows the same two-path pattern.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode == false)
            {
                if (button_Relais48.BackColor == Color.Gray)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    do
                    {
                        // Same unbounded wait for code 115 as in every other handler.
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 115);
                    button_Relais48.BackColor = Color.OrangeRed;
                }
                else if (button_Relais48.BackColor == Color.OrangeRed)
                {
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    do
                    {
                        serialbyte = (byte)USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar();
                    } while (serialbyte != 114);
                    button_Relais48.BackColor = Color.Gray;
                }
                // The relay number "48" with CR LF.
                USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.Write("48\r\n");
                return;
            }
            
            //Bytemode = true:

            if (button_Relais48.BackColor == Color.Gray)
            {
                button_Relais48.BackColor = Color.OrangeRed;
                // Weight 128, the top bit of the high byte. With relays 41 to 47 on (127), this
                // makes 1 + 2 + 4 + 8 + 16 + 32 + 64 + 128 = 255.
                StatusGruppe3h = StatusGruppe3h + 128;
            }
            else if (button_Relais48.BackColor == Color.OrangeRed)
            {
                button_Relais48.BackColor = Color.Gray;
                // From 255 back to 127, which turns group button 6 gray again below.
                StatusGruppe3h = StatusGruppe3h - 128;
            }
            // With all high bits set, the card receives 255 as the high byte together with the
            // current low byte.
            USB_Schaltmatrix_Bibliothek.Relais.Karte_ansteuern(matrix_nr, 4, (byte)StatusGruppe3h, (byte)StatusGruppe3l);
            textBox_Gruppe3h.Text = StatusGruppe3h.ToString();
            // 255 is reached only when every relay from 41 to 48 is OrangeRed, and that makes
            // button_Gruppe6 OrangeRed.
            if (StatusGruppe3h == 255) button_Gruppe6.BackColor = Color.OrangeRed;
            else button_Gruppe6.BackColor = Color.Gray;
        }

		#endregion Methoden - Buttons Gruppe 3
    }
}
