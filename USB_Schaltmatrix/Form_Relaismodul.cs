/*
 * Declares the fields of a partial form class: per-instance connection flag, group status values,
 * a Form_Hauptmenü reference and matrix number, plus static settings shared by every instance.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace USB_Schaltmatrix
{
    public partial class Form_Relaismodul : Form
    {

        public bool connected; //true, wenn uMatrix erfolgreich geöffnet wurde
        /// <summary>
        /// Four groups, each with an h and an l value; without initializers they all start at 0.
        /// </summary>
        private int StatusGruppe1h, StatusGruppe1l, StatusGruppe2h, StatusGruppe2l, StatusGruppe3h, StatusGruppe3l, StatusGruppe4h, StatusGruppe4l;
        private Form_Hauptmenü parent;
        private byte matrix_nr; //welche Relaismatrix angeschlossen ist
        /// <summary>
        /// Static fields are shared by all instances and start at their defaults (0, '\0', false,
        /// null) until assigned.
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

    }
}
