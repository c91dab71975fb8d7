using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Animation;

namespace QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions {

	/// <summary>
	/// Provides the animation with which a <see cref="TransitioningContentPresenter"/> replaces its old content by the new one.
	/// </summary>
	public interface IContentTransition {

		/// <summary>
		/// Creates the storyboard that moves the old content out and the new content in.
		/// </summary>
		/// <param name="fromElement">The element that shows the old content, or <see langword="null"/> if there was none.</param>
		/// <param name="toElement">The element that shows the new content.</param>
		/// <param name="direction">The direction in which the new content moves in.</param>
		/// <param name="duration">The duration of the transition.</param>
		/// <returns>The storyboard to run; the presenter removes the old content when it completes.</returns>
		Storyboard CreateStoryboard(FrameworkElement fromElement, FrameworkElement toElement, ContentTransitionDirection direction, Duration duration);

	}

}
