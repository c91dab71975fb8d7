using System;
using QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

namespace QuaneniaSoftware.UI.Xaml.Controls {

	/// <summary>
	/// Presents content and, when the content changes, moves the old content out and the new content in with a transition.
	/// </summary>
	/// <remarks>
	/// The template holds two <see cref="ContentPresenter"/> parts: the new content goes into <c>PART_CurrentContentPresenter</c> and the
	/// old into <c>PART_PreviousContentPresenter</c>, which is cleared when the transition completes. The <see cref="Transition"/>, if any,
	/// makes the storyboard; otherwise the new content slides in from the side <see cref="DefaultDirection"/> names while the old fades out.
	/// </remarks>
	[ContentProperty(Name = nameof(Content))]
	[TemplatePart(Name = TransitioningContentPresenter.CurrentContentPresenterPartName, Type = typeof(ContentPresenter))]
	[TemplatePart(Name = TransitioningContentPresenter.PreviousContentPresenterPartName, Type = typeof(ContentPresenter))]
	public class TransitioningContentPresenter : Control {

		private ContentPresenter currentContentPresenter;
		private ContentPresenter previousContentPresenter;
		private Storyboard storyboard;

		private const string CurrentContentPresenterPartName = "PART_CurrentContentPresenter";
		private const string PreviousContentPresenterPartName = "PART_PreviousContentPresenter";

		/// <summary>
		/// The distance, in pixels, that the new content travels when it slides in.
		/// </summary>
		private const double SlideDistance = 40;

		#region Dependency Property Definitions

		/// <summary>
		/// Identifies the <see cref="Content"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(nameof(Content), typeof(object), typeof(TransitioningContentPresenter), new PropertyMetadata(null, OnContentPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="ContentTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register(nameof(ContentTemplate), typeof(DataTemplate), typeof(TransitioningContentPresenter), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="DefaultDirection"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DefaultDirectionProperty = DependencyProperty.Register(nameof(DefaultDirection), typeof(ContentTransitionDirection), typeof(TransitioningContentPresenter), new PropertyMetadata(ContentTransitionDirection.Default));

		/// <summary>
		/// Identifies the <see cref="DefaultDuration"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DefaultDurationProperty = DependencyProperty.Register(nameof(DefaultDuration), typeof(Duration), typeof(TransitioningContentPresenter), new PropertyMetadata(new Duration(TimeSpan.FromMilliseconds(250))));

		/// <summary>
		/// Identifies the <see cref="Transition"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TransitionProperty = DependencyProperty.Register(nameof(Transition), typeof(IContentTransition), typeof(TransitioningContentPresenter), new PropertyMetadata(null));

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="TransitioningContentPresenter"/> class.
		/// </summary>
		public TransitioningContentPresenter() {
			this.DefaultStyleKey = typeof(TransitioningContentPresenter);
		}

