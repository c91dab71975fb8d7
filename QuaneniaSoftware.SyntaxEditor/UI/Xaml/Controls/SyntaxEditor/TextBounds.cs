using System;
using Windows.Foundation;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Represents the bounds of a run of text within a view line, with its flow direction.
	/// </summary>
	public struct TextBounds {

		private FlowDirection flowDirection;
		private double height;
		private bool isYInvalid;
		private double left;
		private double top;
		private double width;

		/// <summary>
		/// The empty bounds.
		/// </summary>
		public static readonly TextBounds Empty = new TextBounds(0, 0, 0, 0, FlowDirection.LeftToRight);

		/// <summary>
		/// Initializes a new instance of the <c>TextBounds</c> structure.
		/// </summary>
		/// <param name="left">The left edge.</param>
		/// <param name="top">The top edge.</param>
		/// <param name="width">The width.</param>
		/// <param name="height">The height.</param>
		/// <param name="flowDirection">The flow direction of the text.</param>
		public TextBounds(double left, double top, double width, double height, FlowDirection flowDirection) {
			this.left = left;
			this.top = top;
			this.width = Math.Max(0, width);
			this.height = Math.Max(0, height);
			this.flowDirection = flowDirection;
			this.isYInvalid = false;
		}

		/// <summary>
		/// Initializes a new instance of the <c>TextBounds</c> structure.
		/// </summary>
		/// <param name="rect">The bounds.</param>
		/// <param name="flowDirection">The flow direction of the text.</param>
		public TextBounds(Rect rect, FlowDirection flowDirection) : this(rect.X, rect.Y, rect.Width, rect.Height, flowDirection) {}

		/// <summary>
		/// Gets the bottom edge.
		/// </summary>
		public double Bottom {
			get { return this.top + this.height; }
		}

		/// <summary>
		/// Gets the flow direction of the text.
		/// </summary>
		public FlowDirection FlowDirection {
			get { return this.flowDirection; }
		}

		/// <summary>
		/// Gets the height.
		/// </summary>
		public double Height {
			get { return this.height; }
		}

		/// <summary>
		/// Gets whether the bounds have no width and no height.
		/// </summary>
		public bool IsEmpty {
			get { return (this.width == 0) && (this.height == 0); }
		}

		/// <summary>
		/// Gets whether the text flows from left to right.
		/// </summary>
		public bool IsLeftToRight {
			get { return this.flowDirection == FlowDirection.LeftToRight; }
		}

		/// <summary>
		/// Gets or sets whether the vertical location is valid; it is not for text in a line that is not displayed.
		/// </summary>
		public bool IsYValid {
			get { return !this.isYInvalid; }
			set { this.isYInvalid = !value; }
		}

		/// <summary>
		/// Gets the left edge.
		/// </summary>
		public double Left {
			get { return this.left; }
		}

		/// <summary>
		/// Widens these bounds to cover <paramref name="bounds"/> when it starts within a pixel of where these bounds end
		/// (a rounding gap between glyph runs) and flows in the same direction.
		/// </summary>
		/// <param name="bounds">The bounds that follow.</param>
		/// <returns><c>true</c> if the bounds were merged; otherwise, <c>false</c>.</returns>
		public bool MergeWidthIfClose(TextBounds bounds) {
			if ((bounds.flowDirection != this.flowDirection) || (Math.Abs(bounds.Left - this.Right) > 1))
				return false;

			this.width = Math.Max(this.width, bounds.Right - this.left);
			return true;
		}

		/// <summary>
		/// Gets the bounds as a <see cref="Rect"/>.
		/// </summary>
		public Rect Rect {
			get { return new Rect(this.left, this.top, this.width, this.height); }
		}

		/// <summary>
		/// Gets the right edge.
		/// </summary>
		public double Right {
			get { return this.left + this.width; }
		}

		/// <summary>
		/// Gets the top edge.
		/// </summary>
		public double Top {
			get { return this.top; }
		}

		/// <summary>
		/// Gets the width.
		/// </summary>
		public double Width {
			get { return this.width; }
		}

		/// <summary>
		/// Gets the horizontal location (the left edge).
		/// </summary>
		public double X {
			get { return this.left; }
		}

		/// <summary>
		/// Gets the vertical location (the top edge).
		/// </summary>
		public double Y {
			get { return this.top; }
		}

	}

}
