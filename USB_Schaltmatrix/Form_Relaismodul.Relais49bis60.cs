using System;
using System.Drawing;
using System.Windows.Forms;
using USB_Schaltmatrix_Bibliothek;


namespace USB_Schaltmatrix
 { 
  //Class Formular
public partial class Form_Relaismodul : Form
 {

  //Funktion CLICK-Ereignis Button_Relais_49
private void button_Relais49_Click( object sender, EventArgs e)
{
  //abfrage, ob Byte-Modus aktiv ist, wenn ja else-Zweig vollführen
if(Konfiguration.Bytemode == false) 
{
   //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais49.BackColor == Color.Gray)
 {
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // ReadChar returns the next character as an int, and 114 is the code of 'r'. This loop throws
 // away every other incoming character until the device echoes the reset command back. The wait
 // runs on the UI thread, so the form stays frozen until the echo arrives or the port's
 // ReadTimeout throws.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //STATUS ein
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");  
// The status command is sent only after the reset has been confirmed, so the two echoes cannot
// overlap. The loop waits for 115, the code of 's', and discards anything else received before it.
do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115);
  //Hintergrundfarbe ändern (orange)
 this.button_Relais49.BackColor = Color.OrangeRed;
 }
  //wenn Ausgang schon ein ist, dann zurücksetzen
else if(this.button_Relais49.BackColor == Color.OrangeRed)
  {
 //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // Switching off also starts with a confirmed reset. Each write is paired with its own wait, so
 // the next command goes out only after the previous echo has been read.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // The second reset has its own wait for 'r'. An 'r' left over from the first exchange would
 // satisfy this loop at once, so the two write-and-wait pairs must stay in this order.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //Hintergrundfarbe ändern (grau)
 this.button_Relais49.BackColor = Color.Gray;
  }
  //Relais-Befehl versenden
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("49" + "\r\n");
}

else //else-Zweig, wenn Byte-Modus aktiviert ist
{
  //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais49.BackColor == Color.Gray)
 {
   //Hintergrundfarbe ändern (orange)
 this.button_Relais49.BackColor = Color.OrangeRed;
    //Statuswert für Befehlsanalyse erhöhen
  this.StatusGruppe4l = this.StatusGruppe4l +1;
  }
  else if(this.button_Relais49.BackColor == Color.OrangeRed)
  {
    //Hintergrundfarbe ändern (ausgeschaltetis grau)
 this.button_Relais49.BackColor = Color.Gray;
  //Relais-Statuswert erniedrigen
 this.StatusGruppe4l = this.StatusGruppe4l -1;
}
  //USB-Befehl an Schaltmatrix senden
Relais.Karte_ansteuern(matrix_nr, 8, (byte)this.StatusGruppe4h, (byte)this.StatusGruppe4l);
  //Ausgang 8, Status-Byte high und low
  //change Textbox-Line
this.textBox_Gruppe4l.Text = this.StatusGruppe4l.ToString();
 //Sonderfall Gruppen ein- oder ausschalten
if(this.StatusGruppe4l == 255)  //Status ist "11111111"
{
  //wenn richtig, dann BackColor ändern
  this.button_Gruppe7.BackColor = Color.OrangeRed;
}
else
{
  // The group button reflects only the exact value 255, meaning all eight relays 49 to 56 are on.
  // Any smaller sum turns it gray. Example: 255 - 128 = 127 after relay 56 is switched off.
  this.button_Gruppe7.BackColor = Color.Gray;
}
}
}



  //Funktion CLICK-Ereignis Button_Relais_50
private void button_Relais50_Click( object sender, EventArgs e)
{
  //abfrage, ob Byte-Modus aktiv ist, wenn ja else-Zweig vollführen
if(Konfiguration.Bytemode == false) 
{
   //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais50.BackColor == Color.Gray)
 {
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // The loop waits for code 114 ('r'), the echo of the reset. Characters other than that echo are
 // consumed and lost.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //STATUS ein
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");  
// The loop waits for code 115 ('s'). The button turns OrangeRed only after this echo, so the color
// shows a relay the device has acknowledged.
do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115);
  //Hintergrundfarbe ändern (orange)
 this.button_Relais50.BackColor = Color.OrangeRed;
 }
  //wenn Ausgang schon ein ist, dann zurücksetzen
else if(this.button_Relais50.BackColor == Color.OrangeRed)
  {
 //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // The first reset of the switch-off sequence must be echoed before anything else is written.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // The second reset waits for its own 'r' echo. Only after it does the button go back to gray.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //Hintergrundfarbe ändern (grau)
 this.button_Relais50.BackColor = Color.Gray;
  }
  //Relais-Befehl versenden
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("50" + "\r\n");
}

else //else-Zweig, wenn Byte-Modus aktiviert ist
{
  //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais50.BackColor == Color.Gray)
 {
   //Hintergrundfarbe ändern (orange)
 this.button_Relais50.BackColor = Color.OrangeRed;
    //Statuswert für Befehlsanalyse erhöhen
  this.StatusGruppe4l =this.StatusGruppe4l+2;
  }
  else if(this.button_Relais50.BackColor == Color.OrangeRed)
  {
    //Hintergrundfarbe ändern (ausgeschaltetis grau)
 this.button_Relais50.BackColor = Color.Gray;
  //Relais-Statuswert erniedrigen
 this.StatusGruppe4l = this.StatusGruppe4l -2;
}
  //USB-Befehl an Schaltmatrix senden
Relais.Karte_ansteuern(matrix_nr, 8, (byte)this.StatusGruppe4h, (byte)this.StatusGruppe4l);
  //Ausgang 8, Status-Byte high und low
  //change Textbox-Line
this.textBox_Gruppe4l.Text = this.StatusGruppe4l.ToString();
 //Sonderfall Gruppen ein- oder ausschalten
if(this.StatusGruppe4l == 255)  //Status ist "11111111"
{
  //wenn richtig, dann BackColor ändern
  this.button_Gruppe7.BackColor = Color.OrangeRed;
}
else
{
  // Relay 50 carries weight 2 in StatusGruppe4l. Example: relays 49 and 50 on give 1 + 2 = 3,
  // which is not 255, so the group button stays gray.
  this.button_Gruppe7.BackColor = Color.Gray;
}
}
}



  //Funktion CLICK-Ereignis Button_Relais_51
