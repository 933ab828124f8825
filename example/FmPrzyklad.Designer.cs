using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Komponenty.Example
{
    partial class FmPrzyklad
    {
        private IContainer components = null;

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
            this.components = new Container();
            this.lista = new TreeList.ContainerListView();
            this.filtr = new TreeList.FilterTextBox();
            this.czcionki = new kListView.kCzcionki();
            this.btKolumnyTreeList = new Button();
            this.btKolumnyKListView = new Button();
            this.lbZapis = new Label();
            this.linia = new kLinia();
            this.prefiks = new PrefiksyWybor.kPrefiks();
            this.drukLZ = new KoszykHelper.ucPrintLZ();
            this.poleTekstowe = new RestrictedTextBox();
            this.postep = new kProgressButton();
            this.drzewo = new kTreeViewExplorer();
            this.obrazek = new PictureBoxClick(this.components);
            this.lbObszar = new Label();
            this.SuspendLayout();
            this.lista.CheckBoxes = true;
            this.lista.Location = new Point(12, 12);
            this.lista.Size = new Size(560, 230);
            this.filtr.Location = new Point(584, 12);
            this.filtr.ToolTipEraseText = "Wyczyść filtr";
            this.czcionki.Location = new Point(584, 40);
            this.btKolumnyTreeList.Location = new Point(584, 74);
            this.btKolumnyTreeList.Size = new Size(180, 23);
            this.btKolumnyTreeList.Text = "Kolumny (TreeList)...";
            this.btKolumnyTreeList.Click += new System.EventHandler(this.btKolumnyTreeList_Click);
            this.btKolumnyKListView.Location = new Point(584, 102);
            this.btKolumnyKListView.Size = new Size(180, 23);
            this.btKolumnyKListView.Text = "Kolumny (kListView)...";
            this.btKolumnyKListView.Click += new System.EventHandler(this.btKolumnyKListView_Click);
            this.lbZapis.AutoSize = true;
            this.lbZapis.Location = new Point(584, 132);
            this.linia.Location = new Point(12, 252);
            this.linia.Size = new Size(840, 1);
            this.prefiks.Location = new Point(12, 262);
            this.drukLZ.Location = new Point(12, 295);
            this.poleTekstowe.Location = new Point(300, 264);
            this.poleTekstowe.Size = new Size(250, 20);
            this.poleTekstowe.ZnakiNieprawidlowe = "';\"";
            this.postep.Location = new Point(300, 298);
            this.postep.Maximum = 100F;
            this.postep.Size = new Size(150, 30);
            this.postep.Text = "Postęp 40%";
            this.postep.Value = 40F;
            this.drzewo.Location = new Point(12, 370);
            this.drzewo.Size = new Size(260, 200);
            this.obrazek.BorderStyle = BorderStyle.FixedSingle;
            this.obrazek.Location = new Point(290, 370);
            this.obrazek.Size = new Size(300, 200);
            this.obrazek.SizeMode = PictureBoxSizeMode.Zoom;
            this.obrazek.ObszarClick += new PictureBoxClick.PictureBoxClickEventHandler(this.obrazek_ObszarClick);
            this.lbObszar.AutoSize = true;
            this.lbObszar.Location = new Point(600, 370);
            this.lbObszar.Text = "Kliknij obszar obrazka";
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(864, 582);
            this.Controls.Add(this.lista);
            this.Controls.Add(this.filtr);
            this.Controls.Add(this.czcionki);
            this.Controls.Add(this.btKolumnyTreeList);
            this.Controls.Add(this.btKolumnyKListView);
            this.Controls.Add(this.lbZapis);
            this.Controls.Add(this.linia);
            this.Controls.Add(this.prefiks);
            this.Controls.Add(this.drukLZ);
            this.Controls.Add(this.poleTekstowe);
            this.Controls.Add(this.postep);
            this.Controls.Add(this.drzewo);
            this.Controls.Add(this.obrazek);
            this.Controls.Add(this.lbObszar);
            this.Name = "FmPrzyklad";
            this.Text = "SelroTro.Komponenty - przykład";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TreeList.ContainerListView lista;
        private TreeList.FilterTextBox filtr;
        private kListView.kCzcionki czcionki;
        private Button btKolumnyTreeList;
        private Button btKolumnyKListView;
        private Label lbZapis;
        private kLinia linia;
        private PrefiksyWybor.kPrefiks prefiks;
        private KoszykHelper.ucPrintLZ drukLZ;
        private RestrictedTextBox poleTekstowe;
        private kProgressButton postep;
        private kTreeViewExplorer drzewo;
        private PictureBoxClick obrazek;
        private Label lbObszar;
    }
}
