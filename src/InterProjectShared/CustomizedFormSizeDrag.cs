/*
 * Lets a form resize itself from mouse events that its handlers forward here. MouseMove without
 * the left button finds which edges are under the pointer and sets the cursor; MouseDown records
 * the screen point and bounds; MouseMove with the button held recomputes the bounds from those.
 * The edge flags and starting values are static, so only one drag can be tracked at a time across
 * all forms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InterProjectShared
{
	/// <summary>
	/// 无边框窗体的改变大小：窗体自身只露出1像素的边框（Padding），鼠标在边框上时显示方向光标，按住左键
	/// 拖动则从该边或该角改变窗体大小，不小于MinimumSize。
	/// </summary>
	public static class CustomizedFormSizeDrag
	{
		private const int cornerSize = 8; //距角8像素以内的边框视为角
		private static bool m_left, m_top, m_right, m_bottom;
		private static Point m_mouseDownPoint;
		private static Rectangle m_mouseDownBounds;

		public static void Form_MouseDown(Form form, MouseEventArgs e)
		{
			if (MouseButtons.Left != e.Button) return;
			// The edges are fixed at press time, so the drag keeps resizing the same edges even
			// after the pointer leaves the border.
			GetEdges(form, e.Location);
			m_mouseDownPoint = Control.MousePosition;
			m_mouseDownBounds = form.Bounds;
		}
		public static void Form_MouseMove(Form form, MouseEventArgs e)
		{
			if (MouseButtons.Left != e.Button)
			{
				GetEdges(form, e.Location);
				form.Cursor = (m_left && m_top) || (m_right && m_bottom) ? Cursors.SizeNWSE : ((m_right && m_top) || (m_left && m_bottom) ? Cursors.SizeNESW : (m_left || m_right ? Cursors.SizeWE : (m_top || m_bottom ? Cursors.SizeNS : Cursors.Default)));
				return;
			}
			int dx = Control.MousePosition.X - m_mouseDownPoint.X;
			int dy = Control.MousePosition.Y - m_mouseDownPoint.Y;
			Rectangle bounds = m_mouseDownBounds;
			if (m_right) bounds.Width = Math.Max(form.MinimumSize.Width, m_mouseDownBounds.Width + dx);
			if (m_bottom) bounds.Height = Math.Max(form.MinimumSize.Height, m_mouseDownBounds.Height + dy);
			if (m_left)
			{
				bounds.Width = Math.Max(form.MinimumSize.Width, m_mouseDownBounds.Width - dx);
				// Left and top drags keep the opposite edge in place: with X 200, Width 300 (Right
				// 500) and dx -50, the width becomes 350 and X becomes 150.
				bounds.X = m_mouseDownBounds.Right - bounds.Width;
			}
			if (m_top)
			{
				bounds.Height = Math.Max(form.MinimumSize.Height, m_mouseDownBounds.Height - dy);
				bounds.Y = m_mouseDownBounds.Bottom - bounds.Height;
			}
			form.Bounds = bounds;
		}
		public static void Form_MouseLeave(Form form)
		{
			form.Cursor = Cursors.Default;
		}
		private static void GetEdges(Form form, Point point)
		{
			m_left = point.X < cornerSize;
			m_top = point.Y < cornerSize;
			m_right = point.X >= form.ClientSize.Width - cornerSize;
			m_bottom = point.Y >= form.ClientSize.Height - cornerSize;
		}
	}
}
