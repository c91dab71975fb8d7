using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.UI.Xaml.Extensions;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Places the data point labels of a chart: each label is positioned by its positioning mode,
	/// turned by its angle, and the set is then de-overlapped by the collision mode.
	/// </summary>
	[TemplatePart(Name = PartDrawingSurface, Type = typeof(Canvas))]
	public class DataPointLabeler : Control, IDataPointLabeler {

		/// <summary>
		/// Identifies the <see cref="LabelCollisionMode"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelCollisionModeProperty = DependencyProperty.Register("LabelCollisionMode", typeof(LabelCollisionMode), typeof(DataPointLabeler), new PropertyMetadata(LabelCollisionMode.Stacked));

		/// <summary>
		/// Identifies the <see cref="LabelExcess"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelExcessProperty = DependencyProperty.Register("LabelExcess", typeof(Thickness), typeof(DataPointLabeler), new PropertyMetadata(default(Thickness)));

		/// <summary>
		/// Identifies the <see cref="PlotMargin"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PlotMarginProperty = DependencyProperty.Register("PlotMargin", typeof(Thickness), typeof(DataPointLabeler), new PropertyMetadata(default(Thickness)));

		/// <summary>
		/// How near, in pixels, the pointer must come to a point to show a label shown on pointer proximity.
		/// </summary>
		internal const double PointerProximityRadius = 20;

		private const string PartDrawingSurface = "PART_DrawingSurface";

		private readonly LabelCollisionHandlerFactory collisionHandlerFactory = new LabelCollisionHandlerFactory();
		private readonly List<DataPointLabel> labels = new List<DataPointLabel>();
		private readonly ILabelPositioner averagePositioner = new AverageLabelPositioner();
		private readonly ILabelPositioner baselinePositioner = new BaselineLabelPositioner();
		private Canvas drawingSurface;

		/// <summary>
		/// Initializes a new instance of the <see cref="DataPointLabeler"/> class.
		/// </summary>
		public DataPointLabeler() {
			this.DefaultStyleKey = typeof(DataPointLabeler);
			this.IsHitTestVisible = false;
		}

		/// <summary>
		/// Returns whether a label shows for the pointer at a position.
		/// </summary>
		internal static bool IsVisibleForPointer(LabelInfo labelInfo, Point pointerPosition) {
			switch (labelInfo.Visibility) {
				case LabelVisibility.Visible:
					return true;
				case LabelVisibility.PointerProximity:
					return labelInfo.LabelOrigin.IsWithinRadius(pointerPosition, PointerProximityRadius);
				case LabelVisibility.PointerAxis:
					// The pointer need only be level with the point along the category axis.
					var distance = labelInfo.IsHorizontal ? Math.Abs(labelInfo.LabelOriginX - pointerPosition.X) : Math.Abs(labelInfo.LabelOriginY - pointerPosition.Y);
					return distance <= PointerProximityRadius / 2;
				default:
					return false;
			}
		}

		/// <summary>
		/// Adds a label for a data point.
		/// </summary>
		public void AddLabel(LabelInfo labelInfo) {
			if ((labelInfo == null) || (labelInfo.Visibility == LabelVisibility.Hidden))
				return;

			var label = new DataPointLabel() {
				labelInfo = labelInfo,
				Text = labelInfo.Text,
				SeriesDefaultBrush = new SolidColorBrush(labelInfo.Color)
			};
			if (labelInfo.Style != null)
				label.Style = labelInfo.Style;
			// Labels that wait for the pointer start hidden.
			label.Visibility = (labelInfo.Visibility == LabelVisibility.Visible) ? Visibility.Visible : Visibility.Collapsed;

			this.labels.Add(label);
			if (this.drawingSurface != null)
				this.drawingSurface.Children.Add(label);
		}

		/// <summary>
		/// Removes all labels.
		/// </summary>
		public void ClearLabels() {
			this.labels.Clear();
			if (this.drawingSurface != null)
				this.drawingSurface.Children.Clear();
			this.LabelExcess = new Thickness();
		}

		/// <summary>
		/// Positions and turns the labels, de-overlaps them and works out how far they reach past the plot.
		/// </summary>
		public void FinalizeLabels(Size plotSize) {
			foreach (var label in this.labels) {
				var positioner = (label.labelInfo.PositioningMode == LabelPositioningMode.FromAverage) ? this.averagePositioner : this.baselinePositioner;
				positioner.SetLabelPosition(label, this.labels);
				var rotationPoint = positioner.GetRotationPointForLabel(label, this.labels);
				label.RenderTransform = new RotateTransform() { Angle = label.labelInfo.Angle, CenterX = rotationPoint.X, CenterY = rotationPoint.Y };
				label.RefreshCachedBounds();
			}

			this.collisionHandlerFactory.Create(this.LabelCollisionMode).FixLabelCollisions(this.labels);

			double left = 0, top = 0, right = 0, bottom = 0;
			foreach (var label in this.labels) {
				label.RefreshCachedBounds();
				var bounds = label.CachedBounds;
				left = Math.Max(left, -bounds.Left);
				top = Math.Max(top, -bounds.Top);
				right = Math.Max(right, bounds.Right - plotSize.Width);
				bottom = Math.Max(bottom, bounds.Bottom - plotSize.Height);
			}
			this.LabelExcess = new Thickness(left, top, right, bottom);
		}

		/// <summary>
		/// Shows the labels that wait for the pointer when it comes near their points.
		/// </summary>
		public void NotifyMouseMoved(Point mousePosition) {
			foreach (var label in this.labels) {
				if ((label.labelInfo.Visibility != LabelVisibility.PointerProximity) && (label.labelInfo.Visibility != LabelVisibility.PointerAxis))
					continue;

				var isInside = IsVisibleForPointer(label.labelInfo, mousePosition);
				label.WasMouseInsideBounds = isInside;
				label.Visibility = isInside ? Visibility.Visible : Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Takes the template's canvas and moves the current labels onto it.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();

			if (this.drawingSurface != null)
				this.drawingSurface.Children.Clear();
			this.drawingSurface = this.GetTemplateChild(PartDrawingSurface) as Canvas;
			if (this.drawingSurface != null) {
				this.drawingSurface.Margin = this.PlotMargin;
				foreach (var label in this.labels)
					this.drawingSurface.Children.Add(label);
			}
		}

		/// <summary>
		/// Gets or sets how overlapping labels are handled.
		/// </summary>
		public LabelCollisionMode LabelCollisionMode {
			get { return (LabelCollisionMode)this.GetValue(LabelCollisionModeProperty); }
			set { this.SetValue(LabelCollisionModeProperty, value); }
		}

		/// <summary>
		/// Gets how far the labels reach past each side of the plot.
		/// </summary>
		public Thickness LabelExcess {
			get { return (Thickness)this.GetValue(LabelExcessProperty); }
			private set { this.SetValue(LabelExcessProperty, value); }
		}

		/// <summary>
		/// Gets or sets the offset of the plot within the labeler, which the label canvas follows.
		/// </summary>
		public Thickness PlotMargin {
			get { return (Thickness)this.GetValue(PlotMarginProperty); }
			set {
				this.SetValue(PlotMarginProperty, value);
				if (this.drawingSurface != null)
					this.drawingSurface.Margin = value;
			}
		}
	}
}
