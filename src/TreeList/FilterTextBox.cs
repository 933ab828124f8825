/*
 * A filter field made of a read-only, disabled text box and an erase button. Code sets the filter
 * through Text, which writes straight to the inner box. Clicking the button clears it, and any
 * change of the inner text, from either source, raises the parameterless TextChanged event. The
 * button's tooltip is set from ToolTipEraseText on mouse enter and cleared on leave.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Filtr z możliwością kasowania - zbudowany z pola tekstowego i buttona z krzyżykiem.
    /// Udostępnia własne zdarzenie zmiany tekstu pola tekstowego.
    /// </summary>
    public class FilterTextBox : UserControl
    {

        /// <summary>
        /// Text for the erase button's tooltip; null until set.
        /// </summary>
        private String _toolTipText;

        private System.ComponentModel.IContainer components;
        protected internal TextBox EditBox;
        protected internal Button btErase;
        private ToolTip toolTipFiltrBox;

        public FilterTextBox()
        {
            InitializeComponent();
        }


        #region Properties

        /// <summary>
        /// Tooltip mowiący czym kończy filtrowanie
        /// </summary>
        [Category("Appearance"), Description("Hint do przycisku kasującego filtr"), Browsable(true)]
        public String ToolTipEraseText
        {
            get
            {
                return _toolTipText;
            }
            set
            {
                _toolTipText = value;
            }
        }

        /// <summary>
        /// Delegat i zdarzenie wykonywane w momencie zmiany tekstu w edytboksie.
        /// </summary>
        public delegate void ZmianaTekstu();

        /// <summary>
        /// Delegat i zdarzenie wykonywane w momencie zmiany tekstu w edytboksie.
        /// </summary>
        [Browsable(true)]
        public event ZmianaTekstu TextChanged;


        /// <summary>
        /// Forwards the caret position of the inner box and is hidden from the property grid.
        /// </summary>
        [Browsable(false)]
        public int SelectionStart
        {
            get
            {
                return EditBox.SelectionStart;
            }
            set
            {
                EditBox.SelectionStart = value;
            }
        }


        /// <summary>
        /// Hides the user control's own Text. Reads and writes go to EditBox, so setting it raises
        /// TextChanged.
        /// </summary>
        [Browsable(false)]
        public String Text
        {
            get
            {
                return EditBox.Text;
            }
            set
            {
                EditBox.Text = value;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Po wykryciu najechania na buttona wyświetl hint.
        /// </summary>
        private void btErase_MouseEnter(object sender, EventArgs e)
        {
            toolTipFiltrBox.SetToolTip(btErase, _toolTipText);
        }

        /// <summary>
        /// W zasadzie nie wiadomo czy pokazu się tooltip - po zjechaniu z buttona zerowanie tekstu w ToolTip.
        /// </summary>
        private void btErase_MouseLeave(object sender, EventArgs e)
        {
            // Clearing on leave means the next enter picks up any change to ToolTipEraseText.
            toolTipFiltrBox.SetToolTip(btErase, "");
        }


        private void toolTipFiltrBox_Popup(object sender, PopupEventArgs e)
        {
        }

        public void btErase_Click(object sender, EventArgs e)
        {
            // Clear empties the inner text, which raises TextChanged only when there was text to
            // remove.
            EditBox.Clear();
            
        }

        private void EditBox_TextChanged(object sender, EventArgs e)
        {
            // With no handler attached the change is ignored. Handlers get no sender or arguments,
            // so they must read Text themselves.
            if (this.TextChanged != null)
                this.TextChanged();
        }

        #endregion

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterTextBox));
            this.EditBox = new System.Windows.Forms.TextBox();
            this.btErase = new System.Windows.Forms.Button();
            this.toolTipFiltrBox = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // EditBox
            // 
            this.EditBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EditBox.BackColor = System.Drawing.SystemColors.Control;
            this.EditBox.Enabled = false;
            this.EditBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.EditBox.Location = new System.Drawing.Point(0, 0);
            this.EditBox.Name = "EditBox";
            this.EditBox.ReadOnly = true;
            this.EditBox.Size = new System.Drawing.Size(244, 20);
            this.EditBox.TabIndex = 0;
            this.EditBox.TabStop = false;
            this.EditBox.TextChanged += new System.EventHandler(this.EditBox_TextChanged);
            // 
            // btErase
            // 
            this.btErase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btErase.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btErase.BackgroundImage")));
            this.btErase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btErase.FlatAppearance.BorderSize = 0;
            this.btErase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btErase.Location = new System.Drawing.Point(244, -2);
            this.btErase.Name = "btErase";
            this.btErase.Size = new System.Drawing.Size(27, 25);
            this.btErase.TabIndex = 1;
            this.btErase.UseVisualStyleBackColor = true;
            this.btErase.MouseLeave += new System.EventHandler(this.btErase_MouseLeave);
            this.btErase.Click += new System.EventHandler(this.btErase_Click);
            this.btErase.MouseEnter += new System.EventHandler(this.btErase_MouseEnter);
            // 
            // toolTipFiltrBox
            // 
            this.toolTipFiltrBox.ShowAlways = true;
            this.toolTipFiltrBox.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTipFiltrBox_Popup);
            // 
            // FilterTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btErase);
            this.Controls.Add(this.EditBox);
            this.Name = "FilterTextBox";
            this.Size = new System.Drawing.Size(268, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
