using QuaneniaSoftware.UI.Xaml.Extensions;
using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Animation;

namespace QuaneniaSoftware.UI.Xaml.Controls.Views
{
	/// <summary>
	/// Manages task board drag and animation.
	/// </summary>
	internal class TaskBoardDragAnimationManager
	{
		private enum DragDirection
		{
			None,
			Left,
			Right
		}

		/// <summary>
		/// Tilt toward the drag angle takes this many seconds, scaled by the velocity factor, so
		/// faster drags reach the tilt sooner.
		/// </summary>
		private const double AnimationToDragRotationTime = 0.5;
		private const double AnimationToZeroRotationTime = 0.7;
		/// <summary>
		/// Move events closer together than this many seconds are merged, and the same value is the
		/// floor for both the elapsed time and the velocity factor.
		/// </summary>
		private const double EventCombineTimeThreshold = 0.1;
		/// <summary>
		/// A speed of 200 units per second or more gives the full tilt; slower drags tilt
		/// proportionally less.
		/// </summary>
		private const double VelocityFactorDivisor = 200;

		private double maxRotationAngle;
		private string rotationAnglePropertyName;
		private Random random = new Random();
		/// <summary>
		/// DateTime.MinValue marks that no move has been seen yet, so the first NotifyMove only
		/// records a baseline.
		/// </summary>
		private DateTime startDateTime = DateTime.MinValue;
		private DependencyObject targetObject;

		private DragDirection dragDirection;

		private Point startLocation;

		/// <summary>
		/// Initializes a new instance of the <see cref="TaskBoardDragAnimationManager"/> class.
		/// </summary>
		/// <param name="targetObject">The instance that will be animated.</param>
		/// <param name="rotationAnglePropertyName">The name of the property that controls the rotation angle.</param>
		/// <param name="maxRotationAngle">The maximum rotation angle to allow during drag operations.</param>
		public TaskBoardDragAnimationManager(DependencyObject targetObject, string rotationAnglePropertyName, double maxRotationAngle)
		{
			if (targetObject == null)
				throw new ArgumentNullException("targetObject");
			if (String.IsNullOrEmpty(rotationAnglePropertyName))
				throw new ArgumentNullException("rotationAnglePropertyName");

			this.targetObject = targetObject;
			this.rotationAnglePropertyName = rotationAnglePropertyName;
			this.maxRotationAngle = maxRotationAngle;
		}

		/// <summary>
		/// Animates a rotation angle.
		/// </summary>
		/// <param name="targetValue">The angle to animate to.</param>
		/// <param name="animationFactor">A relative speed multiplier (smaller values result in faster animations).</param>
		void AnimateRotationAngle(double targetValue, double animationFactor)
		{
			var storyboard = CreateRotationAnimationStoryboard(targetValue, animationFactor);
			storyboard.Begin();
		}

		/// <summary>
		/// Creates a storyboard that is used to animate a value.
		/// </summary>
		/// <param name="targetValue">The angle to animate to.</param>
		/// <param name="animationFactor">A relative speed multiplier (smaller values result in faster animations).</param>
		/// <returns>The storyboard.</returns>
		private Storyboard CreateRotationAnimationStoryboard(double targetValue, double animationFactor)
		{
			var result = new Storyboard();
			var children = result.Children;
			// The first key frame eases to the tilt and the second springs back to zero, so every
			// tilt settles upright without a further call.
			var doubleAnimation = new DoubleAnimationUsingKeyFrames()
			{
				KeyFrames =
				{
					new EasingDoubleKeyFrame()
					{
						// The first key time is at most 0.5 seconds, because the factor is capped
						// at 1, so it always falls before the second key time at 1.2 seconds.
						EasingFunction = new QuadraticEase() { EasingMode = EasingMode.EaseOut },
						KeyTime = TimeSpan.FromSeconds(animationFactor * AnimationToDragRotationTime),
						Value = targetValue
					},
					new EasingDoubleKeyFrame()
					{
						EasingFunction = new BackEase() { EasingMode = EasingMode.EaseOut},
						KeyTime = TimeSpan.FromSeconds(AnimationToZeroRotationTime + AnimationToDragRotationTime),
						Value = 0
					}
				},
				EnableDependentAnimation = true
			};
			children.Add(doubleAnimation);

			Storyboard.SetTarget(result, targetObject);
			Storyboard.SetTargetProperty(result, rotationAnglePropertyName);
			return result;
		}

		/// <summary>
		/// Notifies the manager that the animation should return to a normal state.
		/// </summary>
		public void NotifyComplete()
		{
			// Only a FrameworkElement can use the extension animation, so for any other target the
			// tilt is left to the storyboard's own return to zero.
			var frameworkElement = targetObject as FrameworkElement;
			if (frameworkElement != null)
				frameworkElement.AnimateDoubleProperty(rotationAnglePropertyName, 0, 0.2);
		}

		/// <summary>
		/// Notifies the manager that an object is moving around.
		/// </summary>
		/// <param name="location">The location of the move.</param>
		public void NotifyMove(Point location)
		{
			DateTime nowDateTime = DateTime.Now;
			if (startDateTime == DateTime.MinValue)
			{
				this.startDateTime = nowDateTime;
				this.startLocation = location;
				return;
			}

			// Events that arrive within the threshold are ignored and keep the old baseline, so
			// the delta spans the merged events.
			double totalSecondsSinceStart = (nowDateTime - startDateTime).TotalSeconds;

			if (totalSecondsSinceStart > EventCombineTimeThreshold)
			{
				var deltaX = location.X - startLocation.X;
				// A zero delta counts as Left, but the threshold check below means it never starts
				// an animation.
				var newDragDirection = deltaX > 0 ? DragDirection.Right : DragDirection.Left;
				bool noDirectionChange = dragDirection == newDragDirection;

				if (Math.Abs(deltaX) > 1)
				{
					// Example: a delta of 30 over 0.15 seconds is 200 per second, which gives
					// factor 1 and the full maximum angle.
					var thisVelocity = Math.Abs(deltaX / Math.Max(EventCombineTimeThreshold, totalSecondsSinceStart));
					var thisVelocityFactor = Math.Max(EventCombineTimeThreshold, Math.Min(1, thisVelocity / VelocityFactorDivisor));
					// A small random amount below 1 degree is added so repeated drags do not tilt
					// identically; the sign of maxRotationAngle is ignored.
					var targetAngle = (deltaX > 0 ? 1 : -1) * (Math.Abs(maxRotationAngle) * thisVelocityFactor + random.NextDouble());
					// On a change of direction the factor is forced to 1 so that the tilt swings
					// over at the slowest rate.
					AnimateRotationAngle(targetAngle, noDirectionChange ? thisVelocityFactor : 1);
				}

				// The baseline resets even when the movement was too small to animate, so jitter
				// does not build up into a tilt.
				dragDirection = newDragDirection;
				this.startDateTime = nowDateTime;
				this.startLocation = location;
			}
		}
	}
}
