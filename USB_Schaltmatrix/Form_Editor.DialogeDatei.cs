/*
 * Enables groups of editor controls once a program header exists, and saves, opens and clears the
 * PRF text held in richTextBox_PRF. The Init methods only set Enabled to true, and nothing in this
 * part of the class disables controls again. Saving and opening work in two steps: the button only
 * shows the file dialog, and the file is written or read in the dialog's FileOk handler, which
 * runs only when the user confirms a file name. After a file is opened,
 * Anfangszustand_PRF_erstellt is called, and clearing resets the text and both card status arrays.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace USB_Schaltmatrix
{
    public partial class Form_Editor : Form
    {
        #region Dialoge entriegeln (nach Erstellen des Programmkopfes)

        /// <summary>
        /// Enables the inputs for creating a new test program: both test system radio buttons,
        /// designation, name and the create button.
        /// </summary>
        private void PRF_erstellen_Init()
        {
            radioButton_Prüfsystem_Umatrix.Enabled = true;
            radioButton_Prüfsystem_Unimenu.Enabled = true;
            textBox_Bezeichnung.Enabled = true;
            textBox_Name.Enabled = true;
            button_PRF_Erstellen.Enabled = true;
        }

        private void PRF_bearbeiten_Init()
        {
            button_PRF_öffnen.Enabled = true;
            button_Speichern.Enabled = true;
            button_AllesLöschen.Enabled = true;
        }

        /// <summary>
        /// Enables the card number box, all 24 relay checkboxes and both relay command buttons; the
        /// TextChanged handler below calls this again for each non-empty card number.
        /// </summary>
        private void Relaiskarte_Init()
        {
            textBox_RelaisKarte.Enabled = true;
            checkBox_Rel1.Enabled = true;
            checkBox_Rel2.Enabled = true;
            checkBox_Rel3.Enabled = true;
            checkBox_Rel4.Enabled = true;
            checkBox_Rel5.Enabled = true;
            checkBox_Rel6.Enabled = true;
            checkBox_Rel7.Enabled = true;
            checkBox_Rel8.Enabled = true;
            checkBox_Rel9.Enabled = true;
            checkBox_Rel10.Enabled = true;
            checkBox_Rel11.Enabled = true;
            checkBox_Rel12.Enabled = true;
            checkBox_Rel13.Enabled = true;
            checkBox_Rel14.Enabled = true;
            checkBox_Rel15.Enabled = true;
            checkBox_Rel16.Enabled = true;
            checkBox_Rel17.Enabled = true;
            checkBox_Rel18.Enabled = true;
            checkBox_Rel19.Enabled = true;
            checkBox_Rel20.Enabled = true;
            checkBox_Rel21.Enabled = true;
            checkBox_Rel22.Enabled = true;
            checkBox_Rel23.Enabled = true;
            checkBox_Rel24.Enabled = true;
            button_Relaisbefehl.Enabled = true;
            button_RelAus.Enabled = true;
        }

        // Die Steuerelemente der folgenden Gruppen haben keinen Code und sind nicht im Layout.
        private void Prüfschritt_Init()
        {
        }

        private void Befehlsblock_Init()
        {
        }

        private void Wartezeit_Init()
        {
        }

        private void Kommentar_Init()
        {
        }

        private void Messgerät_Sollwerte_Init()
        {
        }

        private void Messart_Init()
        {
        }

        private void Messoptionen_Init()
        {
        }

        private void FGkarte_Init()
        {
        }

        private void Netzteilkarte_Init()
        {
        }

        private void Kartenumschalten_Init()
        {
        }

        #endregion

        /// <summary>
        /// Eine neue Kartennummer entriegelt die nach dem letzten Relaisbefehl gesperrten Relais.
        /// </summary>
        private void textBox_RelaisKarte_TextChanged(object sender, EventArgs e)
        {
            // An empty text leaves the controls as they are, while any other text, even a
            // non-numeric one, enables them.
            if (textBox_RelaisKarte.Text != "")
                Relaiskarte_Init();
        }

        #region PRF speichern, öffnen, löschen

        private void button_Speichern_Click(object sender, EventArgs e)
        {
            // The dialog result is ignored here because the write happens in
            // saveFileDialog_PRF_FileOk, which the dialog raises only on confirmation.
            saveFileDialog_PRF.ShowDialog();
        }

        /// <summary>
        /// Writes the whole editor text in one call and replaces any existing file of the chosen
        /// name.
        /// </summary>
        private void saveFileDialog_PRF_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //UTF-8, Zeile 0 = Titel (so wie das Prüfmodul die PRF liest)
            File.WriteAllText(saveFileDialog_PRF.FileName, richTextBox_PRF.Text, Encoding.UTF8);
        }

        private void button_PRF_öffnen_Click(object sender, EventArgs e)
        {
            openFileDialog_PRF.ShowDialog();
        }

        private void openFileDialog_PRF_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Replaces the whole editor content, and the header state below is set whatever the
            // file actually contains.
            richTextBox_PRF.Text = File.ReadAllText(openFileDialog_PRF.FileName, Encoding.UTF8);

            //ein Programmkopf ist vorhanden: Dialoge entriegeln
            Anfangszustand_PRF_erstellt();
        }

        private void button_AllesLöschen_Click(object sender, EventArgs e)
        {
            richTextBox_PRF.Clear();
            // Both card status arrays keep their length but are zeroed, so the current and
            // previous card state start out equal.
            Array.Clear(Status_Karte, 0, Status_Karte.Length);
            Array.Clear(Status_Karte_Alt, 0, Status_Karte_Alt.Length);
        }

        #endregion
    }
}
