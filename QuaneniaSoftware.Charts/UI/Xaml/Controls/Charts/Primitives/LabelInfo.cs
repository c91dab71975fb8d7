using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
	/// <summary>
	/// Represents information about a data point label.
	/// </summary>
	public class LabelInfo
	{
		#region Private Members

		/// <summary>
		/// Defaults to the enum's zero value until set.
		/// </summary>
		private LabelPositioningMode positioningMode;
		/// <summary>
		/// A new instance shows black text and is visible unless a caller changes these.
		/// </summary>
		private Color color = Colors.Black;
		private LabelVisibility visibility = LabelVisibility.Visible;

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the angle.
		/// </summary>
		/// <value>
		/// The angle.
		/// </value>
		public Double Angle { get; set; }
		/// <summary>
		/// Gets the color of the text.
		/// </summary>
		/// <value>
		/// The color of the text.
		/// </value>
		public Color Color
		{
			get
			{
				return color;
			}
			set
			{
				color = value;
			}
		}

		/// <summary>
		/// Gets the data point position.
		/// </summary>
		/// <value>
		/// The data point position.
		/// </value>
		public Point DataPointPosition { get; set; }

		/// <summary>
		/// Gets whether this instance is above the baseline.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is above baseline; otherwise, <c>false</c>.
		/// </value>
		public Boolean IsAboveBaseline { get; set; }

		/// <summary>
		/// Gets whether this instance is horizontal.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is horizontal; otherwise, <c>false</c>.
		/// </value>
		public Boolean IsHorizontal { get; set; }

		/// <summary>
		/// Gets the label origin.
		/// </summary>
		/// <value>
		/// The label origin.
		/// </value>
		public Point LabelOrigin
		{
			// Each read builds a new Point from the two parts. Point is a struct and this property
			// has no setter, so move the label through LabelOriginX and LabelOriginY.
			get { return new Point(this.LabelOriginX, this.LabelOriginY); }
		}

		/// <summary>
		/// Gets the label origin x.
		/// </summary>
		/// <value>
		/// The label origin x.
		/// </value>
		public Double LabelOriginX { get; set; }

		/// <summary>
		/// Gets the label origin y.
		/// </summary>
		/// <value>
		/// The label origin y.
		/// </value>
		public Double LabelOriginY { get; set; }

		/// <summary>
		/// Gets the positioning mode.
		/// </summary>
		/// <value>
		/// The positioning mode.
		/// </value>
		public LabelPositioningMode PositioningMode
		{
			get
			{
				return positioningMode;
			}
			set
			{
				positioningMode = value;
			}
		}

		/// <summary>
		/// Gets the series.
		/// </summary>
		/// <value>
		/// The series.
		/// </value>
		public Int32 SeriesIndex { get; set; }

		/// <summary>
		/// Gets the data point label style.
		/// </summary>
		/// <value>
		/// The data point label style.
		/// </value>
		public Style Style { get; set; }

		/// <summary>
		/// Gets the text.
		/// </summary>
		/// <value>
		/// The text.
		/// </value>
		public String Text { get; set; }
		/// <summary>
		/// Gets the visibility.
		/// </summary>
		/// <value>
		/// The visibility.
		/// </value>
		public LabelVisibility Visibility
		{
			get
			{
				return visibility;
			}
			set
			{
				visibility = value;
			}
		}

		#endregion
	}
}