private void button_Relais51_Click( object sender, EventArgs e)
{
  //abfrage, ob Byte-Modus aktiv ist, wenn ja else-Zweig vollführen
if(Konfiguration.Bytemode == false) 
{
   //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais51.BackColor == Color.Gray)
 {
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // The loop blocks until the reset is echoed as code 114. The relay number written after the
 // branch goes out only once both echoes of the chosen path have been read.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //STATUS ein
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");  
// The loop waits for the status echo, code 115, before the color changes.
do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115);
  //Hintergrundfarbe ändern (orange)
 this.button_Relais51.BackColor = Color.OrangeRed;
 }
  //wenn Ausgang schon ein ist, dann zurücksetzen
else if(this.button_Relais51.BackColor == Color.OrangeRed)
  {
 //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the first reset of the switch-off path.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the second reset before the button turns gray.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //Hintergrundfarbe ändern (grau)
 this.button_Relais51.BackColor = Color.Gray;
  }
  //Relais-Befehl versenden
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("51" + "\r\n");
}

else //else-Zweig, wenn Byte-Modus aktiviert ist
{
  //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais51.BackColor == Color.Gray)
 {
   //Hintergrundfarbe ändern (orange)
 this.button_Relais51.BackColor = Color.OrangeRed;
    //Statuswert für Befehlsanalyse erhöhen
  this.StatusGruppe4l =this.StatusGruppe4l+4;
  }
  else if(this.button_Relais51.BackColor == Color.OrangeRed)
  {
    //Hintergrundfarbe ändern (ausgeschaltetis grau)
 this.button_Relais51.BackColor = Color.Gray;
  //Relais-Statuswert erniedrigen
 this.StatusGruppe4l = this.StatusGruppe4l -4;
}
  //USB-Befehl an Schaltmatrix senden
Relais.Karte_ansteuern(matrix_nr, 8, (byte)this.StatusGruppe4h, (byte)this.StatusGruppe4l);
  //Ausgang 8, Status-Byte high und low
  //change Textbox-Line
this.textBox_Gruppe4l.Text = this.StatusGruppe4l.ToString();
 //Sonderfall Gruppen ein- oder ausschalten
if(this.StatusGruppe4l == 255)  //Status ist "11111111"
{
  //wenn richtig, dann BackColor ändern
  this.button_Gruppe7.BackColor = Color.OrangeRed;
}
else
{
  // Relay 51 carries weight 4 (bit 2). Example: relays 49 and 51 on give 1 + 4 = 5.
  this.button_Gruppe7.BackColor = Color.Gray;
}
}
}



  //Funktion CLICK-Ereignis Button_Relais_52
