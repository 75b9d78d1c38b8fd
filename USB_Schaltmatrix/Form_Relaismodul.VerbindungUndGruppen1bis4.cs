/*
 * Handles the relay module window: opening and closing the serial port, switching every relay off,
 * and toggling relay groups 1 to 4 of eight relays each. Konfiguration.Bytemode picks one of two
 * paths. In text mode single characters are written to the shared port in Konfiguration, each
 * command letter is echoed back before the next goes out, and a digit line ends the command. In
 * byte mode the form keeps one status value per group half, shows it in a text box and passes
 * pairs of values to Relais.Karte_ansteuern. The BackColor of each group button, Gray or
 * OrangeRed, holds the on/off state and chooses what is sent. Groups 1 and 2 share one pair of
 * values and groups 3 and 4 another, so a click on either group of a pair also resends its
 * partner's last value.
 */
namespace USB_Schaltmatrix
{
    using System;
    using System.Text;
    using System.Windows.Forms;
    using USB_Schaltmatrix_Bibliothek;

    public partial class Form_Relaismodul : Form
    {
        /// <summary>
        /// Switches every relay off. In text mode it first does a command handshake with the
        /// device, and in both modes it then resets all tracked byte values, text boxes and button
        /// colours to the off state; a handshake without echo leaves them as they are.
        /// </summary>
        private void button_Relais_aus_Click(object sender, EventArgs e)
        {
            // In byte mode the reset frame for all four outputs goes out, and the local state
            // below is reset.
            if (!Konfiguration.Bytemode)
            {
                // Only a TimeoutException from the echo wait is handled here. It makes the handler
                // return before any local state is reset.
                try
                {
                    // 'r' is written on its own so that its echo can be awaited before the rest of
                    // the command is sent.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (true)
                    {
                        // Every byte that differs from the echoed "r" is read and discarded. The
                        // loop ends when that echo arrives, so any stale input still in the buffer
                        // is used up before the next command, or when the read timeout set at
                        // Load runs out.
                        if (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() == 114) break;
                    }
                    // 'n' and a carriage return finish the command after the echo. No reply to
                    // them is read here; the discard loop of the next handshake consumes it, as
                    // long as it holds no byte equal to that handshake's expected echo.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("n\r");
                }
                catch (TimeoutException kein_echo)
                {
                    // No echo: the relays were not switched off, so the buttons and fields keep
                    // their state.
                    MessageBox.Show(kein_echo.Message);
                    // Returning skips the reset block, so the screen still shows the relays as
                    // they were before the click.
                    return;
                }
            }
            else
                Relais.nullsetzen(matrix_nr);

            #region Buttons und Felder zurücksetzen

            // Each value is set to 0 before its text box is refreshed, so every box shows "0". In
            // this file StatusGruppe1l/h belong to groups 1 and 2 and StatusGruppe2l/h to groups 3
            // and 4.
            StatusGruppe1h = 0;
            textBox_Gruppe1h.Text = StatusGruppe1h.ToString();
            StatusGruppe1l = 0;
            textBox_Gruppe1l.Text = StatusGruppe1l.ToString();
            StatusGruppe2h = 0;
            textBox_Gruppe2h.Text = StatusGruppe2h.ToString();
            StatusGruppe2l = 0;
            textBox_Gruppe2l.Text = StatusGruppe2l.ToString();
            StatusGruppe3h = 0;
            textBox_Gruppe3h.Text = StatusGruppe3h.ToString();
            StatusGruppe3l = 0;
            textBox_Gruppe3l.Text = StatusGruppe3l.ToString();
            StatusGruppe4h = 0;
            textBox_Gruppe4h.Text = StatusGruppe4h.ToString();
            StatusGruppe4l = 0;
            textBox_Gruppe4l.Text = StatusGruppe4l.ToString();

            // Gray is the colour the group handlers treat as off, so after this reset the next
            // click on any group button takes its switch-on branch.
            button_Gruppe1.BackColor = System.Drawing.Color.Gray;
            button_Gruppe2.BackColor = System.Drawing.Color.Gray;
            button_Gruppe3.BackColor = System.Drawing.Color.Gray;
            button_Gruppe4.BackColor = System.Drawing.Color.Gray;
            button_Gruppe5.BackColor = System.Drawing.Color.Gray;
            button_Gruppe6.BackColor = System.Drawing.Color.Gray;
            button_Gruppe7.BackColor = System.Drawing.Color.Gray;
            button_Gruppe8.BackColor = System.Drawing.Color.Gray;
            // All sixty relay buttons are greyed, including those beyond the 32 that groups 1 to 4
            // in this file cover.
            button_Relais1.BackColor = System.Drawing.Color.Gray;
            button_Relais2.BackColor = System.Drawing.Color.Gray;
            button_Relais3.BackColor = System.Drawing.Color.Gray;
            button_Relais4.BackColor = System.Drawing.Color.Gray;
            button_Relais5.BackColor = System.Drawing.Color.Gray;
            button_Relais6.BackColor = System.Drawing.Color.Gray;
            button_Relais7.BackColor = System.Drawing.Color.Gray;
            button_Relais8.BackColor = System.Drawing.Color.Gray;
            button_Relais9.BackColor = System.Drawing.Color.Gray;
            button_Relais10.BackColor = System.Drawing.Color.Gray;
            button_Relais11.BackColor = System.Drawing.Color.Gray;
            button_Relais12.BackColor = System.Drawing.Color.Gray;
            button_Relais13.BackColor = System.Drawing.Color.Gray;
            button_Relais14.BackColor = System.Drawing.Color.Gray;
            button_Relais15.BackColor = System.Drawing.Color.Gray;
            button_Relais16.BackColor = System.Drawing.Color.Gray;
            button_Relais17.BackColor = System.Drawing.Color.Gray;
            button_Relais18.BackColor = System.Drawing.Color.Gray;
            button_Relais19.BackColor = System.Drawing.Color.Gray;
            button_Relais20.BackColor = System.Drawing.Color.Gray;
            button_Relais21.BackColor = System.Drawing.Color.Gray;
            button_Relais22.BackColor = System.Drawing.Color.Gray;
            button_Relais23.BackColor = System.Drawing.Color.Gray;
            button_Relais24.BackColor = System.Drawing.Color.Gray;
            button_Relais25.BackColor = System.Drawing.Color.Gray;
            button_Relais26.BackColor = System.Drawing.Color.Gray;
            button_Relais27.BackColor = System.Drawing.Color.Gray;
            button_Relais28.BackColor = System.Drawing.Color.Gray;
            button_Relais29.BackColor = System.Drawing.Color.Gray;
            button_Relais30.BackColor = System.Drawing.Color.Gray;
            button_Relais31.BackColor = System.Drawing.Color.Gray;
            button_Relais32.BackColor = System.Drawing.Color.Gray;
            button_Relais33.BackColor = System.Drawing.Color.Gray;
            button_Relais34.BackColor = System.Drawing.Color.Gray;
            button_Relais35.BackColor = System.Drawing.Color.Gray;
            button_Relais36.BackColor = System.Drawing.Color.Gray;
            button_Relais37.BackColor = System.Drawing.Color.Gray;
            button_Relais38.BackColor = System.Drawing.Color.Gray;
            button_Relais39.BackColor = System.Drawing.Color.Gray;
            button_Relais40.BackColor = System.Drawing.Color.Gray;
            button_Relais41.BackColor = System.Drawing.Color.Gray;
            button_Relais42.BackColor = System.Drawing.Color.Gray;
            button_Relais43.BackColor = System.Drawing.Color.Gray;
            button_Relais44.BackColor = System.Drawing.Color.Gray;
            button_Relais45.BackColor = System.Drawing.Color.Gray;
            button_Relais46.BackColor = System.Drawing.Color.Gray;
            button_Relais47.BackColor = System.Drawing.Color.Gray;
            button_Relais48.BackColor = System.Drawing.Color.Gray;
            button_Relais49.BackColor = System.Drawing.Color.Gray;
            button_Relais50.BackColor = System.Drawing.Color.Gray;
            button_Relais51.BackColor = System.Drawing.Color.Gray;
            button_Relais52.BackColor = System.Drawing.Color.Gray;
            button_Relais53.BackColor = System.Drawing.Color.Gray;
            button_Relais54.BackColor = System.Drawing.Color.Gray;
            button_Relais55.BackColor = System.Drawing.Color.Gray;
            button_Relais56.BackColor = System.Drawing.Color.Gray;
            button_Relais57.BackColor = System.Drawing.Color.Gray;
            button_Relais58.BackColor = System.Drawing.Color.Gray;
            button_Relais59.BackColor = System.Drawing.Color.Gray;
            button_Relais60.BackColor = System.Drawing.Color.Gray;

            #endregion Buttons und Felder zurücksetzen
        }

