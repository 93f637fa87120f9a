// Stand-in for the framework's range selector: a bar with a marked range and a position marker;
// when editable, pressing or dragging with the left button moves the position.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DVDVideoSoft.Controls
{
	public class RangeSelector : Control
	{
		public enum SliderType
		{
			RangeTrackBar
		}

		private Color areaBorderColor;
		private int areaHeight;
		private Color areaInternalColor;
		private int areaOffset;
		private int markerSize;
		private int maximum;
		private int minimum;
		private int position;
		private Color rangeColor;
		private int rangeFrom;
		private int rangeTo;
		private bool showCurrentPosMarker;
		private bool showRangePos;
		private Color thumbColor;

		public RangeSelector()
		{
			DoubleBuffered = true;
		}

		public Color AreaBorderColor { get { return areaBorderColor; } set { areaBorderColor = value; Invalidate(); } }
		public int AreaHeight { get { return areaHeight; } set { areaHeight = value; Invalidate(); } }
		public Color AreaInternalColor { get { return areaInternalColor; } set { areaInternalColor = value; Invalidate(); } }
		public int AreaOffset { get { return areaOffset; } set { areaOffset = value; Invalidate(); } }
		public bool Editable { get; set; }
		public Color IntersectionColor { get; set; }
		public int IntersectionFrom { get; set; }
		public int IntersectionTo { get; set; }
		public int MarkerSize { get { return markerSize; } set { markerSize = value; Invalidate(); } }
		public int Maximum { get { return maximum; } set { maximum = value; Invalidate(); } }
		public int Minimum { get { return minimum; } set { minimum = value; Invalidate(); } }
		public int Position { get { return position; } set { position = value; Invalidate(); } }
		public Color RangeColor { get { return rangeColor; } set { rangeColor = value; Invalidate(); } }
		public int RangeFrom { get { return rangeFrom; } set { rangeFrom = value; Invalidate(); } }
		public int RangeTo { get { return rangeTo; } set { rangeTo = value; Invalidate(); } }
		public bool ShowCurrentPosMarker { get { return showCurrentPosMarker; } set { showCurrentPosMarker = value; Invalidate(); } }
		public bool ShowRangePos { get { return showRangePos; } set { showRangePos = value; Invalidate(); } }
		public Color ThumbColor { get { return thumbColor; } set { thumbColor = value; Invalidate(); } }
		public int ThumbRadius { get; set; }
		public SliderType Type { get; set; }

		private int ToX(int value)
		{
			if (maximum == minimum)
			{
				return 0;
			}
			return (int)((long)(value - minimum) * ClientSize.Width / (maximum - minimum));
		}

		private void SetPositionFromX(int x)
		{
			int value = maximum == minimum ? minimum : minimum + (int)((long)x * (maximum - minimum) / Math.Max(1, ClientSize.Width));
			Position = Math.Max(minimum, Math.Min(maximum, value));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int top = areaOffset + (ClientSize.Height - areaOffset - areaHeight) / 2;
			Rectangle area = new Rectangle(0, top, ClientSize.Width - 1, areaHeight);
			using (Brush brush = new SolidBrush(areaInternalColor))
			{
				e.Graphics.FillRectangle(brush, area);
			}
			if (showRangePos && rangeTo > rangeFrom)
			{
				using (Brush brush = new SolidBrush(rangeColor))
				{
					e.Graphics.FillRectangle(brush, ToX(rangeFrom), top, ToX(rangeTo) - ToX(rangeFrom), areaHeight);
				}
			}
			using (Pen pen = new Pen(areaBorderColor))
			{
				e.Graphics.DrawRectangle(pen, area);
			}
			if (showCurrentPosMarker)
			{
				int x = Math.Min(ToX(position), ClientSize.Width - 1);
				using (Brush brush = new SolidBrush(thumbColor))
				{
					e.Graphics.FillPolygon(brush, new Point[]
					{
						new Point(x - markerSize, top - markerSize),
						new Point(x + markerSize, top - markerSize),
						new Point(x, top)
					});
					e.Graphics.FillRectangle(brush, x - 1, top, 2, areaHeight);
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (Editable)
			{
				SetPositionFromX(e.X);
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (Editable && e.Button == MouseButtons.Left)
			{
				SetPositionFromX(e.X);
			}
			base.OnMouseMove(e);
		}
	}
}