private void button_Relais52_Click( object sender, EventArgs e)
{
  //abfrage, ob Byte-Modus aktiv ist, wenn ja else-Zweig vollführen
if(Konfiguration.Bytemode == false) 
{
   //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais52.BackColor == Color.Gray)
 {
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // Code 114 is the 'r' echo. If the device never sends it, this click handler never returns.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //STATUS ein
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");  
// Code 115 is the 's' echo, which confirms the status command.
do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115);
  //Hintergrundfarbe ändern (orange)
 this.button_Relais52.BackColor = Color.OrangeRed;
 }
  //wenn Ausgang schon ein ist, dann zurücksetzen
else if(this.button_Relais52.BackColor == Color.OrangeRed)
  {
 //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the first reset while switching off.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the second reset while switching off.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //Hintergrundfarbe ändern (grau)
 this.button_Relais52.BackColor = Color.Gray;
  }
  //Relais-Befehl versenden
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("52" + "\r\n");
}

else //else-Zweig, wenn Byte-Modus aktiviert ist
{
  //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais52.BackColor == Color.Gray)
 {
   //Hintergrundfarbe ändern (orange)
 this.button_Relais52.BackColor = Color.OrangeRed;
    //Statuswert für Befehlsanalyse erhöhen
  this.StatusGruppe4l =this.StatusGruppe4l +8;
  }
  else if(this.button_Relais52.BackColor == Color.OrangeRed)
  {
    //Hintergrundfarbe ändern (ausgeschaltetis grau)
 this.button_Relais52.BackColor = Color.Gray;
  //Relais-Statuswert erniedrigen
 this.StatusGruppe4l = this.StatusGruppe4l -8;
}
  //USB-Befehl an Schaltmatrix senden
Relais.Karte_ansteuern(matrix_nr, 8, (byte)this.StatusGruppe4h, (byte)this.StatusGruppe4l);
  //Ausgang 8, Status-Byte high und low
  //change Textbox-Line
this.textBox_Gruppe4l.Text = this.StatusGruppe4l.ToString();
 //Sonderfall Gruppen ein- oder ausschalten
if(this.StatusGruppe4l == 255)  //Status ist "11111111"
{
  //wenn richtig, dann BackColor ändern
  this.button_Gruppe7.BackColor = Color.OrangeRed;
}
else
{
  // Relay 52 carries weight 8 (bit 3). The sum is correct only if the button color and the counter
  // were changed together on every click. A color set anywhere else would make the count drift
  // from 255.
  this.button_Gruppe7.BackColor = Color.Gray;
}
}
}



  //Funktion CLICK-Ereignis Button_Relais_53
