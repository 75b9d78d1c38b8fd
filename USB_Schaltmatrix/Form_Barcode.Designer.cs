namespace USB_Schaltmatrix
{
    partial class Form_Barcode
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Barcode));
            this.textBox_Prüfprogramm = new System.Windows.Forms.TextBox();
            this.button_Barcode_OK = new System.Windows.Forms.Button();
            this.button_Barcode_Cancel = new System.Windows.Forms.Button();
            this.radioButton_Protokoll_ein = new System.Windows.Forms.RadioButton();
            this.radioButton_Protokoll_aus = new System.Windows.Forms.RadioButton();
            this.textBox_Protokoll = new System.Windows.Forms.TextBox();
            this.groupBox_Prüfprogramm = new System.Windows.Forms.GroupBox();
            this.textBox_PRF_Pfad = new System.Windows.Forms.TextBox();
            this.checkBox_Einzelbefehl = new System.Windows.Forms.CheckBox();
            this.checkBox_Einzelprüfschritt = new System.Windows.Forms.CheckBox();
            this.button_Prüfprogramm_öffnen = new System.Windows.Forms.Button();
            this.groupBox_Prüfprotokoll = new System.Windows.Forms.GroupBox();
            this.button_ProtokollPfad = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox_Protokoll_Erweiterung = new System.Windows.Forms.CheckBox();
            this.textBox_Prüflosnummer = new System.Windows.Forms.TextBox();
            this.textBox_Prüfernummer = new System.Windows.Forms.TextBox();
            this.groupBox_Barcode = new System.Windows.Forms.GroupBox();
            this.textBox_Barcode = new System.Windows.Forms.TextBox();
            this.checkBox_Barcode_erzwingen = new System.Windows.Forms.CheckBox();
            this.groupBox_Nummerierung = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_Schrittweite = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox_AutoNummer = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Laufende_Nummer = new System.Windows.Forms.TextBox();
            this.textBox_Nummerierung = new System.Windows.Forms.TextBox();
            this.radioButton_Nummerierung_ein = new System.Windows.Forms.RadioButton();
            this.radioButton_Nummerierung_aus = new System.Windows.Forms.RadioButton();
            this.groupBox_Parameter = new System.Windows.Forms.GroupBox();
            this.textBox_Parameter = new System.Windows.Forms.TextBox();
            this.groupBox_Sprungziel = new System.Windows.Forms.GroupBox();
            this.textBox_Sprungziel = new System.Windows.Forms.TextBox();
            this.toolTip_Barcode = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_Prüfprogramm = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_Nummerierung = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_Prüfprotokoll = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_Start = new System.Windows.Forms.ToolTip(this.components);
            this.button_PrüfprogrammEditieren = new System.Windows.Forms.Button();
            this.textBox_ProtokollPfad = new System.Windows.Forms.TextBox();
            this.groupBox_Prüfprogramm.SuspendLayout();
            this.groupBox_Prüfprotokoll.SuspendLayout();
            this.groupBox_Barcode.SuspendLayout();
            this.groupBox_Nummerierung.SuspendLayout();
            this.groupBox_Parameter.SuspendLayout();
            this.groupBox_Sprungziel.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_Prüfprogramm
            // 
            this.textBox_Prüfprogramm.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Prüfprogramm.Location = new System.Drawing.Point(8, 44);
            this.textBox_Prüfprogramm.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Prüfprogramm.Name = "textBox_Prüfprogramm";
            this.textBox_Prüfprogramm.Size = new System.Drawing.Size(279, 29);
            this.textBox_Prüfprogramm.TabIndex = 4;
            this.textBox_Prüfprogramm.TextChanged += new System.EventHandler(this.textBox_Prüfprogramm_TextChanged);
            this.textBox_Prüfprogramm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Prüfprogramm_KeyPress);
            this.textBox_Prüfprogramm.Leave += new System.EventHandler(this.textBox_Prüfprogramm_Leave);
            this.textBox_Prüfprogramm.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_Prüfprogramm_MouseDoubleClick);
            // 
            // button_Barcode_OK
            // 
            this.button_Barcode_OK.BackgroundImage = global::USB_Schaltmatrix.Properties.Resources.verlauf;
            this.button_Barcode_OK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Barcode_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Barcode_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Barcode_OK.Location = new System.Drawing.Point(98, 501);
            this.button_Barcode_OK.Margin = new System.Windows.Forms.Padding(7, 2, 7, 2);
            this.button_Barcode_OK.Name = "button_Barcode_OK";
            this.button_Barcode_OK.Size = new System.Drawing.Size(167, 46);
            this.button_Barcode_OK.TabIndex = 20;
            this.button_Barcode_OK.Text = "Starten";
            this.button_Barcode_OK.UseVisualStyleBackColor = true;
            this.button_Barcode_OK.Click += new System.EventHandler(this.button_Barcode_OK_Click);
            // 
            // button_Barcode_Cancel
            // 
            this.button_Barcode_Cancel.BackgroundImage = global::USB_Schaltmatrix.Properties.Resources.verlauf;
            this.button_Barcode_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Barcode_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Barcode_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Barcode_Cancel.Location = new System.Drawing.Point(274, 512);
            this.button_Barcode_Cancel.Margin = new System.Windows.Forms.Padding(2);
            this.button_Barcode_Cancel.Name = "button_Barcode_Cancel";
            this.button_Barcode_Cancel.Size = new System.Drawing.Size(71, 24);
            this.button_Barcode_Cancel.TabIndex = 21;
            this.button_Barcode_Cancel.Text = "Abbrechen";
            this.button_Barcode_Cancel.UseVisualStyleBackColor = true;
            this.button_Barcode_Cancel.Click += new System.EventHandler(this.button_Barcode_Cancel_Click);
            // 
            // radioButton_Protokoll_ein
            // 
            this.radioButton_Protokoll_ein.AutoSize = true;
            this.radioButton_Protokoll_ein.Location = new System.Drawing.Point(21, 16);
            this.radioButton_Protokoll_ein.Name = "radioButton_Protokoll_ein";
            this.radioButton_Protokoll_ein.Size = new System.Drawing.Size(40, 17);
            this.radioButton_Protokoll_ein.TabIndex = 10;
            this.radioButton_Protokoll_ein.TabStop = true;
            this.radioButton_Protokoll_ein.Text = "Ein";
            this.radioButton_Protokoll_ein.UseVisualStyleBackColor = true;
            this.radioButton_Protokoll_ein.CheckedChanged += new System.EventHandler(this.radioButton_Protokoll_ein_CheckedChanged);
            // 
            // radioButton_Protokoll_aus
            // 
            this.radioButton_Protokoll_aus.AutoSize = true;
            this.radioButton_Protokoll_aus.Checked = true;
            this.radioButton_Protokoll_aus.Location = new System.Drawing.Point(67, 16);
            this.radioButton_Protokoll_aus.Name = "radioButton_Protokoll_aus";
            this.radioButton_Protokoll_aus.Size = new System.Drawing.Size(43, 17);
            this.radioButton_Protokoll_aus.TabIndex = 10;
            this.radioButton_Protokoll_aus.TabStop = true;
            this.radioButton_Protokoll_aus.Text = "Aus";
            this.radioButton_Protokoll_aus.UseVisualStyleBackColor = true;
            // 
            // textBox_Protokoll
            // 
            this.textBox_Protokoll.Enabled = false;
            this.textBox_Protokoll.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Protokoll.Location = new System.Drawing.Point(8, 60);
            this.textBox_Protokoll.Name = "textBox_Protokoll";
            this.textBox_Protokoll.Size = new System.Drawing.Size(279, 29);
            this.textBox_Protokoll.TabIndex = 11;
            this.textBox_Protokoll.TextChanged += new System.EventHandler(this.textBox_Protokoll_TextChanged);
            this.textBox_Protokoll.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_Protokoll_MouseDoubleClick);
            // 
            // groupBox_Prüfprogramm
            // 
            this.groupBox_Prüfprogramm.Controls.Add(this.textBox_PRF_Pfad);
            this.groupBox_Prüfprogramm.Controls.Add(this.checkBox_Einzelbefehl);
            this.groupBox_Prüfprogramm.Controls.Add(this.checkBox_Einzelprüfschritt);
            this.groupBox_Prüfprogramm.Controls.Add(this.button_Prüfprogramm_öffnen);
            this.groupBox_Prüfprogramm.Controls.Add(this.textBox_Prüfprogramm);
            this.groupBox_Prüfprogramm.Location = new System.Drawing.Point(18, 90);
            this.groupBox_Prüfprogramm.Name = "groupBox_Prüfprogramm";
            this.groupBox_Prüfprogramm.Size = new System.Drawing.Size(330, 129);
            this.groupBox_Prüfprogramm.TabIndex = 1;
            this.groupBox_Prüfprogramm.TabStop = false;
            this.groupBox_Prüfprogramm.Text = "Prüfprogramm";
            // 
            // textBox_PRF_Pfad
            // 
            this.textBox_PRF_Pfad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.textBox_PRF_Pfad.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_PRF_Pfad.Enabled = false;
            this.textBox_PRF_Pfad.Location = new System.Drawing.Point(9, 22);
            this.textBox_PRF_Pfad.Name = "textBox_PRF_Pfad";
            this.textBox_PRF_Pfad.Size = new System.Drawing.Size(312, 13);
            this.textBox_PRF_Pfad.TabIndex = 24;
            this.textBox_PRF_Pfad.Text = "PRF SPEICHERORT";
            // 
            // checkBox_Einzelbefehl
            // 
            this.checkBox_Einzelbefehl.AutoSize = true;
            this.checkBox_Einzelbefehl.Location = new System.Drawing.Point(8, 107);
            this.checkBox_Einzelbefehl.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_Einzelbefehl.Name = "checkBox_Einzelbefehl";
            this.checkBox_Einzelbefehl.Size = new System.Drawing.Size(174, 17);
            this.checkBox_Einzelbefehl.TabIndex = 7;
            this.checkBox_Einzelbefehl.Text = "Befehlszeilen einzeln ausführen";
            this.checkBox_Einzelbefehl.UseVisualStyleBackColor = true;
            this.checkBox_Einzelbefehl.CheckedChanged += new System.EventHandler(this.checkBox_Einzelbefehl_CheckedChanged);
            // 
            // checkBox_Einzelprüfschritt
            // 
            this.checkBox_Einzelprüfschritt.AutoSize = true;
            this.checkBox_Einzelprüfschritt.Location = new System.Drawing.Point(8, 86);
            this.checkBox_Einzelprüfschritt.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_Einzelprüfschritt.Name = "checkBox_Einzelprüfschritt";
            this.checkBox_Einzelprüfschritt.Size = new System.Drawing.Size(165, 17);
            this.checkBox_Einzelprüfschritt.TabIndex = 6;
            this.checkBox_Einzelprüfschritt.Text = "Prüfschritte einzeln ausführen";
            this.checkBox_Einzelprüfschritt.UseVisualStyleBackColor = true;
            this.checkBox_Einzelprüfschritt.CheckedChanged += new System.EventHandler(this.checkBox_Einzelprüfschritt_CheckedChanged);
            // 
            // button_Prüfprogramm_öffnen
            // 
            this.button_Prüfprogramm_öffnen.BackgroundImage = global::USB_Schaltmatrix.Properties.Resources.verlauf;
            this.button_Prüfprogramm_öffnen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Prüfprogramm_öffnen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Prüfprogramm_öffnen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Prüfprogramm_öffnen.Location = new System.Drawing.Point(292, 44);
            this.button_Prüfprogramm_öffnen.Name = "button_Prüfprogramm_öffnen";
            this.button_Prüfprogramm_öffnen.Size = new System.Drawing.Size(29, 29);
            this.button_Prüfprogramm_öffnen.TabIndex = 5;
            this.button_Prüfprogramm_öffnen.Text = "...";
            this.button_Prüfprogramm_öffnen.UseVisualStyleBackColor = true;
            this.button_Prüfprogramm_öffnen.Click += new System.EventHandler(this.button_Prüfprogramm_öffnen_Click);
            // 
            // groupBox_Prüfprotokoll
            // 
            this.groupBox_Prüfprotokoll.Controls.Add(this.textBox_ProtokollPfad);
            this.groupBox_Prüfprotokoll.Controls.Add(this.button_ProtokollPfad);
            this.groupBox_Prüfprotokoll.Controls.Add(this.label5);
            this.groupBox_Prüfprotokoll.Controls.Add(this.label4);
            this.groupBox_Prüfprotokoll.Controls.Add(this.checkBox_Protokoll_Erweiterung);
            this.groupBox_Prüfprotokoll.Controls.Add(this.textBox_Prüflosnummer);
            this.groupBox_Prüfprotokoll.Controls.Add(this.textBox_Prüfernummer);
            this.groupBox_Prüfprotokoll.Controls.Add(this.textBox_Protokoll);
            this.groupBox_Prüfprotokoll.Controls.Add(this.radioButton_Protokoll_ein);
            this.groupBox_Prüfprotokoll.Controls.Add(this.radioButton_Protokoll_aus);
            this.groupBox_Prüfprotokoll.Location = new System.Drawing.Point(18, 291);
            this.groupBox_Prüfprotokoll.Name = "groupBox_Prüfprotokoll";
            this.groupBox_Prüfprotokoll.Size = new System.Drawing.Size(330, 127);
            this.groupBox_Prüfprotokoll.TabIndex = 4;
            this.groupBox_Prüfprotokoll.TabStop = false;
            this.groupBox_Prüfprotokoll.Text = "Prüfprotokoll";
            // 
            // button_ProtokollPfad
            // 
            this.button_ProtokollPfad.BackgroundImage = global::USB_Schaltmatrix.Properties.Resources.verlauf;
            this.button_ProtokollPfad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_ProtokollPfad.Enabled = false;
            this.button_ProtokollPfad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ProtokollPfad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_ProtokollPfad.Location = new System.Drawing.Point(292, 60);
            this.button_ProtokollPfad.Name = "button_ProtokollPfad";
            this.button_ProtokollPfad.Size = new System.Drawing.Size(29, 29);
            this.button_ProtokollPfad.TabIndex = 25;
            this.button_ProtokollPfad.Text = "...";
            this.button_ProtokollPfad.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip_Prüfprotokoll.SetToolTip(this.button_ProtokollPfad, "Speicherort für Messwert-Aufzeichnungen auswählen");
            this.button_ProtokollPfad.UseVisualStyleBackColor = true;
            this.button_ProtokollPfad.Click += new System.EventHandler(this.button_ProtokollPfad_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(178, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "Prüflosnummer";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Prüfernummer";
            // 
            // checkBox_Protokoll_Erweiterung
            // 
            this.checkBox_Protokoll_Erweiterung.AutoSize = true;
            this.checkBox_Protokoll_Erweiterung.Enabled = false;
            this.checkBox_Protokoll_Erweiterung.Location = new System.Drawing.Point(126, 16);
            this.checkBox_Protokoll_Erweiterung.Name = "checkBox_Protokoll_Erweiterung";
            this.checkBox_Protokoll_Erweiterung.Size = new System.Drawing.Size(121, 17);
            this.checkBox_Protokoll_Erweiterung.TabIndex = 12;
            this.checkBox_Protokoll_Erweiterung.Text = "erweitertes Protokoll";
            this.checkBox_Protokoll_Erweiterung.UseVisualStyleBackColor = true;
            this.checkBox_Protokoll_Erweiterung.CheckedChanged += new System.EventHandler(this.checkBox_Protokoll_Erweiterung_CheckedChanged);
            // 
            // textBox_Prüflosnummer
            // 
            this.textBox_Prüflosnummer.Enabled = false;
            this.textBox_Prüflosnummer.Location = new System.Drawing.Point(260, 101);
            this.textBox_Prüflosnummer.Name = "textBox_Prüflosnummer";
            this.textBox_Prüflosnummer.Size = new System.Drawing.Size(61, 20);
            this.textBox_Prüflosnummer.TabIndex = 14;
            this.textBox_Prüflosnummer.TextChanged += new System.EventHandler(this.textBox_Prüflosnummer_TextChanged);
            // 
            // textBox_Prüfernummer
            // 
            this.textBox_Prüfernummer.Enabled = false;
            this.textBox_Prüfernummer.Location = new System.Drawing.Point(84, 101);
            this.textBox_Prüfernummer.Name = "textBox_Prüfernummer";
            this.textBox_Prüfernummer.Size = new System.Drawing.Size(61, 20);
            this.textBox_Prüfernummer.TabIndex = 13;
            this.textBox_Prüfernummer.TextChanged += new System.EventHandler(this.textBox_Prüfernummer_TextChanged);
            // 
            // groupBox_Barcode
            // 
            this.groupBox_Barcode.Controls.Add(this.textBox_Barcode);
            this.groupBox_Barcode.Controls.Add(this.checkBox_Barcode_erzwingen);
            this.groupBox_Barcode.Location = new System.Drawing.Point(18, 12);
            this.groupBox_Barcode.Name = "groupBox_Barcode";
            this.groupBox_Barcode.Size = new System.Drawing.Size(330, 72);
            this.groupBox_Barcode.TabIndex = 0;
            this.groupBox_Barcode.TabStop = false;
            this.groupBox_Barcode.Text = "Barcode";
            // 
            // textBox_Barcode
            // 
            this.textBox_Barcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Barcode.HideSelection = false;
            this.textBox_Barcode.Location = new System.Drawing.Point(8, 18);
            this.textBox_Barcode.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Barcode.Name = "textBox_Barcode";
            this.textBox_Barcode.Size = new System.Drawing.Size(315, 29);
            this.textBox_Barcode.TabIndex = 1;
            this.toolTip_Barcode.SetToolTip(this.textBox_Barcode, "Seriennummer des Prüflings scannen oder eintippen");
            this.textBox_Barcode.TextChanged += new System.EventHandler(this.textBox_Barcode_TextChanged);
            this.textBox_Barcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Barcode_KeyPress);
            // 
            // checkBox_Barcode_erzwingen
            // 
            this.checkBox_Barcode_erzwingen.AutoSize = true;
            this.checkBox_Barcode_erzwingen.Location = new System.Drawing.Point(8, 50);
            this.checkBox_Barcode_erzwingen.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_Barcode_erzwingen.Name = "checkBox_Barcode_erzwingen";
            this.checkBox_Barcode_erzwingen.Size = new System.Drawing.Size(118, 17);
            this.checkBox_Barcode_erzwingen.TabIndex = 2;
            this.checkBox_Barcode_erzwingen.Text = "Barcode notwendig";
            this.checkBox_Barcode_erzwingen.UseVisualStyleBackColor = true;
            this.checkBox_Barcode_erzwingen.CheckedChanged += new System.EventHandler(this.checkBox_Barcode_erzwingen_CheckedChanged);
            // 
            // groupBox_Nummerierung
            // 
            this.groupBox_Nummerierung.Controls.Add(this.label3);
            this.groupBox_Nummerierung.Controls.Add(this.textBox_Schrittweite);
            this.groupBox_Nummerierung.Controls.Add(this.label2);
            this.groupBox_Nummerierung.Controls.Add(this.checkBox_AutoNummer);
            this.groupBox_Nummerierung.Controls.Add(this.label1);
            this.groupBox_Nummerierung.Controls.Add(this.textBox_Laufende_Nummer);
            this.groupBox_Nummerierung.Controls.Add(this.textBox_Nummerierung);
            this.groupBox_Nummerierung.Controls.Add(this.radioButton_Nummerierung_ein);
            this.groupBox_Nummerierung.Controls.Add(this.radioButton_Nummerierung_aus);
            this.groupBox_Nummerierung.Location = new System.Drawing.Point(18, 424);
            this.groupBox_Nummerierung.Name = "groupBox_Nummerierung";
            this.groupBox_Nummerierung.Size = new System.Drawing.Size(330, 72);
            this.groupBox_Nummerierung.TabIndex = 5;
            this.groupBox_Nummerierung.TabStop = false;
            this.groupBox_Nummerierung.Text = "Nummerierung";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(194, 20);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Schrittweite";
            // 
            // textBox_Schrittweite
            // 
            this.textBox_Schrittweite.Enabled = false;
            this.textBox_Schrittweite.Location = new System.Drawing.Point(260, 16);
            this.textBox_Schrittweite.Name = "textBox_Schrittweite";
            this.textBox_Schrittweite.Size = new System.Drawing.Size(62, 20);
            this.textBox_Schrittweite.TabIndex = 17;
            this.textBox_Schrittweite.Text = "1";
            this.textBox_Schrittweite.TextChanged += new System.EventHandler(this.textBox_Schrittweite_TextChanged);
            this.textBox_Schrittweite.Leave += new System.EventHandler(this.textBox_Schrittweite_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 46);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Nummern-Maske";
            // 
            // checkBox_AutoNummer
            // 
            this.checkBox_AutoNummer.AutoSize = true;
            this.checkBox_AutoNummer.Enabled = false;
            this.checkBox_AutoNummer.Location = new System.Drawing.Point(135, 18);
            this.checkBox_AutoNummer.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_AutoNummer.Name = "checkBox_AutoNummer";
            this.checkBox_AutoNummer.Size = new System.Drawing.Size(47, 17);
            this.checkBox_AutoNummer.TabIndex = 16;
            this.checkBox_AutoNummer.Text = "auto";
            this.checkBox_AutoNummer.UseVisualStyleBackColor = true;
            this.checkBox_AutoNummer.CheckedChanged += new System.EventHandler(this.checkBox_AutoNummer_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(237, 46);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Nr";
            // 
            // textBox_Laufende_Nummer
            // 
            this.textBox_Laufende_Nummer.Enabled = false;
            this.textBox_Laufende_Nummer.Location = new System.Drawing.Point(260, 42);
            this.textBox_Laufende_Nummer.Name = "textBox_Laufende_Nummer";
            this.textBox_Laufende_Nummer.Size = new System.Drawing.Size(62, 20);
            this.textBox_Laufende_Nummer.TabIndex = 19;
            this.textBox_Laufende_Nummer.Text = "0";
            this.textBox_Laufende_Nummer.TextChanged += new System.EventHandler(this.textBox_Laufende_Nummer_TextChanged);
            this.textBox_Laufende_Nummer.Leave += new System.EventHandler(this.textBox_Laufende_Nummer_Leave);
            // 
            // textBox_Nummerierung
            // 
            this.textBox_Nummerierung.Enabled = false;
            this.textBox_Nummerierung.Location = new System.Drawing.Point(106, 42);
            this.textBox_Nummerierung.Name = "textBox_Nummerierung";
            this.textBox_Nummerierung.Size = new System.Drawing.Size(126, 20);
            this.textBox_Nummerierung.TabIndex = 18;
            this.textBox_Nummerierung.Text = "xxx*xxx";
            this.textBox_Nummerierung.Leave += new System.EventHandler(this.textBox_Nummerierung_Leave);
            // 
            // radioButton_Nummerierung_ein
            // 
            this.radioButton_Nummerierung_ein.AutoSize = true;
            this.radioButton_Nummerierung_ein.Location = new System.Drawing.Point(8, 18);
            this.radioButton_Nummerierung_ein.Name = "radioButton_Nummerierung_ein";
            this.radioButton_Nummerierung_ein.Size = new System.Drawing.Size(40, 17);
            this.radioButton_Nummerierung_ein.TabIndex = 15;
            this.radioButton_Nummerierung_ein.TabStop = true;
            this.radioButton_Nummerierung_ein.Text = "Ein";
            this.radioButton_Nummerierung_ein.UseVisualStyleBackColor = true;
            this.radioButton_Nummerierung_ein.CheckedChanged += new System.EventHandler(this.radioButton_Nummerierung_ein_CheckedChanged);
            // 
            // radioButton_Nummerierung_aus
            // 
            this.radioButton_Nummerierung_aus.AutoSize = true;
            this.radioButton_Nummerierung_aus.Checked = true;
            this.radioButton_Nummerierung_aus.Location = new System.Drawing.Point(57, 18);
            this.radioButton_Nummerierung_aus.Name = "radioButton_Nummerierung_aus";
            this.radioButton_Nummerierung_aus.Size = new System.Drawing.Size(43, 17);
            this.radioButton_Nummerierung_aus.TabIndex = 15;
            this.radioButton_Nummerierung_aus.TabStop = true;
            this.radioButton_Nummerierung_aus.Text = "Aus";
            this.radioButton_Nummerierung_aus.UseVisualStyleBackColor = true;
            // 
            // groupBox_Parameter
            // 
            this.groupBox_Parameter.Controls.Add(this.textBox_Parameter);
            this.groupBox_Parameter.Location = new System.Drawing.Point(18, 225);
            this.groupBox_Parameter.Name = "groupBox_Parameter";
            this.groupBox_Parameter.Size = new System.Drawing.Size(165, 60);
            this.groupBox_Parameter.TabIndex = 2;
            this.groupBox_Parameter.TabStop = false;
            this.groupBox_Parameter.Text = "Parameter";
            // 
            // textBox_Parameter
            // 
            this.textBox_Parameter.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Parameter.HideSelection = false;
            this.textBox_Parameter.Location = new System.Drawing.Point(8, 18);
            this.textBox_Parameter.Margin = new System.Windows.Forms.Padding(2, 2, 6, 2);
            this.textBox_Parameter.Name = "textBox_Parameter";
            this.textBox_Parameter.Size = new System.Drawing.Size(148, 29);
            this.textBox_Parameter.TabIndex = 8;
            this.textBox_Parameter.TextChanged += new System.EventHandler(this.textBox_Parameter_TextChanged);
            // 
            // groupBox_Sprungziel
            // 
            this.groupBox_Sprungziel.Controls.Add(this.textBox_Sprungziel);
            this.groupBox_Sprungziel.Location = new System.Drawing.Point(189, 225);
            this.groupBox_Sprungziel.Name = "groupBox_Sprungziel";
            this.groupBox_Sprungziel.Size = new System.Drawing.Size(159, 60);
            this.groupBox_Sprungziel.TabIndex = 3;
            this.groupBox_Sprungziel.TabStop = false;
            this.groupBox_Sprungziel.Text = "Sprungziel";
            // 
            // textBox_Sprungziel
            // 
            this.textBox_Sprungziel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Sprungziel.HideSelection = false;
            this.textBox_Sprungziel.Location = new System.Drawing.Point(9, 18);
            this.textBox_Sprungziel.Margin = new System.Windows.Forms.Padding(6, 2, 6, 2);
            this.textBox_Sprungziel.Name = "textBox_Sprungziel";
            this.textBox_Sprungziel.Size = new System.Drawing.Size(141, 29);
            this.textBox_Sprungziel.TabIndex = 9;
            this.textBox_Sprungziel.TextChanged += new System.EventHandler(this.textBox_Sprungziel_TextChanged);
            // 
            // toolTip_Barcode
            // 
            this.toolTip_Barcode.ShowAlways = true;
            this.toolTip_Barcode.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip_Barcode.ToolTipTitle = "Barcode";
            this.toolTip_Barcode.UseAnimation = false;
            this.toolTip_Barcode.UseFading = false;
            // 
            // toolTip_Prüfprogramm
            // 
            this.toolTip_Prüfprogramm.ShowAlways = true;
            this.toolTip_Prüfprogramm.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip_Prüfprogramm.ToolTipTitle = "Prüfprogramm";
            this.toolTip_Prüfprogramm.UseAnimation = false;
            this.toolTip_Prüfprogramm.UseFading = false;
            // 
            // toolTip_Nummerierung
            // 
            this.toolTip_Nummerierung.ShowAlways = true;
            this.toolTip_Nummerierung.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip_Nummerierung.ToolTipTitle = "Nummerierung";
            this.toolTip_Nummerierung.UseAnimation = false;
            this.toolTip_Nummerierung.UseFading = false;
            // 
            // toolTip_Prüfprotokoll
            // 
            this.toolTip_Prüfprotokoll.ShowAlways = true;
            this.toolTip_Prüfprotokoll.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip_Prüfprotokoll.ToolTipTitle = "Messwertaufzeichnung";
            this.toolTip_Prüfprotokoll.UseAnimation = false;
            this.toolTip_Prüfprotokoll.UseFading = false;
            // 
            // toolTip_Start
            // 
            this.toolTip_Start.ShowAlways = true;
            this.toolTip_Start.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip_Start.ToolTipTitle = "Startoptionen";
            this.toolTip_Start.UseAnimation = false;
            this.toolTip_Start.UseFading = false;
            // 
            // button_PrüfprogrammEditieren
            // 
            this.button_PrüfprogrammEditieren.BackgroundImage = global::USB_Schaltmatrix.Properties.Resources.verlauf;
            this.button_PrüfprogrammEditieren.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_PrüfprogrammEditieren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_PrüfprogrammEditieren.Location = new System.Drawing.Point(18, 512);
            this.button_PrüfprogrammEditieren.Margin = new System.Windows.Forms.Padding(2);
            this.button_PrüfprogrammEditieren.Name = "button_PrüfprogrammEditieren";
            this.button_PrüfprogrammEditieren.Size = new System.Drawing.Size(71, 24);
            this.button_PrüfprogrammEditieren.TabIndex = 22;
            this.button_PrüfprogrammEditieren.Text = "Editieren";
            this.button_PrüfprogrammEditieren.UseVisualStyleBackColor = true;
            this.button_PrüfprogrammEditieren.Click += new System.EventHandler(this.button_PrüfprogrammEditieren_Click);
            // 
            // textBox_ProtokollPfad
            // 
            this.textBox_ProtokollPfad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.textBox_ProtokollPfad.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_ProtokollPfad.Enabled = false;
            this.textBox_ProtokollPfad.Location = new System.Drawing.Point(9, 41);
            this.textBox_ProtokollPfad.Name = "textBox_ProtokollPfad";
            this.textBox_ProtokollPfad.Size = new System.Drawing.Size(312, 13);
            this.textBox_ProtokollPfad.TabIndex = 25;
            this.textBox_ProtokollPfad.Text = "PRK SPEICHERORT";
            this.textBox_ProtokollPfad.TextChanged += new System.EventHandler(this.textBox_ProtokollPfad_TextChanged_1);
            // 
            // Form_Barcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.ClientSize = new System.Drawing.Size(366, 558);
            this.Controls.Add(this.button_PrüfprogrammEditieren);
            this.Controls.Add(this.groupBox_Sprungziel);
            this.Controls.Add(this.groupBox_Parameter);
            this.Controls.Add(this.groupBox_Nummerierung);
            this.Controls.Add(this.groupBox_Barcode);
            this.Controls.Add(this.groupBox_Prüfprotokoll);
            this.Controls.Add(this.groupBox_Prüfprogramm);
            this.Controls.Add(this.button_Barcode_Cancel);
            this.Controls.Add(this.button_Barcode_OK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "Form_Barcode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Funktionstest - Einstellungen";
            this.Load += new System.EventHandler(this.Form_Barcode_Load);
            this.Shown += new System.EventHandler(this.Form_Barcode_Shown);
            this.groupBox_Prüfprogramm.ResumeLayout(false);
            this.groupBox_Prüfprogramm.PerformLayout();
            this.groupBox_Prüfprotokoll.ResumeLayout(false);
            this.groupBox_Prüfprotokoll.PerformLayout();
            this.groupBox_Barcode.ResumeLayout(false);
            this.groupBox_Barcode.PerformLayout();
            this.groupBox_Nummerierung.ResumeLayout(false);
            this.groupBox_Nummerierung.PerformLayout();
            this.groupBox_Parameter.ResumeLayout(false);
            this.groupBox_Parameter.PerformLayout();
            this.groupBox_Sprungziel.ResumeLayout(false);
            this.groupBox_Sprungziel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected internal System.Windows.Forms.TextBox textBox_Prüfprogramm;
        protected internal System.Windows.Forms.Button button_Barcode_OK;
        protected internal System.Windows.Forms.Button button_Barcode_Cancel;
        protected internal System.Windows.Forms.RadioButton radioButton_Protokoll_ein;
        protected internal System.Windows.Forms.RadioButton radioButton_Protokoll_aus;
        protected internal System.Windows.Forms.TextBox textBox_Protokoll;
        protected internal System.Windows.Forms.GroupBox groupBox_Prüfprogramm;
        protected internal System.Windows.Forms.GroupBox groupBox_Prüfprotokoll;
        protected internal System.Windows.Forms.GroupBox groupBox_Barcode;
        protected internal System.Windows.Forms.TextBox textBox_Barcode;
        protected internal System.Windows.Forms.CheckBox checkBox_Barcode_erzwingen;
        protected internal System.Windows.Forms.GroupBox groupBox_Nummerierung;
        protected internal System.Windows.Forms.TextBox textBox_Nummerierung;
        protected internal System.Windows.Forms.RadioButton radioButton_Nummerierung_ein;
        protected internal System.Windows.Forms.RadioButton radioButton_Nummerierung_aus;
        private System.Windows.Forms.Button button_Prüfprogramm_öffnen;
        private System.Windows.Forms.Label label1;
        protected internal System.Windows.Forms.TextBox textBox_Laufende_Nummer;
        protected internal System.Windows.Forms.GroupBox groupBox_Parameter;
        protected internal System.Windows.Forms.TextBox textBox_Parameter;
        protected internal System.Windows.Forms.GroupBox groupBox_Sprungziel;
        protected internal System.Windows.Forms.TextBox textBox_Sprungziel;
        private System.Windows.Forms.ToolTip toolTip_Barcode;
        private System.Windows.Forms.ToolTip toolTip_Prüfprogramm;
        private System.Windows.Forms.ToolTip toolTip_Nummerierung;
        private System.Windows.Forms.ToolTip toolTip_Prüfprotokoll;
        private System.Windows.Forms.ToolTip toolTip_Start;
        protected internal System.Windows.Forms.Button button_PrüfprogrammEditieren;
        protected internal System.Windows.Forms.CheckBox checkBox_Einzelbefehl;
        protected internal System.Windows.Forms.CheckBox checkBox_Einzelprüfschritt;
        private System.Windows.Forms.Label label2;
        protected internal System.Windows.Forms.CheckBox checkBox_AutoNummer;
        private System.Windows.Forms.Label label3;
        protected internal System.Windows.Forms.TextBox textBox_Schrittweite;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBox_Protokoll_Erweiterung;
        protected internal System.Windows.Forms.TextBox textBox_Prüflosnummer;
        protected internal System.Windows.Forms.TextBox textBox_Prüfernummer;
        protected internal System.Windows.Forms.TextBox textBox_PRF_Pfad;
        private System.Windows.Forms.Button button_ProtokollPfad;
        protected internal System.Windows.Forms.TextBox textBox_ProtokollPfad;
    }
}
