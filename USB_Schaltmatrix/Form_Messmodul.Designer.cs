namespace USB_Schaltmatrix
{
    partial class Form_Messmodul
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
            this.label_Prüfprogramm_Bezeichnung = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_Zeile = new System.Windows.Forms.Label();
            this.textBox_Prüfschritt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_Sollwert_Min = new System.Windows.Forms.TextBox();
            this.textBox_Messwert = new System.Windows.Forms.TextBox();
            this.textBox_Sollwert_Max = new System.Windows.Forms.TextBox();
            this.textBox_Messeinheit = new System.Windows.Forms.TextBox();
            this.button_weiter = new System.Windows.Forms.Button();
            this.button_abbruch = new System.Windows.Forms.Button();
            this.macTrackBar1 = new EConTech.Windows.MACUI.MACTrackBar();
            this.textBox_HinweisMessung = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_Protokoll = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPruefNr = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label_Prüfprogramm_Bezeichnung
            // 
            this.label_Prüfprogramm_Bezeichnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Prüfprogramm_Bezeichnung.Location = new System.Drawing.Point(12, 9);
            this.label_Prüfprogramm_Bezeichnung.Name = "label_Prüfprogramm_Bezeichnung";
            this.label_Prüfprogramm_Bezeichnung.Size = new System.Drawing.Size(820, 26);
            this.label_Prüfprogramm_Bezeichnung.TabIndex = 0;
            this.label_Prüfprogramm_Bezeichnung.Text = "Prüfprogramm";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(848, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Zeile:";
            // 
            // label_Zeile
            // 
            this.label_Zeile.AutoSize = true;
            this.label_Zeile.Location = new System.Drawing.Point(889, 16);
            this.label_Zeile.Name = "label_Zeile";
            this.label_Zeile.Size = new System.Drawing.Size(13, 13);
            this.label_Zeile.TabIndex = 2;
            this.label_Zeile.Text = "0";
            // 
            // textBox_Prüfschritt
            // 
            this.textBox_Prüfschritt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Prüfschritt.Location = new System.Drawing.Point(12, 42);
            this.textBox_Prüfschritt.Name = "textBox_Prüfschritt";
            this.textBox_Prüfschritt.ReadOnly = true;
            this.textBox_Prüfschritt.Size = new System.Drawing.Size(960, 26);
            this.textBox_Prüfschritt.TabIndex = 3;
            this.textBox_Prüfschritt.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Sollwert min.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(230, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Messwert";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(510, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Sollwert max.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(730, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Einheit";
            // 
            // textBox_Sollwert_Min
            // 
            this.textBox_Sollwert_Min.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Sollwert_Min.Location = new System.Drawing.Point(12, 96);
            this.textBox_Sollwert_Min.Name = "textBox_Sollwert_Min";
            this.textBox_Sollwert_Min.ReadOnly = true;
            this.textBox_Sollwert_Min.Size = new System.Drawing.Size(200, 38);
            this.textBox_Sollwert_Min.TabIndex = 8;
            this.textBox_Sollwert_Min.TabStop = false;
            this.textBox_Sollwert_Min.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_Messwert
            // 
            this.textBox_Messwert.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Messwert.Location = new System.Drawing.Point(230, 96);
            this.textBox_Messwert.Name = "textBox_Messwert";
            this.textBox_Messwert.ReadOnly = true;
            this.textBox_Messwert.Size = new System.Drawing.Size(260, 38);
            this.textBox_Messwert.TabIndex = 0;
            this.textBox_Messwert.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_Messwert.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_Messwert_KeyUp);
            // 
            // textBox_Sollwert_Max
            // 
            this.textBox_Sollwert_Max.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Sollwert_Max.Location = new System.Drawing.Point(510, 96);
            this.textBox_Sollwert_Max.Name = "textBox_Sollwert_Max";
            this.textBox_Sollwert_Max.ReadOnly = true;
            this.textBox_Sollwert_Max.Size = new System.Drawing.Size(200, 38);
            this.textBox_Sollwert_Max.TabIndex = 9;
            this.textBox_Sollwert_Max.TabStop = false;
            this.textBox_Sollwert_Max.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_Messeinheit
            // 
            this.textBox_Messeinheit.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Messeinheit.Location = new System.Drawing.Point(730, 96);
            this.textBox_Messeinheit.Name = "textBox_Messeinheit";
            this.textBox_Messeinheit.ReadOnly = true;
            this.textBox_Messeinheit.Size = new System.Drawing.Size(80, 38);
            this.textBox_Messeinheit.TabIndex = 10;
            this.textBox_Messeinheit.TabStop = false;
            this.textBox_Messeinheit.Text = "V";
            // 
            // button_weiter
            // 
            this.button_weiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_weiter.Location = new System.Drawing.Point(832, 96);
            this.button_weiter.Name = "button_weiter";
            this.button_weiter.Size = new System.Drawing.Size(140, 38);
            this.button_weiter.TabIndex = 1;
            this.button_weiter.Text = "Weiter";
            this.button_weiter.UseVisualStyleBackColor = true;
            this.button_weiter.Visible = false;
            this.button_weiter.Click += new System.EventHandler(this.button_weiter_Click);
            // 
            // button_abbruch
            // 
            this.button_abbruch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_abbruch.Location = new System.Drawing.Point(832, 146);
            this.button_abbruch.Name = "button_abbruch";
            this.button_abbruch.Size = new System.Drawing.Size(140, 38);
            this.button_abbruch.TabIndex = 2;
            this.button_abbruch.Text = "Abbruch";
            this.button_abbruch.UseVisualStyleBackColor = true;
            this.button_abbruch.Visible = false;
            this.button_abbruch.Click += new System.EventHandler(this.button_abbruch_Click);
            // 
            // macTrackBar1
            // 
            this.macTrackBar1.Location = new System.Drawing.Point(12, 146);
            this.macTrackBar1.Maximum = 100;
            this.macTrackBar1.Minimum = -100;
            this.macTrackBar1.Name = "macTrackBar1";
            this.macTrackBar1.Size = new System.Drawing.Size(798, 38);
            this.macTrackBar1.TabIndex = 11;
            this.macTrackBar1.TabStop = false;
            this.macTrackBar1.Value = 0;
            // 
            // textBox_HinweisMessung
            // 
            this.textBox_HinweisMessung.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_HinweisMessung.ForeColor = System.Drawing.Color.Blue;
            this.textBox_HinweisMessung.Location = new System.Drawing.Point(12, 196);
            this.textBox_HinweisMessung.Name = "textBox_HinweisMessung";
            this.textBox_HinweisMessung.ReadOnly = true;
            this.textBox_HinweisMessung.Size = new System.Drawing.Size(960, 26);
            this.textBox_HinweisMessung.TabIndex = 12;
            this.textBox_HinweisMessung.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 237);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Protokoll:";
            // 
            // textBox_Protokoll
            // 
            this.textBox_Protokoll.Location = new System.Drawing.Point(80, 234);
            this.textBox_Protokoll.Name = "textBox_Protokoll";
            this.textBox_Protokoll.ReadOnly = true;
            this.textBox_Protokoll.Size = new System.Drawing.Size(410, 20);
            this.textBox_Protokoll.TabIndex = 14;
            this.textBox_Protokoll.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(510, 237);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Prüf-Nr.:";
            // 
            // txtPruefNr
            // 
            this.txtPruefNr.Location = new System.Drawing.Point(570, 234);
            this.txtPruefNr.Name = "txtPruefNr";
            this.txtPruefNr.Size = new System.Drawing.Size(240, 20);
            this.txtPruefNr.TabIndex = 16;
            this.txtPruefNr.TabStop = false;
            // 
            // checkBox1_1 ... checkBox8_60: one group box per USB-Schaltmatrix, one row of 20 relays per card
            // 
            for (int modul = 1; modul <= 8; modul++)
            {
                System.Windows.Forms.GroupBox groupBox_Matrix = new System.Windows.Forms.GroupBox();
                groupBox_Matrix.Location = new System.Drawing.Point(12 + ((modul - 1) % 2) * 486, 266 + ((modul - 1) / 2) * 90);
                groupBox_Matrix.Name = "groupBox_Matrix" + modul;
                groupBox_Matrix.Size = new System.Drawing.Size(474, 84);
                groupBox_Matrix.Text = "USB-Schaltmatrix " + modul + "  (Karte " + (modul * 3 - 2) + " - " + (modul * 3) + ")";
                for (int relais = 1; relais <= 60; relais++)
                {
                    System.Windows.Forms.CheckBox checkBox = new System.Windows.Forms.CheckBox();
                    checkBox.AutoCheck = false;
                    checkBox.Location = new System.Drawing.Point(8 + ((relais - 1) % 20) * 23, 18 + ((relais - 1) / 20) * 21);
                    checkBox.Name = "checkBox" + modul + "_" + relais;
                    checkBox.Size = new System.Drawing.Size(15, 14);
                    checkBox.TabStop = false;
                    typeof(Form_Messmodul).GetField(checkBox.Name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(this, checkBox);
                    groupBox_Matrix.Controls.Add(checkBox);
                }
                this.Controls.Add(groupBox_Matrix);
            }
            // 
            // Form_Messmodul
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 626);
            this.Controls.Add(this.txtPruefNr);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBox_Protokoll);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox_HinweisMessung);
            this.Controls.Add(this.macTrackBar1);
            this.Controls.Add(this.button_abbruch);
            this.Controls.Add(this.button_weiter);
            this.Controls.Add(this.textBox_Messeinheit);
            this.Controls.Add(this.textBox_Sollwert_Max);
            this.Controls.Add(this.textBox_Messwert);
            this.Controls.Add(this.textBox_Sollwert_Min);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_Prüfschritt);
            this.Controls.Add(this.label_Zeile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_Prüfprogramm_Bezeichnung);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_Messmodul";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prüfmodul";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Messmodul_FormClosing);
            this.Load += new System.EventHandler(this.Form_Messmodul_Load);
            this.Shown += new System.EventHandler(this.Form_Messmodul_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Prüfprogramm_Bezeichnung;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_Zeile;
        private System.Windows.Forms.TextBox textBox_Prüfschritt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_Sollwert_Min;
        private System.Windows.Forms.TextBox textBox_Messwert;
        private System.Windows.Forms.TextBox textBox_Sollwert_Max;
        private System.Windows.Forms.TextBox textBox_Messeinheit;
        private System.Windows.Forms.Button button_weiter;
        private System.Windows.Forms.Button button_abbruch;
        private EConTech.Windows.MACUI.MACTrackBar macTrackBar1;
        private System.Windows.Forms.TextBox textBox_HinweisMessung;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_Protokoll;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPruefNr;
        private System.Windows.Forms.CheckBox checkBox1_1, checkBox1_2, checkBox1_3, checkBox1_4, checkBox1_5, checkBox1_6, checkBox1_7, checkBox1_8, checkBox1_9, checkBox1_10, checkBox1_11, checkBox1_12, checkBox1_13, checkBox1_14, checkBox1_15, checkBox1_16, checkBox1_17, checkBox1_18, checkBox1_19, checkBox1_20;
        private System.Windows.Forms.CheckBox checkBox1_21, checkBox1_22, checkBox1_23, checkBox1_24, checkBox1_25, checkBox1_26, checkBox1_27, checkBox1_28, checkBox1_29, checkBox1_30, checkBox1_31, checkBox1_32, checkBox1_33, checkBox1_34, checkBox1_35, checkBox1_36, checkBox1_37, checkBox1_38, checkBox1_39, checkBox1_40;
        private System.Windows.Forms.CheckBox checkBox1_41, checkBox1_42, checkBox1_43, checkBox1_44, checkBox1_45, checkBox1_46, checkBox1_47, checkBox1_48, checkBox1_49, checkBox1_50, checkBox1_51, checkBox1_52, checkBox1_53, checkBox1_54, checkBox1_55, checkBox1_56, checkBox1_57, checkBox1_58, checkBox1_59, checkBox1_60;
        private System.Windows.Forms.CheckBox checkBox2_1, checkBox2_2, checkBox2_3, checkBox2_4, checkBox2_5, checkBox2_6, checkBox2_7, checkBox2_8, checkBox2_9, checkBox2_10, checkBox2_11, checkBox2_12, checkBox2_13, checkBox2_14, checkBox2_15, checkBox2_16, checkBox2_17, checkBox2_18, checkBox2_19, checkBox2_20;
        private System.Windows.Forms.CheckBox checkBox2_21, checkBox2_22, checkBox2_23, checkBox2_24, checkBox2_25, checkBox2_26, checkBox2_27, checkBox2_28, checkBox2_29, checkBox2_30, checkBox2_31, checkBox2_32, checkBox2_33, checkBox2_34, checkBox2_35, checkBox2_36, checkBox2_37, checkBox2_38, checkBox2_39, checkBox2_40;
        private System.Windows.Forms.CheckBox checkBox2_41, checkBox2_42, checkBox2_43, checkBox2_44, checkBox2_45, checkBox2_46, checkBox2_47, checkBox2_48, checkBox2_49, checkBox2_50, checkBox2_51, checkBox2_52, checkBox2_53, checkBox2_54, checkBox2_55, checkBox2_56, checkBox2_57, checkBox2_58, checkBox2_59, checkBox2_60;
        private System.Windows.Forms.CheckBox checkBox3_1, checkBox3_2, checkBox3_3, checkBox3_4, checkBox3_5, checkBox3_6, checkBox3_7, checkBox3_8, checkBox3_9, checkBox3_10, checkBox3_11, checkBox3_12, checkBox3_13, checkBox3_14, checkBox3_15, checkBox3_16, checkBox3_17, checkBox3_18, checkBox3_19, checkBox3_20;
        private System.Windows.Forms.CheckBox checkBox3_21, checkBox3_22, checkBox3_23, checkBox3_24, checkBox3_25, checkBox3_26, checkBox3_27, checkBox3_28, checkBox3_29, checkBox3_30, checkBox3_31, checkBox3_32, checkBox3_33, checkBox3_34, checkBox3_35, checkBox3_36, checkBox3_37, checkBox3_38, checkBox3_39, checkBox3_40;
        private System.Windows.Forms.CheckBox checkBox3_41, checkBox3_42, checkBox3_43, checkBox3_44, checkBox3_45, checkBox3_46, checkBox3_47, checkBox3_48, checkBox3_49, checkBox3_50, checkBox3_51, checkBox3_52, checkBox3_53, checkBox3_54, checkBox3_55, checkBox3_56, checkBox3_57, checkBox3_58, checkBox3_59, checkBox3_60;
        private System.Windows.Forms.CheckBox checkBox4_1, checkBox4_2, checkBox4_3, checkBox4_4, checkBox4_5, checkBox4_6, checkBox4_7, checkBox4_8, checkBox4_9, checkBox4_10, checkBox4_11, checkBox4_12, checkBox4_13, checkBox4_14, checkBox4_15, checkBox4_16, checkBox4_17, checkBox4_18, checkBox4_19, checkBox4_20;
        private System.Windows.Forms.CheckBox checkBox4_21, checkBox4_22, checkBox4_23, checkBox4_24, checkBox4_25, checkBox4_26, checkBox4_27, checkBox4_28, checkBox4_29, checkBox4_30, checkBox4_31, checkBox4_32, checkBox4_33, checkBox4_34, checkBox4_35, checkBox4_36, checkBox4_37, checkBox4_38, checkBox4_39, checkBox4_40;
        private System.Windows.Forms.CheckBox checkBox4_41, checkBox4_42, checkBox4_43, checkBox4_44, checkBox4_45, checkBox4_46, checkBox4_47, checkBox4_48, checkBox4_49, checkBox4_50, checkBox4_51, checkBox4_52, checkBox4_53, checkBox4_54, checkBox4_55, checkBox4_56, checkBox4_57, checkBox4_58, checkBox4_59, checkBox4_60;
        private System.Windows.Forms.CheckBox checkBox5_1, checkBox5_2, checkBox5_3, checkBox5_4, checkBox5_5, checkBox5_6, checkBox5_7, checkBox5_8, checkBox5_9, checkBox5_10, checkBox5_11, checkBox5_12, checkBox5_13, checkBox5_14, checkBox5_15, checkBox5_16, checkBox5_17, checkBox5_18, checkBox5_19, checkBox5_20;
        private System.Windows.Forms.CheckBox checkBox5_21, checkBox5_22, checkBox5_23, checkBox5_24, checkBox5_25, checkBox5_26, checkBox5_27, checkBox5_28, checkBox5_29, checkBox5_30, checkBox5_31, checkBox5_32, checkBox5_33, checkBox5_34, checkBox5_35, checkBox5_36, checkBox5_37, checkBox5_38, checkBox5_39, checkBox5_40;
        private System.Windows.Forms.CheckBox checkBox5_41, checkBox5_42, checkBox5_43, checkBox5_44, checkBox5_45, checkBox5_46, checkBox5_47, checkBox5_48, checkBox5_49, checkBox5_50, checkBox5_51, checkBox5_52, checkBox5_53, checkBox5_54, checkBox5_55, checkBox5_56, checkBox5_57, checkBox5_58, checkBox5_59, checkBox5_60;
        private System.Windows.Forms.CheckBox checkBox6_1, checkBox6_2, checkBox6_3, checkBox6_4, checkBox6_5, checkBox6_6, checkBox6_7, checkBox6_8, checkBox6_9, checkBox6_10, checkBox6_11, checkBox6_12, checkBox6_13, checkBox6_14, checkBox6_15, checkBox6_16, checkBox6_17, checkBox6_18, checkBox6_19, checkBox6_20;
        private System.Windows.Forms.CheckBox checkBox6_21, checkBox6_22, checkBox6_23, checkBox6_24, checkBox6_25, checkBox6_26, checkBox6_27, checkBox6_28, checkBox6_29, checkBox6_30, checkBox6_31, checkBox6_32, checkBox6_33, checkBox6_34, checkBox6_35, checkBox6_36, checkBox6_37, checkBox6_38, checkBox6_39, checkBox6_40;
        private System.Windows.Forms.CheckBox checkBox6_41, checkBox6_42, checkBox6_43, checkBox6_44, checkBox6_45, checkBox6_46, checkBox6_47, checkBox6_48, checkBox6_49, checkBox6_50, checkBox6_51, checkBox6_52, checkBox6_53, checkBox6_54, checkBox6_55, checkBox6_56, checkBox6_57, checkBox6_58, checkBox6_59, checkBox6_60;
        private System.Windows.Forms.CheckBox checkBox7_1, checkBox7_2, checkBox7_3, checkBox7_4, checkBox7_5, checkBox7_6, checkBox7_7, checkBox7_8, checkBox7_9, checkBox7_10, checkBox7_11, checkBox7_12, checkBox7_13, checkBox7_14, checkBox7_15, checkBox7_16, checkBox7_17, checkBox7_18, checkBox7_19, checkBox7_20;
        private System.Windows.Forms.CheckBox checkBox7_21, checkBox7_22, checkBox7_23, checkBox7_24, checkBox7_25, checkBox7_26, checkBox7_27, checkBox7_28, checkBox7_29, checkBox7_30, checkBox7_31, checkBox7_32, checkBox7_33, checkBox7_34, checkBox7_35, checkBox7_36, checkBox7_37, checkBox7_38, checkBox7_39, checkBox7_40;
        private System.Windows.Forms.CheckBox checkBox7_41, checkBox7_42, checkBox7_43, checkBox7_44, checkBox7_45, checkBox7_46, checkBox7_47, checkBox7_48, checkBox7_49, checkBox7_50, checkBox7_51, checkBox7_52, checkBox7_53, checkBox7_54, checkBox7_55, checkBox7_56, checkBox7_57, checkBox7_58, checkBox7_59, checkBox7_60;
        private System.Windows.Forms.CheckBox checkBox8_1, checkBox8_2, checkBox8_3, checkBox8_4, checkBox8_5, checkBox8_6, checkBox8_7, checkBox8_8, checkBox8_9, checkBox8_10, checkBox8_11, checkBox8_12, checkBox8_13, checkBox8_14, checkBox8_15, checkBox8_16, checkBox8_17, checkBox8_18, checkBox8_19, checkBox8_20;
        private System.Windows.Forms.CheckBox checkBox8_21, checkBox8_22, checkBox8_23, checkBox8_24, checkBox8_25, checkBox8_26, checkBox8_27, checkBox8_28, checkBox8_29, checkBox8_30, checkBox8_31, checkBox8_32, checkBox8_33, checkBox8_34, checkBox8_35, checkBox8_36, checkBox8_37, checkBox8_38, checkBox8_39, checkBox8_40;
        private System.Windows.Forms.CheckBox checkBox8_41, checkBox8_42, checkBox8_43, checkBox8_44, checkBox8_45, checkBox8_46, checkBox8_47, checkBox8_48, checkBox8_49, checkBox8_50, checkBox8_51, checkBox8_52, checkBox8_53, checkBox8_54, checkBox8_55, checkBox8_56, checkBox8_57, checkBox8_58, checkBox8_59, checkBox8_60;
    }
}
