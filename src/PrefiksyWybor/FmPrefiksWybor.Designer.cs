namespace SelroTro.Komponenty.PrefiksyWybor
{
    partial class FmPrefiksWybor
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.clbPrefiksy = new System.Windows.Forms.CheckedListBox();
            this.btWybierz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // clbPrefiksy
            // 
            this.clbPrefiksy.CheckOnClick = true;
            this.clbPrefiksy.FormattingEnabled = true;
            this.clbPrefiksy.Location = new System.Drawing.Point(12, 12);
            this.clbPrefiksy.Name = "clbPrefiksy";
            this.clbPrefiksy.Size = new System.Drawing.Size(236, 244);
            this.clbPrefiksy.TabIndex = 0;
            // 
            // btWybierz
            // 
            this.btWybierz.Location = new System.Drawing.Point(92, 264);
            this.btWybierz.Name = "btWybierz";
            this.btWybierz.Size = new System.Drawing.Size(75, 23);
            this.btWybierz.TabIndex = 1;
            this.btWybierz.Text = "Wybierz";
            this.btWybierz.UseVisualStyleBackColor = true;
            this.btWybierz.Click += new System.EventHandler(this.btWybierz_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Location = new System.Drawing.Point(173, 264);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 2;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // FmPrefiksWybor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 296);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btWybierz);
            this.Controls.Add(this.clbPrefiksy);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FmPrefiksWybor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Wybór prefiksów";
            this.Load += new System.EventHandler(this.FmPrefiksWybor_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox clbPrefiksy;
        private System.Windows.Forms.Button btWybierz;
        private System.Windows.Forms.Button btAnuluj;
    }
}
