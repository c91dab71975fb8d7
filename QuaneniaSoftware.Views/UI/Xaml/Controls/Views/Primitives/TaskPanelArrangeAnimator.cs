using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Animation;

namespace QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives
{
	/// <summary>
	/// Moves the children of a task panel to their arrange rectangles through the
	/// <c>ArrangeXAnimated</c>, <c>ArrangeYAnimated</c>, <c>ArrangeWidthAnimated</c> and <c>ArrangeHeightAnimated</c>
	/// properties that <see cref="TaskCard"/> and <see cref="TaskColumn"/> define; each change of those
	/// properties arranges the child again.
	/// </summary>
	internal sealed class TaskPanelArrangeAnimator
	{
		private const double AnimationSeconds = 0.25;

		private readonly DependencyProperty heightProperty;
		private readonly Dictionary<FrameworkElement, Storyboard> storyboards = new Dictionary<FrameworkElement, Storyboard>();
		private readonly DependencyProperty widthProperty;
		private readonly DependencyProperty xProperty;
		private readonly DependencyProperty yProperty;

		/// <summary>
		/// Initializes a new instance of the <see cref="TaskPanelArrangeAnimator"/> class.
		/// </summary>
		/// <param name="xProperty">The animated X property of the children.</param>
		/// <param name="yProperty">The animated Y property of the children.</param>
		/// <param name="widthProperty">The animated width property of the children.</param>
		/// <param name="heightProperty">The animated height property of the children.</param>
		public TaskPanelArrangeAnimator(DependencyProperty xProperty, DependencyProperty yProperty, DependencyProperty widthProperty, DependencyProperty heightProperty)
		{
			this.xProperty = xProperty;
			this.yProperty = yProperty;
			this.widthProperty = widthProperty;
			this.heightProperty = heightProperty;
		}

		/// <summary>
		/// Animates a child from a rectangle to another one.
		/// </summary>
		/// <param name="element">The child.</param>
		/// <param name="from">The rectangle the child is shown at now.</param>
		/// <param name="to">The rectangle to move the child to.</param>
		public void Animate(FrameworkElement element, Rect from, Rect to)
		{
			// The running animation is replaced; the child first takes the place it is shown at as a local
			// value, so stopping the old animation does not make it jump.
			this.SetValues(element, from);
			this.Stop(element);

			var storyboard = new Storyboard();
			AddAnimation(storyboard, element, "ArrangeXAnimated", from.X, to.X);
			AddAnimation(storyboard, element, "ArrangeYAnimated", from.Y, to.Y);
			AddAnimation(storyboard, element, "ArrangeWidthAnimated", from.Width, to.Width);
			AddAnimation(storyboard, element, "ArrangeHeightAnimated", from.Height, to.Height);
			storyboard.Completed += (sender, e) =>
			{
				Storyboard current;
				if (this.storyboards.TryGetValue(element, out current) && current == storyboard)
				{
					// The end values become local values, so that a later direct set takes effect.
					this.storyboards.Remove(element);
					this.SetValues(element, to);
					storyboard.Stop();
				}
			};
			this.storyboards[element] = storyboard;
			storyboard.Begin();
		}

		/// <summary>
		/// Moves a child to a rectangle at once, ending any animation of the child.
		/// </summary>
		/// <param name="element">The child.</param>
		/// <param name="rect">The rectangle to move the child to.</param>
		public void MoveTo(FrameworkElement element, Rect rect)
		{
			this.Stop(element);
			this.SetValues(element, rect);
		}

		/// <summary>
		/// Adds to a storyboard the animation of a property of a child.
		/// </summary>
		private static void AddAnimation(Storyboard storyboard, FrameworkElement element, string propertyPath, double from, double to)
		{
			var animation = new DoubleAnimation
			{
				From = from,
				To = to,
				Duration = new Duration(TimeSpan.FromSeconds(AnimationSeconds)),
				EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseOut },
				// The properties are not render properties, so the animation runs on the UI thread.
				EnableDependentAnimation = true,
			};
			Storyboard.SetTarget(animation, element);
			Storyboard.SetTargetProperty(animation, propertyPath);
			storyboard.Children.Add(animation);
		}

		/// <summary>
		/// Sets the four animated arrange properties of a child as local values.
		/// </summary>
		private void SetValues(FrameworkElement element, Rect rect)
		{
			// A column arranges itself on each property change; it is told to wait until all four are set,
			// so it is not arranged at a half-updated rectangle. The caller arranges it afterwards.
			var column = element as TaskColumn;
			if (column != null)
				column.IgnoreArrangeAnimatedPropertyUpdates = true;
			try
			{
				element.SetValue(this.xProperty, rect.X);
				element.SetValue(this.yProperty, rect.Y);
				element.SetValue(this.widthProperty, rect.Width);
				element.SetValue(this.heightProperty, rect.Height);
			}
			finally
			{
				if (column != null)
					column.IgnoreArrangeAnimatedPropertyUpdates = false;
			}
		}

		/// <summary>
		/// Stops the animation of a child, if any.
		/// </summary>
		private void Stop(FrameworkElement element)
		{
			Storyboard storyboard;
			if (this.storyboards.TryGetValue(element, out storyboard))
			{
				this.storyboards.Remove(element);
				storyboard.Stop();
			}
		}
	}
}