private void button_Relais53_Click( object sender, EventArgs e)
{
  //abfrage, ob Byte-Modus aktiv ist, wenn ja else-Zweig vollführen
if(Konfiguration.Bytemode == false) 
{
   //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais53.BackColor == Color.Gray)
 {
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // The loop waits for the reset echo, code 114.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //STATUS ein
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");  
// The loop waits for the status echo, code 115.
do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115);
  //Hintergrundfarbe ändern (orange)
 this.button_Relais53.BackColor = Color.OrangeRed;
 }
  //wenn Ausgang schon ein ist, dann zurücksetzen
else if(this.button_Relais53.BackColor == Color.OrangeRed)
  {
 //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the first reset.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the second reset.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //Hintergrundfarbe ändern (grau)
 this.button_Relais53.BackColor = Color.Gray;
  }
  //Relais-Befehl versenden
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("53" + "\r\n");
}

else //else-Zweig, wenn Byte-Modus aktiviert ist
{
  //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais53.BackColor == Color.Gray)
 {
   //Hintergrundfarbe ändern (orange)
 this.button_Relais53.BackColor = Color.OrangeRed;
    //Statuswert für Befehlsanalyse erhöhen
  this.StatusGruppe4l =this.StatusGruppe4l +16;
  }
  else if(this.button_Relais53.BackColor == Color.OrangeRed)
  {
    //Hintergrundfarbe ändern (ausgeschaltetis grau)
 this.button_Relais53.BackColor = Color.Gray;
  //Relais-Statuswert erniedrigen
 this.StatusGruppe4l = this.StatusGruppe4l -16;
}
  //USB-Befehl an Schaltmatrix senden
Relais.Karte_ansteuern(matrix_nr, 8, (byte)this.StatusGruppe4h, (byte)this.StatusGruppe4l);
  //Ausgang 8, Status-Byte high und low
  //change Textbox-Line
this.textBox_Gruppe4l.Text = this.StatusGruppe4l.ToString();
 //Sonderfall Gruppen ein- oder ausschalten
if(this.StatusGruppe4l == 255)  //Status ist "11111111"
{
  //wenn richtig, dann BackColor ändern
  this.button_Gruppe7.BackColor = Color.OrangeRed;
}
else
{
  // Relay 53 carries weight 16 (bit 4). Example: relays 53, 54, 55 and 56 on give 16 + 32 + 64 +
  // 128 = 240.
  this.button_Gruppe7.BackColor = Color.Gray;
}
}
}



  //Funktion CLICK-Ereignis Button_Relais_54
private void button_Relais54_Click( object sender, EventArgs e)
{
  //abfrage, ob Byte-Modus aktiv ist, wenn ja else-Zweig vollführen
if(Konfiguration.Bytemode == false) 
{
   //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais54.BackColor == Color.Gray)
 {
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // The loop waits for the reset echo, code 114.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //STATUS ein
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");  
// The loop waits for the status echo, code 115.
do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115);
  //Hintergrundfarbe ändern (orange)
 this.button_Relais54.BackColor = Color.OrangeRed;
 }
  //wenn Ausgang schon ein ist, dann zurücksetzen
else if(this.button_Relais54.BackColor == Color.OrangeRed)
  {
 //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the first reset.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the second reset.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //Hintergrundfarbe ändern (grau)
 this.button_Relais54.BackColor = Color.Gray;
  }
  //Relais-Befehl versenden
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("54" + "\r\n");
}

else //else-Zweig, wenn Byte-Modus aktiviert ist
{
  //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais54.BackColor == Color.Gray)
 {
   //Hintergrundfarbe ändern (orange)
 this.button_Relais54.BackColor = Color.OrangeRed;
    //Statuswert für Befehlsanalyse erhöhen
  this.StatusGruppe4l =this.StatusGruppe4l +32;
  }
  else if(this.button_Relais54.BackColor == Color.OrangeRed)
  {
    //Hintergrundfarbe ändern (ausgeschaltetis grau)
 this.button_Relais54.BackColor = Color.Gray;
  //Relais-Statuswert erniedrigen
 this.StatusGruppe4l = this.StatusGruppe4l -32;
}
  //USB-Befehl an Schaltmatrix senden
Relais.Karte_ansteuern(matrix_nr, 8, (byte)this.StatusGruppe4h, (byte)this.StatusGruppe4l);
  //Ausgang 8, Status-Byte high und low
  //change Textbox-Line
this.textBox_Gruppe4l.Text = this.StatusGruppe4l.ToString();
 //Sonderfall Gruppen ein- oder ausschalten
if(this.StatusGruppe4l == 255)  //Status ist "11111111"
{
  //wenn richtig, dann BackColor ändern
  this.button_Gruppe7.BackColor = Color.OrangeRed;
}
else
{
  // Relay 54 carries weight 32 (bit 5) of the low group.
  this.button_Gruppe7.BackColor = Color.Gray;
}
}
}



  //Funktion CLICK-Ereignis Button_Relais_55
