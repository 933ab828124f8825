/*
 * Draws a button that doubles as a horizontal progress bar, filling a green share of its inner
 * area equal to Value divided by Maximum. The mouse enter, leave, down and up handlers only record
 * hover and press flags. OnPaint reads those flags together with focus to choose the overlays and
 * the border colour. Setting Value or Maximum invalidates the control so the bar is redrawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Komponenty
{
	public class kProgressButton : Button
	{
		private bool mouseOver;
		private bool mouseHold;
		private float maximum;

		public float Maximum
		{
			get
			{
				return maximum;
			}

			set
			{
				maximum = (float) value;
				Invalidate();
			}
		}

		private float progressValue;

		public float Value
		{
			get
			{
				return (float) progressValue;
			}

			set
			{
				progressValue = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Fraction of the bar to fill; a zero Maximum gives 0 instead of dividing by zero, so
		/// Value 30 with Maximum 120 gives 0.25.
		/// </summary>
		public float Procent
		{
			get
			{
				if (Maximum == 0)
					return 0;

				return Value / Maximum;
			}
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Hooks the mouse events so the hover and press flags stay current for OnPaint.
		/// </summary>
		public kProgressButton()
		{
			MouseEnter += new EventHandler(KProgressButton_MouseEnter);
			MouseLeave += new EventHandler(KProgressButton_MouseLeave);
			MouseDown += new MouseEventHandler(KProgressButton_MouseDown);
			MouseUp += new MouseEventHandler(KProgressButton_MouseUp);
		}

		private void KProgressButton_MouseUp(object sender, MouseEventArgs e)
		{
			mouseHold = false;
		}

		private void KProgressButton_MouseDown(object sender, MouseEventArgs e)
		{
			mouseHold = true;
		}

		private void KProgressButton_MouseLeave(object sender, EventArgs e)
		{
			mouseOver = false;
		}

		private void KProgressButton_MouseEnter(object sender, EventArgs e)
		{
			mouseOver = true;
		}

		/// <summary>
		/// Paints in fixed layers, each covering the ones before it: background, light inner area,
		/// progress bar, press and hover tints, text, then border.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			// The layers are laid out on the whole button; a partial repaint only clips them.
			e = new PaintEventArgs(e.Graphics, ClientRectangle);
			// If the button is focused, draw the button with selected color
			if (Focused && !mouseOver)
				e.Graphics.FillRectangle(
					new SolidBrush(SystemColors.Highlight), e.ClipRectangle
				);
			else
				e.Graphics.FillRectangle(
					new SolidBrush(SystemColors.Control), e.ClipRectangle
				);
			
			e.Graphics.FillRectangle(
				new SolidBrush(SystemColors.ControlLight),
				new RectangleF(e.ClipRectangle.X+1, e.ClipRectangle.Y+1, e.ClipRectangle.Width-3, e.ClipRectangle.Height-3)
			);

			// The bar width scales the 3-pixel-inset inner width, so a 100-pixel-wide button at
			// Procent 0.25 gets a bar 97 * 0.25 = 24.25 pixels wide.
			e.Graphics.FillRectangle(
				Brushes.LightGreen,
				new RectangleF(e.ClipRectangle.X+1, e.ClipRectangle.Y+1, (e.ClipRectangle.Width-3) * Procent, e.ClipRectangle.Height-3)
			);

			if (mouseHold)
			{
				e.Graphics.FillRectangle(
					new SolidBrush(Color.FromArgb(150, SystemColors.Highlight)),
					new RectangleF(e.ClipRectangle.X+1, e.ClipRectangle.Y+1, e.ClipRectangle.Width-3, e.ClipRectangle.Height-3)
				);
			}

			if (mouseOver)
			{
				e.Graphics.FillRectangle(
					new SolidBrush(Color.FromArgb(210, Color.AliceBlue)),
					new RectangleF(e.ClipRectangle.X+1, e.ClipRectangle.Y+1, e.ClipRectangle.Width-3, e.ClipRectangle.Height-3)
				);
			}
		
			// Draw the text centered
			if (Text.Length > 0)
			{
				SizeF size = e.Graphics.MeasureString(this.Text, Font);
				// Centering subtracts the measured text width; clamping to 3 keeps text wider than
				// the button starting just inside the border instead of at a negative x.
				float x = (ClientSize.Width - size.Width) / 2;
				if (x < 3) x = 3; // Left-align the text if it's too wide
				e.Graphics.DrawString(this.Text,
					Font, new SolidBrush(ForeColor), x,
					(ClientSize.Height - size.Height) / 2);
			}

			// Draw the button border, highlighted when hovered or focused
			if (mouseOver || (Focused && !mouseHold))
			{
				e.Graphics.DrawRectangle(
					new Pen(SystemColors.Highlight),
					new Rectangle(e.ClipRectangle.X+1, e.ClipRectangle.Y+1, e.ClipRectangle.Width-3, e.ClipRectangle.Height-3)
				);
			}
			else
				e.Graphics.DrawRectangle(
					new Pen(SystemColors.ControlDark),
					new Rectangle(e.ClipRectangle.X+1, e.ClipRectangle.Y+1, e.ClipRectangle.Width-3, e.ClipRectangle.Height-3)
				);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
				components.Dispose();
			base.Dispose ( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
