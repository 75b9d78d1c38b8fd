/*
 * Main menu that opens each module as a modal dialog owned by this form. When the form is first
 * shown, Program.Startmodul chooses a module to open at once; any value other than 1 to 4 opens
 * nothing and leaves only the menu. Each button passes its fixed number to the same dispatcher, so
 * the start parameter and the buttons share one mapping. Because ShowDialog blocks, only one
 * module is open at a time and the menu waits until it closes.
 */
using System;
using System.Windows.Forms;

namespace USB_Schaltmatrix
{
    /// <summary>
    /// Hauptmenü: öffnet die Module; mit einem Start-Parameter wird das Modul aus
    /// Program.Startmodul (1 = Prüfmodul, 2 = Prüfprogrammeditor, 3 = Relaismodul,
    /// 4 = Configmodul) gleich beim Start geöffnet.
    /// </summary>
    public partial class Form_Hauptmenü : Form
    {
        public Form_Hauptmenü()
        {
            InitializeComponent();
        }

        private void Form_Hauptmenü_Shown(object sender, EventArgs e)
        {
            // Runs in Shown rather than the constructor or Load, so the menu is already visible as
            // owner when the modal module opens.
            Modul_öffnen(Program.Startmodul);
        }

        private void Modul_öffnen(int Modul)
        {
            switch (Modul)
            {
                case 1:
                    new Form_Messmodul().ShowDialog(this);
                    break;
                case 2:
                    new Form_Editor().ShowDialog(this);
                    break;
                case 3:
                    // Only the relay module gets the menu as a constructor argument as well as its
                    // owner.
                    new Form_Relaismodul(this).ShowDialog(this);
                    break;
                case 4:
                    new Form_Configmodul().ShowDialog(this);
                    break;
            }
        }

        private void button_Prüfmodul_Click(object sender, EventArgs e)
        {
            Modul_öffnen(1);
        }

        private void button_Prüfprogrammeditor_Click(object sender, EventArgs e)
        {
            Modul_öffnen(2);
        }

        private void button_Relaismodul_Click(object sender, EventArgs e)
        {
            Modul_öffnen(3);
        }

        private void button_Configmodul_Click(object sender, EventArgs e)
        {
            Modul_öffnen(4);
        }
    }
}
