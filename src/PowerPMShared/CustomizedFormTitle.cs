/*
 * Draws a title strip inside a form and acts on its parent through ParentForm, so it must sit on a
 * form. Paint places the icon and title. Layout shows or hides the three docked buttons. MouseDown
 * and MouseMove drag the form. The maximize button and a double click toggle between the screen
 * working area and the bounds saved in m_restoreBounds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PowerPMShared
{
	/// <summary>
	/// 无边框窗体的自绘标题栏：图标、标题、最小化/最大化/关闭按钮，拖动标题栏移动窗体，双击最大化或还原。
	/// </summary>
	public partial class CustomizedFormTitle : UserControl
	{
		private Image m_iconImage;
		private string m_titleText = "";
		/// <summary>
		/// Control-relative point of the last press; MouseMove moves the form so the cursor stays
		/// over this point.
		/// </summary>
		private Point m_mouseDownPoint;
		private Rectangle m_restoreBounds = Rectangle.Empty; //最大化前窗体的位置和大小，为空表示未最大化

		public CustomizedFormTitle()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Setters invalidate so Paint redraws with the new icon or title.
		/// </summary>
		public Image IconImage { get { return m_iconImage; } set { m_iconImage = value; this.Invalidate(); } }
		public string TitleText { get { return m_titleText; } set { m_titleText = value; this.Invalidate(); } }
		/// <summary>
		/// These flags act only at the next Layout pass; setting them does not trigger one.
		/// </summary>
		public bool MinimizeBox { get; set; } = true;
		public bool MaximizeBox { get; set; } = true;
		public bool CloseBox { get; set; } = true;

		private void CustomizedFormTitle_Layout(object sender, LayoutEventArgs e)
		{
			this.buttonMinimize.Visible = this.MinimizeBox;
			this.buttonMaximize.Visible = this.MaximizeBox;
			this.buttonClose.Visible = this.CloseBox;
		}
		private void CustomizedFormTitle_Paint(object sender, PaintEventArgs e)
		{
			// Left margin is 7 px; the 16 px icon is centred vertically (y = 7 at height 30), and
			// the text moves 21 px right when an icon is drawn.
			int x = 7;
			if (null != m_iconImage)
			{
				e.Graphics.DrawImage(m_iconImage, x, (this.Height - 16) / 2, 16, 16);
				x += 21;
			}
			TextRenderer.DrawText(e.Graphics, m_titleText, this.Font, new Point(x, (this.Height - this.Font.Height) / 2), this.ForeColor);
		}
		private void CustomizedFormTitle_MouseDown(object sender, MouseEventArgs e)
		{
			m_mouseDownPoint = e.Location;
		}
		private void CustomizedFormTitle_MouseMove(object sender, MouseEventArgs e) //按住左键拖动标题栏移动窗体
		{
			// No dragging while maximized, so the form cannot leave the working area it fills.
			if (MouseButtons.Left != e.Button || !m_restoreBounds.IsEmpty) return;
			// Pressed at (100,10) and now at (130,12), the form shifts by (+30,+2); since the
			// control moves with it, the next event starts from the pressed point again.
			this.ParentForm.Location = new Point(this.ParentForm.Left + e.X - m_mouseDownPoint.X, this.ParentForm.Top + e.Y - m_mouseDownPoint.Y);
		}
		private void CustomizedFormTitle_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (this.MaximizeBox) buttonMaximize_Click(sender, e);
		}
		private void buttonMinimize_Click(object sender, EventArgs e)
		{
			this.ParentForm.WindowState = FormWindowState.Minimized;
		}
		private void buttonMaximize_Click(object sender, EventArgs e) //无边框窗体按屏幕工作区最大化，不依赖窗口管理器
		{
			if (m_restoreBounds.IsEmpty)
			{
				m_restoreBounds = this.ParentForm.Bounds;
				this.ParentForm.Bounds = Screen.FromControl(this.ParentForm).WorkingArea;
			}
			else
			{
				this.ParentForm.Bounds = m_restoreBounds;
				m_restoreBounds = Rectangle.Empty;
			}
		}
		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.ParentForm.Close();
		}
	}
}
