/*
 * Lets the user view and edit the system settings held in the static Konfiguration class. On Load,
 * the form reads CFG\System.cfg below the startup path, shows any syntax or read error in the red
 * label, and fills the controls: the settings, the eight switching-matrix ports and four rows each
 * of USB and RS232 devices. On "Speichern", pending cell edits are committed and the values are
 * copied back into Konfiguration and into the SerialPort objects that the array field shares with
 * it. The file is then written and Load runs again. Conversion errors are shown in a message box.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using USB_Schaltmatrix_Bibliothek;

namespace USB_Schaltmatrix
{
    /// <summary>
    /// Configmodul: shows the settings that Konfiguration.schreiben writes, read from
    /// CFG\System.cfg with Konfiguration.init, and writes them back on "Speichern".
    /// </summary>
    public partial class Form_Configmodul : Form
    {
        // Die seriellen Schnittstellen der USB-Schaltmatrizen 1-8
        private SerialPort[] serialPort_USB_Schaltmatrix = new SerialPort[]
        {
            Konfiguration.serialPort_USB_Schaltmatrix_1, Konfiguration.serialPort_USB_Schaltmatrix_2,
            Konfiguration.serialPort_USB_Schaltmatrix_3, Konfiguration.serialPort_USB_Schaltmatrix_4,
            Konfiguration.serialPort_USB_Schaltmatrix_5, Konfiguration.serialPort_USB_Schaltmatrix_6,
            Konfiguration.serialPort_USB_Schaltmatrix_7, Konfiguration.serialPort_USB_Schaltmatrix_8
        };

        public Form_Configmodul()
        {
            InitializeComponent();
        }

        private void Form_Configmodul_Load(object sender, EventArgs e)
        {
            // These labels list the allowed device codes next to each grid.
            label_USB_Codes.Text   = MessgeräteCodes.USB;
            label_RS232_Codes.Text = MessgeräteCodes.RS232;

            try
            {
                // Only SystemException is caught here. After a failed read the controls are still
                // filled below, from whatever values Konfiguration holds at that point.
                Konfiguration.init(Application.StartupPath + @"\CFG\System.cfg");
                // init leaves a single space when the file has no syntax error.
                label_Fehlermeldung.Text = Fehlermeldung.err_SyntaxKonfiguration.Trim();
            }
            catch (SystemException exception)
            {
                label_Fehlermeldung.Text = "System.cfg einlesen: " + exception.Message;
            }

            // Exactly one radio button ends up checked: HU when TestsystemHardware is true, HP
            // otherwise.
            radioButton_HU.Checked                  = Konfiguration.TestsystemHardware;
            radioButton_HP.Checked                  = !Konfiguration.TestsystemHardware;
            checkBox_Simulation_Messgeräte.Checked  = Konfiguration.Simulationsmodus_Messgeräte;
            checkBox_Barcode_scannen.Checked        = Konfiguration.Barcode_scannen;
            checkBox_Auto_Nummerierung.Checked      = Konfiguration.Auto_Nummerierung;
            checkBox_Messgeräte_freigeben.Checked   = Konfiguration.Messgeräte_freigeben;
            checkBox_Fehlerprotokoll.Checked        = Konfiguration.Fehlerprotokoll;
            checkBox_Prüfzeiterfassung.Checked      = Konfiguration.Prüfzeiterfassung;
            checkBox_Nullsetzen.Checked             = Konfiguration.Nullsetzen;
            textBox_Wartezeit_Nullsetzen.Text       = Convert.ToString(Konfiguration.Wartezeit_Nullsetzen);
            textBox_Nachkommastellen.Text           = Convert.ToString(Konfiguration.Nachkommastellen);
            textBox_Firmenname.Text                 = Konfiguration.Firmenname;

            // Load also runs after saving, so the grids are cleared first. Otherwise a second set
            // of rows would be appended, and the save loops, which read rows 0-7 and 0-3, would
            // pick up the old rows.
            dataGridView_Schaltmatrix.Rows.Clear();
            for (int i = 0; i < 8; i++)
            {
                // The cell order is number, port name, baud rate, simulation. The save loop reads
                // cells 1, 2 and 3 by these positions.
                dataGridView_Schaltmatrix.Rows.Add(i + 1, serialPort_USB_Schaltmatrix[i].PortName, serialPort_USB_Schaltmatrix[i].BaudRate, Konfiguration.Simulationsmodus_uMatrix[i]);
            }

            dataGridView_USB_Messgeräte.Rows.Clear();
            dataGridView_RS232_Messgeräte.Rows.Clear();
            for (int i = 0; i < 4; i++)
            {
                dataGridView_USB_Messgeräte.Rows.Add(i + 1, Konfiguration.USB_Messgerät_Typ_[i]);
                // The RS232 type is a char shown as a one-character string. Saving converts it
                // back with Convert.ToChar.
                dataGridView_RS232_Messgeräte.Rows.Add(i + 1, Convert.ToString(Konfiguration.RS232_Messgerätetyp_[i]), Konfiguration.RS232_Messgerät_Portname_[i], Konfiguration.RS232_Messgerät_Baudrate_[i]);
            }
        }

        private void button_Speichern_Click(object sender, EventArgs e)
        {
            // A cell still in edit mode has not yet stored its typed text in Cell.Value. Without
            // EndEdit, the last edit would be lost.
            dataGridView_Schaltmatrix.EndEdit();
            dataGridView_USB_Messgeräte.EndEdit();
            dataGridView_RS232_Messgeräte.EndEdit();

            try
            {
                Konfiguration.TestsystemHardware            = radioButton_HU.Checked;
                Konfiguration.Simulationsmodus_Messgeräte   = checkBox_Simulation_Messgeräte.Checked;
                Konfiguration.Barcode_scannen               = checkBox_Barcode_scannen.Checked;
                Konfiguration.Auto_Nummerierung             = checkBox_Auto_Nummerierung.Checked;
                Konfiguration.Messgeräte_freigeben          = checkBox_Messgeräte_freigeben.Checked;
                Konfiguration.Fehlerprotokoll               = checkBox_Fehlerprotokoll.Checked;
                Konfiguration.Prüfzeiterfassung             = checkBox_Prüfzeiterfassung.Checked;
                Konfiguration.Nullsetzen                    = checkBox_Nullsetzen.Checked;
                // Text that is not a number throws FormatException, which is caught below.
                // Settings already assigned above stay changed in Konfiguration, but the file is
                // not written.
                Konfiguration.Wartezeit_Nullsetzen          = Convert.ToInt32(textBox_Wartezeit_Nullsetzen.Text);
                // This needs exactly one character: "3" becomes the char '3', and an empty box
                // throws.
                Konfiguration.Nachkommastellen              = Convert.ToChar(textBox_Nachkommastellen.Text);
                Konfiguration.Firmenname                    = textBox_Firmenname.Text;

                for (int i = 0; i < 8; i++)
                {
                    DataGridViewRow Zeile = dataGridView_Schaltmatrix.Rows[i];
                    // The array entries are the same objects as Konfiguration's port fields, so
                    // this changes the ports that Konfiguration holds. Setting PortName on an open
                    // port throws InvalidOperationException.
                    serialPort_USB_Schaltmatrix[i].PortName     = Convert.ToString(Zeile.Cells[1].Value);
                    serialPort_USB_Schaltmatrix[i].BaudRate     = Convert.ToInt32(Zeile.Cells[2].Value);
                    // A null cell value converts to false.
                    Konfiguration.Simulationsmodus_uMatrix[i]   = Convert.ToBoolean(Zeile.Cells[3].Value);
                }

                for (int i = 0; i < 4; i++)
                {
                    DataGridViewRow Zeile = dataGridView_RS232_Messgeräte.Rows[i];
                    // Both grids are read by the same row index. A null USB type becomes an empty
                    // string.
                    Konfiguration.USB_Messgerät_Typ_[i]         = Convert.ToString(dataGridView_USB_Messgeräte.Rows[i].Cells[1].Value);
                    Konfiguration.RS232_Messgerätetyp_[i]       = Convert.ToChar(Zeile.Cells[1].Value);
                    Konfiguration.RS232_Messgerät_Portname_[i]  = Convert.ToString(Zeile.Cells[2].Value);
                    Konfiguration.RS232_Messgerät_Baudrate_[i]  = Convert.ToInt32(Zeile.Cells[3].Value);
                }

                Konfiguration.schreiben(Application.StartupPath + @"\CFG\System.cfg");

                // schreiben appends missing keys without noting their lines: read the file again,
                // so that the next "Speichern" replaces these lines instead of appending them twice.
                Form_Configmodul_Load(sender, e);
            }
            catch (SystemException exception)
            {
                // The form stays open with the edited values, so the user can correct them and
                // save again.
                MessageBox.Show(exception.Message, "Form_Configmodul System.cfg speichern");
            }
        }
    }
}
