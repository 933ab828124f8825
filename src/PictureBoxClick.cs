/*
 * Hit-tests and outlines rectangular regions on a PictureBox whose image is drawn uniformly scaled
 * to fit and centred, then reports clicks on them. Regions are stored in image pixel coordinates
 * through DodajObszar or PrzypiszObszary and are mapped to control coordinates on each MouseMove
 * by ZwrocObszarPrzeskalowany, ZwrocDaneKwadratuWSkali and ObliczSkale. The hovered region and
 * every other region with the same ID are outlined directly on the control surface. The hovered
 * region's Lp is remembered, and Click uses it to raise ObszarClick with that region's ID. Setting
 * Image through this class clears all regions, so regions must be added after the image.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using SelroTro.Ogolne;

namespace SelroTro.Komponenty
{
    public class PictureBoxClick : System.Windows.Forms.PictureBox
    {
        public delegate void PictureBoxClickEventHandler(object sender, PictureBoxClickEventArgs e);

        /// <summary>
        /// Backing delegate for ObszarClick; it stays null until a handler subscribes, which is why
        /// OnObszarClick checks it.
        /// </summary>
        private PictureBoxClickEventHandler _obszarClick;

        /// <summary>
        /// Regions in image pixel coordinates; Click reads _obszary[Lp - 1], so each region's Lp
        /// must equal its index plus one.
        /// </summary>
        private List<Obszar> _obszary;        
        /// <summary>
        /// Lp of the region currently outlined, 0 meaning none; written by MouseMove, reset by
        /// WyczyscObszar and WyczyscObszary, read by Click.
        /// </summary>
        private int _ostatnio_wybrany_obszar;
        /// <summary>
        /// Starts false, so the first region entered only triggers a clear, and the outline is
        /// drawn on the following mouse move.
        /// </summary>
        private bool _obszar_wyczyszczony;

        private bool _czy_obszar_aktywny;

        public bool CzyObszarAktywny
        {
            get { return _czy_obszar_aktywny;  }
            set { _czy_obszar_aktywny = value; }
        }

        /// <summary>
        /// Returns the stored list itself, so a caller's changes to it affect hit-testing directly.
        /// </summary>
        public List<Obszar> ZwrocObszary()
        {
            return _obszary;
        }

        /// <summary>
        /// Replaces the list without renumbering, so the supplied regions' Lp values must already
        /// match their positions.
        /// </summary>
        public void PrzypiszObszary(List<Obszar> val)
        {
            _obszary = val;
        }

        public event PictureBoxClickEventHandler ObszarClick
        {
            add { _obszarClick += value; }
            remove { _obszarClick -= value; }
        }

        /// <summary>
        /// Adding to the container lets the container dispose this control; InitializeComponent
        /// wires the mouse handlers.
        /// </summary>
        public PictureBoxClick(IContainer container)
        {
            container.Add(this);
            
            InitializeComponent();
            _obszary = new List<Obszar>();
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Takes two corners: (10,20,50,80) gives Szer 40 and Wys 60. Lp is Count + 1, so the first
        /// region gets 1; swapped corners give a negative size that the strict hit test never
        /// matches.
        /// </summary>
        public void DodajObszar(int id, int x, int y , int x2, int y2)
        {
            Obszar o = new Obszar();
            
            o.ID = id;
            o.X = x;
            o.Y = y;
            o.Wys = y2 - y;
            o.Szer = x2 -x;
            o.Lp = _obszary.Count + 1;

            _obszary.Add(o);
        }

        /// <summary>
        /// Returns an empty list if no region contains the point. Otherwise the first matching
        /// region in list order comes first, followed by every other region sharing its ID, all in
        /// control coordinates. Comparisons are strict, so border pixels do not count.
        /// </summary>
        private List<Obszar> ZwrocObszarPrzeskalowany(int x, int y)
        {
            List<Obszar> lista = new List<Obszar>();

            for (int i = 0; i < _obszary.Count; i++)
            {
                Obszar o = _obszary[i];
                int x1 = o.X;
                int y1 = o.Y;
                int wys = o.Wys;
                int szer = o.Szer;

                ZwrocDaneKwadratuWSkali(ref x1 ,ref y1 ,ref wys, ref szer);

                if (x > x1 && y > y1 && x < x1 + szer && y < y1 + wys)
                {
                    Obszar ob = new Obszar();
                    
                    ob.ID = o.ID;
                    ob.Lp = o.Lp;
                    ob.X = x1;
                    ob.Y = y1;
                    ob.Wys = wys;
                    ob.Szer = szer;                    
                    
                    lista.Add(ob);

                    ZnajdzObszaryWgID(o.Lp, o.ID, lista);
                    
                    break;
                }
            }

            return lista;
        }

        /// <summary>
        /// Appends every region with the given ID except the one whose Lp is lp, scaling each the
        /// same way as the hit test.
        /// </summary>
        private void ZnajdzObszaryWgID(int lp, int id, List<Obszar> lista)
        {
            for (int i = 0; i < _obszary.Count; i++)
            {
                Obszar o = _obszary[i];

                if (o.ID == id && o.Lp != lp)
                {
                    int x1 = o.X;
                    int y1 = o.Y;
                    int wys = o.Wys;
                    int szer = o.Szer;

                    ZwrocDaneKwadratuWSkali(ref x1, ref y1, ref wys, ref szer);

                    Obszar ob = new Obszar();

                    ob.ID = o.ID;
                    ob.Lp = o.Lp;
                    ob.X = x1;
                    ob.Y = y1;
                    ob.Wys = wys;
                    ob.Szer = szer;

                    lista.Add(ob);
                }
            }
        }

        /// <summary>
        /// Scales by the fit factor, then shifts by half the gap between control and scaled image.
        /// Control 200x100 with image 100x100 gives scale 1 and offsets 50 and 0, so (10,10) maps
        /// to (60,10). Casts truncate toward zero.
        /// </summary>
        private void ZwrocDaneKwadratuWSkali(ref int x, ref int y, ref int wys, ref int szer)
        {
            double skala = ObliczSkale();

            int img_wys = Image.Height;
            int img_szer = Image.Width;

            int kon_wys = this.Height;
            int kon_szer = this.Width;

            // kon_szer / 2 is integer division, so an odd control width loses half a pixel of
            // offset.
            double a = ((double)x * skala) + ((kon_szer / 2) - ((double)img_szer * skala / 2));
            double b = ((double)y * skala) + ((kon_wys / 2) - ((double)img_wys * skala / 2));
            double c = (double)wys * skala;
            double d = (double)szer * skala;

            x = (int)a;
            y = (int)b;
            wys = (int)c;
            szer = (int)d;
        }

        /// <summary>
        /// The smaller of the height and width ratios keeps the whole image inside the control. For
        /// a 100x100 image in 200x100, the ratios are 1 and 2, so 1 is returned.
        /// </summary>
        private double ObliczSkale()
        {
            int img_wys = Image.Height;
            int img_szer = Image.Width;

            int kon_wys = this.Height;
            int kon_szer = this.Width;

            double stosunek_a = (double)kon_wys / (double)img_wys;
            double stosunek_b = (double)kon_szer / (double)img_szer;

            if ((stosunek_b) > (stosunek_a))
            { return stosunek_a; }
            else
            { return stosunek_b; }
        }

        private void PictureBoxClick_MouseMove(object sender, MouseEventArgs e)
        {            
            // The scaling reads Image.Width and Image.Height, so nothing is hit-tested without an
            // image.
            if (Image == null)
            { return; }    

            List<Obszar> obszary = ZwrocObszarPrzeskalowany(e.X, e.Y);
            
            if (obszary.Count == 0)
            {
                // The Hand cursor is only set while an outline is drawn, so the clear runs once
                // when the mouse leaves all regions.
                if (Cursor == System.Windows.Forms.Cursors.Hand)
                { WyczyscObszar(); }

                return;            
            }

            // Still inside the same region, so the existing outline is left as is.
            if (obszary[0].Lp == _ostatnio_wybrany_obszar)
            { return; }

            // On entering a different region directly from another, the old outline is erased
            // first; the new one is drawn on the next mouse move.
            if (_obszar_wyczyszczony == false)
            {
                WyczyscObszar();
                return;
            }

            _czy_obszar_aktywny = true;
            
            _ostatnio_wybrany_obszar = obszary[0].Lp;

            // Drawing outside Paint means any repaint, such as the Invalidate in WyczyscObszar,
            // erases these outlines.
            Graphics g = CreateGraphics();
            Pen pioro = new Pen(Color.DarkMagenta, 3);
            Cursor = System.Windows.Forms.Cursors.Hand;

            for (int i = 0; i < obszary.Count; i++)
            {
                Obszar o = obszary[i];
                Rectangle r = new Rectangle(o.X, o.Y, o.Szer, o.Wys);

                g.DrawRectangle(pioro, r);

                _obszar_wyczyszczony = false;                
            }

            pioro.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// Invalidate queues a repaint of the image, which removes outlines drawn with
        /// CreateGraphics.
        /// </summary>
        private void WyczyscObszar()
        {
            _ostatnio_wybrany_obszar = 0;
            Cursor = System.Windows.Forms.Cursors.Default;
            
            this.Invalidate();            

            _obszar_wyczyszczony = true;
            _czy_obszar_aktywny = false; 
        }

        protected void OnObszarClick(PictureBoxClickEventArgs e)
        {
            if (_obszarClick != null)
            { _obszarClick(this, e); }
        }

        /// <summary>
        /// Nothing is raised unless a region is outlined; Lp minus one indexes the stored list.
        /// </summary>
        private void PictureBoxClick_Click(object sender, EventArgs e)
        {
            if (_ostatnio_wybrany_obszar != 0)
            {
                Obszar o = _obszary[_ostatnio_wybrany_obszar - 1];
                OnObszarClick(new PictureBoxClickEventArgs(o.ID));
            }
        }

        /// <summary>
        /// Hides the base property, so only assignments through this type clear the regions; an
        /// assignment through a PictureBox reference does not.
        /// </summary>
        public new Image Image
        {
            get { return base.Image; }
            set
            {
                base.Image = value;
                WyczyscObszary();
            }
        }

        /// <summary>
        /// Resetting the selection keeps a later Click from indexing a list that is now empty.
        /// </summary>
        private void WyczyscObszary()
        {
            _obszary.Clear();
            _ostatnio_wybrany_obszar = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Subscribes the MouseMove and Click handlers that drive highlighting and event raising.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBoxClick_MouseMove);
            this.Click += new EventHandler(PictureBoxClick_Click);

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    } 

    /// <summary>
    /// One clickable rectangle in image pixels. ID groups regions that are outlined together and is
    /// reported on click, while Lp is its 1-based position in the list.
    /// </summary>
    [Serializable]
    [DesignTimeVisibleAttribute( false )]
    public class Obszar
    {
        private int _x;
        private int _y;
        private int _wys;
        private int _szer;
        private int _lp;
        private int _id;

        public int X
        {
            get { return _x; }
            set { _x = value; }
        }
        public int Y
        {
            get { return _y; }
            set { _y = value; }
        }
        public int Wys
        {
            get { return _wys; }
            set { _wys = value; }
        }
        public int Szer
        {
            get { return _szer; }
            set { _szer = value; }
        }
        public int Lp
        {
            get { return _lp; }
            set { _lp = value; }
        }
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
    }

    public class PictureBoxClickEventArgs : EventArgs
    {
        /// <summary>
        /// ID shared by the clicked region's group, not its Lp.
        /// </summary>
        public int ObszarID;

        public PictureBoxClickEventArgs(int id)
        {
            ObszarID = id;
        }
    }
}