		/// <summary>
		/// Gets or sets the content.
		/// </summary>
		public object Content {
			get { return this.GetValue(ContentProperty); }
			set { this.SetValue(ContentProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="DataTemplate"/> that displays the content.
		/// </summary>
		public DataTemplate ContentTemplate {
			get { return (DataTemplate)this.GetValue(ContentTemplateProperty); }
			set { this.SetValue(ContentTemplateProperty, value); }
		}

		/// <summary>
		/// Adds to a storyboard an animation of one property of an element.
		/// </summary>
		private static void AddAnimation(Storyboard storyboard, DependencyObject target, string propertyPath, double from, double to, Duration duration) {
			var animation = new DoubleAnimation() { From = from, To = to, Duration = duration, EasingFunction = new QuadraticEase() { EasingMode = EasingMode.EaseOut } };
			Storyboard.SetTarget(animation, target);
			Storyboard.SetTargetProperty(animation, propertyPath);
			storyboard.Children.Add(animation);
		}

		/// <summary>
		/// Creates the storyboard used when no <see cref="Transition"/> is set: the old content fades out and the new content fades in,
		/// sliding in from the side the direction names.
		/// </summary>
		private static Storyboard CreateDefaultStoryboard(FrameworkElement fromElement, FrameworkElement toElement, ContentTransitionDirection direction, Duration duration) {
			double x = 0, y = 0;
			switch (direction) {
				case ContentTransitionDirection.Down:
					y = -SlideDistance;
					break;
				case ContentTransitionDirection.Up:
					y = SlideDistance;
					break;
				case ContentTransitionDirection.Forward:
					x = SlideDistance;
					break;
				case ContentTransitionDirection.Backward:
					x = -SlideDistance;
					break;
				case ContentTransitionDirection.ForwardDown:
					x = SlideDistance; y = -SlideDistance;
					break;
				case ContentTransitionDirection.ForwardUp:
					x = SlideDistance; y = SlideDistance;
					break;
				case ContentTransitionDirection.BackwardDown:
					x = -SlideDistance; y = -SlideDistance;
					break;
				case ContentTransitionDirection.BackwardUp:
					x = -SlideDistance; y = SlideDistance;
					break;
			}

			var storyboard = new Storyboard();
			var transform = new TranslateTransform() { X = x, Y = y };
			toElement.RenderTransform = transform;
			AddAnimation(storyboard, transform, "X", x, 0, duration);
			AddAnimation(storyboard, transform, "Y", y, 0, duration);
			AddAnimation(storyboard, toElement, "Opacity", 0, 1, duration);
			if (fromElement != null)
				AddAnimation(storyboard, fromElement, "Opacity", 1, 0, duration);
			return storyboard;
		}

		/// <summary>
		/// Gets or sets the direction in which new content moves in.
		/// </summary>
		public ContentTransitionDirection DefaultDirection {
			get { return (ContentTransitionDirection)this.GetValue(DefaultDirectionProperty); }
			set { this.SetValue(DefaultDirectionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the duration of a transition.
		/// </summary>
		public Duration DefaultDuration {
			get { return (Duration)this.GetValue(DefaultDurationProperty); }
			set { this.SetValue(DefaultDurationProperty, value); }
		}

		/// <summary>
		/// Invoked when the template is applied.
		/// </summary>
		protected override void OnApplyTemplate() {
			this.StopTransition();
			base.OnApplyTemplate();
			this.currentContentPresenter = this.GetTemplateChild(CurrentContentPresenterPartName) as ContentPresenter;
			this.previousContentPresenter = this.GetTemplateChild(PreviousContentPresenterPartName) as ContentPresenter;
			if (this.currentContentPresenter != null)
				this.currentContentPresenter.Content = this.Content;
		}

		/// <summary>
		/// Occurs when the <see cref="ContentProperty"/> value is changed.
		/// </summary>
		private static void OnContentPropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			((TransitioningContentPresenter)obj).StartTransition(e.OldValue, e.NewValue);
		}

		/// <summary>
		/// Moves the old content out and the new content in.
		/// </summary>
		private void StartTransition(object oldContent, object newContent) {
			this.StopTransition();
			if (this.currentContentPresenter == null)
				return;

			this.currentContentPresenter.Content = newContent;
			if ((this.previousContentPresenter == null) || (this.DefaultDuration == new Duration(TimeSpan.Zero))) {
				// Nothing to animate in: the content is simply swapped
				return;
			}
			this.previousContentPresenter.Content = oldContent;

			var fromElement = (oldContent != null ? this.previousContentPresenter : null);
			var transition = this.Transition;
			this.storyboard = (transition != null
				? transition.CreateStoryboard(fromElement, this.currentContentPresenter, this.DefaultDirection, this.DefaultDuration)
				: CreateDefaultStoryboard(fromElement, this.currentContentPresenter, this.DefaultDirection, this.DefaultDuration));
			if (this.storyboard == null) {
				this.previousContentPresenter.Content = null;
				return;
			}
			this.storyboard.Completed += (sender, e) => {
				if (sender == this.storyboard)
					this.StopTransition();
			};
			this.storyboard.Begin();
		}

		/// <summary>
		/// Ends a running transition, leaving only the current content shown.
		/// </summary>
		private void StopTransition() {
			if (this.storyboard != null) {
				var storyboard = this.storyboard;
				this.storyboard = null;
				storyboard.Stop();
			}
			if (this.previousContentPresenter != null)
				this.previousContentPresenter.Content = null;
			if (this.currentContentPresenter != null) {
				this.currentContentPresenter.Opacity = 1;
				this.currentContentPresenter.RenderTransform = null;
			}
		}

		/// <summary>
		/// Gets or sets the transition that makes the storyboard; <see langword="null"/> uses the built-in slide and fade.
		/// </summary>
		public IContentTransition Transition {
			get { return (IContentTransition)this.GetValue(TransitionProperty); }
			set { this.SetValue(TransitionProperty, value); }
		}

	}

}