private void button_Relais55_Click( object sender, EventArgs e)
{
  //abfrage, ob Byte-Modus aktiv ist, wenn ja else-Zweig vollführen
if(Konfiguration.Bytemode == false) 
{
   //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais55.BackColor == Color.Gray)
 {
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // The loop waits for the reset echo, code 114.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //STATUS ein
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");  
// The loop waits for the status echo, code 115.
do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115);
  //Hintergrundfarbe ändern (orange)
 this.button_Relais55.BackColor = Color.OrangeRed;
 }
  //wenn Ausgang schon ein ist, dann zurücksetzen
else if(this.button_Relais55.BackColor == Color.OrangeRed)
  {
 //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the first reset.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the second reset.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //Hintergrundfarbe ändern (grau)
 this.button_Relais55.BackColor = Color.Gray;
  }
  //Relais-Befehl versenden
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("55" + "\r\n");
}

else //else-Zweig, wenn Byte-Modus aktiviert ist
{
  //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais55.BackColor == Color.Gray)
 {
   //Hintergrundfarbe ändern (orange)
 this.button_Relais55.BackColor = Color.OrangeRed;
    //Statuswert für Befehlsanalyse erhöhen
  this.StatusGruppe4l =this.StatusGruppe4l +64;
  }
  else if(this.button_Relais55.BackColor == Color.OrangeRed)
  {
    //Hintergrundfarbe ändern (ausgeschaltetis grau)
 this.button_Relais55.BackColor = Color.Gray;
  //Relais-Statuswert erniedrigen
 this.StatusGruppe4l = this.StatusGruppe4l -64;
}
  //USB-Befehl an Schaltmatrix senden
Relais.Karte_ansteuern(matrix_nr, 8, (byte)this.StatusGruppe4h, (byte)this.StatusGruppe4l);
  //Ausgang 8, Status-Byte high und low
  //change Textbox-Line
this.textBox_Gruppe4l.Text = this.StatusGruppe4l.ToString();
 //Sonderfall Gruppen ein- oder ausschalten
if(this.StatusGruppe4l == 255)  //Status ist "11111111"
{
  //wenn richtig, dann BackColor ändern
  this.button_Gruppe7.BackColor = Color.OrangeRed;
}
else
{
  // Relay 55 carries weight 64 (bit 6). Example: 255 - 64 = 191 leaves the group button gray.
  this.button_Gruppe7.BackColor = Color.Gray;
}
}
}



  //Funktion CLICK-Ereignis Button_Relais_56
private void button_Relais56_Click( object sender, EventArgs e)
{
  //abfrage, ob Byte-Modus aktiv ist, wenn ja else-Zweig vollführen
if(Konfiguration.Bytemode == false) 
{
   //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais56.BackColor == Color.Gray)
 {
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // The loop waits for the reset echo, code 114.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //STATUS ein
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");  
// The loop waits for the status echo, code 115.
do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115);
  //Hintergrundfarbe ändern (orange)
 this.button_Relais56.BackColor = Color.OrangeRed;
 }
  //wenn Ausgang schon ein ist, dann zurücksetzen
else if(this.button_Relais56.BackColor == Color.OrangeRed)
  {
 //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the first reset.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the second reset.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //Hintergrundfarbe ändern (grau)
 this.button_Relais56.BackColor = Color.Gray;
  }
  //Relais-Befehl versenden
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("56" + "\r\n");
}