        /// <summary>
        /// Toggles between opening and closing the serial port, with the connected flag as the
        /// switch. Opening reads the port name and baud rate from text boxes, writes 'n' and
        /// enables the group, relay and all-off buttons. Closing disables them again. If setting
        /// the port properties or opening fails, the error text is shown and the flag, button label
        /// and controls stay as they were.
        /// </summary>
        private void button_Connect_Click(object sender, EventArgs e)
        {
            #region Open Port

            // The if/else-if pair covers both values of connected, so exactly one branch runs per
            // click.
            if (!connected)
            {
                // The port is closed first because SerialPort does not allow PortName or BaudRate
                // changes to take effect on an open port in the same way. Close on a port that is
                // not open does nothing.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Close();


                try
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.PortName = textBox_COM_Port.Text;
                    // The baud rate is read from the text box and must be an integer string. An
                    // empty or wrong port name or baud rate is caught below.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.BaudRate = Convert.ToInt32(textBox_COM_Baudrate.Text);

                    // Open throws before connected is set, so a failed open leaves the flag false
                    // and the next click tries to open again.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Open();
                    // The flag is set straight after Open returns, so the next click takes the
                    // close branch even if a later step in this block throws.
                    connected = true;

                    // The label only tells the user what the next click will do; the connected
                    // flag, not this text, chooses the branch.
                    button_Connect.Text = "Disconnect";

                    // 'n' is the first character the device receives after the port opens. The
                    // all-off handler also begins its ending sequence with 'n'.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("n");

                    label_Connection.Text = "  Connected";
                    label_Connection.ForeColor = System.Drawing.Color.Green;

                    #region Buttons aktivieren

                    // In text mode the group and all-off handlers write to the port, so these
                    // buttons are enabled only after Open has succeeded.
                    button_Gruppe1.Enabled = true;
                    button_Gruppe2.Enabled = true;
                    button_Gruppe3.Enabled = true;
                    button_Gruppe4.Enabled = true;
                    button_Gruppe5.Enabled = true;
                    button_Gruppe6.Enabled = true;
                    button_Gruppe7.Enabled = true;
                    button_Gruppe8.Enabled = true;
                    button_Relais_aus.Enabled = true;
                    button_Relais1.Enabled = true;
                    button_Relais2.Enabled = true;
                    button_Relais3.Enabled = true;
                    button_Relais4.Enabled = true;
                    button_Relais5.Enabled = true;
                    button_Relais6.Enabled = true;
                    button_Relais7.Enabled = true;
                    button_Relais8.Enabled = true;
                    button_Relais9.Enabled = true;
                    button_Relais10.Enabled = true;
                    button_Relais11.Enabled = true;
                    button_Relais12.Enabled = true;
                    button_Relais13.Enabled = true;
                    button_Relais14.Enabled = true;
                    button_Relais15.Enabled = true;
                    button_Relais16.Enabled = true;
                    button_Relais17.Enabled = true;
                    button_Relais18.Enabled = true;
                    button_Relais19.Enabled = true;
                    button_Relais20.Enabled = true;
                    button_Relais21.Enabled = true;
                    button_Relais22.Enabled = true;
                    button_Relais23.Enabled = true;
                    button_Relais24.Enabled = true;
                    button_Relais25.Enabled = true;
                    button_Relais26.Enabled = true;
                    button_Relais27.Enabled = true;
                    button_Relais28.Enabled = true;
                    button_Relais29.Enabled = true;
                    button_Relais30.Enabled = true;
                    button_Relais31.Enabled = true;
                    button_Relais32.Enabled = true;
                    button_Relais33.Enabled = true;
                    button_Relais34.Enabled = true;
                    button_Relais35.Enabled = true;
                    button_Relais36.Enabled = true;
                    button_Relais37.Enabled = true;
                    button_Relais38.Enabled = true;
                    button_Relais39.Enabled = true;
                    button_Relais40.Enabled = true;
                    button_Relais41.Enabled = true;
                    button_Relais42.Enabled = true;
                    button_Relais43.Enabled = true;
                    button_Relais44.Enabled = true;
                    button_Relais45.Enabled = true;
                    button_Relais46.Enabled = true;
                    button_Relais47.Enabled = true;
                    button_Relais48.Enabled = true;
                    button_Relais49.Enabled = true;
                    button_Relais50.Enabled = true;
                    button_Relais51.Enabled = true;
                    button_Relais52.Enabled = true;
                    button_Relais53.Enabled = true;
                    button_Relais54.Enabled = true;
                    button_Relais55.Enabled = true;
                    button_Relais56.Enabled = true;
                    button_Relais57.Enabled = true;
                    button_Relais58.Enabled = true;
                    button_Relais59.Enabled = true;
                    button_Relais60.Enabled = true;

                    #endregion Buttons aktivieren
                }
                catch (System.IO.IOException ooh_noo)
                {
                    // SerialPort.Open raises IOException for a port that does not exist or cannot
                    // be opened; only the message is shown.
                    MessageBox.Show(ooh_noo.Message);
                }
                catch (System.UnauthorizedAccessException access_denied)
                {
                    // Open raises UnauthorizedAccessException when access to the port is denied,
                    // for example when another process already holds it.
                    MessageBox.Show(access_denied.Message);
                }
                catch (FormatException keine_zahl)
                {
                    // The baud rate text is empty or not an integer.
                    MessageBox.Show(keine_zahl.Message);
                }
                catch (ArgumentException falscher_wert)
                {
                    // The port name is empty or invalid, or the baud rate is not positive.
                    MessageBox.Show(falscher_wert.Message);
                }
            }

