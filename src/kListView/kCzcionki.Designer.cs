namespace SelroTro.Komponenty.kListView
{
    partial class kCzcionki
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; w przeciwnym wypadku fałsz.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btNormalna = new System.Windows.Forms.Button();
            this.btSrednia = new System.Windows.Forms.Button();
            this.btDuza = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Czcionka:";
            // 
            // btNormalna
            // 
            this.btNormalna.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btNormalna.Image = global::SelroTro.Komponenty.Properties.Resources.Male_A;
            this.btNormalna.Location = new System.Drawing.Point(55, 1);
            this.btNormalna.Name = "btNormalna";
            this.btNormalna.Size = new System.Drawing.Size(25, 25);
            this.btNormalna.TabIndex = 1;
            this.btNormalna.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btNormalna.UseVisualStyleBackColor = true;
            this.btNormalna.Click += new System.EventHandler(this.btNormalna_Click);
            // 
            // btSrednia
            // 
            this.btSrednia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSrednia.Image = global::SelroTro.Komponenty.Properties.Resources.Srednie_A;
            this.btSrednia.Location = new System.Drawing.Point(84, 1);
            this.btSrednia.Name = "btSrednia";
            this.btSrednia.Size = new System.Drawing.Size(25, 25);
            this.btSrednia.TabIndex = 2;
            this.btSrednia.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btSrednia.UseVisualStyleBackColor = true;
            this.btSrednia.Click += new System.EventHandler(this.btSrednia_Click);
            // 
            // btDuza
            // 
            this.btDuza.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btDuza.Image = global::SelroTro.Komponenty.Properties.Resources.Duze_A;
            this.btDuza.Location = new System.Drawing.Point(113, 1);
            this.btDuza.Name = "btDuza";
            this.btDuza.Size = new System.Drawing.Size(25, 25);
            this.btDuza.TabIndex = 3;
            this.btDuza.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btDuza.UseVisualStyleBackColor = true;
            this.btDuza.Click += new System.EventHandler(this.btDuza_Click);
            // 
            // kCzcionki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btNormalna);
            this.Controls.Add(this.btSrednia);
            this.Controls.Add(this.btDuza);
            this.Name = "kCzcionki";
            this.Size = new System.Drawing.Size(140, 27);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btNormalna;
        private System.Windows.Forms.Button btSrednia;
        private System.Windows.Forms.Button btDuza;
        private System.Windows.Forms.Label label1;

    }
}
