namespace SelroTro.Komponenty.PrefiksyWybor
{
    partial class kPrefiks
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

        #region Kod wygenerowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(kPrefiks));
            this.lbPrefiksy = new System.Windows.Forms.Label();
            this.btWybierzPrefiksy = new System.Windows.Forms.Button();
            this.btUsunPrefiksy = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lbPrefiksy
            // 
            this.lbPrefiksy.AutoSize = true;
            this.lbPrefiksy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbPrefiksy.ForeColor = System.Drawing.Color.Maroon;
            this.lbPrefiksy.Location = new System.Drawing.Point(4, 6);
            this.lbPrefiksy.Name = "lbPrefiksy";
            this.lbPrefiksy.Size = new System.Drawing.Size(91, 13);
            this.lbPrefiksy.TabIndex = 38;
            this.lbPrefiksy.Text = "Brak prefiksów";
            this.lbPrefiksy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btWybierzPrefiksy
            // 
            this.btWybierzPrefiksy.Location = new System.Drawing.Point(189, 1);
            this.btWybierzPrefiksy.Name = "btWybierzPrefiksy";
            this.btWybierzPrefiksy.Size = new System.Drawing.Size(75, 23);
            this.btWybierzPrefiksy.TabIndex = 37;
            this.btWybierzPrefiksy.Text = "Wybierz prefiksy";
            this.toolTip.SetToolTip(this.btWybierzPrefiksy, "Wybierz prefiksy");
            this.btWybierzPrefiksy.UseVisualStyleBackColor = true;
            this.btWybierzPrefiksy.Click += new System.EventHandler(this.btWybierzPrefiksy_Click);
            // 
            // btUsunPrefiksy
            // 
            this.btUsunPrefiksy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btUsunPrefiksy.BackgroundImage")));
            this.btUsunPrefiksy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btUsunPrefiksy.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btUsunPrefiksy.Location = new System.Drawing.Point(159, 1);
            this.btUsunPrefiksy.Name = "btUsunPrefiksy";
            this.btUsunPrefiksy.Size = new System.Drawing.Size(28, 23);
            this.btUsunPrefiksy.TabIndex = 39;
            this.toolTip.SetToolTip(this.btUsunPrefiksy, "Usuń prefiksy");
            this.btUsunPrefiksy.UseVisualStyleBackColor = true;
            this.btUsunPrefiksy.Click += new System.EventHandler(this.btUsunPrefiksy_Click);
            // 
            // toolTip
            // 
            this.toolTip.ShowAlways = true;
            // 
            // kPrefiks
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btWybierzPrefiksy);
            this.Controls.Add(this.btUsunPrefiksy);
            this.Controls.Add(this.lbPrefiksy);
            this.Name = "kPrefiks";
            this.Size = new System.Drawing.Size(268, 27);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbPrefiksy;
        private System.Windows.Forms.Button btWybierzPrefiksy;
        private System.Windows.Forms.Button btUsunPrefiksy;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