            #endregion Open Port

            #region Close Port

            else if (connected)
            {
                // No exception handling surrounds the close path. The flag is set to false right
                // after Close returns.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Close();
                connected = false;

                button_Connect.Text = "Connect";
                label_Connection.Text = "Disconnected";
                label_Connection.ForeColor = System.Drawing.Color.Red;

                #region Buttons deaktivieren

                // The disable list mirrors the enable list, so none of these buttons can be
                // clicked while the port is closed.
                button_Gruppe1.Enabled = false;
                button_Gruppe2.Enabled = false;
                button_Gruppe3.Enabled = false;
                button_Gruppe4.Enabled = false;
                button_Gruppe5.Enabled = false;
                button_Gruppe6.Enabled = false;
                button_Gruppe7.Enabled = false;
                button_Gruppe8.Enabled = false;
                button_Relais_aus.Enabled = false;
                button_Relais1.Enabled = false;
                button_Relais2.Enabled = false;
                button_Relais3.Enabled = false;
                button_Relais4.Enabled = false;
                button_Relais5.Enabled = false;
                button_Relais6.Enabled = false;
                button_Relais7.Enabled = false;
                button_Relais8.Enabled = false;
                button_Relais9.Enabled = false;
                button_Relais10.Enabled = false;
                button_Relais11.Enabled = false;
                button_Relais12.Enabled = false;
                button_Relais13.Enabled = false;
                button_Relais14.Enabled = false;
                button_Relais15.Enabled = false;
                button_Relais16.Enabled = false;
                button_Relais17.Enabled = false;
                button_Relais18.Enabled = false;
                button_Relais19.Enabled = false;
                button_Relais20.Enabled = false;
                button_Relais21.Enabled = false;
                button_Relais22.Enabled = false;
                button_Relais23.Enabled = false;
                button_Relais24.Enabled = false;
                button_Relais25.Enabled = false;
                button_Relais26.Enabled = false;
                button_Relais27.Enabled = false;
                button_Relais28.Enabled = false;
                button_Relais29.Enabled = false;
                button_Relais30.Enabled = false;
                button_Relais31.Enabled = false;
                button_Relais32.Enabled = false;
                button_Relais33.Enabled = false;
                button_Relais34.Enabled = false;
                button_Relais35.Enabled = false;
                button_Relais36.Enabled = false;
                button_Relais37.Enabled = false;
                button_Relais38.Enabled = false;
                button_Relais39.Enabled = false;
                button_Relais40.Enabled = false;
                button_Relais41.Enabled = false;
                button_Relais42.Enabled = false;
                button_Relais43.Enabled = false;
                button_Relais44.Enabled = false;
                button_Relais45.Enabled = false;
                button_Relais46.Enabled = false;
                button_Relais47.Enabled = false;
                button_Relais48.Enabled = false;
                button_Relais49.Enabled = false;
                button_Relais50.Enabled = false;
                button_Relais51.Enabled = false;
                button_Relais52.Enabled = false;
                button_Relais53.Enabled = false;
                button_Relais54.Enabled = false;
                button_Relais55.Enabled = false;
                button_Relais56.Enabled = false;
                button_Relais57.Enabled = false;
                button_Relais58.Enabled = false;
                button_Relais59.Enabled = false;
                button_Relais60.Enabled = false;

                #endregion Buttons deaktivieren
            }