else //else-Zweig, wenn Byte-Modus aktiviert ist
{
  //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais56.BackColor == Color.Gray)
 {
   //Hintergrundfarbe ändern (orange)
 this.button_Relais56.BackColor = Color.OrangeRed;
    //Statuswert für Befehlsanalyse erhöhen
  this.StatusGruppe4l =this.StatusGruppe4l +128;
  }
  else if(this.button_Relais56.BackColor == Color.OrangeRed)
  {
    //Hintergrundfarbe ändern (ausgeschaltetis grau)
 this.button_Relais56.BackColor = Color.Gray;
  //Relais-Statuswert erniedrigen
 this.StatusGruppe4l = this.StatusGruppe4l -128;
}
  //USB-Befehl an Schaltmatrix senden
Relais.Karte_ansteuern(matrix_nr, 8, (byte)this.StatusGruppe4h, (byte)this.StatusGruppe4l);
  //Ausgang 8, Status-Byte high und low
  //change Textbox-Line
this.textBox_Gruppe4l.Text = this.StatusGruppe4l.ToString();
 //Sonderfall Gruppen ein- oder ausschalten
if(this.StatusGruppe4l == 255)  //Status ist "11111111"
{
  //wenn richtig, dann BackColor ändern
  this.button_Gruppe7.BackColor = Color.OrangeRed;
}
else
{
  // Relay 56 carries the top weight 128 (bit 7). Only with all eight bits set does the sum reach
  // 255 = 1 + 2 + 4 + 8 + 16 + 32 + 64 + 128.
  this.button_Gruppe7.BackColor = Color.Gray;
}
}
}



  //Funktion CLICK-Ereignis Button_Relais_57
private void button_Relais57_Click( object sender, EventArgs e)
{
  //abfrage, ob Byte-Modus aktiv ist, wenn ja else-Zweig vollführen
if(Konfiguration.Bytemode == false) 
{
   //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais57.BackColor == Color.Gray)
 {
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // The loop waits for the reset echo, code 114.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //STATUS ein
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");  
// The loop waits for the status echo, code 115.
do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115);
  //Hintergrundfarbe ändern (orange)
 this.button_Relais57.BackColor = Color.OrangeRed;
 }
  //wenn Ausgang schon ein ist, dann zurücksetzen
else if(this.button_Relais57.BackColor == Color.OrangeRed)
  {
 //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the first reset.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the second reset.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //Hintergrundfarbe ändern (grau)
 this.button_Relais57.BackColor = Color.Gray;
  }
  //Relais-Befehl versenden
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("57" + "\r\n");
}

else //else-Zweig, wenn Byte-Modus aktiviert ist
{
  //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais57.BackColor == Color.Gray)
 {
   //Hintergrundfarbe ändern (orange)
 this.button_Relais57.BackColor = Color.OrangeRed;
    //Statuswert für Befehlsanalyse erhöhen
  this.StatusGruppe4h=this.StatusGruppe4h+1;
  }
  else if(this.button_Relais57.BackColor == Color.OrangeRed)
  {
    //Hintergrundfarbe ändern (ausgeschaltetis grau)
 this.button_Relais57.BackColor = Color.Gray;
  //Relais-Statuswert erniedrigen
 this.StatusGruppe4h = this.StatusGruppe4h-1;
}
  //USB-Befehl an Schaltmatrix senden
Relais.Karte_ansteuern(matrix_nr, 8, (byte)this.StatusGruppe4h, (byte)this.StatusGruppe4l);
  //Ausgang 8, Status-Byte high und low
  //change Textbox-Line
this.textBox_Gruppe4h.Text = this.StatusGruppe4h.ToString();
 //Sonderfall Gruppen ein- oder ausschalten
if(this.StatusGruppe4h == 15)  //Status ist "1111"
{
  //wenn richtig, dann BackColor ändern
  this.button_Gruppe8.BackColor = Color.OrangeRed;
}
else
{
  // Relays 57 to 60 form a separate four-bit counter, StatusGruppe4h, that starts again at weight
  // 1. Its all-on value is 15 = 1 + 2 + 4 + 8, not 255, and it drives button_Gruppe8.
  this.button_Gruppe8.BackColor = Color.Gray;
}
}
}



  //Funktion CLICK-Ereignis Button_Relais_58
