namespace SelroTro.Komponenty.KoszykHelper
{
    partial class ucPrintLZ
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
            this.rbLocal = new System.Windows.Forms.RadioButton();
            this.rbContractor = new System.Windows.Forms.RadioButton();
            this.gbPrintLZ = new System.Windows.Forms.GroupBox();
            this.chbPrintLZ = new System.Windows.Forms.CheckBox();
            this.gbPrintLZ.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbLocal
            // 
            this.rbLocal.AutoSize = true;
            this.rbLocal.Location = new System.Drawing.Point(114, 16);
            this.rbLocal.Name = "rbLocal";
            this.rbLocal.Size = new System.Drawing.Size(115, 17);
            this.rbLocal.TabIndex = 1;
            this.rbLocal.TabStop = true;
            this.rbLocal.Text = "Ustawienia własne";
            this.rbLocal.UseVisualStyleBackColor = true;
            this.rbLocal.CheckedChanged += new System.EventHandler(this.rbLocal_CheckedChanged);
            // 
            // rbContractor
            // 
            this.rbContractor.AutoSize = true;
            this.rbContractor.Location = new System.Drawing.Point(3, 16);
            this.rbContractor.Name = "rbContractor";
            this.rbContractor.Size = new System.Drawing.Size(105, 17);
            this.rbContractor.TabIndex = 0;
            this.rbContractor.Text = "w/g Kontrahenta";
            this.rbContractor.UseVisualStyleBackColor = true;
            this.rbContractor.CheckedChanged += new System.EventHandler(this.rbContractor_CheckedChanged);
            // 
            // gbPrintLZ
            // 
            this.gbPrintLZ.Controls.Add(this.chbPrintLZ);
            this.gbPrintLZ.Controls.Add(this.rbLocal);
            this.gbPrintLZ.Controls.Add(this.rbContractor);
            this.gbPrintLZ.Location = new System.Drawing.Point(3, 3);
            this.gbPrintLZ.Name = "gbPrintLZ";
            this.gbPrintLZ.Size = new System.Drawing.Size(235, 59);
            this.gbPrintLZ.TabIndex = 1;
            this.gbPrintLZ.TabStop = false;
            this.gbPrintLZ.Text = "Dokument LZ";
            // 
            // chbPrintLZ
            // 
            this.chbPrintLZ.AutoSize = true;
            this.chbPrintLZ.Location = new System.Drawing.Point(3, 36);
            this.chbPrintLZ.Name = "chbPrintLZ";
            this.chbPrintLZ.Size = new System.Drawing.Size(123, 17);
            this.chbPrintLZ.TabIndex = 2;
            this.chbPrintLZ.Text = "Drukuj dokument LZ";
            this.chbPrintLZ.UseVisualStyleBackColor = true;
            this.chbPrintLZ.CheckedChanged += new System.EventHandler(this.chbPrintLZ_CheckedChanged);
            // 
            // ucPrintLZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbPrintLZ);
            this.Name = "ucPrintLZ";
            this.Size = new System.Drawing.Size(244, 68);
            this.gbPrintLZ.ResumeLayout(false);
            this.gbPrintLZ.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RadioButton rbLocal;
        private System.Windows.Forms.RadioButton rbContractor;
        private System.Windows.Forms.GroupBox gbPrintLZ;
        private System.Windows.Forms.CheckBox chbPrintLZ;
    }
}