            #endregion Close Port
        }

        /// <summary>
        /// Toggles relays 1 to 8 as one group, with the group button's colour choosing the
        /// direction: Gray switches on, OrangeRed switches off. In text mode it writes 'g', then
        /// 's' or 'r', then 'l', then "1\r\n", and waits for the echo of 'g' and of 's' or 'r'. In
        /// byte mode it sets StatusGruppe1l to 255 or subtracts 255. It then passes both
        /// StatusGruppe1 values, with 1 as the second argument, to Relais.Karte_ansteuern.
        /// </summary>
        private void button_Gruppe1_Click(object sender, EventArgs e)
        {
            #region Ascii-Mode Relaiszustände 1-8

            // No try block surrounds the text-mode exchange, so a read timeout raises a
            // TimeoutException out of this handler before any colour changes.
            if (!Konfiguration.Bytemode)
            {
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("g");
                while (true)
                {
                    // 103 is the ASCII code of 'g'. Every other byte is discarded until that echo
                    // arrives, so leftovers from earlier commands are skipped.
                    if (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() == 103) break;

                }

                // The colour is read before anything changes it, so the same button picks the
                // branch and records the state. A colour other than Gray or OrangeRed matches
                // neither branch, and then only 'g' and "1\r\n" are sent.
                if (button_Gruppe1.BackColor == System.Drawing.Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (true)
                    {
                        // 115 is the ASCII code of 's', the echo awaited before 'l' is written.
                        if (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() == 115) break;
                    }


                    // Groups 1 and 3 write 'l' and, in byte mode, change the low value of their
                    // pair. Groups 2 and 4 write 'h' and change the high value.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("l");

                    // All eight relay buttons of the group follow the group button, whatever their
                    // individual colours were before.
                    button_Gruppe1.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais1.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais2.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais3.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais4.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais5.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais6.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais7.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais8.BackColor = System.Drawing.Color.OrangeRed;
                }

                else if (button_Gruppe1.BackColor == System.Drawing.Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (true)
                    {
                        // 114 is the ASCII code of 'r', awaited in the same way as the 's' echo in
                        // the switch-on branch.
                        if (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() == 114) break;
                    }

                    // Switching off writes the same 'l' after the 'r' echo; only the letter before
                    // it tells the two directions apart.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("l");


                    button_Gruppe1.BackColor = System.Drawing.Color.Gray;
                    button_Relais1.BackColor = System.Drawing.Color.Gray;
                    button_Relais2.BackColor = System.Drawing.Color.Gray;
                    button_Relais3.BackColor = System.Drawing.Color.Gray;
                    button_Relais4.BackColor = System.Drawing.Color.Gray;
                    button_Relais5.BackColor = System.Drawing.Color.Gray;
                    button_Relais6.BackColor = System.Drawing.Color.Gray;
                    button_Relais7.BackColor = System.Drawing.Color.Gray;
                    button_Relais8.BackColor = System.Drawing.Color.Gray;
                }

                // The digit line ends the command. Groups 1 and 2 write "1" and groups 3 and 4
                // write "2", the same numbers they pass to Relais.Karte_ansteuern in byte mode.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("1\r\n");
            }

            #endregion Ascii-Mode Relaiszustände 1-8

            #region Byte-Mode Relaiszustände 1-8

            else
            {
                // In byte mode, the local state and the text box change, and the group's two
                // status bytes are sent as one frame.
                if (button_Gruppe1.BackColor == System.Drawing.Color.Gray)
                {
                    button_Gruppe1.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais1.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais2.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais3.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais4.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais5.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais6.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais7.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais8.BackColor = System.Drawing.Color.OrangeRed;
                    // In byte mode, 255 sets all eight bits of this group's half, whichever relays
                    // of the group were on before. OrangeRed pairs with 255.
                    StatusGruppe1l = 255;
                    textBox_Gruppe1l.Text = StatusGruppe1l.ToString();
                }

                else if (button_Gruppe1.BackColor == System.Drawing.Color.OrangeRed)
                {
                    // Switching off returns the same nine buttons to Gray, the state the all-off
                    // handler also restores.
                    button_Gruppe1.BackColor = System.Drawing.Color.Gray;
                    button_Relais1.BackColor = System.Drawing.Color.Gray;
                    button_Relais2.BackColor = System.Drawing.Color.Gray;
                    button_Relais3.BackColor = System.Drawing.Color.Gray;
                    button_Relais4.BackColor = System.Drawing.Color.Gray;
                    button_Relais5.BackColor = System.Drawing.Color.Gray;
                    button_Relais6.BackColor = System.Drawing.Color.Gray;
                    button_Relais7.BackColor = System.Drawing.Color.Gray;
                    button_Relais8.BackColor = System.Drawing.Color.Gray;
                    // Subtracting 255 brings the half back to 0. This holds because an OrangeRed
                    // group button always goes with 255.
                    StatusGruppe1l -= 255;
                    textBox_Gruppe1l.Text = StatusGruppe1l.ToString();
                }
                // Both values go out together, so this frame also resends StatusGruppe1h, which
                // group 2 changes; a click here leaves that value as group 2 last set it. Each
                // (byte) cast keeps the low eight bits: 255 goes out as 0xFF and 0 as 0x00.
                Relais.Karte_ansteuern(matrix_nr, 1, (byte)StatusGruppe1h, (byte)StatusGruppe1l);
            }

            #endregion Byte-Mode Relaiszustände 1-8
        }

