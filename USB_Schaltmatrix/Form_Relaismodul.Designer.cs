namespace USB_Schaltmatrix
{
    partial class Form_Relaismodul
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Relaismodul));
            this.Relais_Gruppe_1 = new System.Windows.Forms.GroupBox();
            this.textBox_Gruppe1l = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button_Gruppe1 = new System.Windows.Forms.Button();
            this.button_Relais8 = new System.Windows.Forms.Button();
            this.button_Relais7 = new System.Windows.Forms.Button();
            this.button_Relais6 = new System.Windows.Forms.Button();
            this.button_Relais5 = new System.Windows.Forms.Button();
            this.button_Relais4 = new System.Windows.Forms.Button();
            this.button_Relais3 = new System.Windows.Forms.Button();
            this.button_Relais2 = new System.Windows.Forms.Button();
            this.button_Relais1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Gruppe1h = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.button_Gruppe8 = new System.Windows.Forms.Button();
            this.textBox_Gruppe4h = new System.Windows.Forms.TextBox();
            this.button_Relais57 = new System.Windows.Forms.Button();
            this.button_Relais58 = new System.Windows.Forms.Button();
            this.button_Relais59 = new System.Windows.Forms.Button();
            this.button_Relais60 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_Gruppe2 = new System.Windows.Forms.Button();
            this.button_Relais9 = new System.Windows.Forms.Button();
            this.button_Relais10 = new System.Windows.Forms.Button();
            this.button_Relais11 = new System.Windows.Forms.Button();
            this.button_Relais12 = new System.Windows.Forms.Button();
            this.button_Relais13 = new System.Windows.Forms.Button();
            this.button_Relais14 = new System.Windows.Forms.Button();
            this.button_Relais15 = new System.Windows.Forms.Button();
            this.button_Relais16 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_Gruppe2l = new System.Windows.Forms.TextBox();
            this.textBox_Gruppe2h = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_Gruppe3 = new System.Windows.Forms.Button();
            this.button_Relais17 = new System.Windows.Forms.Button();
            this.button_Relais18 = new System.Windows.Forms.Button();
            this.button_Relais19 = new System.Windows.Forms.Button();
            this.button_Relais20 = new System.Windows.Forms.Button();
            this.button_Relais21 = new System.Windows.Forms.Button();
            this.button_Relais22 = new System.Windows.Forms.Button();
            this.button_Relais23 = new System.Windows.Forms.Button();
            this.button_Relais24 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_Gruppe3h = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_Gruppe3l = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button_Gruppe4 = new System.Windows.Forms.Button();
            this.button_Relais25 = new System.Windows.Forms.Button();
            this.button_Relais26 = new System.Windows.Forms.Button();
            this.button_Relais27 = new System.Windows.Forms.Button();
            this.button_Relais28 = new System.Windows.Forms.Button();
            this.button_Relais29 = new System.Windows.Forms.Button();
            this.button_Relais30 = new System.Windows.Forms.Button();
            this.button_Relais31 = new System.Windows.Forms.Button();
            this.button_Relais32 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_Gruppe4l = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button_Gruppe5 = new System.Windows.Forms.Button();
            this.button_Relais33 = new System.Windows.Forms.Button();
            this.button_Relais34 = new System.Windows.Forms.Button();
            this.button_Relais35 = new System.Windows.Forms.Button();
            this.button_Relais36 = new System.Windows.Forms.Button();
            this.button_Relais37 = new System.Windows.Forms.Button();
            this.button_Relais38 = new System.Windows.Forms.Button();
            this.button_Relais39 = new System.Windows.Forms.Button();
            this.button_Relais40 = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button_Gruppe6 = new System.Windows.Forms.Button();
            this.button_Relais41 = new System.Windows.Forms.Button();
            this.button_Relais42 = new System.Windows.Forms.Button();
            this.button_Relais43 = new System.Windows.Forms.Button();
            this.button_Relais44 = new System.Windows.Forms.Button();
            this.button_Relais45 = new System.Windows.Forms.Button();
            this.button_Relais46 = new System.Windows.Forms.Button();
            this.button_Relais47 = new System.Windows.Forms.Button();
            this.button_Relais48 = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.button_Gruppe7 = new System.Windows.Forms.Button();
            this.button_Relais49 = new System.Windows.Forms.Button();
            this.button_Relais50 = new System.Windows.Forms.Button();
            this.button_Relais51 = new System.Windows.Forms.Button();
            this.button_Relais52 = new System.Windows.Forms.Button();
            this.button_Relais53 = new System.Windows.Forms.Button();
            this.button_Relais54 = new System.Windows.Forms.Button();
            this.button_Relais55 = new System.Windows.Forms.Button();
            this.button_Relais56 = new System.Windows.Forms.Button();
            this.button_Relais_aus = new System.Windows.Forms.Button();
            this.textBox_COM_Port = new System.Windows.Forms.TextBox();
            this.button_Connect = new System.Windows.Forms.Button();
            this.textBox_COM_Baudrate = new System.Windows.Forms.TextBox();
            this.label_Connection = new System.Windows.Forms.Label();
            this.radioButton_Bytemode_ein = new System.Windows.Forms.RadioButton();
            this.radioButton_Bytemode_aus = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.toolTip_MatrixEinstellungen = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_Relaisgruppen = new System.Windows.Forms.ToolTip(this.components);
            this.Relais_Gruppe_1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // Relais_Gruppe_1
            // 
            this.Relais_Gruppe_1.BackColor = System.Drawing.Color.DarkGray;
            this.Relais_Gruppe_1.Controls.Add(this.textBox_Gruppe1l);
            this.Relais_Gruppe_1.Controls.Add(this.label2);
            this.Relais_Gruppe_1.Controls.Add(this.button_Gruppe1);
            this.Relais_Gruppe_1.Controls.Add(this.button_Relais8);
            this.Relais_Gruppe_1.Controls.Add(this.button_Relais7);
            this.Relais_Gruppe_1.Controls.Add(this.button_Relais6);
            this.Relais_Gruppe_1.Controls.Add(this.button_Relais5);
            this.Relais_Gruppe_1.Controls.Add(this.button_Relais4);
            this.Relais_Gruppe_1.Controls.Add(this.button_Relais3);
            this.Relais_Gruppe_1.Controls.Add(this.button_Relais2);
            this.Relais_Gruppe_1.Controls.Add(this.button_Relais1);
            this.Relais_Gruppe_1.Location = new System.Drawing.Point(11, 11);
            this.Relais_Gruppe_1.Margin = new System.Windows.Forms.Padding(2);
            this.Relais_Gruppe_1.Name = "Relais_Gruppe_1";
            this.Relais_Gruppe_1.Padding = new System.Windows.Forms.Padding(2);
            this.Relais_Gruppe_1.Size = new System.Drawing.Size(82, 673);
            this.Relais_Gruppe_1.TabIndex = 1;
            this.Relais_Gruppe_1.TabStop = false;
            this.Relais_Gruppe_1.Text = "Relais 1-8";
            // 
            // textBox_Gruppe1l
            // 
            this.textBox_Gruppe1l.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_Gruppe1l.Location = new System.Drawing.Point(11, 639);
            this.textBox_Gruppe1l.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Gruppe1l.Name = "textBox_Gruppe1l";
            this.textBox_Gruppe1l.Size = new System.Drawing.Size(56, 20);
            this.textBox_Gruppe1l.TabIndex = 62;
            this.textBox_Gruppe1l.Text = "0";
            this.textBox_Gruppe1l.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 624);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 61;
            this.label2.Text = "Status";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // button_Gruppe1
            // 
            this.button_Gruppe1.BackColor = System.Drawing.Color.Gray;
            this.button_Gruppe1.Enabled = false;
            this.button_Gruppe1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Gruppe1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Gruppe1.Location = new System.Drawing.Point(10, 553);
            this.button_Gruppe1.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Gruppe1.Name = "button_Gruppe1";
            this.button_Gruppe1.Size = new System.Drawing.Size(56, 61);
            this.button_Gruppe1.TabIndex = 60;
            this.button_Gruppe1.Text = "Gruppe 1 Low";
            this.button_Gruppe1.UseVisualStyleBackColor = false;
            this.button_Gruppe1.Click += new System.EventHandler(this.button_Gruppe1_Click);
            // 
            // button_Relais8
            // 
            this.button_Relais8.BackColor = System.Drawing.Color.Gray;
            this.button_Relais8.Enabled = false;
            this.button_Relais8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais8.Location = new System.Drawing.Point(11, 478);
            this.button_Relais8.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais8.Name = "button_Relais8";
            this.button_Relais8.Size = new System.Drawing.Size(56, 61);
            this.button_Relais8.TabIndex = 7;
            this.button_Relais8.Text = " Relais   8";
            this.button_Relais8.UseVisualStyleBackColor = false;
            this.button_Relais8.Click += new System.EventHandler(this.button_Relais8_Click);
            // 
            // button_Relais7
            // 
            this.button_Relais7.BackColor = System.Drawing.Color.Gray;
            this.button_Relais7.Enabled = false;
            this.button_Relais7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais7.Location = new System.Drawing.Point(11, 412);
            this.button_Relais7.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais7.Name = "button_Relais7";
            this.button_Relais7.Size = new System.Drawing.Size(56, 61);
            this.button_Relais7.TabIndex = 6;
            this.button_Relais7.Text = " Relais   7";
            this.button_Relais7.UseVisualStyleBackColor = false;
            this.button_Relais7.Click += new System.EventHandler(this.button_Relais7_Click);
            // 
            // button_Relais6
            // 
            this.button_Relais6.BackColor = System.Drawing.Color.Gray;
            this.button_Relais6.Enabled = false;
            this.button_Relais6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais6.Location = new System.Drawing.Point(11, 346);
            this.button_Relais6.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais6.Name = "button_Relais6";
            this.button_Relais6.Size = new System.Drawing.Size(56, 61);
            this.button_Relais6.TabIndex = 5;
            this.button_Relais6.Text = " Relais   6";
            this.button_Relais6.UseVisualStyleBackColor = false;
            this.button_Relais6.Click += new System.EventHandler(this.button_Relais6_Click);
            // 
            // button_Relais5
            // 
            this.button_Relais5.BackColor = System.Drawing.Color.Gray;
            this.button_Relais5.Enabled = false;
            this.button_Relais5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais5.Location = new System.Drawing.Point(11, 280);
            this.button_Relais5.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais5.Name = "button_Relais5";
            this.button_Relais5.Size = new System.Drawing.Size(56, 61);
            this.button_Relais5.TabIndex = 4;
            this.button_Relais5.Text = " Relais   5";
            this.button_Relais5.UseVisualStyleBackColor = false;
            this.button_Relais5.Click += new System.EventHandler(this.button_Relais5_Click);
            // 
            // button_Relais4
            // 
            this.button_Relais4.BackColor = System.Drawing.Color.Gray;
            this.button_Relais4.Enabled = false;
            this.button_Relais4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais4.Location = new System.Drawing.Point(11, 214);
            this.button_Relais4.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais4.Name = "button_Relais4";
            this.button_Relais4.Size = new System.Drawing.Size(56, 61);
            this.button_Relais4.TabIndex = 3;
            this.button_Relais4.Text = " Relais   4";
            this.button_Relais4.UseVisualStyleBackColor = false;
            this.button_Relais4.Click += new System.EventHandler(this.button_Relais4_Click);
            // 
            // button_Relais3
            // 
            this.button_Relais3.BackColor = System.Drawing.Color.Gray;
            this.button_Relais3.Enabled = false;
            this.button_Relais3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais3.Location = new System.Drawing.Point(11, 149);
            this.button_Relais3.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais3.Name = "button_Relais3";
            this.button_Relais3.Size = new System.Drawing.Size(56, 61);
            this.button_Relais3.TabIndex = 2;
            this.button_Relais3.Text = " Relais   3";
            this.button_Relais3.UseVisualStyleBackColor = false;
            this.button_Relais3.Click += new System.EventHandler(this.button_Relais3_Click);
            // 
            // button_Relais2
            // 
            this.button_Relais2.BackColor = System.Drawing.Color.Gray;
            this.button_Relais2.Enabled = false;
            this.button_Relais2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais2.Location = new System.Drawing.Point(11, 83);
            this.button_Relais2.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais2.Name = "button_Relais2";
            this.button_Relais2.Size = new System.Drawing.Size(56, 61);
            this.button_Relais2.TabIndex = 1;
            this.button_Relais2.Text = " Relais   2";
            this.button_Relais2.UseVisualStyleBackColor = false;
            this.button_Relais2.Click += new System.EventHandler(this.button_Relais2_Click);
            // 
            // button_Relais1
            // 
            this.button_Relais1.BackColor = System.Drawing.Color.Gray;
            this.button_Relais1.Enabled = false;
            this.button_Relais1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais1.Location = new System.Drawing.Point(11, 17);
            this.button_Relais1.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais1.Name = "button_Relais1";
            this.button_Relais1.Size = new System.Drawing.Size(56, 61);
            this.button_Relais1.TabIndex = 0;
            this.button_Relais1.Text = " Relais   1";
            this.button_Relais1.UseVisualStyleBackColor = false;
            this.button_Relais1.Click += new System.EventHandler(this.button_Relais1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 624);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Status";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_Gruppe1h
            // 
            this.textBox_Gruppe1h.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_Gruppe1h.Location = new System.Drawing.Point(11, 639);
            this.textBox_Gruppe1h.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Gruppe1h.Name = "textBox_Gruppe1h";
            this.textBox_Gruppe1h.Size = new System.Drawing.Size(56, 20);
            this.textBox_Gruppe1h.TabIndex = 21;
            this.textBox_Gruppe1h.Text = "0";
            this.textBox_Gruppe1h.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.DarkGray;
            this.groupBox7.Controls.Add(this.label8);
            this.groupBox7.Controls.Add(this.button_Gruppe8);
            this.groupBox7.Controls.Add(this.textBox_Gruppe4h);
            this.groupBox7.Controls.Add(this.button_Relais57);
            this.groupBox7.Controls.Add(this.button_Relais58);
            this.groupBox7.Controls.Add(this.button_Relais59);
            this.groupBox7.Controls.Add(this.button_Relais60);
            this.groupBox7.Location = new System.Drawing.Point(613, 11);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox7.Size = new System.Drawing.Size(82, 673);
            this.groupBox7.TabIndex = 8;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Relais 57-60";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 624);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 13);
            this.label8.TabIndex = 68;
            this.label8.Text = "Status";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // button_Gruppe8
            // 
            this.button_Gruppe8.BackColor = System.Drawing.Color.Gray;
            this.button_Gruppe8.Enabled = false;
            this.button_Gruppe8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Gruppe8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Gruppe8.Location = new System.Drawing.Point(11, 553);
            this.button_Gruppe8.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Gruppe8.Name = "button_Gruppe8";
            this.button_Gruppe8.Size = new System.Drawing.Size(56, 61);
            this.button_Gruppe8.TabIndex = 67;
            this.button_Gruppe8.Text = "Gruppe 4 High";
            this.button_Gruppe8.UseVisualStyleBackColor = false;
            this.button_Gruppe8.Click += new System.EventHandler(this.button_Gruppe8_Click);
            // 
            // textBox_Gruppe4h
            // 
            this.textBox_Gruppe4h.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_Gruppe4h.Location = new System.Drawing.Point(11, 639);
            this.textBox_Gruppe4h.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Gruppe4h.Name = "textBox_Gruppe4h";
            this.textBox_Gruppe4h.Size = new System.Drawing.Size(56, 20);
            this.textBox_Gruppe4h.TabIndex = 26;
            this.textBox_Gruppe4h.Text = "0";
            this.textBox_Gruppe4h.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_Relais57
            // 
            this.button_Relais57.BackColor = System.Drawing.Color.Gray;
            this.button_Relais57.Enabled = false;
            this.button_Relais57.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais57.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais57.Location = new System.Drawing.Point(11, 17);
            this.button_Relais57.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais57.Name = "button_Relais57";
            this.button_Relais57.Size = new System.Drawing.Size(56, 61);
            this.button_Relais57.TabIndex = 56;
            this.button_Relais57.Text = "Relais  57";
            this.button_Relais57.UseVisualStyleBackColor = false;
            this.button_Relais57.Click += new System.EventHandler(this.button_Relais57_Click);
            // 
            // button_Relais58
            // 
            this.button_Relais58.BackColor = System.Drawing.Color.Gray;
            this.button_Relais58.Enabled = false;
            this.button_Relais58.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais58.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais58.Location = new System.Drawing.Point(11, 83);
            this.button_Relais58.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais58.Name = "button_Relais58";
            this.button_Relais58.Size = new System.Drawing.Size(56, 61);
            this.button_Relais58.TabIndex = 57;
            this.button_Relais58.Text = "Relais  58";
            this.button_Relais58.UseVisualStyleBackColor = false;
            this.button_Relais58.Click += new System.EventHandler(this.button_Relais58_Click);
            // 
            // button_Relais59
            // 
            this.button_Relais59.BackColor = System.Drawing.Color.Gray;
            this.button_Relais59.Enabled = false;
            this.button_Relais59.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais59.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais59.Location = new System.Drawing.Point(11, 149);
            this.button_Relais59.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais59.Name = "button_Relais59";
            this.button_Relais59.Size = new System.Drawing.Size(56, 61);
            this.button_Relais59.TabIndex = 58;
            this.button_Relais59.Text = "Relais  59";
            this.button_Relais59.UseVisualStyleBackColor = false;
            this.button_Relais59.Click += new System.EventHandler(this.button_Relais59_Click);
            // 
            // button_Relais60
            // 
            this.button_Relais60.BackColor = System.Drawing.Color.Gray;
            this.button_Relais60.Enabled = false;
            this.button_Relais60.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais60.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais60.Location = new System.Drawing.Point(11, 214);
            this.button_Relais60.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais60.Name = "button_Relais60";
            this.button_Relais60.Size = new System.Drawing.Size(56, 61);
            this.button_Relais60.TabIndex = 59;
            this.button_Relais60.Text = "Relais  60";
            this.button_Relais60.UseVisualStyleBackColor = false;
            this.button_Relais60.Click += new System.EventHandler(this.button_Relais60_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.DarkGray;
            this.groupBox1.Controls.Add(this.button_Gruppe2);
            this.groupBox1.Controls.Add(this.button_Relais9);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.button_Relais10);
            this.groupBox1.Controls.Add(this.button_Relais11);
            this.groupBox1.Controls.Add(this.button_Relais12);
            this.groupBox1.Controls.Add(this.button_Relais13);
            this.groupBox1.Controls.Add(this.button_Relais14);
            this.groupBox1.Controls.Add(this.button_Relais15);
            this.groupBox1.Controls.Add(this.button_Relais16);
            this.groupBox1.Controls.Add(this.textBox_Gruppe1h);
            this.groupBox1.Location = new System.Drawing.Point(97, 11);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(82, 673);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Relais 9-16";
            // 
            // button_Gruppe2
            // 
            this.button_Gruppe2.BackColor = System.Drawing.Color.Gray;
            this.button_Gruppe2.Enabled = false;
            this.button_Gruppe2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Gruppe2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Gruppe2.Location = new System.Drawing.Point(11, 553);
            this.button_Gruppe2.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Gruppe2.Name = "button_Gruppe2";
            this.button_Gruppe2.Size = new System.Drawing.Size(56, 61);
            this.button_Gruppe2.TabIndex = 61;
            this.button_Gruppe2.Text = "Gruppe 1 High";
            this.button_Gruppe2.UseVisualStyleBackColor = false;
            this.button_Gruppe2.Click += new System.EventHandler(this.button_Gruppe2_Click);
            // 
            // button_Relais9
            // 
            this.button_Relais9.BackColor = System.Drawing.Color.Gray;
            this.button_Relais9.Enabled = false;
            this.button_Relais9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais9.Location = new System.Drawing.Point(11, 17);
            this.button_Relais9.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais9.Name = "button_Relais9";
            this.button_Relais9.Size = new System.Drawing.Size(56, 61);
            this.button_Relais9.TabIndex = 8;
            this.button_Relais9.Text = " Relais   9";
            this.button_Relais9.UseVisualStyleBackColor = false;
            this.button_Relais9.Click += new System.EventHandler(this.button_Relais9_Click);
            // 
            // button_Relais10
            // 
            this.button_Relais10.BackColor = System.Drawing.Color.Gray;
            this.button_Relais10.Enabled = false;
            this.button_Relais10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais10.Location = new System.Drawing.Point(11, 83);
            this.button_Relais10.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais10.Name = "button_Relais10";
            this.button_Relais10.Size = new System.Drawing.Size(56, 61);
            this.button_Relais10.TabIndex = 9;
            this.button_Relais10.Text = "Relais  10";
            this.button_Relais10.UseVisualStyleBackColor = false;
            this.button_Relais10.Click += new System.EventHandler(this.button_Relais10_Click);
            // 
            // button_Relais11
            // 
            this.button_Relais11.BackColor = System.Drawing.Color.Gray;
            this.button_Relais11.Enabled = false;
            this.button_Relais11.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais11.Location = new System.Drawing.Point(11, 149);
            this.button_Relais11.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais11.Name = "button_Relais11";
            this.button_Relais11.Size = new System.Drawing.Size(56, 61);
            this.button_Relais11.TabIndex = 10;
            this.button_Relais11.Text = "Relais  11";
            this.button_Relais11.UseVisualStyleBackColor = false;
            this.button_Relais11.Click += new System.EventHandler(this.button_Relais11_Click);
            // 
            // button_Relais12
            // 
            this.button_Relais12.BackColor = System.Drawing.Color.Gray;
            this.button_Relais12.Enabled = false;
            this.button_Relais12.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais12.Location = new System.Drawing.Point(11, 214);
            this.button_Relais12.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais12.Name = "button_Relais12";
            this.button_Relais12.Size = new System.Drawing.Size(56, 61);
            this.button_Relais12.TabIndex = 11;
            this.button_Relais12.Text = "Relais  12";
            this.button_Relais12.UseVisualStyleBackColor = false;
            this.button_Relais12.Click += new System.EventHandler(this.button_Relais12_Click);
            // 
            // button_Relais13
            // 
            this.button_Relais13.BackColor = System.Drawing.Color.Gray;
            this.button_Relais13.Enabled = false;
            this.button_Relais13.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais13.Location = new System.Drawing.Point(11, 280);
            this.button_Relais13.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais13.Name = "button_Relais13";
            this.button_Relais13.Size = new System.Drawing.Size(56, 61);
            this.button_Relais13.TabIndex = 12;
            this.button_Relais13.Text = "Relais  13";
            this.button_Relais13.UseVisualStyleBackColor = false;
            this.button_Relais13.Click += new System.EventHandler(this.button_Relais13_Click);
            // 
            // button_Relais14
            // 
            this.button_Relais14.BackColor = System.Drawing.Color.Gray;
            this.button_Relais14.Enabled = false;
            this.button_Relais14.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais14.Location = new System.Drawing.Point(11, 346);
            this.button_Relais14.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais14.Name = "button_Relais14";
            this.button_Relais14.Size = new System.Drawing.Size(56, 61);
            this.button_Relais14.TabIndex = 13;
            this.button_Relais14.Text = "Relais  14";
            this.button_Relais14.UseVisualStyleBackColor = false;
            this.button_Relais14.Click += new System.EventHandler(this.button_Relais14_Click);
            // 
            // button_Relais15
            // 
            this.button_Relais15.BackColor = System.Drawing.Color.Gray;
            this.button_Relais15.Enabled = false;
            this.button_Relais15.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais15.Location = new System.Drawing.Point(11, 412);
            this.button_Relais15.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais15.Name = "button_Relais15";
            this.button_Relais15.Size = new System.Drawing.Size(56, 61);
            this.button_Relais15.TabIndex = 14;
            this.button_Relais15.Text = "Relais  15";
            this.button_Relais15.UseVisualStyleBackColor = false;
            this.button_Relais15.Click += new System.EventHandler(this.button_Relais15_Click);
            // 
            // button_Relais16
            // 
            this.button_Relais16.BackColor = System.Drawing.Color.Gray;
            this.button_Relais16.Enabled = false;
            this.button_Relais16.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais16.Location = new System.Drawing.Point(11, 478);
            this.button_Relais16.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais16.Name = "button_Relais16";
            this.button_Relais16.Size = new System.Drawing.Size(56, 61);
            this.button_Relais16.TabIndex = 15;
            this.button_Relais16.Text = "Relais  16";
            this.button_Relais16.UseVisualStyleBackColor = false;
            this.button_Relais16.Click += new System.EventHandler(this.button_Relais16_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 624);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 63;
            this.label4.Text = "Status";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 624);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 63;
            this.label3.Text = "Status";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_Gruppe2l
            // 
            this.textBox_Gruppe2l.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_Gruppe2l.Location = new System.Drawing.Point(11, 639);
            this.textBox_Gruppe2l.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Gruppe2l.Name = "textBox_Gruppe2l";
            this.textBox_Gruppe2l.Size = new System.Drawing.Size(56, 20);
            this.textBox_Gruppe2l.TabIndex = 63;
            this.textBox_Gruppe2l.Text = "0";
            this.textBox_Gruppe2l.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Gruppe2h
            // 
            this.textBox_Gruppe2h.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_Gruppe2h.Location = new System.Drawing.Point(11, 639);
            this.textBox_Gruppe2h.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Gruppe2h.Name = "textBox_Gruppe2h";
            this.textBox_Gruppe2h.Size = new System.Drawing.Size(56, 20);
            this.textBox_Gruppe2h.TabIndex = 28;
            this.textBox_Gruppe2h.Text = "0";
            this.textBox_Gruppe2h.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.DarkGray;
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.button_Gruppe3);
            this.groupBox2.Controls.Add(this.textBox_Gruppe2l);
            this.groupBox2.Controls.Add(this.button_Relais17);
            this.groupBox2.Controls.Add(this.button_Relais18);
            this.groupBox2.Controls.Add(this.button_Relais19);
            this.groupBox2.Controls.Add(this.button_Relais20);
            this.groupBox2.Controls.Add(this.button_Relais21);
            this.groupBox2.Controls.Add(this.button_Relais22);
            this.groupBox2.Controls.Add(this.button_Relais23);
            this.groupBox2.Controls.Add(this.button_Relais24);
            this.groupBox2.Location = new System.Drawing.Point(183, 11);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(82, 673);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Relais 17-24";
            // 
            // button_Gruppe3
            // 
            this.button_Gruppe3.BackColor = System.Drawing.Color.Gray;
            this.button_Gruppe3.Enabled = false;
            this.button_Gruppe3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Gruppe3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Gruppe3.Location = new System.Drawing.Point(11, 553);
            this.button_Gruppe3.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Gruppe3.Name = "button_Gruppe3";
            this.button_Gruppe3.Size = new System.Drawing.Size(56, 61);
            this.button_Gruppe3.TabIndex = 62;
            this.button_Gruppe3.Text = "Gruppe 2 Low";
            this.button_Gruppe3.UseVisualStyleBackColor = false;
            this.button_Gruppe3.Click += new System.EventHandler(this.button_Gruppe3_Click);
            // 
            // button_Relais17
            // 
            this.button_Relais17.BackColor = System.Drawing.Color.Gray;
            this.button_Relais17.Enabled = false;
            this.button_Relais17.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais17.Location = new System.Drawing.Point(11, 17);
            this.button_Relais17.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais17.Name = "button_Relais17";
            this.button_Relais17.Size = new System.Drawing.Size(56, 61);
            this.button_Relais17.TabIndex = 16;
            this.button_Relais17.Text = "Relais  17";
            this.button_Relais17.UseVisualStyleBackColor = false;
            this.button_Relais17.Click += new System.EventHandler(this.button_Relais17_Click);
            // 
            // button_Relais18
            // 
            this.button_Relais18.BackColor = System.Drawing.Color.Gray;
            this.button_Relais18.Enabled = false;
            this.button_Relais18.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais18.Location = new System.Drawing.Point(11, 83);
            this.button_Relais18.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais18.Name = "button_Relais18";
            this.button_Relais18.Size = new System.Drawing.Size(56, 61);
            this.button_Relais18.TabIndex = 17;
            this.button_Relais18.Text = "Relais  18";
            this.button_Relais18.UseVisualStyleBackColor = false;
            this.button_Relais18.Click += new System.EventHandler(this.button_Relais18_Click);
            // 
            // button_Relais19
            // 
            this.button_Relais19.BackColor = System.Drawing.Color.Gray;
            this.button_Relais19.Enabled = false;
            this.button_Relais19.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais19.Location = new System.Drawing.Point(11, 149);
            this.button_Relais19.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais19.Name = "button_Relais19";
            this.button_Relais19.Size = new System.Drawing.Size(56, 61);
            this.button_Relais19.TabIndex = 18;
            this.button_Relais19.Text = "Relais  19";
            this.button_Relais19.UseVisualStyleBackColor = false;
            this.button_Relais19.Click += new System.EventHandler(this.button_Relais19_Click);
            // 
            // button_Relais20
            // 
            this.button_Relais20.BackColor = System.Drawing.Color.Gray;
            this.button_Relais20.Enabled = false;
            this.button_Relais20.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais20.Location = new System.Drawing.Point(11, 214);
            this.button_Relais20.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais20.Name = "button_Relais20";
            this.button_Relais20.Size = new System.Drawing.Size(56, 61);
            this.button_Relais20.TabIndex = 19;
            this.button_Relais20.Text = "Relais  20";
            this.button_Relais20.UseVisualStyleBackColor = false;
            this.button_Relais20.Click += new System.EventHandler(this.button_Relais20_Click);
            // 
            // button_Relais21
            // 
            this.button_Relais21.BackColor = System.Drawing.Color.Gray;
            this.button_Relais21.Enabled = false;
            this.button_Relais21.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais21.Location = new System.Drawing.Point(11, 280);
            this.button_Relais21.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais21.Name = "button_Relais21";
            this.button_Relais21.Size = new System.Drawing.Size(56, 61);
            this.button_Relais21.TabIndex = 20;
            this.button_Relais21.Text = "Relais  21";
            this.button_Relais21.UseVisualStyleBackColor = false;
            this.button_Relais21.Click += new System.EventHandler(this.button_Relais21_Click);
            // 
            // button_Relais22
            // 
            this.button_Relais22.BackColor = System.Drawing.Color.Gray;
            this.button_Relais22.Enabled = false;
            this.button_Relais22.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais22.Location = new System.Drawing.Point(11, 346);
            this.button_Relais22.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais22.Name = "button_Relais22";
            this.button_Relais22.Size = new System.Drawing.Size(56, 61);
            this.button_Relais22.TabIndex = 21;
            this.button_Relais22.Text = "Relais  22";
            this.button_Relais22.UseVisualStyleBackColor = false;
            this.button_Relais22.Click += new System.EventHandler(this.button_Relais22_Click);
            // 
            // button_Relais23
            // 
            this.button_Relais23.BackColor = System.Drawing.Color.Gray;
            this.button_Relais23.Enabled = false;
            this.button_Relais23.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais23.Location = new System.Drawing.Point(11, 412);
            this.button_Relais23.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais23.Name = "button_Relais23";
            this.button_Relais23.Size = new System.Drawing.Size(56, 61);
            this.button_Relais23.TabIndex = 22;
            this.button_Relais23.Text = "Relais  23";
            this.button_Relais23.UseVisualStyleBackColor = false;
            this.button_Relais23.Click += new System.EventHandler(this.button_Relais23_Click);
            // 
            // button_Relais24
            // 
            this.button_Relais24.BackColor = System.Drawing.Color.Gray;
            this.button_Relais24.Enabled = false;
            this.button_Relais24.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais24.Location = new System.Drawing.Point(11, 478);
            this.button_Relais24.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais24.Name = "button_Relais24";
            this.button_Relais24.Size = new System.Drawing.Size(56, 61);
            this.button_Relais24.TabIndex = 23;
            this.button_Relais24.Text = "Relais  24";
            this.button_Relais24.UseVisualStyleBackColor = false;
            this.button_Relais24.Click += new System.EventHandler(this.button_Relais24_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 624);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 66;
            this.label5.Text = "Status";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_Gruppe3h
            // 
            this.textBox_Gruppe3h.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_Gruppe3h.Location = new System.Drawing.Point(11, 639);
            this.textBox_Gruppe3h.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Gruppe3h.Name = "textBox_Gruppe3h";
            this.textBox_Gruppe3h.Size = new System.Drawing.Size(56, 20);
            this.textBox_Gruppe3h.TabIndex = 27;
            this.textBox_Gruppe3h.Text = "0";
            this.textBox_Gruppe3h.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 624);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 65;
            this.label6.Text = "Status";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_Gruppe3l
            // 
            this.textBox_Gruppe3l.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_Gruppe3l.Location = new System.Drawing.Point(11, 639);
            this.textBox_Gruppe3l.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Gruppe3l.Name = "textBox_Gruppe3l";
            this.textBox_Gruppe3l.Size = new System.Drawing.Size(56, 20);
            this.textBox_Gruppe3l.TabIndex = 64;
            this.textBox_Gruppe3l.Text = "0";
            this.textBox_Gruppe3l.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.DarkGray;
            this.groupBox3.Controls.Add(this.button_Gruppe4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.button_Relais25);
            this.groupBox3.Controls.Add(this.button_Relais26);
            this.groupBox3.Controls.Add(this.button_Relais27);
            this.groupBox3.Controls.Add(this.textBox_Gruppe2h);
            this.groupBox3.Controls.Add(this.button_Relais28);
            this.groupBox3.Controls.Add(this.button_Relais29);
            this.groupBox3.Controls.Add(this.button_Relais30);
            this.groupBox3.Controls.Add(this.button_Relais31);
            this.groupBox3.Controls.Add(this.button_Relais32);
            this.groupBox3.Location = new System.Drawing.Point(269, 11);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(82, 673);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Relais 25-32";
            // 
            // button_Gruppe4
            // 
            this.button_Gruppe4.BackColor = System.Drawing.Color.Gray;
            this.button_Gruppe4.Enabled = false;
            this.button_Gruppe4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Gruppe4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Gruppe4.Location = new System.Drawing.Point(11, 553);
            this.button_Gruppe4.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Gruppe4.Name = "button_Gruppe4";
            this.button_Gruppe4.Size = new System.Drawing.Size(56, 61);
            this.button_Gruppe4.TabIndex = 63;
            this.button_Gruppe4.Text = "Gruppe 2 High";
            this.button_Gruppe4.UseVisualStyleBackColor = false;
            this.button_Gruppe4.Click += new System.EventHandler(this.button_Gruppe4_Click);
            // 
            // button_Relais25
            // 
            this.button_Relais25.BackColor = System.Drawing.Color.Gray;
            this.button_Relais25.Enabled = false;
            this.button_Relais25.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais25.Location = new System.Drawing.Point(11, 17);
            this.button_Relais25.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais25.Name = "button_Relais25";
            this.button_Relais25.Size = new System.Drawing.Size(56, 61);
            this.button_Relais25.TabIndex = 24;
            this.button_Relais25.Text = "Relais  25";
            this.button_Relais25.UseVisualStyleBackColor = false;
            this.button_Relais25.Click += new System.EventHandler(this.button_Relais25_Click);
            // 
            // button_Relais26
            // 
            this.button_Relais26.BackColor = System.Drawing.Color.Gray;
            this.button_Relais26.Enabled = false;
            this.button_Relais26.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais26.Location = new System.Drawing.Point(11, 83);
            this.button_Relais26.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais26.Name = "button_Relais26";
            this.button_Relais26.Size = new System.Drawing.Size(56, 61);
            this.button_Relais26.TabIndex = 25;
            this.button_Relais26.Text = "Relais  26";
            this.button_Relais26.UseVisualStyleBackColor = false;
            this.button_Relais26.Click += new System.EventHandler(this.button_Relais26_Click);
            // 
            // button_Relais27
            // 
            this.button_Relais27.BackColor = System.Drawing.Color.Gray;
            this.button_Relais27.Enabled = false;
            this.button_Relais27.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais27.Location = new System.Drawing.Point(11, 149);
            this.button_Relais27.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais27.Name = "button_Relais27";
            this.button_Relais27.Size = new System.Drawing.Size(56, 61);
            this.button_Relais27.TabIndex = 26;
            this.button_Relais27.Text = "Relais  27";
            this.button_Relais27.UseVisualStyleBackColor = false;
            this.button_Relais27.Click += new System.EventHandler(this.button_Relais27_Click);
            // 
            // button_Relais28
            // 
            this.button_Relais28.BackColor = System.Drawing.Color.Gray;
            this.button_Relais28.Enabled = false;
            this.button_Relais28.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais28.Location = new System.Drawing.Point(11, 214);
            this.button_Relais28.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais28.Name = "button_Relais28";
            this.button_Relais28.Size = new System.Drawing.Size(56, 61);
            this.button_Relais28.TabIndex = 27;
            this.button_Relais28.Text = "Relais  28";
            this.button_Relais28.UseVisualStyleBackColor = false;
            this.button_Relais28.Click += new System.EventHandler(this.button_Relais28_Click);
            // 
            // button_Relais29
            // 
            this.button_Relais29.BackColor = System.Drawing.Color.Gray;
            this.button_Relais29.Enabled = false;
            this.button_Relais29.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais29.Location = new System.Drawing.Point(11, 280);
            this.button_Relais29.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais29.Name = "button_Relais29";
            this.button_Relais29.Size = new System.Drawing.Size(56, 61);
            this.button_Relais29.TabIndex = 28;
            this.button_Relais29.Text = "Relais  29";
            this.button_Relais29.UseVisualStyleBackColor = false;
            this.button_Relais29.Click += new System.EventHandler(this.button_Relais29_Click);
            // 
            // button_Relais30
            // 
            this.button_Relais30.BackColor = System.Drawing.Color.Gray;
            this.button_Relais30.Enabled = false;
            this.button_Relais30.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais30.Location = new System.Drawing.Point(11, 346);
            this.button_Relais30.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais30.Name = "button_Relais30";
            this.button_Relais30.Size = new System.Drawing.Size(56, 61);
            this.button_Relais30.TabIndex = 29;
            this.button_Relais30.Text = "Relais  30";
            this.button_Relais30.UseVisualStyleBackColor = false;
            this.button_Relais30.Click += new System.EventHandler(this.button_Relais30_Click);
            // 
            // button_Relais31
            // 
            this.button_Relais31.BackColor = System.Drawing.Color.Gray;
            this.button_Relais31.Enabled = false;
            this.button_Relais31.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais31.Location = new System.Drawing.Point(11, 412);
            this.button_Relais31.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais31.Name = "button_Relais31";
            this.button_Relais31.Size = new System.Drawing.Size(56, 61);
            this.button_Relais31.TabIndex = 30;
            this.button_Relais31.Text = "Relais  31";
            this.button_Relais31.UseVisualStyleBackColor = false;
            this.button_Relais31.Click += new System.EventHandler(this.button_Relais31_Click);
            // 
            // button_Relais32
            // 
            this.button_Relais32.BackColor = System.Drawing.Color.Gray;
            this.button_Relais32.Enabled = false;
            this.button_Relais32.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais32.Location = new System.Drawing.Point(11, 478);
            this.button_Relais32.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais32.Name = "button_Relais32";
            this.button_Relais32.Size = new System.Drawing.Size(56, 61);
            this.button_Relais32.TabIndex = 31;
            this.button_Relais32.Text = "Relais  32";
            this.button_Relais32.UseVisualStyleBackColor = false;
            this.button_Relais32.Click += new System.EventHandler(this.button_Relais32_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(21, 624);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 69;
            this.label7.Text = "Status";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_Gruppe4l
            // 
            this.textBox_Gruppe4l.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_Gruppe4l.Location = new System.Drawing.Point(11, 639);
            this.textBox_Gruppe4l.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Gruppe4l.Name = "textBox_Gruppe4l";
            this.textBox_Gruppe4l.Size = new System.Drawing.Size(56, 20);
            this.textBox_Gruppe4l.TabIndex = 67;
            this.textBox_Gruppe4l.Text = "0";
            this.textBox_Gruppe4l.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.DarkGray;
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.button_Gruppe5);
            this.groupBox4.Controls.Add(this.button_Relais33);
            this.groupBox4.Controls.Add(this.button_Relais34);
            this.groupBox4.Controls.Add(this.textBox_Gruppe3l);
            this.groupBox4.Controls.Add(this.button_Relais35);
            this.groupBox4.Controls.Add(this.button_Relais36);
            this.groupBox4.Controls.Add(this.button_Relais37);
            this.groupBox4.Controls.Add(this.button_Relais38);
            this.groupBox4.Controls.Add(this.button_Relais39);
            this.groupBox4.Controls.Add(this.button_Relais40);
            this.groupBox4.Location = new System.Drawing.Point(355, 11);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox4.Size = new System.Drawing.Size(82, 673);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Relais 33-40";
            // 
            // button_Gruppe5
            // 
            this.button_Gruppe5.BackColor = System.Drawing.Color.Gray;
            this.button_Gruppe5.Enabled = false;
            this.button_Gruppe5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Gruppe5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Gruppe5.Location = new System.Drawing.Point(11, 553);
            this.button_Gruppe5.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Gruppe5.Name = "button_Gruppe5";
            this.button_Gruppe5.Size = new System.Drawing.Size(56, 61);
            this.button_Gruppe5.TabIndex = 64;
            this.button_Gruppe5.Text = "Gruppe 3 Low";
            this.button_Gruppe5.UseVisualStyleBackColor = false;
            this.button_Gruppe5.Click += new System.EventHandler(this.button_Gruppe5_Click);
            // 
            // button_Relais33
            // 
            this.button_Relais33.BackColor = System.Drawing.Color.Gray;
            this.button_Relais33.Enabled = false;
            this.button_Relais33.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais33.Location = new System.Drawing.Point(11, 17);
            this.button_Relais33.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais33.Name = "button_Relais33";
            this.button_Relais33.Size = new System.Drawing.Size(56, 61);
            this.button_Relais33.TabIndex = 32;
            this.button_Relais33.Text = "Relais  33";
            this.button_Relais33.UseVisualStyleBackColor = false;
            this.button_Relais33.Click += new System.EventHandler(this.button_Relais33_Click);
            // 
            // button_Relais34
            // 
            this.button_Relais34.BackColor = System.Drawing.Color.Gray;
            this.button_Relais34.Enabled = false;
            this.button_Relais34.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais34.Location = new System.Drawing.Point(11, 83);
            this.button_Relais34.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais34.Name = "button_Relais34";
            this.button_Relais34.Size = new System.Drawing.Size(56, 61);
            this.button_Relais34.TabIndex = 33;
            this.button_Relais34.Text = "Relais  34";
            this.button_Relais34.UseVisualStyleBackColor = false;
            this.button_Relais34.Click += new System.EventHandler(this.button_Relais34_Click);
            // 
            // button_Relais35
            // 
            this.button_Relais35.BackColor = System.Drawing.Color.Gray;
            this.button_Relais35.Enabled = false;
            this.button_Relais35.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais35.Location = new System.Drawing.Point(11, 149);
            this.button_Relais35.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais35.Name = "button_Relais35";
            this.button_Relais35.Size = new System.Drawing.Size(56, 61);
            this.button_Relais35.TabIndex = 34;
            this.button_Relais35.Text = "Relais  35";
            this.button_Relais35.UseVisualStyleBackColor = false;
            this.button_Relais35.Click += new System.EventHandler(this.button_Relais35_Click);
            // 
            // button_Relais36
            // 
            this.button_Relais36.BackColor = System.Drawing.Color.Gray;
            this.button_Relais36.Enabled = false;
            this.button_Relais36.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais36.Location = new System.Drawing.Point(11, 214);
            this.button_Relais36.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais36.Name = "button_Relais36";
            this.button_Relais36.Size = new System.Drawing.Size(56, 61);
            this.button_Relais36.TabIndex = 35;
            this.button_Relais36.Text = "Relais  36";
            this.button_Relais36.UseVisualStyleBackColor = false;
            this.button_Relais36.Click += new System.EventHandler(this.button_Relais36_Click);
            // 
            // button_Relais37
            // 
            this.button_Relais37.BackColor = System.Drawing.Color.Gray;
            this.button_Relais37.Enabled = false;
            this.button_Relais37.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais37.Location = new System.Drawing.Point(11, 280);
            this.button_Relais37.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais37.Name = "button_Relais37";
            this.button_Relais37.Size = new System.Drawing.Size(56, 61);
            this.button_Relais37.TabIndex = 36;
            this.button_Relais37.Text = "Relais  37";
            this.button_Relais37.UseVisualStyleBackColor = false;
            this.button_Relais37.Click += new System.EventHandler(this.button_Relais37_Click);
            // 
            // button_Relais38
            // 
            this.button_Relais38.BackColor = System.Drawing.Color.Gray;
            this.button_Relais38.Enabled = false;
            this.button_Relais38.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais38.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais38.Location = new System.Drawing.Point(11, 346);
            this.button_Relais38.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais38.Name = "button_Relais38";
            this.button_Relais38.Size = new System.Drawing.Size(56, 61);
            this.button_Relais38.TabIndex = 37;
            this.button_Relais38.Text = "Relais  38";
            this.button_Relais38.UseVisualStyleBackColor = false;
            this.button_Relais38.Click += new System.EventHandler(this.button_Relais38_Click);
            // 
            // button_Relais39
            // 
            this.button_Relais39.BackColor = System.Drawing.Color.Gray;
            this.button_Relais39.Enabled = false;
            this.button_Relais39.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais39.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais39.Location = new System.Drawing.Point(11, 412);
            this.button_Relais39.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais39.Name = "button_Relais39";
            this.button_Relais39.Size = new System.Drawing.Size(56, 61);
            this.button_Relais39.TabIndex = 38;
            this.button_Relais39.Text = "Relais  39";
            this.button_Relais39.UseVisualStyleBackColor = false;
            this.button_Relais39.Click += new System.EventHandler(this.button_Relais39_Click);
            // 
            // button_Relais40
            // 
            this.button_Relais40.BackColor = System.Drawing.Color.Gray;
            this.button_Relais40.Enabled = false;
            this.button_Relais40.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais40.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais40.Location = new System.Drawing.Point(11, 478);
            this.button_Relais40.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais40.Name = "button_Relais40";
            this.button_Relais40.Size = new System.Drawing.Size(56, 61);
            this.button_Relais40.TabIndex = 39;
            this.button_Relais40.Text = "Relais  40";
            this.button_Relais40.UseVisualStyleBackColor = false;
            this.button_Relais40.Click += new System.EventHandler(this.button_Relais40_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.DarkGray;
            this.groupBox5.Controls.Add(this.textBox_Gruppe3h);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.button_Gruppe6);
            this.groupBox5.Controls.Add(this.button_Relais41);
            this.groupBox5.Controls.Add(this.button_Relais42);
            this.groupBox5.Controls.Add(this.button_Relais43);
            this.groupBox5.Controls.Add(this.button_Relais44);
            this.groupBox5.Controls.Add(this.button_Relais45);
            this.groupBox5.Controls.Add(this.button_Relais46);
            this.groupBox5.Controls.Add(this.button_Relais47);
            this.groupBox5.Controls.Add(this.button_Relais48);
            this.groupBox5.Location = new System.Drawing.Point(441, 11);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox5.Size = new System.Drawing.Size(82, 673);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Relais 41-48";
            // 
            // button_Gruppe6
            // 
            this.button_Gruppe6.BackColor = System.Drawing.Color.Gray;
            this.button_Gruppe6.Enabled = false;
            this.button_Gruppe6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Gruppe6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Gruppe6.Location = new System.Drawing.Point(11, 553);
            this.button_Gruppe6.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Gruppe6.Name = "button_Gruppe6";
            this.button_Gruppe6.Size = new System.Drawing.Size(56, 61);
            this.button_Gruppe6.TabIndex = 65;
            this.button_Gruppe6.Text = "Gruppe 3 High";
            this.button_Gruppe6.UseVisualStyleBackColor = false;
            this.button_Gruppe6.Click += new System.EventHandler(this.button_Gruppe6_Click);
            // 
            // button_Relais41
            // 
            this.button_Relais41.BackColor = System.Drawing.Color.Gray;
            this.button_Relais41.Enabled = false;
            this.button_Relais41.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais41.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais41.Location = new System.Drawing.Point(11, 17);
            this.button_Relais41.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais41.Name = "button_Relais41";
            this.button_Relais41.Size = new System.Drawing.Size(56, 61);
            this.button_Relais41.TabIndex = 40;
            this.button_Relais41.Text = "Relais  41";
            this.button_Relais41.UseVisualStyleBackColor = false;
            this.button_Relais41.Click += new System.EventHandler(this.button_Relais41_Click);
            // 
            // button_Relais42
            // 
            this.button_Relais42.BackColor = System.Drawing.Color.Gray;
            this.button_Relais42.Enabled = false;
            this.button_Relais42.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais42.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais42.Location = new System.Drawing.Point(11, 83);
            this.button_Relais42.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais42.Name = "button_Relais42";
            this.button_Relais42.Size = new System.Drawing.Size(56, 61);
            this.button_Relais42.TabIndex = 41;
            this.button_Relais42.Text = "Relais  42";
            this.button_Relais42.UseVisualStyleBackColor = false;
            this.button_Relais42.Click += new System.EventHandler(this.button_Relais42_Click);
            // 
            // button_Relais43
            // 
            this.button_Relais43.BackColor = System.Drawing.Color.Gray;
            this.button_Relais43.Enabled = false;
            this.button_Relais43.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais43.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais43.Location = new System.Drawing.Point(11, 149);
            this.button_Relais43.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais43.Name = "button_Relais43";
            this.button_Relais43.Size = new System.Drawing.Size(56, 61);
            this.button_Relais43.TabIndex = 42;
            this.button_Relais43.Text = "Relais  43";
            this.button_Relais43.UseVisualStyleBackColor = false;
            this.button_Relais43.Click += new System.EventHandler(this.button_Relais43_Click);
            // 
            // button_Relais44
            // 
            this.button_Relais44.BackColor = System.Drawing.Color.Gray;
            this.button_Relais44.Enabled = false;
            this.button_Relais44.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais44.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais44.Location = new System.Drawing.Point(11, 214);
            this.button_Relais44.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais44.Name = "button_Relais44";
            this.button_Relais44.Size = new System.Drawing.Size(56, 61);
            this.button_Relais44.TabIndex = 43;
            this.button_Relais44.Text = "Relais  44";
            this.button_Relais44.UseVisualStyleBackColor = false;
            this.button_Relais44.Click += new System.EventHandler(this.button_Relais44_Click);
            // 
            // button_Relais45
            // 
            this.button_Relais45.BackColor = System.Drawing.Color.Gray;
            this.button_Relais45.Enabled = false;
            this.button_Relais45.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais45.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais45.Location = new System.Drawing.Point(11, 280);
            this.button_Relais45.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais45.Name = "button_Relais45";
            this.button_Relais45.Size = new System.Drawing.Size(56, 61);
            this.button_Relais45.TabIndex = 44;
            this.button_Relais45.Text = "Relais  45";
            this.button_Relais45.UseVisualStyleBackColor = false;
            this.button_Relais45.Click += new System.EventHandler(this.button_Relais45_Click);
            // 
            // button_Relais46
            // 
            this.button_Relais46.BackColor = System.Drawing.Color.Gray;
            this.button_Relais46.Enabled = false;
            this.button_Relais46.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais46.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais46.Location = new System.Drawing.Point(11, 346);
            this.button_Relais46.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais46.Name = "button_Relais46";
            this.button_Relais46.Size = new System.Drawing.Size(56, 61);
            this.button_Relais46.TabIndex = 45;
            this.button_Relais46.Text = "Relais  46";
            this.button_Relais46.UseVisualStyleBackColor = false;
            this.button_Relais46.Click += new System.EventHandler(this.button_Relais46_Click);
            // 
            // button_Relais47
            // 
            this.button_Relais47.BackColor = System.Drawing.Color.Gray;
            this.button_Relais47.Enabled = false;
            this.button_Relais47.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais47.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais47.Location = new System.Drawing.Point(11, 412);
            this.button_Relais47.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais47.Name = "button_Relais47";
            this.button_Relais47.Size = new System.Drawing.Size(56, 61);
            this.button_Relais47.TabIndex = 46;
            this.button_Relais47.Text = "Relais  47";
            this.button_Relais47.UseVisualStyleBackColor = false;
            this.button_Relais47.Click += new System.EventHandler(this.button_Relais47_Click);
            // 
            // button_Relais48
            // 
            this.button_Relais48.BackColor = System.Drawing.Color.Gray;
            this.button_Relais48.Enabled = false;
            this.button_Relais48.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais48.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais48.Location = new System.Drawing.Point(11, 478);
            this.button_Relais48.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais48.Name = "button_Relais48";
            this.button_Relais48.Size = new System.Drawing.Size(56, 61);
            this.button_Relais48.TabIndex = 47;
            this.button_Relais48.Text = "Relais  48";
            this.button_Relais48.UseVisualStyleBackColor = false;
            this.button_Relais48.Click += new System.EventHandler(this.button_Relais48_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.DarkGray;
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.button_Gruppe7);
            this.groupBox6.Controls.Add(this.button_Relais49);
            this.groupBox6.Controls.Add(this.textBox_Gruppe4l);
            this.groupBox6.Controls.Add(this.button_Relais50);
            this.groupBox6.Controls.Add(this.button_Relais51);
            this.groupBox6.Controls.Add(this.button_Relais52);
            this.groupBox6.Controls.Add(this.button_Relais53);
            this.groupBox6.Controls.Add(this.button_Relais54);
            this.groupBox6.Controls.Add(this.button_Relais55);
            this.groupBox6.Controls.Add(this.button_Relais56);
            this.groupBox6.Location = new System.Drawing.Point(527, 11);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox6.Size = new System.Drawing.Size(82, 673);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Relais 49-56";
            // 
            // button_Gruppe7
            // 
            this.button_Gruppe7.BackColor = System.Drawing.Color.Gray;
            this.button_Gruppe7.Enabled = false;
            this.button_Gruppe7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Gruppe7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Gruppe7.Location = new System.Drawing.Point(11, 553);
            this.button_Gruppe7.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Gruppe7.Name = "button_Gruppe7";
            this.button_Gruppe7.Size = new System.Drawing.Size(56, 61);
            this.button_Gruppe7.TabIndex = 66;
            this.button_Gruppe7.Text = "Gruppe 4 Low";
            this.button_Gruppe7.UseVisualStyleBackColor = false;
            this.button_Gruppe7.Click += new System.EventHandler(this.button_Gruppe7_Click);
            // 
            // button_Relais49
            // 
            this.button_Relais49.BackColor = System.Drawing.Color.Gray;
            this.button_Relais49.Enabled = false;
            this.button_Relais49.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais49.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais49.Location = new System.Drawing.Point(11, 17);
            this.button_Relais49.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais49.Name = "button_Relais49";
            this.button_Relais49.Size = new System.Drawing.Size(56, 61);
            this.button_Relais49.TabIndex = 48;
            this.button_Relais49.Text = "Relais  49";
            this.button_Relais49.UseVisualStyleBackColor = false;
            this.button_Relais49.Click += new System.EventHandler(this.button_Relais49_Click);
            // 
            // button_Relais50
            // 
            this.button_Relais50.BackColor = System.Drawing.Color.Gray;
            this.button_Relais50.Enabled = false;
            this.button_Relais50.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais50.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais50.Location = new System.Drawing.Point(11, 83);
            this.button_Relais50.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais50.Name = "button_Relais50";
            this.button_Relais50.Size = new System.Drawing.Size(56, 61);
            this.button_Relais50.TabIndex = 49;
            this.button_Relais50.Text = "Relais  50";
            this.button_Relais50.UseVisualStyleBackColor = false;
            this.button_Relais50.Click += new System.EventHandler(this.button_Relais50_Click);
            // 
            // button_Relais51
            // 
            this.button_Relais51.BackColor = System.Drawing.Color.Gray;
            this.button_Relais51.Enabled = false;
            this.button_Relais51.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais51.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais51.Location = new System.Drawing.Point(11, 149);
            this.button_Relais51.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais51.Name = "button_Relais51";
            this.button_Relais51.Size = new System.Drawing.Size(56, 61);
            this.button_Relais51.TabIndex = 50;
            this.button_Relais51.Text = "Relais  51";
            this.button_Relais51.UseVisualStyleBackColor = false;
            this.button_Relais51.Click += new System.EventHandler(this.button_Relais51_Click);
            // 
            // button_Relais52
            // 
            this.button_Relais52.BackColor = System.Drawing.Color.Gray;
            this.button_Relais52.Enabled = false;
            this.button_Relais52.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais52.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais52.Location = new System.Drawing.Point(11, 214);
            this.button_Relais52.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais52.Name = "button_Relais52";
            this.button_Relais52.Size = new System.Drawing.Size(56, 61);
            this.button_Relais52.TabIndex = 51;
            this.button_Relais52.Text = "Relais  52";
            this.button_Relais52.UseVisualStyleBackColor = false;
            this.button_Relais52.Click += new System.EventHandler(this.button_Relais52_Click);
            // 
            // button_Relais53
            // 
            this.button_Relais53.BackColor = System.Drawing.Color.Gray;
            this.button_Relais53.Enabled = false;
            this.button_Relais53.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais53.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais53.Location = new System.Drawing.Point(11, 280);
            this.button_Relais53.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais53.Name = "button_Relais53";
            this.button_Relais53.Size = new System.Drawing.Size(56, 61);
            this.button_Relais53.TabIndex = 52;
            this.button_Relais53.Text = "Relais  53";
            this.button_Relais53.UseVisualStyleBackColor = false;
            this.button_Relais53.Click += new System.EventHandler(this.button_Relais53_Click);
            // 
            // button_Relais54
            // 
            this.button_Relais54.BackColor = System.Drawing.Color.Gray;
            this.button_Relais54.Enabled = false;
            this.button_Relais54.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais54.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais54.Location = new System.Drawing.Point(11, 346);
            this.button_Relais54.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais54.Name = "button_Relais54";
            this.button_Relais54.Size = new System.Drawing.Size(56, 61);
            this.button_Relais54.TabIndex = 53;
            this.button_Relais54.Text = "Relais  54";
            this.button_Relais54.UseVisualStyleBackColor = false;
            this.button_Relais54.Click += new System.EventHandler(this.button_Relais54_Click);
            // 
            // button_Relais55
            // 
            this.button_Relais55.BackColor = System.Drawing.Color.Gray;
            this.button_Relais55.Enabled = false;
            this.button_Relais55.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais55.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais55.Location = new System.Drawing.Point(11, 412);
            this.button_Relais55.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais55.Name = "button_Relais55";
            this.button_Relais55.Size = new System.Drawing.Size(56, 61);
            this.button_Relais55.TabIndex = 54;
            this.button_Relais55.Text = "Relais  55";
            this.button_Relais55.UseVisualStyleBackColor = false;
            this.button_Relais55.Click += new System.EventHandler(this.button_Relais55_Click);
            // 
            // button_Relais56
            // 
            this.button_Relais56.BackColor = System.Drawing.Color.Gray;
            this.button_Relais56.Enabled = false;
            this.button_Relais56.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.button_Relais56.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais56.Location = new System.Drawing.Point(11, 478);
            this.button_Relais56.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.button_Relais56.Name = "button_Relais56";
            this.button_Relais56.Size = new System.Drawing.Size(56, 61);
            this.button_Relais56.TabIndex = 55;
            this.button_Relais56.Text = "Relais  56";
            this.button_Relais56.UseVisualStyleBackColor = false;
            this.button_Relais56.Click += new System.EventHandler(this.button_Relais56_Click);
            // 
            // button_Relais_aus
            // 
            this.button_Relais_aus.BackColor = System.Drawing.Color.Gray;
            this.button_Relais_aus.Enabled = false;
            this.button_Relais_aus.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
            this.button_Relais_aus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Relais_aus.Location = new System.Drawing.Point(711, 546);
            this.button_Relais_aus.Name = "button_Relais_aus";
            this.button_Relais_aus.Size = new System.Drawing.Size(68, 79);
            this.button_Relais_aus.TabIndex = 9;
            this.button_Relais_aus.Text = "alle Relais AUS";
            this.button_Relais_aus.UseVisualStyleBackColor = false;
            this.button_Relais_aus.Click += new System.EventHandler(this.button_Relais_aus_Click);
            // 
            // textBox_COM_Port
            // 
            this.textBox_COM_Port.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_COM_Port.Location = new System.Drawing.Point(701, 100);
            this.textBox_COM_Port.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_COM_Port.Name = "textBox_COM_Port";
            this.textBox_COM_Port.Size = new System.Drawing.Size(76, 20);
            this.textBox_COM_Port.TabIndex = 11;
            this.textBox_COM_Port.Text = "com3";
            this.textBox_COM_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_Connect
            // 
            this.button_Connect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(236)))), ((int)(((byte)(210)))));
            this.button_Connect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Connect.Location = new System.Drawing.Point(701, 124);
            this.button_Connect.Margin = new System.Windows.Forms.Padding(2);
            this.button_Connect.Name = "button_Connect";
            this.button_Connect.Size = new System.Drawing.Size(76, 23);
            this.button_Connect.TabIndex = 0;
            this.button_Connect.Text = "Connect";
            this.button_Connect.UseVisualStyleBackColor = true;
            this.button_Connect.Click += new System.EventHandler(this.button_Connect_Click);
            // 
            // textBox_COM_Baudrate
            // 
            this.textBox_COM_Baudrate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_COM_Baudrate.Location = new System.Drawing.Point(701, 76);
            this.textBox_COM_Baudrate.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_COM_Baudrate.Name = "textBox_COM_Baudrate";
            this.textBox_COM_Baudrate.Size = new System.Drawing.Size(76, 20);
            this.textBox_COM_Baudrate.TabIndex = 10;
            this.textBox_COM_Baudrate.Text = "115200";
            this.textBox_COM_Baudrate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_Connection
            // 
            this.label_Connection.AutoSize = true;
            this.label_Connection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Connection.ForeColor = System.Drawing.Color.Red;
            this.label_Connection.Location = new System.Drawing.Point(700, 52);
            this.label_Connection.Name = "label_Connection";
            this.label_Connection.Size = new System.Drawing.Size(85, 13);
            this.label_Connection.TabIndex = 18;
            this.label_Connection.Text = "Disconnected";
            this.label_Connection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radioButton_Bytemode_ein
            // 
            this.radioButton_Bytemode_ein.AutoSize = true;
            this.radioButton_Bytemode_ein.Checked = true;
            this.radioButton_Bytemode_ein.Location = new System.Drawing.Point(702, 182);
            this.radioButton_Bytemode_ein.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton_Bytemode_ein.Name = "radioButton_Bytemode_ein";
            this.radioButton_Bytemode_ein.Size = new System.Drawing.Size(72, 17);
            this.radioButton_Bytemode_ein.TabIndex = 19;
            this.radioButton_Bytemode_ein.TabStop = true;
            this.radioButton_Bytemode_ein.Text = "Bytemode";
            this.radioButton_Bytemode_ein.UseVisualStyleBackColor = true;
            this.radioButton_Bytemode_ein.CheckedChanged += new System.EventHandler(this.radioButton_Bytemode_ein_CheckedChanged);
            // 
            // radioButton_Bytemode_aus
            // 
            this.radioButton_Bytemode_aus.AutoSize = true;
            this.radioButton_Bytemode_aus.Location = new System.Drawing.Point(702, 204);
            this.radioButton_Bytemode_aus.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton_Bytemode_aus.Name = "radioButton_Bytemode_aus";
            this.radioButton_Bytemode_aus.Size = new System.Drawing.Size(86, 17);
            this.radioButton_Bytemode_aus.TabIndex = 20;
            this.radioButton_Bytemode_aus.Text = "Befehlsmode";
            this.radioButton_Bytemode_aus.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(11, 16);
            this.radioButton1.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(63, 17);
            this.radioButton1.TabIndex = 21;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Modul 1";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.radioButton8);
            this.groupBox8.Controls.Add(this.radioButton7);
            this.groupBox8.Controls.Add(this.radioButton6);
            this.groupBox8.Controls.Add(this.radioButton5);
            this.groupBox8.Controls.Add(this.radioButton4);
            this.groupBox8.Controls.Add(this.radioButton3);
            this.groupBox8.Controls.Add(this.radioButton2);
            this.groupBox8.Controls.Add(this.radioButton1);
            this.groupBox8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox8.Location = new System.Drawing.Point(700, 307);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(84, 161);
            this.groupBox8.TabIndex = 22;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Matrix Nr";
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point(11, 135);
            this.radioButton8.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(63, 17);
            this.radioButton8.TabIndex = 28;
            this.radioButton8.Text = "Modul 8";
            this.radioButton8.UseVisualStyleBackColor = true;
            this.radioButton8.CheckedChanged += new System.EventHandler(this.radioButton8_CheckedChanged);
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(11, 118);
            this.radioButton7.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(63, 17);
            this.radioButton7.TabIndex = 27;
            this.radioButton7.Text = "Modul 7";
            this.radioButton7.UseVisualStyleBackColor = true;
            this.radioButton7.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(11, 101);
            this.radioButton6.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(63, 17);
            this.radioButton6.TabIndex = 26;
            this.radioButton6.Text = "Modul 6";
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(11, 84);
            this.radioButton5.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(63, 17);
            this.radioButton5.TabIndex = 25;
            this.radioButton5.Text = "Modul 5";
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(11, 67);
            this.radioButton4.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(63, 17);
            this.radioButton4.TabIndex = 24;
            this.radioButton4.Text = "Modul 4";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(11, 50);
            this.radioButton3.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(63, 17);
            this.radioButton3.TabIndex = 23;
            this.radioButton3.Text = "Modul 3";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(11, 33);
            this.radioButton2.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(63, 17);
            this.radioButton2.TabIndex = 22;
            this.radioButton2.Text = "Modul 2";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // toolTip_MatrixEinstellungen
            // 
            this.toolTip_MatrixEinstellungen.ToolTipTitle = "Einstellung der USB-Schaltmatrix";
            // 
            // Form_Relaismodul
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(208)))), ((int)(((byte)(140)))));
            this.ClientSize = new System.Drawing.Size(791, 695);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.radioButton_Bytemode_aus);
            this.Controls.Add(this.radioButton_Bytemode_ein);
            this.Controls.Add(this.label_Connection);
            this.Controls.Add(this.textBox_COM_Baudrate);
            this.Controls.Add(this.button_Connect);
            this.Controls.Add(this.textBox_COM_Port);
            this.Controls.Add(this.button_Relais_aus);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.Relais_Gruppe_1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Relaismodul";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Funktionstest - Relaismodul Schaltmatrix";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Relaismodul_FormClosed);
            this.Load += new System.EventHandler(this.Form_Relaismodul_Load);
            this.Relais_Gruppe_1.ResumeLayout(false);
            this.Relais_Gruppe_1.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox Relais_Gruppe_1;
        private System.Windows.Forms.Button button_Relais2;
        private System.Windows.Forms.Button button_Relais1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button button_Relais_aus;
        private System.Windows.Forms.TextBox textBox_COM_Port;
        private System.Windows.Forms.Button button_Connect;
        private System.Windows.Forms.TextBox textBox_COM_Baudrate;
        private System.Windows.Forms.Label label_Connection;
        private System.Windows.Forms.RadioButton radioButton_Bytemode_ein;
        private System.Windows.Forms.RadioButton radioButton_Bytemode_aus;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.ToolTip toolTip_MatrixEinstellungen;
        private System.Windows.Forms.ToolTip toolTip_Relaisgruppen;
        private System.Windows.Forms.TextBox textBox_Gruppe1l;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_Gruppe1h;
        private System.Windows.Forms.Button button_Relais8;
        private System.Windows.Forms.Button button_Relais7;
        private System.Windows.Forms.Button button_Relais6;
        private System.Windows.Forms.Button button_Relais5;
        private System.Windows.Forms.Button button_Relais4;
        private System.Windows.Forms.Button button_Relais3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_Relais9;
        private System.Windows.Forms.Button button_Relais10;
        private System.Windows.Forms.Button button_Relais11;
        private System.Windows.Forms.Button button_Relais12;
        private System.Windows.Forms.Button button_Relais13;
        private System.Windows.Forms.Button button_Relais14;
        private System.Windows.Forms.Button button_Relais15;
        private System.Windows.Forms.Button button_Relais16;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_Gruppe2l;
        private System.Windows.Forms.TextBox textBox_Gruppe2h;
        private System.Windows.Forms.Button button_Relais17;
        private System.Windows.Forms.Button button_Relais18;
        private System.Windows.Forms.Button button_Relais19;
        private System.Windows.Forms.Button button_Relais20;
        private System.Windows.Forms.Button button_Relais21;
        private System.Windows.Forms.Button button_Relais22;
        private System.Windows.Forms.Button button_Relais23;
        private System.Windows.Forms.Button button_Relais24;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_Gruppe3h;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox_Gruppe3l;
        private System.Windows.Forms.Button button_Relais25;
        private System.Windows.Forms.Button button_Relais26;
        private System.Windows.Forms.Button button_Relais27;
        private System.Windows.Forms.Button button_Relais28;
        private System.Windows.Forms.Button button_Relais29;
        private System.Windows.Forms.Button button_Relais30;
        private System.Windows.Forms.Button button_Relais31;
        private System.Windows.Forms.Button button_Relais32;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_Gruppe4l;
        private System.Windows.Forms.Button button_Relais33;
        private System.Windows.Forms.Button button_Relais34;
        private System.Windows.Forms.Button button_Relais35;
        private System.Windows.Forms.Button button_Relais36;
        private System.Windows.Forms.Button button_Relais37;
        private System.Windows.Forms.Button button_Relais38;
        private System.Windows.Forms.Button button_Relais39;
        private System.Windows.Forms.Button button_Relais40;
        private System.Windows.Forms.Button button_Relais41;
        private System.Windows.Forms.Button button_Relais42;
        private System.Windows.Forms.Button button_Relais43;
        private System.Windows.Forms.Button button_Relais44;
        private System.Windows.Forms.Button button_Relais45;
        private System.Windows.Forms.Button button_Relais46;
        private System.Windows.Forms.Button button_Relais47;
        private System.Windows.Forms.Button button_Relais48;
        private System.Windows.Forms.Button button_Relais49;
        private System.Windows.Forms.Button button_Relais50;
        private System.Windows.Forms.Button button_Relais51;
        private System.Windows.Forms.Button button_Relais52;
        private System.Windows.Forms.Button button_Relais53;
        private System.Windows.Forms.Button button_Relais54;
        private System.Windows.Forms.Button button_Relais55;
        private System.Windows.Forms.Button button_Relais56;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox_Gruppe4h;
        private System.Windows.Forms.Button button_Relais57;
        private System.Windows.Forms.Button button_Relais58;
        private System.Windows.Forms.Button button_Relais59;
        private System.Windows.Forms.Button button_Relais60;
        private System.Windows.Forms.Button button_Gruppe1;
        private System.Windows.Forms.Button button_Gruppe2;
        private System.Windows.Forms.Button button_Gruppe3;
        private System.Windows.Forms.Button button_Gruppe4;
        private System.Windows.Forms.Button button_Gruppe5;
        private System.Windows.Forms.Button button_Gruppe6;
        private System.Windows.Forms.Button button_Gruppe7;
        private System.Windows.Forms.Button button_Gruppe8;
    }
}
