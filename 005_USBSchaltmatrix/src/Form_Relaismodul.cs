using System;
using System.ComponentModel;
using System.Windows.Forms;
using uMatrixLIB;
namespace USB_Schaltmatrix
{
    public partial class Form_Relaismodul : Form
    {
        private IContainer components;
        private GroupBox Relais_Gruppe_1;
        private Button button_Relais3;
        private Button button_Relais2;
        private Button button_Relais1;
        private Button button_Relais4;
        private Button button_Relais8;
        private Button button_Relais7;
        private Button button_Relais6;
        private Button button_Relais5;
        /// <summary>
        /// groupBox7 holds only relays 57 to 60. Across the eight boxes there are 7 × 8 + 4 = 60
        /// relay buttons.
        /// </summary>
        private GroupBox groupBox7;
        private Button button_Relais57;
        private Button button_Relais58;
        private Button button_Relais59;
        private Button button_Relais60;
        private GroupBox groupBox1;
        private Button button_Relais9;
        private Button button_Relais10;
        private Button button_Relais11;
        private Button button_Relais12;
        private Button button_Relais13;
        private Button button_Relais14;
        private Button button_Relais15;
        private Button button_Relais16;
        private GroupBox groupBox2;
        private Button button_Relais17;
        private Button button_Relais18;
        private Button button_Relais19;
        private Button button_Relais20;
        private Button button_Relais21;
        private Button button_Relais22;
        private Button button_Relais23;
        private Button button_Relais24;
        private GroupBox groupBox3;
        private Button button_Relais25;
        private Button button_Relais26;
        private Button button_Relais27;
        private Button button_Relais28;
        private Button button_Relais29;
        private Button button_Relais30;
        private Button button_Relais31;
        private Button button_Relais32;
        private GroupBox groupBox4;
        private Button button_Relais33;
        private Button button_Relais34;
        private Button button_Relais35;
        private Button button_Relais36;
        private Button button_Relais37;
        private Button button_Relais38;
        private Button button_Relais39;
        private Button button_Relais40;
        private GroupBox groupBox5;
        private Button button_Relais41;
        private Button button_Relais42;
        private Button button_Relais43;
        private Button button_Relais44;
        private Button button_Relais45;
        private Button button_Relais46;
        private Button button_Relais47;
        private Button button_Relais48;
        private GroupBox groupBox6;
        private Button button_Relais49;
        private Button button_Relais50;
        private Button button_Relais51;
        private Button button_Relais52;
        private Button button_Relais53;
        private Button button_Relais54;
        private Button button_Relais55;
        private Button button_Relais56;
        /// <summary>
        /// Eight group buttons, as many as there are relay boxes.
        /// </summary>
        private Button button_Gruppe1;
        private Button button_Gruppe8;
        private Button button_Gruppe2;
        private Button button_Gruppe3;
        private Button button_Gruppe4;
        private Button button_Gruppe5;
        private Button button_Gruppe6;
        private Button button_Gruppe7;
        private Button button_Relais_aus;
        private TextBox textBox_COM_Port;
        private Button button_Connect;
        private TextBox textBox_COM_Baudrate;
        private Label label_Connection;
        private RadioButton radioButton_Bytemode_ein;
        private RadioButton radioButton_Bytemode_aus;
        private TextBox textBox_Gruppe1h;
        private TextBox textBox_Gruppe4h;
        private TextBox textBox_Gruppe3h;
        private TextBox textBox_Gruppe2h;
        private TextBox textBox_Gruppe1l;
        private Label label2;
        private Label label1;
        private Label label4;
        private Label label3;
        private TextBox textBox_Gruppe2l;
        private Label label5;
        private Label label6;
        private TextBox textBox_Gruppe3l;
        private Label label7;
        private Label label8;
        private TextBox textBox_Gruppe4l;
        private RadioButton radioButton1;
        private GroupBox groupBox8;
        private RadioButton radioButton8;
        private RadioButton radioButton7;
        private RadioButton radioButton6;
        private RadioButton radioButton5;
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private ToolTip toolTip_MatrixEinstellungen;
        private ToolTip toolTip_Relaisgruppen;

        /// <summary>
        /// Public field, false on a newly created form.
        /// </summary>
        public bool connected; //true, wenn uMatrix erfolgreich geöffnet wurde
        /// <summary>
        /// One h and one l value for each of groups 1 to 4, named like the textBox_GruppeNh/l
        /// fields. All start at 0.
        /// </summary>
        private int StatusGruppe1h, StatusGruppe1l, StatusGruppe2h, StatusGruppe2l, StatusGruppe3h, StatusGruppe3l, StatusGruppe4h, StatusGruppe4l;
        private Form_Hauptmenü parent;
        /// <summary>
        /// As a byte it holds 0 to 255. It is 0 until assigned.
        /// </summary>
        private byte matrix_nr; //welche Relaismatrix angeschlossen ist
        /// <summary>
        /// These settings are static: one value per process, shared by every instance of this form
        /// and kept after a form is closed. Until assigned, the ints are 0, the Booleans false and
        /// the strings null. Nachkommastellen is '\0' then, not the digit '0'.
        /// </summary>
        public static int Messgerät_Adresse;
        public static char Nachkommastellen;
        public static Boolean Logo;
        public static Boolean Nullsetzen;
        public static int Wartezeit_Nullsetzen;
        public static Boolean Zeiterfassung;
        public static Boolean Auto_Nummerierung;
        public static Boolean Erster_Messwert;
        public static Boolean IEEE_NoRemote;
        public static Boolean Fehlerprotokoll;
        public static Boolean Parameterformat;
        public static string Firmenname;
        public static string Messeinheit;

        /// <summary>
        /// disposing is true only for an explicit Dispose call, not from the finalizer, so the
        /// components container is touched only then. It is null when the designer created no
        /// container. base.Dispose runs in both cases to release the window handle and the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