        /// <summary>
        /// Toggles relays 9 to 16 in the same way as group 1, but with 'h' in text mode and
        /// StatusGruppe1h in byte mode. The digit line and the second argument stay 1, so groups 1
        /// and 2 share one pair of values.
        /// </summary>
        private void button_Gruppe2_Click(object sender, EventArgs e)
        {
            #region Ascii-Mode Relaiszustände 9-16

            // The echoes are awaited as in group 1: 103 for 'g', then 115 for 's' or 114 for 'r'.
            if (!Konfiguration.Bytemode)
            {
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("g");
                while (true)
                {
                    if (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() == 103) break;

                }

                if (button_Gruppe2.BackColor == System.Drawing.Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (true)
                    {
                        if (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() == 115) break;
                    }


                    // 'h' is written where group 1 writes 'l'; it pairs with StatusGruppe1h, the
                    // value the byte-mode branch below changes.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("h");

                    button_Gruppe2.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais9.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais10.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais11.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais12.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais13.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais14.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais15.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais16.BackColor = System.Drawing.Color.OrangeRed;
                }

                else if (button_Gruppe2.BackColor == System.Drawing.Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (true)
                    {
                        if (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() == 114) break;
                    }


                    // The same 'h' follows the 'r' echo, so only the preceding letter marks this
                    // as the switch-off command.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("h");


                    button_Gruppe2.BackColor = System.Drawing.Color.Gray;
                    button_Relais9.BackColor = System.Drawing.Color.Gray;
                    button_Relais10.BackColor = System.Drawing.Color.Gray;
                    button_Relais11.BackColor = System.Drawing.Color.Gray;
                    button_Relais12.BackColor = System.Drawing.Color.Gray;
                    button_Relais13.BackColor = System.Drawing.Color.Gray;
                    button_Relais14.BackColor = System.Drawing.Color.Gray;
                    button_Relais15.BackColor = System.Drawing.Color.Gray;
                    button_Relais16.BackColor = System.Drawing.Color.Gray;
                }

                // The digit is "1", the same as in group 1, because both groups belong to the same
                // pair.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("1\r\n");
            }

            #endregion Ascii-Mode Relaiszustände 9-16

            #region Byte-Mode Relaiszustände 9-16

            else
            {
                // The colour is read before it changes, so a button in neither state only resends
                // the current pair unchanged.
                if (button_Gruppe2.BackColor == System.Drawing.Color.Gray)
                {
                    button_Gruppe2.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais9.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais10.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais11.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais12.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais13.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais14.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais15.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais16.BackColor = System.Drawing.Color.OrangeRed;
                    // Only the high value changes; StatusGruppe1l, set by group 1, stays as it is.
                    // Example: group 1 on (low 255), click here: high becomes 255 and the frame
                    // carries 255 and 255.
                    StatusGruppe1h = 255;
                    textBox_Gruppe1h.Text = StatusGruppe1h.ToString();
                }

                else if (button_Gruppe2.BackColor == System.Drawing.Color.OrangeRed)
                {
                    button_Gruppe2.BackColor = System.Drawing.Color.Gray;
                    button_Relais9.BackColor = System.Drawing.Color.Gray;
                    button_Relais10.BackColor = System.Drawing.Color.Gray;
                    button_Relais11.BackColor = System.Drawing.Color.Gray;
                    button_Relais12.BackColor = System.Drawing.Color.Gray;
                    button_Relais13.BackColor = System.Drawing.Color.Gray;
                    button_Relais14.BackColor = System.Drawing.Color.Gray;
                    button_Relais15.BackColor = System.Drawing.Color.Gray;
                    button_Relais16.BackColor = System.Drawing.Color.Gray;
                    // Example: with both values at 255, this gives high 0, and the frame carries 0
                    // with group 1's 255 unchanged.
                    StatusGruppe1h -= 255;
                    textBox_Gruppe1h.Text = StatusGruppe1h.ToString();
                }
                // Same call and argument order as in group 1, so both handlers build the frame
                // from the same two shared fields.
                Relais.Karte_ansteuern(matrix_nr, 1, (byte)StatusGruppe1h, (byte)StatusGruppe1l);
            }

            #endregion Byte-Mode Relaiszustände 9-16
        }