private void button_Relais58_Click( object sender, EventArgs e)
{
  //abfrage, ob Byte-Modus aktiv ist, wenn ja else-Zweig vollführen
if(Konfiguration.Bytemode == false) 
{
   //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais58.BackColor == Color.Gray)
 {
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // The loop waits for the reset echo, code 114.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //STATUS ein
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");  
// The loop waits for the status echo, code 115.
do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115);
  //Hintergrundfarbe ändern (orange)
 this.button_Relais58.BackColor = Color.OrangeRed;
 }
  //wenn Ausgang schon ein ist, dann zurücksetzen
else if(this.button_Relais58.BackColor == Color.OrangeRed)
  {
 //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the first reset.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the second reset.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //Hintergrundfarbe ändern (grau)
 this.button_Relais58.BackColor = Color.Gray;
  }
  //Relais-Befehl versenden
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("58" + "\r\n");
}

else //else-Zweig, wenn Byte-Modus aktiviert ist
{
  //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais58.BackColor == Color.Gray)
 {
   //Hintergrundfarbe ändern (orange)
 this.button_Relais58.BackColor = Color.OrangeRed;
    //Statuswert für Befehlsanalyse erhöhen
  this.StatusGruppe4h=this.StatusGruppe4h+2;
  }
  else if(this.button_Relais58.BackColor == Color.OrangeRed)
  {
    //Hintergrundfarbe ändern (ausgeschaltetis grau)
 this.button_Relais58.BackColor = Color.Gray;
  //Relais-Statuswert erniedrigen
 this.StatusGruppe4h = this.StatusGruppe4h-2;
}
  //USB-Befehl an Schaltmatrix senden
Relais.Karte_ansteuern(matrix_nr, 8, (byte)this.StatusGruppe4h, (byte)this.StatusGruppe4l);
  //Ausgang 8, Status-Byte high und low
  //change Textbox-Line
this.textBox_Gruppe4h.Text = this.StatusGruppe4h.ToString();
 //Sonderfall Gruppen ein- oder ausschalten
if(this.StatusGruppe4h == 15)  //Status ist "1111"
{
  //wenn richtig, dann BackColor ändern
  this.button_Gruppe8.BackColor = Color.OrangeRed;
}
else
{
  // Relay 58 carries weight 2 in the high group. Example: relays 57 and 58 on give 3, which is not
  // 15, so button_Gruppe8 stays gray.
  this.button_Gruppe8.BackColor = Color.Gray;
}
}
}



  //Funktion CLICK-Ereignis Button_Relais_59
private void button_Relais59_Click( object sender, EventArgs e)
{
  //abfrage, ob Byte-Modus aktiv ist, wenn ja else-Zweig vollführen
if(Konfiguration.Bytemode == false) 
{
   //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais59.BackColor == Color.Gray)
 {
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // The loop waits for the reset echo, code 114.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //STATUS ein
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");  
// The loop waits for the status echo, code 115.
do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115);
  //Hintergrundfarbe ändern (orange)
 this.button_Relais59.BackColor = Color.OrangeRed;
 }
  //wenn Ausgang schon ein ist, dann zurücksetzen
else if(this.button_Relais59.BackColor == Color.OrangeRed)
  {
 //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the first reset.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the second reset.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //Hintergrundfarbe ändern (grau)
 this.button_Relais59.BackColor = Color.Gray;
  }
  //Relais-Befehl versenden
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("59" + "\r\n");
}

