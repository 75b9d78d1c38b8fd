namespace USB_Schaltmatrix
{
    partial class Form_Configmodul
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
            this.groupBox_Testsystem = new System.Windows.Forms.GroupBox();
            this.radioButton_HP = new System.Windows.Forms.RadioButton();
            this.radioButton_HU = new System.Windows.Forms.RadioButton();
            this.groupBox_Einstellungen = new System.Windows.Forms.GroupBox();
            this.textBox_Firmenname = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_Nachkommastellen = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Wartezeit_Nullsetzen = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_Nullsetzen = new System.Windows.Forms.CheckBox();
            this.checkBox_Prüfzeiterfassung = new System.Windows.Forms.CheckBox();
            this.checkBox_Fehlerprotokoll = new System.Windows.Forms.CheckBox();
            this.checkBox_Messgeräte_freigeben = new System.Windows.Forms.CheckBox();
            this.checkBox_Auto_Nummerierung = new System.Windows.Forms.CheckBox();
            this.checkBox_Barcode_scannen = new System.Windows.Forms.CheckBox();
            this.checkBox_Simulation_Messgeräte = new System.Windows.Forms.CheckBox();
            this.groupBox_Schaltmatrix = new System.Windows.Forms.GroupBox();
            this.dataGridView_Schaltmatrix = new System.Windows.Forms.DataGridView();
            this.Column_Matrix_Nr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Matrix_Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Matrix_Baudrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Matrix_Simulation = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox_USB_Messgeräte = new System.Windows.Forms.GroupBox();
            this.label_USB_Codes = new System.Windows.Forms.Label();
            this.dataGridView_USB_Messgeräte = new System.Windows.Forms.DataGridView();
            this.Column_USB_Nr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_USB_Typ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox_RS232_Messgeräte = new System.Windows.Forms.GroupBox();
            this.label_RS232_Codes = new System.Windows.Forms.Label();
            this.dataGridView_RS232_Messgeräte = new System.Windows.Forms.DataGridView();
            this.Column_RS232_Nr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RS232_Typ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RS232_Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RS232_Baudrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_Fehlermeldung = new System.Windows.Forms.Label();
            this.button_Speichern = new System.Windows.Forms.Button();
            this.groupBox_Testsystem.SuspendLayout();
            this.groupBox_Einstellungen.SuspendLayout();
            this.groupBox_Schaltmatrix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Schaltmatrix)).BeginInit();
            this.groupBox_USB_Messgeräte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_USB_Messgeräte)).BeginInit();
            this.groupBox_RS232_Messgeräte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RS232_Messgeräte)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_Testsystem
            // 
            this.groupBox_Testsystem.Controls.Add(this.radioButton_HP);
            this.groupBox_Testsystem.Controls.Add(this.radioButton_HU);
            this.groupBox_Testsystem.Location = new System.Drawing.Point(12, 12);
            this.groupBox_Testsystem.Name = "groupBox_Testsystem";
            this.groupBox_Testsystem.Size = new System.Drawing.Size(370, 70);
            this.groupBox_Testsystem.TabIndex = 0;
            this.groupBox_Testsystem.TabStop = false;
            this.groupBox_Testsystem.Text = "Testsystem-Hardware (H)";
            // 
            // radioButton_HP
            // 
            this.radioButton_HP.AutoSize = true;
            this.radioButton_HP.Location = new System.Drawing.Point(10, 43);
            this.radioButton_HP.Name = "radioButton_HP";
            this.radioButton_HP.Size = new System.Drawing.Size(178, 17);
            this.radioButton_HP.TabIndex = 1;
            this.radioButton_HP.TabStop = true;
            this.radioButton_HP.Text = "HP = Oszi-System für Phase A";
            this.radioButton_HP.UseVisualStyleBackColor = true;
            // 
            // radioButton_HU
            // 
            this.radioButton_HU.AutoSize = true;
            this.radioButton_HU.Location = new System.Drawing.Point(10, 20);
            this.radioButton_HU.Name = "radioButton_HU";
            this.radioButton_HU.Size = new System.Drawing.Size(232, 17);
            this.radioButton_HU.TabIndex = 0;
            this.radioButton_HU.TabStop = true;
            this.radioButton_HU.Text = "HU = USB-Schaltmatrix mit Multimetern";
            this.radioButton_HU.UseVisualStyleBackColor = true;
            // 
            // groupBox_Einstellungen
            // 
            this.groupBox_Einstellungen.Controls.Add(this.textBox_Firmenname);
            this.groupBox_Einstellungen.Controls.Add(this.label3);
            this.groupBox_Einstellungen.Controls.Add(this.textBox_Nachkommastellen);
            this.groupBox_Einstellungen.Controls.Add(this.label2);
            this.groupBox_Einstellungen.Controls.Add(this.textBox_Wartezeit_Nullsetzen);
            this.groupBox_Einstellungen.Controls.Add(this.label1);
            this.groupBox_Einstellungen.Controls.Add(this.checkBox_Nullsetzen);
            this.groupBox_Einstellungen.Controls.Add(this.checkBox_Prüfzeiterfassung);
            this.groupBox_Einstellungen.Controls.Add(this.checkBox_Fehlerprotokoll);
            this.groupBox_Einstellungen.Controls.Add(this.checkBox_Messgeräte_freigeben);
            this.groupBox_Einstellungen.Controls.Add(this.checkBox_Auto_Nummerierung);
            this.groupBox_Einstellungen.Controls.Add(this.checkBox_Barcode_scannen);
            this.groupBox_Einstellungen.Controls.Add(this.checkBox_Simulation_Messgeräte);
            this.groupBox_Einstellungen.Location = new System.Drawing.Point(12, 88);
            this.groupBox_Einstellungen.Name = "groupBox_Einstellungen";
            this.groupBox_Einstellungen.Size = new System.Drawing.Size(370, 266);
            this.groupBox_Einstellungen.TabIndex = 1;
            this.groupBox_Einstellungen.TabStop = false;
            this.groupBox_Einstellungen.Text = "Einstellungen";
            // 
            // textBox_Firmenname
            // 
            this.textBox_Firmenname.Location = new System.Drawing.Point(180, 236);
            this.textBox_Firmenname.Name = "textBox_Firmenname";
            this.textBox_Firmenname.Size = new System.Drawing.Size(180, 20);
            this.textBox_Firmenname.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 239);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Firmenname (L):";
            // 
            // textBox_Nachkommastellen
            // 
            this.textBox_Nachkommastellen.Location = new System.Drawing.Point(180, 210);
            this.textBox_Nachkommastellen.MaxLength = 1;
            this.textBox_Nachkommastellen.Name = "textBox_Nachkommastellen";
            this.textBox_Nachkommastellen.Size = new System.Drawing.Size(30, 20);
            this.textBox_Nachkommastellen.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 213);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(146, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Nachkommastellen 0-5 (K):";
            // 
            // textBox_Wartezeit_Nullsetzen
            // 
            this.textBox_Wartezeit_Nullsetzen.Location = new System.Drawing.Point(180, 184);
            this.textBox_Wartezeit_Nullsetzen.Name = "textBox_Wartezeit_Nullsetzen";
            this.textBox_Wartezeit_Nullsetzen.Size = new System.Drawing.Size(60, 20);
            this.textBox_Wartezeit_Nullsetzen.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 187);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Wartezeit Nullsetzen (W):";
            // 
            // checkBox_Nullsetzen
            // 
            this.checkBox_Nullsetzen.AutoSize = true;
            this.checkBox_Nullsetzen.Location = new System.Drawing.Point(10, 158);
            this.checkBox_Nullsetzen.Name = "checkBox_Nullsetzen";
            this.checkBox_Nullsetzen.Size = new System.Drawing.Size(163, 17);
            this.checkBox_Nullsetzen.TabIndex = 6;
            this.checkBox_Nullsetzen.Text = "Relaisgruppe nullsetzen (#)";
            this.checkBox_Nullsetzen.UseVisualStyleBackColor = true;
            // 
            // checkBox_Prüfzeiterfassung
            // 
            this.checkBox_Prüfzeiterfassung.AutoSize = true;
            this.checkBox_Prüfzeiterfassung.Location = new System.Drawing.Point(10, 135);
            this.checkBox_Prüfzeiterfassung.Name = "checkBox_Prüfzeiterfassung";
            this.checkBox_Prüfzeiterfassung.Size = new System.Drawing.Size(185, 17);
            this.checkBox_Prüfzeiterfassung.TabIndex = 5;
            this.checkBox_Prüfzeiterfassung.Text = "Erweiterte Prüfzeiterfassung (Z)";
            this.checkBox_Prüfzeiterfassung.UseVisualStyleBackColor = true;
            // 
            // checkBox_Fehlerprotokoll
            // 
            this.checkBox_Fehlerprotokoll.AutoSize = true;
            this.checkBox_Fehlerprotokoll.Location = new System.Drawing.Point(10, 112);
            this.checkBox_Fehlerprotokoll.Name = "checkBox_Fehlerprotokoll";
            this.checkBox_Fehlerprotokoll.Size = new System.Drawing.Size(209, 17);
            this.checkBox_Fehlerprotokoll.TabIndex = 4;
            this.checkBox_Fehlerprotokoll.Text = "Fehlerhafte Protokolle speichern (%)";
            this.checkBox_Fehlerprotokoll.UseVisualStyleBackColor = true;
            // 
            // checkBox_Messgeräte_freigeben
            // 
            this.checkBox_Messgeräte_freigeben.AutoSize = true;
            this.checkBox_Messgeräte_freigeben.Location = new System.Drawing.Point(10, 89);
            this.checkBox_Messgeräte_freigeben.Name = "checkBox_Messgeräte_freigeben";
            this.checkBox_Messgeräte_freigeben.Size = new System.Drawing.Size(146, 17);
            this.checkBox_Messgeräte_freigeben.TabIndex = 3;
            this.checkBox_Messgeräte_freigeben.Text = "Messgeräte freigeben (!)";
            this.checkBox_Messgeräte_freigeben.UseVisualStyleBackColor = true;
            // 
            // checkBox_Auto_Nummerierung
            // 
            this.checkBox_Auto_Nummerierung.AutoSize = true;
            this.checkBox_Auto_Nummerierung.Location = new System.Drawing.Point(10, 66);
            this.checkBox_Auto_Nummerierung.Name = "checkBox_Auto_Nummerierung";
            this.checkBox_Auto_Nummerierung.Size = new System.Drawing.Size(181, 17);
            this.checkBox_Auto_Nummerierung.TabIndex = 2;
            this.checkBox_Auto_Nummerierung.Text = "Automatische Nummerierung (A)";
            this.checkBox_Auto_Nummerierung.UseVisualStyleBackColor = true;
            // 
            // checkBox_Barcode_scannen
            // 
            this.checkBox_Barcode_scannen.AutoSize = true;
            this.checkBox_Barcode_scannen.Location = new System.Drawing.Point(10, 43);
            this.checkBox_Barcode_scannen.Name = "checkBox_Barcode_scannen";
            this.checkBox_Barcode_scannen.Size = new System.Drawing.Size(177, 17);
            this.checkBox_Barcode_scannen.TabIndex = 1;
            this.checkBox_Barcode_scannen.Text = "Barcode scannen erzwingen (B)";
            this.checkBox_Barcode_scannen.UseVisualStyleBackColor = true;
            // 
            // checkBox_Simulation_Messgeräte
            // 
            this.checkBox_Simulation_Messgeräte.AutoSize = true;
            this.checkBox_Simulation_Messgeräte.Location = new System.Drawing.Point(10, 20);
            this.checkBox_Simulation_Messgeräte.Name = "checkBox_Simulation_Messgeräte";
            this.checkBox_Simulation_Messgeräte.Size = new System.Drawing.Size(165, 17);
            this.checkBox_Simulation_Messgeräte.TabIndex = 0;
            this.checkBox_Simulation_Messgeräte.Text = "Simulation Messgeräte (^M)";
            this.checkBox_Simulation_Messgeräte.UseVisualStyleBackColor = true;
            // 
            // groupBox_Schaltmatrix
            // 
            this.groupBox_Schaltmatrix.Controls.Add(this.dataGridView_Schaltmatrix);
            this.groupBox_Schaltmatrix.Location = new System.Drawing.Point(12, 360);
            this.groupBox_Schaltmatrix.Name = "groupBox_Schaltmatrix";
            this.groupBox_Schaltmatrix.Size = new System.Drawing.Size(370, 234);
            this.groupBox_Schaltmatrix.TabIndex = 2;
            this.groupBox_Schaltmatrix.TabStop = false;
            this.groupBox_Schaltmatrix.Text = "USB-Schaltmatrizen (U P.n / U B.n / ^U.n)";
            // 
            // dataGridView_Schaltmatrix
            // 
            this.dataGridView_Schaltmatrix.AllowUserToAddRows = false;
            this.dataGridView_Schaltmatrix.AllowUserToDeleteRows = false;
            this.dataGridView_Schaltmatrix.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Schaltmatrix.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Matrix_Nr,
            this.Column_Matrix_Port,
            this.Column_Matrix_Baudrate,
            this.Column_Matrix_Simulation});
            this.dataGridView_Schaltmatrix.Location = new System.Drawing.Point(10, 19);
            this.dataGridView_Schaltmatrix.Name = "dataGridView_Schaltmatrix";
            this.dataGridView_Schaltmatrix.RowHeadersVisible = false;
            this.dataGridView_Schaltmatrix.Size = new System.Drawing.Size(350, 205);
            this.dataGridView_Schaltmatrix.TabIndex = 0;
            // 
            // Column_Matrix_Nr
            // 
            this.Column_Matrix_Nr.HeaderText = "Matrix";
            this.Column_Matrix_Nr.Name = "Column_Matrix_Nr";
            this.Column_Matrix_Nr.ReadOnly = true;
            this.Column_Matrix_Nr.Width = 50;
            // 
            // Column_Matrix_Port
            // 
            this.Column_Matrix_Port.HeaderText = "Port";
            this.Column_Matrix_Port.Name = "Column_Matrix_Port";
            this.Column_Matrix_Port.Width = 120;
            // 
            // Column_Matrix_Baudrate
            // 
            this.Column_Matrix_Baudrate.HeaderText = "Baudrate";
            this.Column_Matrix_Baudrate.Name = "Column_Matrix_Baudrate";
            this.Column_Matrix_Baudrate.Width = 100;
            // 
            // Column_Matrix_Simulation
            // 
            this.Column_Matrix_Simulation.HeaderText = "Simulation";
            this.Column_Matrix_Simulation.Name = "Column_Matrix_Simulation";
            this.Column_Matrix_Simulation.Width = 77;
            // 
            // groupBox_USB_Messgeräte
            // 
            this.groupBox_USB_Messgeräte.Controls.Add(this.label_USB_Codes);
            this.groupBox_USB_Messgeräte.Controls.Add(this.dataGridView_USB_Messgeräte);
            this.groupBox_USB_Messgeräte.Location = new System.Drawing.Point(394, 12);
            this.groupBox_USB_Messgeräte.Name = "groupBox_USB_Messgeräte";
            this.groupBox_USB_Messgeräte.Size = new System.Drawing.Size(374, 145);
            this.groupBox_USB_Messgeräte.TabIndex = 3;
            this.groupBox_USB_Messgeräte.TabStop = false;
            this.groupBox_USB_Messgeräte.Text = "USB-Messgeräte (M U.n)";
            // 
            // label_USB_Codes
            // 
            this.label_USB_Codes.AutoSize = true;
            this.label_USB_Codes.Location = new System.Drawing.Point(150, 19);
            this.label_USB_Codes.Name = "label_USB_Codes";
            this.label_USB_Codes.Size = new System.Drawing.Size(0, 13);
            this.label_USB_Codes.TabIndex = 1;
            // 
            // dataGridView_USB_Messgeräte
            // 
            this.dataGridView_USB_Messgeräte.AllowUserToAddRows = false;
            this.dataGridView_USB_Messgeräte.AllowUserToDeleteRows = false;
            this.dataGridView_USB_Messgeräte.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_USB_Messgeräte.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_USB_Nr,
            this.Column_USB_Typ});
            this.dataGridView_USB_Messgeräte.Location = new System.Drawing.Point(10, 19);
            this.dataGridView_USB_Messgeräte.Name = "dataGridView_USB_Messgeräte";
            this.dataGridView_USB_Messgeräte.RowHeadersVisible = false;
            this.dataGridView_USB_Messgeräte.Size = new System.Drawing.Size(130, 115);
            this.dataGridView_USB_Messgeräte.TabIndex = 0;
            // 
            // Column_USB_Nr
            // 
            this.Column_USB_Nr.HeaderText = "Nr";
            this.Column_USB_Nr.Name = "Column_USB_Nr";
            this.Column_USB_Nr.ReadOnly = true;
            this.Column_USB_Nr.Width = 40;
            // 
            // Column_USB_Typ
            // 
            this.Column_USB_Typ.HeaderText = "Typ";
            this.Column_USB_Typ.Name = "Column_USB_Typ";
            this.Column_USB_Typ.Width = 87;
            // 
            // groupBox_RS232_Messgeräte
            // 
            this.groupBox_RS232_Messgeräte.Controls.Add(this.label_RS232_Codes);
            this.groupBox_RS232_Messgeräte.Controls.Add(this.dataGridView_RS232_Messgeräte);
            this.groupBox_RS232_Messgeräte.Location = new System.Drawing.Point(394, 163);
            this.groupBox_RS232_Messgeräte.Name = "groupBox_RS232_Messgeräte";
            this.groupBox_RS232_Messgeräte.Size = new System.Drawing.Size(374, 255);
            this.groupBox_RS232_Messgeräte.TabIndex = 4;
            this.groupBox_RS232_Messgeräte.TabStop = false;
            this.groupBox_RS232_Messgeräte.Text = "RS232-Messgeräte (M R.n, Port z.B. \"com1\")";
            // 
            // label_RS232_Codes
            // 
            this.label_RS232_Codes.AutoSize = true;
            this.label_RS232_Codes.Location = new System.Drawing.Point(10, 140);
            this.label_RS232_Codes.Name = "label_RS232_Codes";
            this.label_RS232_Codes.Size = new System.Drawing.Size(0, 13);
            this.label_RS232_Codes.TabIndex = 1;
            // 
            // dataGridView_RS232_Messgeräte
            // 
            this.dataGridView_RS232_Messgeräte.AllowUserToAddRows = false;
            this.dataGridView_RS232_Messgeräte.AllowUserToDeleteRows = false;
            this.dataGridView_RS232_Messgeräte.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RS232_Messgeräte.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_RS232_Nr,
            this.Column_RS232_Typ,
            this.Column_RS232_Port,
            this.Column_RS232_Baudrate});
            this.dataGridView_RS232_Messgeräte.Location = new System.Drawing.Point(10, 19);
            this.dataGridView_RS232_Messgeräte.Name = "dataGridView_RS232_Messgeräte";
            this.dataGridView_RS232_Messgeräte.RowHeadersVisible = false;
            this.dataGridView_RS232_Messgeräte.Size = new System.Drawing.Size(354, 115);
            this.dataGridView_RS232_Messgeräte.TabIndex = 0;
            // 
            // Column_RS232_Nr
            // 
            this.Column_RS232_Nr.HeaderText = "Nr";
            this.Column_RS232_Nr.Name = "Column_RS232_Nr";
            this.Column_RS232_Nr.ReadOnly = true;
            this.Column_RS232_Nr.Width = 40;
            // 
            // Column_RS232_Typ
            // 
            this.Column_RS232_Typ.HeaderText = "Typ";
            this.Column_RS232_Typ.MaxInputLength = 1;
            this.Column_RS232_Typ.Name = "Column_RS232_Typ";
            this.Column_RS232_Typ.Width = 50;
            // 
            // Column_RS232_Port
            // 
            this.Column_RS232_Port.HeaderText = "Port";
            this.Column_RS232_Port.Name = "Column_RS232_Port";
            this.Column_RS232_Port.Width = 140;
            // 
            // Column_RS232_Baudrate
            // 
            this.Column_RS232_Baudrate.HeaderText = "Baudrate";
            this.Column_RS232_Baudrate.Name = "Column_RS232_Baudrate";
            this.Column_RS232_Baudrate.Width = 121;
            // 
            // label_Fehlermeldung
            // 
            this.label_Fehlermeldung.ForeColor = System.Drawing.Color.Red;
            this.label_Fehlermeldung.Location = new System.Drawing.Point(394, 430);
            this.label_Fehlermeldung.Name = "label_Fehlermeldung";
            this.label_Fehlermeldung.Size = new System.Drawing.Size(374, 120);
            this.label_Fehlermeldung.TabIndex = 5;
            // 
            // button_Speichern
            // 
            this.button_Speichern.Location = new System.Drawing.Point(693, 571);
            this.button_Speichern.Name = "button_Speichern";
            this.button_Speichern.Size = new System.Drawing.Size(75, 23);
            this.button_Speichern.TabIndex = 6;
            this.button_Speichern.Text = "Speichern";
            this.button_Speichern.UseVisualStyleBackColor = true;
            this.button_Speichern.Click += new System.EventHandler(this.button_Speichern_Click);
            // 
            // Form_Configmodul
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 606);
            this.Controls.Add(this.button_Speichern);
            this.Controls.Add(this.label_Fehlermeldung);
            this.Controls.Add(this.groupBox_RS232_Messgeräte);
            this.Controls.Add(this.groupBox_USB_Messgeräte);
            this.Controls.Add(this.groupBox_Schaltmatrix);
            this.Controls.Add(this.groupBox_Einstellungen);
            this.Controls.Add(this.groupBox_Testsystem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Configmodul";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "System-Konfiguration";
            this.Load += new System.EventHandler(this.Form_Configmodul_Load);
            this.groupBox_Testsystem.ResumeLayout(false);
            this.groupBox_Testsystem.PerformLayout();
            this.groupBox_Einstellungen.ResumeLayout(false);
            this.groupBox_Einstellungen.PerformLayout();
            this.groupBox_Schaltmatrix.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Schaltmatrix)).EndInit();
            this.groupBox_USB_Messgeräte.ResumeLayout(false);
            this.groupBox_USB_Messgeräte.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_USB_Messgeräte)).EndInit();
            this.groupBox_RS232_Messgeräte.ResumeLayout(false);
            this.groupBox_RS232_Messgeräte.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RS232_Messgeräte)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Testsystem;
        private System.Windows.Forms.RadioButton radioButton_HP;
        private System.Windows.Forms.RadioButton radioButton_HU;
        private System.Windows.Forms.GroupBox groupBox_Einstellungen;
        private System.Windows.Forms.TextBox textBox_Firmenname;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_Nachkommastellen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_Wartezeit_Nullsetzen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox_Nullsetzen;
        private System.Windows.Forms.CheckBox checkBox_Prüfzeiterfassung;
        private System.Windows.Forms.CheckBox checkBox_Fehlerprotokoll;
        private System.Windows.Forms.CheckBox checkBox_Messgeräte_freigeben;
        private System.Windows.Forms.CheckBox checkBox_Auto_Nummerierung;
        private System.Windows.Forms.CheckBox checkBox_Barcode_scannen;
        private System.Windows.Forms.CheckBox checkBox_Simulation_Messgeräte;
        private System.Windows.Forms.GroupBox groupBox_Schaltmatrix;
        private System.Windows.Forms.DataGridView dataGridView_Schaltmatrix;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Matrix_Nr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Matrix_Port;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Matrix_Baudrate;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_Matrix_Simulation;
        private System.Windows.Forms.GroupBox groupBox_USB_Messgeräte;
        private System.Windows.Forms.Label label_USB_Codes;
        private System.Windows.Forms.DataGridView dataGridView_USB_Messgeräte;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_USB_Nr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_USB_Typ;
        private System.Windows.Forms.GroupBox groupBox_RS232_Messgeräte;
        private System.Windows.Forms.Label label_RS232_Codes;
        private System.Windows.Forms.DataGridView dataGridView_RS232_Messgeräte;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RS232_Nr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RS232_Typ;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RS232_Port;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RS232_Baudrate;
        private System.Windows.Forms.Label label_Fehlermeldung;
        private System.Windows.Forms.Button button_Speichern;
    }
}