        /// <summary>
        /// Toggles relays 17 to 24 as group 1 does for relays 1 to 8, but it uses StatusGruppe2l
        /// with its partner StatusGruppe2h, and the number in the digit line and the second
        /// argument to Relais.Karte_ansteuern is 2.
        /// </summary>
        private void button_Gruppe3_Click(object sender, EventArgs e)
        {
            #region Ascii-Mode Relaiszustände 17-24

            // As in groups 1 and 2, a missing echo raises a TimeoutException out of this handler
            // before any colour changes.
            if (!Konfiguration.Bytemode)
            {
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("g");
                while (true)
                {
                    // 103 is 'g'; the loop waits for that echo and drops any other byte.
                    if (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() == 103) break;

                }

                if (button_Gruppe3.BackColor == System.Drawing.Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (true)
                    {
                        if (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() == 115) break;
                    }

                    // 'l' again, as in group 1; the "2\r\n" that follows is what tells this group
                    // apart from group 1.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("l");

                    button_Gruppe3.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais17.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais18.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais19.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais20.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais21.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais22.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais23.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais24.BackColor = System.Drawing.Color.OrangeRed;
                }

                else if (button_Gruppe3.BackColor == System.Drawing.Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (true)
                    {
                        if (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() == 114) break;
                    }

                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("l");


                    button_Gruppe3.BackColor = System.Drawing.Color.Gray;
                    button_Relais17.BackColor = System.Drawing.Color.Gray;
                    button_Relais18.BackColor = System.Drawing.Color.Gray;
                    button_Relais19.BackColor = System.Drawing.Color.Gray;
                    button_Relais20.BackColor = System.Drawing.Color.Gray;
                    button_Relais21.BackColor = System.Drawing.Color.Gray;
                    button_Relais22.BackColor = System.Drawing.Color.Gray;
                    button_Relais23.BackColor = System.Drawing.Color.Gray;
                    button_Relais24.BackColor = System.Drawing.Color.Gray;
                }

                // "2" is shared with group 4 and matches the second argument 2 in the byte-mode
                // call below.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("2\r\n");
            }

            #endregion Ascii-Mode Relaiszustände 17-24

            #region Byte-Mode Relaiszustände 17-24

            else
            {
                // The byte-mode branch mirrors group 1 with StatusGruppe2l in place of
                // StatusGruppe1l.
                if (button_Gruppe3.BackColor == System.Drawing.Color.Gray)
                {
                    button_Gruppe3.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais17.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais18.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais19.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais20.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais21.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais22.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais23.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais24.BackColor = System.Drawing.Color.OrangeRed;
                    // StatusGruppe2l is separate from StatusGruppe1l, so groups 1 and 3 can both
                    // be at 255 without changing each other's value.
                    StatusGruppe2l = 255;
                    textBox_Gruppe2l.Text = StatusGruppe2l.ToString();
                }

                else if (button_Gruppe3.BackColor == System.Drawing.Color.OrangeRed)
                {
                    button_Gruppe3.BackColor = System.Drawing.Color.Gray;
                    button_Relais17.BackColor = System.Drawing.Color.Gray;
                    button_Relais18.BackColor = System.Drawing.Color.Gray;
                    button_Relais19.BackColor = System.Drawing.Color.Gray;
                    button_Relais20.BackColor = System.Drawing.Color.Gray;
                    button_Relais21.BackColor = System.Drawing.Color.Gray;
                    button_Relais22.BackColor = System.Drawing.Color.Gray;
                    button_Relais23.BackColor = System.Drawing.Color.Gray;
                    button_Relais24.BackColor = System.Drawing.Color.Gray;
                    // From 255 the subtraction gives 0, which the text box then shows.
                    StatusGruppe2l -= 255;
                    textBox_Gruppe2l.Text = StatusGruppe2l.ToString();
                }
                // The second argument is 2, and the frame also resends StatusGruppe2h, the value
                // group 4 sets.
                Relais.Karte_ansteuern(matrix_nr, 2, (byte)StatusGruppe2h, (byte)StatusGruppe2l);
            }

            #endregion Byte-Mode Relaiszustände 17-24
        }