else //else-Zweig, wenn Byte-Modus aktiviert ist
{
  //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais59.BackColor == Color.Gray)
 {
   //Hintergrundfarbe ändern (orange)
 this.button_Relais59.BackColor = Color.OrangeRed;
    //Statuswert für Befehlsanalyse erhöhen
  this.StatusGruppe4h=this.StatusGruppe4h+4;
  }
  else if(this.button_Relais59.BackColor == Color.OrangeRed)
  {
    //Hintergrundfarbe ändern (ausgeschaltetis grau)
 this.button_Relais59.BackColor = Color.Gray;
  //Relais-Statuswert erniedrigen
 this.StatusGruppe4h = this.StatusGruppe4h-4;
}
  //USB-Befehl an Schaltmatrix senden
Relais.Karte_ansteuern(matrix_nr, 8, (byte)this.StatusGruppe4h, (byte)this.StatusGruppe4l);
  //Ausgang 8, Status-Byte high und low
  //change Textbox-Line
this.textBox_Gruppe4h.Text = this.StatusGruppe4h.ToString();
 //Sonderfall Gruppen ein- oder ausschalten
if(this.StatusGruppe4h == 15)  //Status ist "1111"
{
  //wenn richtig, dann BackColor ändern
  this.button_Gruppe8.BackColor = Color.OrangeRed;
}
else
{
  // Relay 59 carries weight 4 in the high group. Example: 15 - 4 = 11 after relay 59 is switched
  // off.
  this.button_Gruppe8.BackColor = Color.Gray;
}
}
}



  //Funktion CLICK-Ereignis Button_Relais_60
private void button_Relais60_Click( object sender, EventArgs e)
{
  //abfrage, ob Byte-Modus aktiv ist, wenn ja else-Zweig vollführen
if(Konfiguration.Bytemode == false) 
{
   //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais60.BackColor == Color.Gray)
 {
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // The loop waits for the reset echo, code 114.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //STATUS ein
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("s");  
// The loop waits for the status echo, code 115.
do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 115);
  //Hintergrundfarbe ändern (orange)
 this.button_Relais60.BackColor = Color.OrangeRed;
 }
  //wenn Ausgang schon ein ist, dann zurücksetzen
else if(this.button_Relais60.BackColor == Color.OrangeRed)
  {
 //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the first reset.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //RESET aus
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("r");
 // This wait confirms the second reset.
 do
 {
  //Überprüfen, ob Befehl bestätigt wird
 } while(Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar() != 114);
  //Hintergrundfarbe ändern (grau)
 this.button_Relais60.BackColor = Color.Gray;
  }
  //Relais-Befehl versenden
Konfiguration.serialPort_USB_Schaltmatrix_1.Write("60" + "\r\n");
}

else //else-Zweig, wenn Byte-Modus aktiviert ist
{
  //abfrage, ob Button aus ist, wenn ja dann einschalten
 if(this.button_Relais60.BackColor == Color.Gray)
 {
   //Hintergrundfarbe ändern (orange)
 this.button_Relais60.BackColor = Color.OrangeRed;
    //Statuswert für Befehlsanalyse erhöhen
  this.StatusGruppe4h=this.StatusGruppe4h+8;
  }
  else if(this.button_Relais60.BackColor == Color.OrangeRed)
  {
    //Hintergrundfarbe ändern (ausgeschaltetis grau)
 this.button_Relais60.BackColor = Color.Gray;
  //Relais-Statuswert erniedrigen
 this.StatusGruppe4h = this.StatusGruppe4h-8;
}
  //USB-Befehl an Schaltmatrix senden
Relais.Karte_ansteuern(matrix_nr, 8, (byte)this.StatusGruppe4h, (byte)this.StatusGruppe4l);
  //Ausgang 8, Status-Byte high und low
  //change Textbox-Line
this.textBox_Gruppe4h.Text = this.StatusGruppe4h.ToString();
 //Sonderfall Gruppen ein- oder ausschalten
if(this.StatusGruppe4h == 15)  //Status ist "1111"
{
  //wenn richtig, dann BackColor ändern
  this.button_Gruppe8.BackColor = Color.OrangeRed;
}
else
{
  // Relay 60 carries weight 8, the highest bit of the four-relay group. The textbox shows the
  // decimal sum, between 0 and 15.
  this.button_Gruppe8.BackColor = Color.Gray;
}
}
}

}
}
