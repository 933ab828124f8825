namespace SelroTro.Komponenty.TreeList
{
    partial class FmKonfiguratorKolumn
    {
        private System.ComponentModel.IContainer components = null;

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
            this.butAnuluj = new System.Windows.Forms.Button();
            this.butWykonaj = new System.Windows.Forms.Button();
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
            // butAnuluj
            // 
            this.butAnuluj.Location = new System.Drawing.Point(134, 344);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new System.Drawing.Size(68, 23);
            this.butAnuluj.TabIndex = 1;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            this.butAnuluj.Click += new System.EventHandler(this.button1_Click);
            // 
            // butWykonaj
            // 
            this.butWykonaj.Location = new System.Drawing.Point(57, 344);
            this.butWykonaj.Name = "butWykonaj";
            this.butWykonaj.Size = new System.Drawing.Size(71, 23);
            this.butWykonaj.TabIndex = 2;
            this.butWykonaj.Text = "Wykonaj";
            this.butWykonaj.UseVisualStyleBackColor = true;
            this.butWykonaj.Click += new System.EventHandler(this.button2_Click);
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
            this.Controls.Add(this.butWykonaj);
            this.Controls.Add(this.butAnuluj);
            this.Controls.Add(this.clbKolumny);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmKonfiguratorKolumn";
            this.ShowIcon = false;
            this.Text = "Konfigurator kolumn";
            this.Load += new System.EventHandler(this.FmKonfiguratorKolumn_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckedListBox clbKolumny;
        private System.Windows.Forms.Button butAnuluj;
        private System.Windows.Forms.Button butWykonaj;
        private System.Windows.Forms.Label lab;
    }
}