        /// <summary>
        /// Toggles relays 25 to 32, the partner of group 3: 'h' and "2\r\n" in text mode,
        /// StatusGruppe2h in byte mode.
        /// </summary>
        private void button_Gruppe4_Click(object sender, EventArgs e)
        {
            #region Ascii-Mode Relaiszustände 25-32

            if (!Konfiguration.Bytemode)
            {
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("g");
                while (true)
                {
                    if (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() == 103) break;

                }

                // The handshake and branch choice are the same as in the other groups; only the
                // letter 'h' and the digit "2" differ.
                if (button_Gruppe4.BackColor == System.Drawing.Color.Gray)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");
                    while (true)
                    {
                        if (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() == 115) break;

                    }

                    // 'h' goes out after the 's' echo, as in group 2, with group 3's 'l' as its
                    // counterpart.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("h");

                    button_Gruppe4.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais25.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais26.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais27.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais28.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais29.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais30.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais31.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais32.BackColor = System.Drawing.Color.OrangeRed;
                }

                else if (button_Gruppe4.BackColor == System.Drawing.Color.OrangeRed)
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
                    while (true)
                    {
                        if (Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() == 114) break;
                    }

                    // Switching off repeats 'h' after the 'r' echo.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("h");


                    button_Gruppe4.BackColor = System.Drawing.Color.Gray;
                    button_Relais25.BackColor = System.Drawing.Color.Gray;
                    button_Relais26.BackColor = System.Drawing.Color.Gray;
                    button_Relais27.BackColor = System.Drawing.Color.Gray;
                    button_Relais28.BackColor = System.Drawing.Color.Gray;
                    button_Relais29.BackColor = System.Drawing.Color.Gray;
                    button_Relais30.BackColor = System.Drawing.Color.Gray;
                    button_Relais31.BackColor = System.Drawing.Color.Gray;
                    button_Relais32.BackColor = System.Drawing.Color.Gray;
                }

