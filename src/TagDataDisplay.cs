/*
 * Shows a facility code and tag ID in a borderless window, rescaling the text on every paint of
 * the main panel so that it fills the panel. Callers pass new values to setDisplayData, which
 * formats them with genDisplayData and asks for a repaint. showData then sizes the font from the
 * widest possible string, so the text size does not jump as the digits change. The caption strip,
 * its three hand-drawn buttons and the corner grip replace the missing system frame; they share
 * the hover flag bShowCaption and the drag offsets recorded on mouse down. Maximize toggles
 * between two preset sizes taken from the primary screen's working area.
 */
#region using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace RalriDor
	{
	public class		TagDataDisplay : Form
		{
	#region declarations

	private const int cGrip = 16;      // Grip size
	private const int cCaption = 32;   // Caption bar height;

	/// <summary>
	/// True while the cursor is over the grip panel; the grip's Paint draws the grip only then.
	/// </summary>
	private bool		bShowSizeGrip;
	/// <summary>
	/// Shared by the caption and all three buttons: entering any of them sets it and leaving clears
	/// it, and their Paint handlers read it to show the border and glyphs.
	/// </summary>
	private bool		bShowCaption;
	/// <summary>
	/// True from a caption mouse-down until mouse-up; only then does moving the mouse drag the
	/// window.
	/// </summary>
	private bool		bMovePanel;
	private bool		bSizePanel;
	/// <summary>
	/// Records which preset size is current, so the maximize button can toggle between them.
	/// </summary>
	private bool		bIsMaximized;
	/// <summary>
	/// Cursor position minus the window's top-left corner at mouse-down, in screen pixels; dragging
	/// keeps this offset constant.
	/// </summary>
	private int			nPanelOffsetX;
	private int			nPanelOffsetY;

	#endregion
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Panel pnlTagInfoDisplay;
	private System.Windows.Forms.Label lblData;
	private System.Windows.Forms.Panel pnlCaption;
	private System.Windows.Forms.Panel pnlSizeGrip;
	private System.Windows.Forms.Panel pnlButtons;
	private System.Windows.Forms.Panel pnlCloseButton;
	private System.Windows.Forms.Panel pnlMaximizeButton;
	private System.Windows.Forms.Panel pnlMinimizeButton;

		public					TagDataDisplay()
			{
			// Must run first, because every later call touches lblData or the panels it creates.
			InitializeComponent();
			DoubleBuffered = true;
			SetStyle(ControlStyles.ResizeRedraw,true);
			bShowSizeGrip = false;
			bShowCaption = false;
			bMovePanel = false;
			bSizePanel = false;
			nPanelOffsetX = 0;
			nPanelOffsetY = 0;
			// Starts with both values zero, shown as "FC:   0  ID:     0".
			setDisplayData(0,0);
			bIsMaximized = false;
			// StartPosition is Manual, so the Location set here is the one the window opens at.
			setNormalDisplay();
			}
		/// <summary>
		/// Makes the window as wide as the primary working area and 5/16 of its height, centred
		/// horizontally and 20 pixels from the top. A 1920 by 1040 working area gives 1920 by 325
		/// at X = 0. The grip and buttons are not docked, so they are moved to the new right and
		/// bottom edges by hand.
		/// </summary>
		private void			setMaximizeDisplay()
			{
			Rectangle		mRect = Screen.PrimaryScreen.WorkingArea;
			Size			mSize = new Size(mRect.Width,mRect.Height * 5 / 16);
			int				X;

			
			Size = mSize;
			X = mRect.Width / 2 - Width / 2;
			this.Location = new Point(X,20);
			pnlSizeGrip.Location = new Point(Width - pnlSizeGrip.Width,Height - pnlSizeGrip.Height);
			pnlButtons.Location = new Point(Width - pnlButtons.Width - 10,0);
			bIsMaximized = true;
			}
		/// <summary>
		/// Works like setMaximizeDisplay but uses 15/16 of the working width and a quarter of its
		/// height: 1920 by 1040 gives 1800 by 260, placed at X = 960 - 900 = 60.
		/// </summary>
		private void			setNormalDisplay()
			{
			Rectangle		mRect = Screen.PrimaryScreen.WorkingArea;
			Size			mSize = new Size(mRect.Width * 15 / 16,mRect.Height / 4);
			int				X;

			Size = mSize;
			X = mRect.Width / 2 - Width / 2;
			this.Location = new Point(X,20);
			pnlSizeGrip.Location = new Point(Width - pnlSizeGrip.Width,Height - pnlSizeGrip.Height);
			pnlButtons.Location = new Point(Width - pnlButtons.Width - 10,0);
			bIsMaximized = false;
			}
		/// <summary>
		/// Right-aligns the facility code in three characters and the ID in five, so 12 and 345
		/// give "FC:  12  ID:   345"; longer numbers are not cut and simply widen the string.
		/// </summary>
		private string			genDisplayData(int nFacilityCode,int nTagID)
			{
			string					sData;
			
			sData = "FC: " + nFacilityCode.ToString().PadLeft(3) + "  ID: " + nTagID.ToString().PadLeft(5);
			return(sData);
			}
		public void				setDisplayData(int nFacilityCode,int nTagID)
			{
			lblData.Text = genDisplayData(nFacilityCode,nTagID);
			Invalidate();
			}

		/// <summary>
		/// Starting size for the font fit: 7/8 of the panel height, truncated, so 206 gives 180,
		/// which showData uses as a point size.
		/// </summary>
		private int				calculateFontHeight()
			{
			int				nHeight;

			nHeight = (int)(pnlTagInfoDisplay.Height * 7 / 8.0);
			return(nHeight);
			}
		/// <summary>
		/// A trial font is made at calculateFontHeight's size and the widest possible string is
		/// measured with it. The font is then scaled by the smaller of the panel-to-text height and
		/// width ratios, so that string fits both ways. If the trial text measured 1500 by 280 in a
		/// 952 by 206 panel, the ratios are 0.735 and 0.635, and the size becomes 0.635 of the
		/// trial.
		/// </summary>
		private void			showData(Graphics theGraphics)
			{
			int				nFontHeight;
			Font			maxFont;
			string			sData;
			SizeF			textSize;
			Font			newFont;
			Font			oldFont;
			double			dHeightRatio;
			double			dWidthRatio;
			double			dRatio;

			nFontHeight = calculateFontHeight();
			maxFont = new Font(lblData.Font.FontFamily,nFontHeight,FontStyle.Regular);
			sData = genDisplayData(999,99999);
			textSize = theGraphics.MeasureString(sData,maxFont);  // maximum string length
			dHeightRatio = pnlTagInfoDisplay.Height / textSize.Height;
			dWidthRatio = pnlTagInfoDisplay.Width / textSize.Width;
			dRatio = (dHeightRatio < dWidthRatio) ? dHeightRatio : dWidthRatio;
			newFont = new Font(maxFont.FontFamily,(float)(maxFont.Size * dRatio));
			// Two fonts are created on every paint, so the trial font and the label's previous
			// font are disposed.
			maxFont.Dispose();
			oldFont = lblData.Font;
			lblData.Font = newFont;
			// Before the first paint the label has no font of its own and shows the window's,
			// which stays.
			if(oldFont != pnlTagInfoDisplay.Font)
				oldFont.Dispose();
			// Places the label 10 pixels in and centres it vertically on the new font's line
			// height.
			lblData.Left = 10;
			lblData.Top = pnlTagInfoDisplay.Height / 2 - newFont.Height / 2;
			}
		private void pnlTagInfoDisplay_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
			{
			showData(e.Graphics);
			}
		/// <summary>
		/// Cursor.Position is in screen coordinates, unlike e.Location, so the offset stays valid
		/// while the caption moves with the window.
		/// </summary>
		private void pnlCaption_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
			{
			bMovePanel = true;
			nPanelOffsetX = Cursor.Position.X - Left;
			nPanelOffsetY = Cursor.Position.Y - Top;
			pnlCaption.Cursor = Cursors.SizeAll;
			}

		private void pnlCaption_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
			{
			if(bMovePanel)
				{
				Left = Cursor.Position.X - nPanelOffsetX;
				Top = Cursor.Position.Y - nPanelOffsetY;
				}
			}

		private void pnlCaption_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
			{
			bMovePanel = false;
			pnlCaption.Cursor = Cursors.Hand;
			}

		private void pnlCaption_MouseEnter(object sender, System.EventArgs e)
			{
			bShowCaption = true;
			pnlCaption.Invalidate();
			pnlButtons.Invalidate(true);
			pnlCaption.Cursor = Cursors.Hand;
			}

		private void pnlCaption_MouseLeave(object sender, System.EventArgs e)
			{
			bShowCaption = false;
			// Invalidating the children as well clears the button glyphs, which live in pnlButtons
			// inside the caption.
			pnlCaption.Invalidate(true);
			}

		private void pnlSizeGrip_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
			{
			bSizePanel = true;
			nPanelOffsetX = Cursor.Position.X - Left;
			nPanelOffsetY = Cursor.Position.Y - Top;
			}

		private void pnlSizeGrip_MouseEnter(object sender, System.EventArgs e)
			{
			bShowSizeGrip = true;
			pnlSizeGrip.Invalidate();
			pnlSizeGrip.Cursor = Cursors.SizeNWSE;
			}

		private void pnlSizeGrip_MouseLeave(object sender, System.EventArgs e)
			{
			bShowSizeGrip = false;
			pnlSizeGrip.Invalidate();
			}

		/// <summary>
		/// The window's bottom-right corner follows the cursor, and the buttons and grip are moved
		/// to the new edges. The window keeps room for the buttons across and for the caption bar
		/// above the grip.
		/// </summary>
		private void pnlSizeGrip_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
			{
			if(bSizePanel)
				{
				// With the designer sizes this keeps the window at least 81 + 10 = 91 pixels wide
				// and 32 + 23 = 55 high. The grip keeps receiving moves after the cursor leaves it
				// because the control pressed on captures the mouse.
				Width = Math.Max(Cursor.Position.X - Left,pnlButtons.Width + 10);
				Height = Math.Max(Cursor.Position.Y - Top,cCaption + pnlSizeGrip.Height);
				pnlButtons.Location = new Point(Width - pnlButtons.Width - 10,0);
				pnlSizeGrip.Left = Width - pnlSizeGrip.Width;
				pnlSizeGrip.Top = Height - pnlSizeGrip.Height;
				}
			}

		private void pnlSizeGrip_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
			{
			bSizePanel = false;
			}

		private void pnlCaption_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
			{
			if(bShowCaption)
				pnlCaption.BorderStyle = BorderStyle.Fixed3D;
			else
				pnlCaption.BorderStyle = BorderStyle.None;
			}

		private void pnlSizeGrip_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
			{
			if(bShowSizeGrip)
				{
				// Only the bottom-right cGrip by cGrip square of the panel gets the grip.
				Rectangle		mRect = new Rectangle(pnlSizeGrip.Width - cGrip,pnlSizeGrip.Height - cGrip,cGrip,cGrip);

				ControlPaint.DrawSizeGrip(e.Graphics,BackColor,mRect);
				}
			}

		/// <summary>
		/// Draws an X as two diagonals inset by a quarter of each side; on the 22 by 21 button the
		/// lines run (5,5)-(17,16) and (5,16)-(17,5).
		/// </summary>
		private void pnlCloseButton_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
			{
			if(bShowCaption)
				{
				Pen				mPen;
				int					dx;
				int					dy;
				Point				p1;
				Point				p2;
				Point				p3;
				Point				p4;

				mPen = new Pen(Color.Black,1);
				dx = pnlCloseButton.Width / 4;
				dy = pnlCloseButton.Height / 4;
				p1 = new Point(dx,dy);
				p2 = new Point(pnlCloseButton.Width - dx,pnlCloseButton.Height - dy);
				p3 = new Point(dx,pnlCloseButton.Height - dy);
				p4 = new Point(pnlCloseButton.Width - dx,dy);
				e.Graphics.DrawLine(mPen,p1,p2);
				e.Graphics.DrawLine(mPen,p3,p4);
				mPen.Dispose();
				}
			}

		/// <summary>
		/// Each button sets the shared flag again on entry, so the caption stays decorated while
		/// the pointer is over a button.
		/// </summary>
		private void pnlCloseButton_MouseEnter(object sender, System.EventArgs e)
			{
			bShowCaption = true;
			pnlCaption.Invalidate();
			pnlButtons.Invalidate(true);
			}

		private void pnlCloseButton_MouseLeave(object sender, System.EventArgs e)
			{
			bShowCaption = false;
			pnlCaption.Invalidate();
			pnlButtons.Invalidate(true);
			}

		private void pnlCloseButton_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
			{
			Close();
			}

		/// <summary>
		/// Draws a square from (5,5) to (17,16) with the same quarter insets; its sizes come from
		/// pnlCloseButton, which the designer gives the same 22 by 21 size.
		/// </summary>
		private void pnlMaximizeButton_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
			{
			if(bShowCaption)
				{
				Pen				mPen;
				int					dx;
				int					dy;
				Point				p1;
				Point				p2;
				Point				p3;
				Point				p4;

				mPen = new Pen(Color.Black,1);
				dx = pnlCloseButton.Width / 4;
				dy = pnlCloseButton.Height / 4;
				p1 = new Point(dx,dy);
				p2 = new Point(pnlCloseButton.Width - dx,dy);
				p3 = new Point(pnlCloseButton.Width - dx,pnlCloseButton.Height - dy);
				p4 = new Point(dx,pnlCloseButton.Height - dy);
				e.Graphics.DrawLine(mPen,p1,p2);
				e.Graphics.DrawLine(mPen,p2,p3);
				e.Graphics.DrawLine(mPen,p3,p4);
				e.Graphics.DrawLine(mPen,p4,p1);
				mPen.Dispose();
				}
			}

		private void pnlMaximizeButton_MouseEnter(object sender, System.EventArgs e)
			{
			bShowCaption = true;
			pnlCaption.Invalidate();
			pnlButtons.Invalidate(true);
			}

		private void pnlMaximizeButton_MouseLeave(object sender, System.EventArgs e)
			{
			bShowCaption = false;
			pnlCaption.Invalidate();
			pnlButtons.Invalidate(true);
			}

		private void pnlMaximizeButton_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
			{
			// Each preset sets bIsMaximized itself, so this test always sees the current one.
			if(bIsMaximized)
				setNormalDisplay();
			else
				setMaximizeDisplay();
			}

		/// <summary>
		/// Draws one line along the bottom inset, from (5,16) to (17,16), sized from the close
		/// button.
		/// </summary>
		private void pnlMinimizeButton_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
			{
			if(bShowCaption)
				{
				Pen				mPen;
				int					dx;
				int					dy;
				Point				p1;
				Point				p2;

				mPen = new Pen(Color.Black,1);
				dx = pnlCloseButton.Width / 4;
				dy = pnlCloseButton.Height / 4;
				p1 = new Point(dx,pnlCloseButton.Height - dy);
				p2 = new Point(pnlCloseButton.Width - dx,pnlCloseButton.Height - dy);
				e.Graphics.DrawLine(mPen,p1,p2);
				mPen.Dispose();
				}
			}

		private void pnlMinimizeButton_MouseEnter(object sender, System.EventArgs e)
			{
			bShowCaption = true;
			pnlCaption.Invalidate();
			pnlButtons.Invalidate(true);
			}

		private void pnlMinimizeButton_MouseLeave(object sender, System.EventArgs e)
			{
			bShowCaption = false;
			pnlCaption.Invalidate();
			pnlButtons.Invalidate(true);
			}

		private void pnlMinimizeButton_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
			{
			WindowState = FormWindowState.Minimized;
			}

	#region Windows Form Designer generated code

	protected override void Dispose(bool disposing)
	{
	if(disposing)
	{
	if(components!=null)
	{
	components.Dispose();
	}
	}
	base.Dispose(disposing);
	}

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
	this.pnlTagInfoDisplay = new System.Windows.Forms.Panel();
	this.pnlSizeGrip = new System.Windows.Forms.Panel();
	this.pnlCaption = new System.Windows.Forms.Panel();
	this.lblData = new System.Windows.Forms.Label();
	this.pnlCloseButton = new System.Windows.Forms.Panel();
	this.pnlMaximizeButton = new System.Windows.Forms.Panel();
	this.pnlMinimizeButton = new System.Windows.Forms.Panel();
	this.pnlButtons = new System.Windows.Forms.Panel();
	this.pnlTagInfoDisplay.SuspendLayout();
	this.pnlCaption.SuspendLayout();
	this.pnlButtons.SuspendLayout();
	this.SuspendLayout();
	// 
	// pnlTagInfoDisplay
	// 
	this.pnlTagInfoDisplay.Controls.Add(this.pnlSizeGrip);
	this.pnlTagInfoDisplay.Controls.Add(this.pnlCaption);
	this.pnlTagInfoDisplay.Controls.Add(this.lblData);
	this.pnlTagInfoDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
	this.pnlTagInfoDisplay.Location = new System.Drawing.Point(0, 0);
	this.pnlTagInfoDisplay.Name = "pnlTagInfoDisplay";
	this.pnlTagInfoDisplay.Padding = new System.Windows.Forms.Padding(1);
	this.pnlTagInfoDisplay.Size = new System.Drawing.Size(952, 206);
	this.pnlTagInfoDisplay.TabIndex = 0;
	this.pnlTagInfoDisplay.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTagInfoDisplay_Paint);
	// 
	// pnlSizeGrip
	// 
	this.pnlSizeGrip.Location = new System.Drawing.Point(932, 183);
	this.pnlSizeGrip.Name = "pnlSizeGrip";
	this.pnlSizeGrip.Size = new System.Drawing.Size(20, 23);
	this.pnlSizeGrip.TabIndex = 2;
	this.pnlSizeGrip.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSizeGrip_Paint);
	this.pnlSizeGrip.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlSizeGrip_MouseDown);
	this.pnlSizeGrip.MouseEnter += new System.EventHandler(this.pnlSizeGrip_MouseEnter);
	this.pnlSizeGrip.MouseLeave += new System.EventHandler(this.pnlSizeGrip_MouseLeave);
	this.pnlSizeGrip.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlSizeGrip_MouseMove);
	this.pnlSizeGrip.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlSizeGrip_MouseUp);
	// 
	// pnlCaption
	// 
	this.pnlCaption.Controls.Add(this.pnlButtons);
	this.pnlCaption.Dock = System.Windows.Forms.DockStyle.Top;
	this.pnlCaption.Location = new System.Drawing.Point(1, 1);
	this.pnlCaption.Name = "pnlCaption";
	this.pnlCaption.Size = new System.Drawing.Size(950, 27);
	this.pnlCaption.TabIndex = 1;
	this.pnlCaption.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlCaption_Paint);
	this.pnlCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlCaption_MouseDown);
	this.pnlCaption.MouseEnter += new System.EventHandler(this.pnlCaption_MouseEnter);
	this.pnlCaption.MouseLeave += new System.EventHandler(this.pnlCaption_MouseLeave);
	this.pnlCaption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlCaption_MouseMove);
	this.pnlCaption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlCaption_MouseUp);
	// 
	// lblData
	// 
	this.lblData.AutoSize = true;
	this.lblData.Location = new System.Drawing.Point(4, 84);
	this.lblData.Name = "lblData";
	this.lblData.Size = new System.Drawing.Size(97, 13);
	this.lblData.TabIndex = 0;
	this.lblData.Text = "FC: 000  ID: 00000";
	// 
	// pnlCloseButton
	// 
	this.pnlCloseButton.Location = new System.Drawing.Point(59, 3);
	this.pnlCloseButton.Name = "pnlCloseButton";
	this.pnlCloseButton.Size = new System.Drawing.Size(22, 21);
	this.pnlCloseButton.TabIndex = 0;
	this.pnlCloseButton.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlCloseButton_Paint);
	this.pnlCloseButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlCloseButton_MouseClick);
	this.pnlCloseButton.MouseEnter += new System.EventHandler(this.pnlCloseButton_MouseEnter);
	this.pnlCloseButton.MouseLeave += new System.EventHandler(this.pnlCloseButton_MouseLeave);
	// 
	// pnlMaximizeButton
	// 
	this.pnlMaximizeButton.Location = new System.Drawing.Point(31, 3);
	this.pnlMaximizeButton.Name = "pnlMaximizeButton";
	this.pnlMaximizeButton.Size = new System.Drawing.Size(22, 21);
	this.pnlMaximizeButton.TabIndex = 1;
	this.pnlMaximizeButton.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMaximizeButton_Paint);
	this.pnlMaximizeButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlMaximizeButton_MouseClick);
	this.pnlMaximizeButton.MouseEnter += new System.EventHandler(this.pnlMaximizeButton_MouseEnter);
	this.pnlMaximizeButton.MouseLeave += new System.EventHandler(this.pnlMaximizeButton_MouseLeave);
	// 
	// pnlMinimizeButton
	// 
	this.pnlMinimizeButton.Location = new System.Drawing.Point(3, 3);
	this.pnlMinimizeButton.Name = "pnlMinimizeButton";
	this.pnlMinimizeButton.Size = new System.Drawing.Size(22, 21);
	this.pnlMinimizeButton.TabIndex = 2;
	this.pnlMinimizeButton.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMinimizeButton_Paint);
	this.pnlMinimizeButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlMinimizeButton_MouseClick);
	this.pnlMinimizeButton.MouseEnter += new System.EventHandler(this.pnlMinimizeButton_MouseEnter);
	this.pnlMinimizeButton.MouseLeave += new System.EventHandler(this.pnlMinimizeButton_MouseLeave);
	// 
	// pnlButtons
	// 
	this.pnlButtons.Controls.Add(this.pnlCloseButton);
	this.pnlButtons.Controls.Add(this.pnlMaximizeButton);
	this.pnlButtons.Controls.Add(this.pnlMinimizeButton);
	this.pnlButtons.Location = new System.Drawing.Point(870, 0);
	this.pnlButtons.Name = "pnlButtons";
	this.pnlButtons.Size = new System.Drawing.Size(81, 26);
	this.pnlButtons.TabIndex = 3;
	// 
	// TagDataDisplay
	// 
	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	this.ClientSize = new System.Drawing.Size(952, 206);
	this.ControlBox = false;
	this.Controls.Add(this.pnlTagInfoDisplay);
	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
	this.Name = "TagDataDisplay";
	this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
	this.pnlTagInfoDisplay.ResumeLayout(false);
	this.pnlTagInfoDisplay.PerformLayout();
	this.pnlCaption.ResumeLayout(false);
	this.pnlButtons.ResumeLayout(false);
	this.ResumeLayout(false);

	}
	#endregion
		}
	}
