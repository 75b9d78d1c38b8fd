using System;
using System.Windows.Forms;

namespace USB_Schaltmatrix
{
    public partial class Form_Editor : Form
    {
        private void button_Initstring_Click(object sender, EventArgs e)
        {
            //Initstring einfügen

            Clipboard.Clear();
            Clipboard.SetText(textBox_InitString.Text + "\r\n"); //Paste macht ein RTF 'hängnis' - da muss ein \n dran fürs richtige Einfügen

            // Paste inserts at the cursor and replaces any selection, so the init line lands where
            // the user is editing.
            richTextBox_PRF.Paste();
            Clipboard.Clear();
        }
        private void textBox_Initstring_GerätNr_TextChanged(object sender, EventArgs e)
        {
            //Gerät 1 - max. 4
            if (textBox_Initstring_GerätNr.Text.Length > 1 || !"1234".Contains(textBox_Initstring_GerätNr.Text))
            {
                MessageBox.Show("Geräte-Nr darf nur 1, 2, 3 oder 4 sein!");
                textBox_InitString.Enabled = false;
            }
            else
            {
                // An empty box or one of the digits 1 to 4 unlocks the init string field.
                textBox_InitString.Enabled = true;
            }
        }
        private void textBox_InitString_TextChanged(object sender, EventArgs e)
        {
            //am Anfang nicht aktiv ...
            if (textBox_InitString.Text != "")
            {
                button_Initstring.Enabled = true;
            }
            else
            {
                button_Initstring.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void richTextBox_PRF_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The line index is zero-based; adding one shows the first line as 1.
            label_ZeileNr.Text = (richTextBox_PRF.GetLineFromCharIndex(richTextBox_PRF.GetFirstCharIndexOfCurrentLine()) + 1).ToString();

            // Selects from the start of the current line over its full length, so the whole line
            // is highlighted. An empty box has no line to select.
            if (richTextBox_PRF.Lines.Length > 0)
            {
                richTextBox_PRF.Select(richTextBox_PRF.GetFirstCharIndexOfCurrentLine(), richTextBox_PRF.Lines[richTextBox_PRF.GetLineFromCharIndex(richTextBox_PRF.GetFirstCharIndexOfCurrentLine())].Length);
            }
        }

        private void richTextBox_PRF_KeyUp(object sender, KeyEventArgs e)
        {
            label_ZeileNr.Text = (richTextBox_PRF.GetLineFromCharIndex(richTextBox_PRF.GetFirstCharIndexOfCurrentLine()) + 1).ToString();
        }
    }
}