                // "2" ends the command, the same digit group 3 uses.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Write("2\r\n");
            }

            #endregion Ascii-Mode Relaiszustände 25-32

            #region Byte-Mode Relaiszustände 25-32

            else
            {
                // The byte-mode branch mirrors group 2 with StatusGruppe2h in place of
                // StatusGruppe1h.
                if (button_Gruppe4.BackColor == System.Drawing.Color.Gray)
                {
                    button_Gruppe4.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais25.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais26.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais27.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais28.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais29.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais30.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais31.BackColor = System.Drawing.Color.OrangeRed;
                    button_Relais32.BackColor = System.Drawing.Color.OrangeRed;
                    // Example: group 3 off (low 0), click here: high becomes 255 and the frame
                    // carries 255 with 0.
                    StatusGruppe2h = 255;
                    textBox_Gruppe2h.Text = StatusGruppe2h.ToString();
                }

                else if (button_Gruppe4.BackColor == System.Drawing.Color.OrangeRed)
                {
                    button_Gruppe4.BackColor = System.Drawing.Color.Gray;
                    button_Relais25.BackColor = System.Drawing.Color.Gray;
                    button_Relais26.BackColor = System.Drawing.Color.Gray;
                    button_Relais27.BackColor = System.Drawing.Color.Gray;
                    button_Relais28.BackColor = System.Drawing.Color.Gray;
                    button_Relais29.BackColor = System.Drawing.Color.Gray;
                    button_Relais30.BackColor = System.Drawing.Color.Gray;
                    button_Relais31.BackColor = System.Drawing.Color.Gray;
                    button_Relais32.BackColor = System.Drawing.Color.Gray;
                    // From 255 this gives 0; StatusGruppe2l is left to group 3.
                    StatusGruppe2h -= 255;
                    textBox_Gruppe2h.Text = StatusGruppe2h.ToString();
                }
                // The same call as in group 3, so a click on either group sends the latest values
                // of both.
                Relais.Karte_ansteuern(matrix_nr, 2, (byte)StatusGruppe2h, (byte)StatusGruppe2l);
            }

            #endregion Byte-Mode Relaiszustände 25-32
        }
    }
}
