namespace SelroTro.Komponenty.kListView
{
    partial class FmKonfiguratorKolumn
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckedListBox clbKolumny;
        private System.Windows.Forms.Button btAnuluj;
        private System.Windows.Forms.Button btWykonaj;
        private System.Windows.Forms.Label lab;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.clbKolumny = new System.Windows.Forms.CheckedListBox();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.btWykonaj = new System.Windows.Forms.Button();
            this.lab = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // clbKolumny
            // 
            this.clbKolumny.CheckOnClick = true;
            this.clbKolumny.FormattingEnabled = true;
            this.clbKolumny.Location = new System.Drawing.Point(12, 25);
            this.clbKolumny.Name = "clbKolumny";
            this.clbKolumny.Size = new System.Drawing.Size(190, 304);
            this.clbKolumny.TabIndex = 0;
            // 
            // btAnuluj
            // 
            this.btAnuluj.Location = new System.Drawing.Point(134, 344);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(68, 23);
            this.btAnuluj.TabIndex = 1;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // btWykonaj
            // 
            this.btWykonaj.Location = new System.Drawing.Point(57, 344);
            this.btWykonaj.Name = "btWykonaj";
            this.btWykonaj.Size = new System.Drawing.Size(71, 23);
            this.btWykonaj.TabIndex = 2;
            this.btWykonaj.Text = "Wykonaj";
            this.btWykonaj.UseVisualStyleBackColor = true;
            this.btWykonaj.Click += new System.EventHandler(this.btWykonaj_Click);
            // 
            // lab
            // 
            this.lab.AutoSize = true;
            this.lab.Location = new System.Drawing.Point(12, 9);
            this.lab.Name = "lab";
            this.lab.Size = new System.Drawing.Size(103, 13);
            this.lab.TabIndex = 3;
            this.lab.Text = "Widoczność kolumn";
            // 
            // FmKonfiguratorKolumn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(214, 376);
            this.Controls.Add(this.lab);
            this.Controls.Add(this.btWykonaj);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.clbKolumny);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmKonfiguratorKolumn";
            this.ShowIcon = false;
            this.Text = "Konfigurator kolumn";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
