namespace USB_Schaltmatrix
{
    partial class Form_Hauptmenü
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_Prüfmodul = new System.Windows.Forms.Button();
            this.button_Prüfprogrammeditor = new System.Windows.Forms.Button();
            this.button_Relaismodul = new System.Windows.Forms.Button();
            this.button_Configmodul = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_Prüfmodul
            // 
            this.button_Prüfmodul.Location = new System.Drawing.Point(12, 12);
            this.button_Prüfmodul.Name = "button_Prüfmodul";
            this.button_Prüfmodul.Size = new System.Drawing.Size(200, 40);
            this.button_Prüfmodul.TabIndex = 0;
            this.button_Prüfmodul.Text = "Prüfmodul";
            this.button_Prüfmodul.UseVisualStyleBackColor = true;
            this.button_Prüfmodul.Click += new System.EventHandler(this.button_Prüfmodul_Click);
            // 
            // button_Prüfprogrammeditor
            // 
            this.button_Prüfprogrammeditor.Location = new System.Drawing.Point(12, 58);
            this.button_Prüfprogrammeditor.Name = "button_Prüfprogrammeditor";
            this.button_Prüfprogrammeditor.Size = new System.Drawing.Size(200, 40);
            this.button_Prüfprogrammeditor.TabIndex = 1;
            this.button_Prüfprogrammeditor.Text = "Prüfprogrammeditor";
            this.button_Prüfprogrammeditor.UseVisualStyleBackColor = true;
            this.button_Prüfprogrammeditor.Click += new System.EventHandler(this.button_Prüfprogrammeditor_Click);
            // 
            // button_Relaismodul
            // 
            this.button_Relaismodul.Location = new System.Drawing.Point(12, 104);
            this.button_Relaismodul.Name = "button_Relaismodul";
            this.button_Relaismodul.Size = new System.Drawing.Size(200, 40);
            this.button_Relaismodul.TabIndex = 2;
            this.button_Relaismodul.Text = "Relaismodul";
            this.button_Relaismodul.UseVisualStyleBackColor = true;
            this.button_Relaismodul.Click += new System.EventHandler(this.button_Relaismodul_Click);
            // 
            // button_Configmodul
            // 
            this.button_Configmodul.Location = new System.Drawing.Point(12, 150);
            this.button_Configmodul.Name = "button_Configmodul";
            this.button_Configmodul.Size = new System.Drawing.Size(200, 40);
            this.button_Configmodul.TabIndex = 3;
            this.button_Configmodul.Text = "Configmodul";
            this.button_Configmodul.UseVisualStyleBackColor = true;
            this.button_Configmodul.Click += new System.EventHandler(this.button_Configmodul_Click);
            // 
            // Form_Hauptmenü
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 202);
            this.Controls.Add(this.button_Configmodul);
            this.Controls.Add(this.button_Relaismodul);
            this.Controls.Add(this.button_Prüfprogrammeditor);
            this.Controls.Add(this.button_Prüfmodul);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_Hauptmenü";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "USB-Schaltmatrix - Hauptmenü";
            this.Shown += new System.EventHandler(this.Form_Hauptmenü_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_Prüfmodul;
        private System.Windows.Forms.Button button_Prüfprogrammeditor;
        private System.Windows.Forms.Button button_Relaismodul;
        private System.Windows.Forms.Button button_Configmodul;
    }
}
