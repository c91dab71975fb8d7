using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives {

	/// <summary>
	/// Represents the margin of an <see cref="IEditorView"/> that shows the document's outlining: a square with a minus
	/// (expanded) or plus (collapsed) where a collapsible node starts, and a vertical rule down to where it ends.
	/// Tapping a square collapses or expands its node.
	/// </summary>
	[TemplatePart(Name = EditorOutliningMargin.PresenterPartName, Type = typeof(Canvas))]
	public class EditorOutliningMargin : Control, IEditorViewMargin {

		private const string PresenterPartName = "PART_Presenter";
		private const double SquareSize = 9;

		private Canvas customDrawElement;
		private IEditorView view;

		/// <summary>
		/// Identifies the <see cref="CollapsibleRegionBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CollapsibleRegionBackgroundBrushProperty = DependencyProperty.Register("CollapsibleRegionBackgroundBrush", typeof(Brush), typeof(EditorOutliningMargin), new PropertyMetadata(null, OnBrushPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="CollapsibleRegionForegroundBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CollapsibleRegionForegroundBrushProperty = DependencyProperty.Register("CollapsibleRegionForegroundBrush", typeof(Brush), typeof(EditorOutliningMargin), new PropertyMetadata(null, OnBrushPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="SquareBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SquareBackgroundBrushProperty = DependencyProperty.Register("SquareBackgroundBrush", typeof(Brush), typeof(EditorOutliningMargin), new PropertyMetadata(null, OnBrushPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="SquareForegroundBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SquareForegroundBrushProperty = DependencyProperty.Register("SquareForegroundBrush", typeof(Brush), typeof(EditorOutliningMargin), new PropertyMetadata(null, OnBrushPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="VerticalRuleBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty VerticalRuleBrushProperty = DependencyProperty.Register("VerticalRuleBrush", typeof(Brush), typeof(EditorOutliningMargin), new PropertyMetadata(null, OnBrushPropertyValueChanged));

		/// <summary>
		/// Initializes a new instance of the <see cref="EditorOutliningMargin"/> class.
		/// </summary>
		/// <param name="view">The view the margin belongs to.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view"/> is <c>null</c>.</exception>
		public EditorOutliningMargin(IEditorView view) {
			if (view == null)
				throw new ArgumentNullException("view");

			this.view = view;
			this.DefaultStyleKey = typeof(EditorOutliningMargin);
			this.IsTabStop = false;

			view.MarginsDestroyed += this.OnViewMarginsDestroyed;
			view.TextAreaLayout += this.OnViewTextAreaLayout;
		}

		/// <summary>
		/// Gets or sets the brush behind the region of the node the pointer is over.
		/// </summary>
		/// <value>The <see cref="Brush"/>.</value>
		public Brush CollapsibleRegionBackgroundBrush {
			get { return (Brush)this.GetValue(CollapsibleRegionBackgroundBrushProperty); }
			set { this.SetValue(CollapsibleRegionBackgroundBrushProperty, value); }
		}

		/// <summary>
		/// Gets or sets the brush of the rule of the node the pointer is over.
		/// </summary>
		/// <value>The <see cref="Brush"/>.</value>
		public Brush CollapsibleRegionForegroundBrush {
			get { return (Brush)this.GetValue(CollapsibleRegionForegroundBrushProperty); }
			set { this.SetValue(CollapsibleRegionForegroundBrushProperty, value); }
		}

		/// <summary>
		/// Returns the collapsible nodes that start on a line and reach past it, or are collapsed, outermost first.
		/// </summary>
		private static IOutliningNode FindNodeStartingOnLine(IOutliningNode parent, int lineStartOffset, int lineEndOffset) {
			foreach (IOutliningNode node in parent) {
				TextSnapshotRange range = node.SnapshotRange;
				if (range.StartOffset > lineEndOffset)
					break;
				if (range.EndOffset <= lineStartOffset)
					continue;
				bool isCollapsible = (node.Definition == null) || node.Definition.IsCollapsible;
				if (isCollapsible && (range.StartOffset >= lineStartOffset) && ((range.EndOffset > lineEndOffset) || node.IsCollapsed))
					return node;
				// A node that starts earlier may hold one that starts on the line; a collapsed node hides its children
				if (!node.IsCollapsed && (range.StartOffset <= lineEndOffset)) {
					IOutliningNode child = FindNodeStartingOnLine(node, lineStartOffset, lineEndOffset);
					if (child != null)
						return child;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the innermost depth of expanded nodes that run through a line, and whether one of them ends on it.
		/// </summary>
		private static void GetLineState(IOutliningNode parent, int lineStartOffset, int lineEndOffset, ref bool isInside, ref bool hasEnd) {
			foreach (IOutliningNode node in parent) {
				TextSnapshotRange range = node.SnapshotRange;
				if (range.StartOffset > lineEndOffset)
					break;
				if ((range.EndOffset < lineStartOffset) || node.IsCollapsed)
					continue;
				if (range.StartOffset < lineStartOffset) {
					if (range.EndOffset > lineEndOffset)
						isInside = true;
					else if (!node.IsOpen)
						hasEnd = true;
				}
				GetLineState(node, lineStartOffset, lineEndOffset, ref isInside, ref hasEnd);
			}
		}

		/// <summary>
		/// Gets the key of the margin.
		/// </summary>
		/// <value>The key.</value>
		public string Key {
			get { return EditorViewMarginKeys.Outlining; }
		}

		/// <summary>
		/// Finds the template's drawing canvas.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();
			this.customDrawElement = this.GetTemplateChild(PresenterPartName) as Canvas;
			this.RenderMargin();
		}

		/// <summary>
		/// Draws again when a brush changes.
		/// </summary>
		private static void OnBrushPropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			((EditorOutliningMargin)obj).RenderMargin();
		}

		/// <summary>
		/// Collapses or expands the node whose square was tapped.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPointerPressed(PointerRoutedEventArgs e) {
			base.OnPointerPressed(e);
			if ((e == null) || (this.OutliningManager == null))
				return;

			double y = e.GetCurrentPoint(this).Position.Y;
			foreach (IEditorViewLine viewLine in this.view.VisibleViewLines) {
				Rect bounds = viewLine.Bounds;
				if ((y >= bounds.Top) && (y < bounds.Bottom)) {
					IOutliningNode node = FindNodeStartingOnLine(this.OutliningManager.RootNode, viewLine.StartOffset, viewLine.EndOffset);
					if (node != null) {
						node.IsCollapsed = !node.IsCollapsed;
						e.Handled = true;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Stops following the view when its margins are destroyed.
		/// </summary>
		private void OnViewMarginsDestroyed(object sender, EventArgs e) {
			this.view.MarginsDestroyed -= this.OnViewMarginsDestroyed;
			this.view.TextAreaLayout -= this.OnViewTextAreaLayout;
		}

		/// <summary>
		/// Draws the margin for the lines just laid out.
		/// </summary>
		private void OnViewTextAreaLayout(object sender, TextViewTextAreaLayoutEventArgs e) {
			this.RenderMargin();
		}

		/// <summary>
		/// Gets where the margin goes relative to the other margins: after the selection margin.
		/// </summary>
		/// <value>The orderings.</value>
		public IEnumerable<Ordering> Orderings {
			get { return new Ordering[] { new Ordering(EditorViewMarginKeys.Selection, OrderPlacement.After) }; }
		}

		/// <summary>
		/// Gets the outlining manager of the view's document.
		/// </summary>
		private IOutliningManager OutliningManager {
			get {
				IEditorDocument document = (this.view.SyntaxEditor != null ? this.view.SyntaxEditor.Document : null);
				IOutliningManager manager = (document != null ? document.OutliningManager : null);
				return ((manager != null) && (manager.ActiveMode != OutliningMode.None) ? manager : null);
			}
		}

		/// <summary>
		/// Gets the placement of the margin.
		/// </summary>
		/// <value><see cref="EditorViewMarginPlacement.ScrollableLeft"/>.</value>
		public EditorViewMarginPlacement Placement {
			get { return EditorViewMarginPlacement.ScrollableLeft; }
		}

		/// <summary>
		/// Draws the squares and rules of the visible lines.
		/// </summary>
		private void RenderMargin() {
			Canvas canvas = this.customDrawElement;
			if (canvas == null)
				return;
			canvas.Children.Clear();

			IOutliningManager manager = this.OutliningManager;
			if (manager == null)
				return;

			Brush ruleBrush = this.VerticalRuleBrush ?? this.Foreground;
			Brush squareForeground = this.SquareForegroundBrush ?? this.Foreground;
			Brush squareBackground = this.SquareBackgroundBrush ?? this.Background;
			double width = (double.IsNaN(this.Width) ? SquareSize + 4 : this.Width);
			double centerX = Math.Floor(width / 2);
			IOutliningNode root = manager.RootNode;

			foreach (IEditorViewLine viewLine in this.view.VisibleViewLines) {
				Rect bounds = viewLine.Bounds;
				double centerY = Math.Floor(bounds.Top + bounds.Height / 2);
				IOutliningNode startNode = FindNodeStartingOnLine(root, viewLine.StartOffset, viewLine.EndOffset);
				bool isInside = false, hasEnd = false;
				GetLineState(root, viewLine.StartOffset, viewLine.EndOffset, ref isInside, ref hasEnd);

				// The rule runs through lines inside a node and stops at the middle of the line where one ends
				if (isInside || ((startNode != null) && !startNode.IsCollapsed && (startNode.ParentNode != null) && !startNode.ParentNode.IsRoot))
					canvas.Children.Add(new Line() { X1 = centerX + 0.5, X2 = centerX + 0.5, Y1 = bounds.Top, Y2 = bounds.Bottom, Stroke = ruleBrush, StrokeThickness = 1 });
				else if (hasEnd)
					canvas.Children.Add(new Line() { X1 = centerX + 0.5, X2 = centerX + 0.5, Y1 = bounds.Top, Y2 = centerY + 0.5, Stroke = ruleBrush, StrokeThickness = 1 });
				if (hasEnd)
					canvas.Children.Add(new Line() { X1 = centerX + 0.5, X2 = width, Y1 = centerY + 0.5, Y2 = centerY + 0.5, Stroke = ruleBrush, StrokeThickness = 1 });

				if (startNode != null) {
					// Below an expanded node's square the rule runs on
					if (!startNode.IsCollapsed)
						canvas.Children.Add(new Line() { X1 = centerX + 0.5, X2 = centerX + 0.5, Y1 = centerY, Y2 = bounds.Bottom, Stroke = ruleBrush, StrokeThickness = 1 });

					double left = centerX - Math.Floor(SquareSize / 2);
					double top = centerY - Math.Floor(SquareSize / 2);
					Rectangle square = new Rectangle() { Width = SquareSize, Height = SquareSize, Stroke = squareForeground, StrokeThickness = 1, Fill = squareBackground };
					Canvas.SetLeft(square, left);
					Canvas.SetTop(square, top);
					canvas.Children.Add(square);
					canvas.Children.Add(new Line() { X1 = left + 2, X2 = left + SquareSize - 2, Y1 = centerY + 0.5, Y2 = centerY + 0.5, Stroke = squareForeground, StrokeThickness = 1 });
					if (startNode.IsCollapsed)
						canvas.Children.Add(new Line() { X1 = centerX + 0.5, X2 = centerX + 0.5, Y1 = top + 2, Y2 = top + SquareSize - 2, Stroke = squareForeground, StrokeThickness = 1 });
				}
			}
		}

		/// <summary>
		/// Gets or sets the brush of the squares' outline and sign.
		/// </summary>
		/// <value>The <see cref="Brush"/>.</value>
		public Brush SquareForegroundBrush {
			get { return (Brush)this.GetValue(SquareForegroundBrushProperty); }
			set { this.SetValue(SquareForegroundBrushProperty, value); }
		}

		/// <summary>
		/// Gets or sets the brush inside the squares.
		/// </summary>
		/// <value>The <see cref="Brush"/>.</value>
		public Brush SquareBackgroundBrush {
			get { return (Brush)this.GetValue(SquareBackgroundBrushProperty); }
			set { this.SetValue(SquareBackgroundBrushProperty, value); }
		}

		/// <summary>
		/// Gets or sets the brush of the vertical rule.
		/// </summary>
		/// <value>The <see cref="Brush"/>.</value>
		public Brush VerticalRuleBrush {
			get { return (Brush)this.GetValue(VerticalRuleBrushProperty); }
			set { this.SetValue(VerticalRuleBrushProperty, value); }
		}

		/// <summary>
		/// Gets the element of the margin.
		/// </summary>
		/// <value>The margin itself.</value>
		public FrameworkElement VisualElement {
			get { return this; }
		}

	}

}
