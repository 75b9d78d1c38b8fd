namespace USB_Schaltmatrix
{
    partial class Form_Editor
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_PRF_Erstellen = new System.Windows.Forms.Button();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox_Bezeichnung = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.radioButton_Prüfsystem_Unimenu = new System.Windows.Forms.RadioButton();
            this.radioButton_Prüfsystem_Umatrix = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.button_AllesLöschen = new System.Windows.Forms.Button();
            this.button_Speichern = new System.Windows.Forms.Button();
            this.button_PRF_öffnen = new System.Windows.Forms.Button();
            this.groupBox_Relaiskarte = new System.Windows.Forms.GroupBox();
            this.button_RelAus = new System.Windows.Forms.Button();
            this.button_Relaisbefehl = new System.Windows.Forms.Button();
            this.checkBox_Rel24 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel23 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel22 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel21 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel20 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel19 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel18 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel17 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel16 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel15 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel14 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel13 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel12 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel11 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel10 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel9 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel8 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel7 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel6 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel5 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel4 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel3 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel2 = new System.Windows.Forms.CheckBox();
            this.checkBox_Rel1 = new System.Windows.Forms.CheckBox();
            this.textBox_RelaisKarte = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox_Messung_durchführen = new System.Windows.Forms.GroupBox();
            this.groupBox_Initstring = new System.Windows.Forms.GroupBox();
            this.button_Initstring = new System.Windows.Forms.Button();
            this.textBox_InitString = new System.Windows.Forms.TextBox();
            this.textBox_Initstring_GerätNr = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.groupBox_Befehlsblock = new System.Windows.Forms.GroupBox();
            this.richTextBox_PRF = new System.Windows.Forms.RichTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label_ZeileNr = new System.Windows.Forms.Label();
            this.saveFileDialog_PRF = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_PRF = new System.Windows.Forms.OpenFileDialog();
            this.groupBox2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox_Relaiskarte.SuspendLayout();
            this.groupBox_Messung_durchführen.SuspendLayout();
            this.groupBox_Initstring.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button_PRF_Erstellen);
            this.groupBox2.Controls.Add(this.textBox_Name);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.textBox_Bezeichnung);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.radioButton_Prüfsystem_Unimenu);
            this.groupBox2.Controls.Add(this.radioButton_Prüfsystem_Umatrix);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 155);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Prüfprogramm erstellen";
            // 
            // button_PRF_Erstellen
            // 
            this.button_PRF_Erstellen.Enabled = false;
            this.button_PRF_Erstellen.Location = new System.Drawing.Point(100, 114);
            this.button_PRF_Erstellen.Name = "button_PRF_Erstellen";
            this.button_PRF_Erstellen.Size = new System.Drawing.Size(185, 27);
            this.button_PRF_Erstellen.TabIndex = 6;
            this.button_PRF_Erstellen.Text = "PRF erstellen";
            this.button_PRF_Erstellen.UseVisualStyleBackColor = true;
            this.button_PRF_Erstellen.Click += new System.EventHandler(this.button_PRF_Erstellen_Click);
            // 
            // textBox_Name
            // 
            this.textBox_Name.Enabled = false;
            this.textBox_Name.Location = new System.Drawing.Point(100, 84);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(185, 20);
            this.textBox_Name.TabIndex = 5;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 87);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(64, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "Erstellt von:";
            // 
            // textBox_Bezeichnung
            // 
            this.textBox_Bezeichnung.Enabled = false;
            this.textBox_Bezeichnung.Location = new System.Drawing.Point(100, 54);
            this.textBox_Bezeichnung.Name = "textBox_Bezeichnung";
            this.textBox_Bezeichnung.Size = new System.Drawing.Size(185, 20);
            this.textBox_Bezeichnung.TabIndex = 3;
            this.textBox_Bezeichnung.EnabledChanged += new System.EventHandler(this.textBox_Bezeichnung_EnabledChanged);
            this.textBox_Bezeichnung.TextChanged += new System.EventHandler(this.textBox_Bezeichnung_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 57);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(72, 13);
            this.label15.TabIndex = 2;
            this.label15.Text = "Bezeichnung:";
            // 
            // radioButton_Prüfsystem_Unimenu
            // 
            this.radioButton_Prüfsystem_Unimenu.AutoSize = true;
            this.radioButton_Prüfsystem_Unimenu.Location = new System.Drawing.Point(160, 24);
            this.radioButton_Prüfsystem_Unimenu.Name = "radioButton_Prüfsystem_Unimenu";
            this.radioButton_Prüfsystem_Unimenu.Size = new System.Drawing.Size(80, 17);
            this.radioButton_Prüfsystem_Unimenu.TabIndex = 1;
            this.radioButton_Prüfsystem_Unimenu.Text = "Unimenu 10";
            this.radioButton_Prüfsystem_Unimenu.UseVisualStyleBackColor = true;
            this.radioButton_Prüfsystem_Unimenu.CheckedChanged += new System.EventHandler(this.radioButton_Prüfsystem_Unimenu_CheckedChanged);
            // 
            // radioButton_Prüfsystem_Umatrix
            // 
            this.radioButton_Prüfsystem_Umatrix.AutoSize = true;
            this.radioButton_Prüfsystem_Umatrix.Location = new System.Drawing.Point(15, 24);
            this.radioButton_Prüfsystem_Umatrix.Name = "radioButton_Prüfsystem_Umatrix";
            this.radioButton_Prüfsystem_Umatrix.Size = new System.Drawing.Size(110, 17);
            this.radioButton_Prüfsystem_Umatrix.TabIndex = 0;
            this.radioButton_Prüfsystem_Umatrix.Text = "USB-Schaltmatrix";
            this.radioButton_Prüfsystem_Umatrix.UseVisualStyleBackColor = true;
            this.radioButton_Prüfsystem_Umatrix.CheckedChanged += new System.EventHandler(this.radioButton_Prüfsystem_Umatrix_CheckedChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.button_AllesLöschen);
            this.groupBox8.Controls.Add(this.button_Speichern);
            this.groupBox8.Controls.Add(this.button_PRF_öffnen);
            this.groupBox8.Location = new System.Drawing.Point(12, 173);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(300, 60);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Prüfprogramm bearbeiten";
            // 
            // button_AllesLöschen
            // 
            this.button_AllesLöschen.Location = new System.Drawing.Point(200, 22);
            this.button_AllesLöschen.Name = "button_AllesLöschen";
            this.button_AllesLöschen.Size = new System.Drawing.Size(85, 27);
            this.button_AllesLöschen.TabIndex = 2;
            this.button_AllesLöschen.Text = "alles Löschen";
            this.button_AllesLöschen.UseVisualStyleBackColor = true;
            this.button_AllesLöschen.Click += new System.EventHandler(this.button_AllesLöschen_Click);
            // 
            // button_Speichern
            // 
            this.button_Speichern.Location = new System.Drawing.Point(106, 22);
            this.button_Speichern.Name = "button_Speichern";
            this.button_Speichern.Size = new System.Drawing.Size(85, 27);
            this.button_Speichern.TabIndex = 1;
            this.button_Speichern.Text = "Speichern";
            this.button_Speichern.UseVisualStyleBackColor = true;
            this.button_Speichern.Click += new System.EventHandler(this.button_Speichern_Click);
            // 
            // button_PRF_öffnen
            // 
            this.button_PRF_öffnen.Location = new System.Drawing.Point(12, 22);
            this.button_PRF_öffnen.Name = "button_PRF_öffnen";
            this.button_PRF_öffnen.Size = new System.Drawing.Size(85, 27);
            this.button_PRF_öffnen.TabIndex = 0;
            this.button_PRF_öffnen.Text = "Öffnen";
            this.button_PRF_öffnen.UseVisualStyleBackColor = true;
            this.button_PRF_öffnen.Click += new System.EventHandler(this.button_PRF_öffnen_Click);
            // 
            // groupBox_Relaiskarte
            // 
            this.groupBox_Relaiskarte.Controls.Add(this.button_RelAus);
            this.groupBox_Relaiskarte.Controls.Add(this.button_Relaisbefehl);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel24);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel23);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel22);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel21);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel20);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel19);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel18);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel17);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel16);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel15);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel14);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel13);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel12);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel11);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel10);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel9);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel8);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel7);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel6);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel5);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel4);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel3);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel2);
            this.groupBox_Relaiskarte.Controls.Add(this.checkBox_Rel1);
            this.groupBox_Relaiskarte.Controls.Add(this.textBox_RelaisKarte);
            this.groupBox_Relaiskarte.Controls.Add(this.label3);
            this.groupBox_Relaiskarte.Location = new System.Drawing.Point(12, 239);
            this.groupBox_Relaiskarte.Name = "groupBox_Relaiskarte";
            this.groupBox_Relaiskarte.Size = new System.Drawing.Size(300, 200);
            this.groupBox_Relaiskarte.TabIndex = 2;
            this.groupBox_Relaiskarte.TabStop = false;
            this.groupBox_Relaiskarte.Text = "Relaiskarte";
            // 
            // button_RelAus
            // 
            this.button_RelAus.Enabled = false;
            this.button_RelAus.Location = new System.Drawing.Point(160, 162);
            this.button_RelAus.Name = "button_RelAus";
            this.button_RelAus.Size = new System.Drawing.Size(125, 27);
            this.button_RelAus.TabIndex = 27;
            this.button_RelAus.Text = "alle Relais aus";
            this.button_RelAus.UseVisualStyleBackColor = true;
            this.button_RelAus.Click += new System.EventHandler(this.button_RelAus_Click);
            // 
            // button_Relaisbefehl
            // 
            this.button_Relaisbefehl.Enabled = false;
            this.button_Relaisbefehl.Location = new System.Drawing.Point(15, 162);
            this.button_Relaisbefehl.Name = "button_Relaisbefehl";
            this.button_Relaisbefehl.Size = new System.Drawing.Size(125, 27);
            this.button_Relaisbefehl.TabIndex = 26;
            this.button_Relaisbefehl.Text = "Relaisbefehl einfügen";
            this.button_Relaisbefehl.UseVisualStyleBackColor = true;
            this.button_Relaisbefehl.Click += new System.EventHandler(this.button_Relaisbefehl_Click);
            // 
            // checkBox_Rel24
            // 
            this.checkBox_Rel24.AutoSize = true;
            this.checkBox_Rel24.Enabled = false;
            this.checkBox_Rel24.Location = new System.Drawing.Point(245, 130);
            this.checkBox_Rel24.Name = "checkBox_Rel24";
            this.checkBox_Rel24.Size = new System.Drawing.Size(38, 17);
            this.checkBox_Rel24.TabIndex = 25;
            this.checkBox_Rel24.Text = "24";
            this.checkBox_Rel24.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel23
            // 
            this.checkBox_Rel23.AutoSize = true;
            this.checkBox_Rel23.Enabled = false;
            this.checkBox_Rel23.Location = new System.Drawing.Point(199, 130);
            this.checkBox_Rel23.Name = "checkBox_Rel23";
            this.checkBox_Rel23.Size = new System.Drawing.Size(38, 17);
            this.checkBox_Rel23.TabIndex = 24;
            this.checkBox_Rel23.Text = "23";
            this.checkBox_Rel23.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel22
            // 
            this.checkBox_Rel22.AutoSize = true;
            this.checkBox_Rel22.Enabled = false;
            this.checkBox_Rel22.Location = new System.Drawing.Point(153, 130);
            this.checkBox_Rel22.Name = "checkBox_Rel22";
            this.checkBox_Rel22.Size = new System.Drawing.Size(38, 17);
            this.checkBox_Rel22.TabIndex = 23;
            this.checkBox_Rel22.Text = "22";
            this.checkBox_Rel22.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel21
            // 
            this.checkBox_Rel21.AutoSize = true;
            this.checkBox_Rel21.Enabled = false;
            this.checkBox_Rel21.Location = new System.Drawing.Point(107, 130);
            this.checkBox_Rel21.Name = "checkBox_Rel21";
            this.checkBox_Rel21.Size = new System.Drawing.Size(38, 17);
            this.checkBox_Rel21.TabIndex = 22;
            this.checkBox_Rel21.Text = "21";
            this.checkBox_Rel21.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel20
            // 
            this.checkBox_Rel20.AutoSize = true;
            this.checkBox_Rel20.Enabled = false;
            this.checkBox_Rel20.Location = new System.Drawing.Point(61, 130);
            this.checkBox_Rel20.Name = "checkBox_Rel20";
            this.checkBox_Rel20.Size = new System.Drawing.Size(38, 17);
            this.checkBox_Rel20.TabIndex = 21;
            this.checkBox_Rel20.Text = "20";
            this.checkBox_Rel20.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel19
            // 
            this.checkBox_Rel19.AutoSize = true;
            this.checkBox_Rel19.Enabled = false;
            this.checkBox_Rel19.Location = new System.Drawing.Point(15, 130);
            this.checkBox_Rel19.Name = "checkBox_Rel19";
            this.checkBox_Rel19.Size = new System.Drawing.Size(38, 17);
            this.checkBox_Rel19.TabIndex = 20;
            this.checkBox_Rel19.Text = "19";
            this.checkBox_Rel19.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel18
            // 
            this.checkBox_Rel18.AutoSize = true;
            this.checkBox_Rel18.Enabled = false;
            this.checkBox_Rel18.Location = new System.Drawing.Point(245, 104);
            this.checkBox_Rel18.Name = "checkBox_Rel18";
            this.checkBox_Rel18.Size = new System.Drawing.Size(38, 17);
            this.checkBox_Rel18.TabIndex = 19;
            this.checkBox_Rel18.Text = "18";
            this.checkBox_Rel18.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel17
            // 
            this.checkBox_Rel17.AutoSize = true;
            this.checkBox_Rel17.Enabled = false;
            this.checkBox_Rel17.Location = new System.Drawing.Point(199, 104);
            this.checkBox_Rel17.Name = "checkBox_Rel17";
            this.checkBox_Rel17.Size = new System.Drawing.Size(38, 17);
            this.checkBox_Rel17.TabIndex = 18;
            this.checkBox_Rel17.Text = "17";
            this.checkBox_Rel17.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel16
            // 
            this.checkBox_Rel16.AutoSize = true;
            this.checkBox_Rel16.Enabled = false;
            this.checkBox_Rel16.Location = new System.Drawing.Point(153, 104);
            this.checkBox_Rel16.Name = "checkBox_Rel16";
            this.checkBox_Rel16.Size = new System.Drawing.Size(38, 17);
            this.checkBox_Rel16.TabIndex = 17;
            this.checkBox_Rel16.Text = "16";
            this.checkBox_Rel16.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel15
            // 
            this.checkBox_Rel15.AutoSize = true;
            this.checkBox_Rel15.Enabled = false;
            this.checkBox_Rel15.Location = new System.Drawing.Point(107, 104);
            this.checkBox_Rel15.Name = "checkBox_Rel15";
            this.checkBox_Rel15.Size = new System.Drawing.Size(38, 17);
            this.checkBox_Rel15.TabIndex = 16;
            this.checkBox_Rel15.Text = "15";
            this.checkBox_Rel15.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel14
            // 
            this.checkBox_Rel14.AutoSize = true;
            this.checkBox_Rel14.Enabled = false;
            this.checkBox_Rel14.Location = new System.Drawing.Point(61, 104);
            this.checkBox_Rel14.Name = "checkBox_Rel14";
            this.checkBox_Rel14.Size = new System.Drawing.Size(38, 17);
            this.checkBox_Rel14.TabIndex = 15;
            this.checkBox_Rel14.Text = "14";
            this.checkBox_Rel14.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel13
            // 
            this.checkBox_Rel13.AutoSize = true;
            this.checkBox_Rel13.Enabled = false;
            this.checkBox_Rel13.Location = new System.Drawing.Point(15, 104);
            this.checkBox_Rel13.Name = "checkBox_Rel13";
            this.checkBox_Rel13.Size = new System.Drawing.Size(38, 17);
            this.checkBox_Rel13.TabIndex = 14;
            this.checkBox_Rel13.Text = "13";
            this.checkBox_Rel13.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel12
            // 
            this.checkBox_Rel12.AutoSize = true;
            this.checkBox_Rel12.Enabled = false;
            this.checkBox_Rel12.Location = new System.Drawing.Point(245, 78);
            this.checkBox_Rel12.Name = "checkBox_Rel12";
            this.checkBox_Rel12.Size = new System.Drawing.Size(38, 17);
            this.checkBox_Rel12.TabIndex = 13;
            this.checkBox_Rel12.Text = "12";
            this.checkBox_Rel12.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel11
            // 
            this.checkBox_Rel11.AutoSize = true;
            this.checkBox_Rel11.Enabled = false;
            this.checkBox_Rel11.Location = new System.Drawing.Point(199, 78);
            this.checkBox_Rel11.Name = "checkBox_Rel11";
            this.checkBox_Rel11.Size = new System.Drawing.Size(38, 17);
            this.checkBox_Rel11.TabIndex = 12;
            this.checkBox_Rel11.Text = "11";
            this.checkBox_Rel11.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel10
            // 
            this.checkBox_Rel10.AutoSize = true;
            this.checkBox_Rel10.Enabled = false;
            this.checkBox_Rel10.Location = new System.Drawing.Point(153, 78);
            this.checkBox_Rel10.Name = "checkBox_Rel10";
            this.checkBox_Rel10.Size = new System.Drawing.Size(38, 17);
            this.checkBox_Rel10.TabIndex = 11;
            this.checkBox_Rel10.Text = "10";
            this.checkBox_Rel10.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel9
            // 
            this.checkBox_Rel9.AutoSize = true;
            this.checkBox_Rel9.Enabled = false;
            this.checkBox_Rel9.Location = new System.Drawing.Point(107, 78);
            this.checkBox_Rel9.Name = "checkBox_Rel9";
            this.checkBox_Rel9.Size = new System.Drawing.Size(32, 17);
            this.checkBox_Rel9.TabIndex = 10;
            this.checkBox_Rel9.Text = "9";
            this.checkBox_Rel9.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel8
            // 
            this.checkBox_Rel8.AutoSize = true;
            this.checkBox_Rel8.Enabled = false;
            this.checkBox_Rel8.Location = new System.Drawing.Point(61, 78);
            this.checkBox_Rel8.Name = "checkBox_Rel8";
            this.checkBox_Rel8.Size = new System.Drawing.Size(32, 17);
            this.checkBox_Rel8.TabIndex = 9;
            this.checkBox_Rel8.Text = "8";
            this.checkBox_Rel8.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel7
            // 
            this.checkBox_Rel7.AutoSize = true;
            this.checkBox_Rel7.Enabled = false;
            this.checkBox_Rel7.Location = new System.Drawing.Point(15, 78);
            this.checkBox_Rel7.Name = "checkBox_Rel7";
            this.checkBox_Rel7.Size = new System.Drawing.Size(32, 17);
            this.checkBox_Rel7.TabIndex = 8;
            this.checkBox_Rel7.Text = "7";
            this.checkBox_Rel7.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel6
            // 
            this.checkBox_Rel6.AutoSize = true;
            this.checkBox_Rel6.Enabled = false;
            this.checkBox_Rel6.Location = new System.Drawing.Point(245, 52);
            this.checkBox_Rel6.Name = "checkBox_Rel6";
            this.checkBox_Rel6.Size = new System.Drawing.Size(32, 17);
            this.checkBox_Rel6.TabIndex = 7;
            this.checkBox_Rel6.Text = "6";
            this.checkBox_Rel6.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel5
            // 
            this.checkBox_Rel5.AutoSize = true;
            this.checkBox_Rel5.Enabled = false;
            this.checkBox_Rel5.Location = new System.Drawing.Point(199, 52);
            this.checkBox_Rel5.Name = "checkBox_Rel5";
            this.checkBox_Rel5.Size = new System.Drawing.Size(32, 17);
            this.checkBox_Rel5.TabIndex = 6;
            this.checkBox_Rel5.Text = "5";
            this.checkBox_Rel5.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel4
            // 
            this.checkBox_Rel4.AutoSize = true;
            this.checkBox_Rel4.Enabled = false;
            this.checkBox_Rel4.Location = new System.Drawing.Point(153, 52);
            this.checkBox_Rel4.Name = "checkBox_Rel4";
            this.checkBox_Rel4.Size = new System.Drawing.Size(32, 17);
            this.checkBox_Rel4.TabIndex = 5;
            this.checkBox_Rel4.Text = "4";
            this.checkBox_Rel4.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel3
            // 
            this.checkBox_Rel3.AutoSize = true;
            this.checkBox_Rel3.Enabled = false;
            this.checkBox_Rel3.Location = new System.Drawing.Point(107, 52);
            this.checkBox_Rel3.Name = "checkBox_Rel3";
            this.checkBox_Rel3.Size = new System.Drawing.Size(32, 17);
            this.checkBox_Rel3.TabIndex = 4;
            this.checkBox_Rel3.Text = "3";
            this.checkBox_Rel3.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel2
            // 
            this.checkBox_Rel2.AutoSize = true;
            this.checkBox_Rel2.Enabled = false;
            this.checkBox_Rel2.Location = new System.Drawing.Point(61, 52);
            this.checkBox_Rel2.Name = "checkBox_Rel2";
            this.checkBox_Rel2.Size = new System.Drawing.Size(32, 17);
            this.checkBox_Rel2.TabIndex = 3;
            this.checkBox_Rel2.Text = "2";
            this.checkBox_Rel2.UseVisualStyleBackColor = true;
            // 
            // checkBox_Rel1
            // 
            this.checkBox_Rel1.AutoSize = true;
            this.checkBox_Rel1.Enabled = false;
            this.checkBox_Rel1.Location = new System.Drawing.Point(15, 52);
            this.checkBox_Rel1.Name = "checkBox_Rel1";
            this.checkBox_Rel1.Size = new System.Drawing.Size(32, 17);
            this.checkBox_Rel1.TabIndex = 2;
            this.checkBox_Rel1.Text = "1";
            this.checkBox_Rel1.UseVisualStyleBackColor = true;
            // 
            // textBox_RelaisKarte
            // 
            this.textBox_RelaisKarte.Enabled = false;
            this.textBox_RelaisKarte.Location = new System.Drawing.Point(100, 22);
            this.textBox_RelaisKarte.Name = "textBox_RelaisKarte";
            this.textBox_RelaisKarte.Size = new System.Drawing.Size(60, 20);
            this.textBox_RelaisKarte.TabIndex = 1;
            this.textBox_RelaisKarte.TextChanged += new System.EventHandler(this.textBox_RelaisKarte_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Karte Nr.:";
            // 
            // groupBox_Messung_durchführen
            // 
            this.groupBox_Messung_durchführen.Controls.Add(this.groupBox_Initstring);
            this.groupBox_Messung_durchführen.Location = new System.Drawing.Point(12, 445);
            this.groupBox_Messung_durchführen.Name = "groupBox_Messung_durchführen";
            this.groupBox_Messung_durchführen.Size = new System.Drawing.Size(300, 150);
            this.groupBox_Messung_durchführen.TabIndex = 3;
            this.groupBox_Messung_durchführen.TabStop = false;
            this.groupBox_Messung_durchführen.Text = "Messgeräte";
            // 
            // groupBox_Initstring
            // 
            this.groupBox_Initstring.Controls.Add(this.button_Initstring);
            this.groupBox_Initstring.Controls.Add(this.textBox_InitString);
            this.groupBox_Initstring.Controls.Add(this.textBox_Initstring_GerätNr);
            this.groupBox_Initstring.Controls.Add(this.label34);
            this.groupBox_Initstring.Location = new System.Drawing.Point(8, 19);
            this.groupBox_Initstring.Name = "groupBox_Initstring";
            this.groupBox_Initstring.Size = new System.Drawing.Size(284, 120);
            this.groupBox_Initstring.TabIndex = 0;
            this.groupBox_Initstring.TabStop = false;
            this.groupBox_Initstring.Text = "Messgerät initialisieren";
            // 
            // button_Initstring
            // 
            this.button_Initstring.Enabled = false;
            this.button_Initstring.Location = new System.Drawing.Point(92, 80);
            this.button_Initstring.Name = "button_Initstring";
            this.button_Initstring.Size = new System.Drawing.Size(185, 27);
            this.button_Initstring.TabIndex = 3;
            this.button_Initstring.Text = "Initstring einfügen";
            this.button_Initstring.UseVisualStyleBackColor = true;
            this.button_Initstring.Click += new System.EventHandler(this.button_Initstring_Click);
            // 
            // textBox_InitString
            // 
            this.textBox_InitString.Enabled = false;
            this.textBox_InitString.Location = new System.Drawing.Point(7, 50);
            this.textBox_InitString.Name = "textBox_InitString";
            this.textBox_InitString.Size = new System.Drawing.Size(270, 20);
            this.textBox_InitString.TabIndex = 2;
            this.textBox_InitString.TextChanged += new System.EventHandler(this.textBox_InitString_TextChanged);
            // 
            // textBox_Initstring_GerätNr
            // 
            this.textBox_Initstring_GerätNr.Enabled = false;
            this.textBox_Initstring_GerätNr.Location = new System.Drawing.Point(92, 20);
            this.textBox_Initstring_GerätNr.Name = "textBox_Initstring_GerätNr";
            this.textBox_Initstring_GerätNr.Size = new System.Drawing.Size(30, 20);
            this.textBox_Initstring_GerätNr.TabIndex = 1;
            this.textBox_Initstring_GerätNr.TextChanged += new System.EventHandler(this.textBox_Initstring_GerätNr_TextChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(4, 23);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(56, 13);
            this.label34.TabIndex = 0;
            this.label34.Text = "Gerät-Nr.:";
            // 
            // groupBox_Befehlsblock
            // 
            this.groupBox_Befehlsblock.Location = new System.Drawing.Point(12, 601);
            this.groupBox_Befehlsblock.Name = "groupBox_Befehlsblock";
            this.groupBox_Befehlsblock.Size = new System.Drawing.Size(300, 40);
            this.groupBox_Befehlsblock.TabIndex = 4;
            this.groupBox_Befehlsblock.TabStop = false;
            this.groupBox_Befehlsblock.Text = "Befehlsblock";
            // 
            // richTextBox_PRF
            // 
            this.richTextBox_PRF.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_PRF.Location = new System.Drawing.Point(325, 35);
            this.richTextBox_PRF.Name = "richTextBox_PRF";
            this.richTextBox_PRF.Size = new System.Drawing.Size(657, 606);
            this.richTextBox_PRF.TabIndex = 5;
            this.richTextBox_PRF.Text = "";
            this.richTextBox_PRF.WordWrap = false;
            this.richTextBox_PRF.KeyUp += new System.Windows.Forms.KeyEventHandler(this.richTextBox_PRF_KeyUp);
            this.richTextBox_PRF.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.richTextBox_PRF_MouseDoubleClick);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(325, 15);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(35, 13);
            this.label19.TabIndex = 6;
            this.label19.Text = "Zeile:";
            // 
            // label_ZeileNr
            // 
            this.label_ZeileNr.AutoSize = true;
            this.label_ZeileNr.Location = new System.Drawing.Point(366, 15);
            this.label_ZeileNr.Name = "label_ZeileNr";
            this.label_ZeileNr.Size = new System.Drawing.Size(13, 13);
            this.label_ZeileNr.TabIndex = 7;
            this.label_ZeileNr.Text = "1";
            // 
            // saveFileDialog_PRF
            // 
            this.saveFileDialog_PRF.DefaultExt = "PRF";
            this.saveFileDialog_PRF.Filter = "Prüfprogramm (*.PRF)|*.PRF;*.prf|Alle Dateien (*.*)|*.*";
            this.saveFileDialog_PRF.Title = "Prüfprogramm speichern";
            this.saveFileDialog_PRF.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_PRF_FileOk);
            // 
            // openFileDialog_PRF
            // 
            this.openFileDialog_PRF.DefaultExt = "PRF";
            this.openFileDialog_PRF.Filter = "Prüfprogramm (*.PRF)|*.PRF;*.prf|Alle Dateien (*.*)|*.*";
            this.openFileDialog_PRF.Title = "Prüfprogramm öffnen";
            this.openFileDialog_PRF.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_PRF_FileOk);
            // 
            // Form_Editor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 653);
            this.Controls.Add(this.label_ZeileNr);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.richTextBox_PRF);
            this.Controls.Add(this.groupBox_Befehlsblock);
            this.Controls.Add(this.groupBox_Messung_durchführen);
            this.Controls.Add(this.groupBox_Relaiskarte);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_Editor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prüfprogrammeditor";
            this.Load += new System.EventHandler(this.Form_Editor_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox_Relaiskarte.ResumeLayout(false);
            this.groupBox_Relaiskarte.PerformLayout();
            this.groupBox_Messung_durchführen.ResumeLayout(false);
            this.groupBox_Messung_durchführen.PerformLayout();
            this.groupBox_Initstring.ResumeLayout(false);
            this.groupBox_Initstring.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
