using QuaneniaSoftware.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Extensions;
using QuaneniaSoftware.UI.Xaml.Input;
using QuaneniaSoftware.UI.Xaml.Media;
using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Views
{
	/// <summary>
	/// Manages task board scrolling during drag operations.
	/// </summary>
	internal class TaskBoardDragScrollManager
	{
		/// <summary>
		/// At most 25 units per tick are scrolled, reached when the pointer is at or beyond the
		/// edge of the scroll viewer.
		/// </summary>
		private const double ScrollExtent = 25;
		/// <summary>
		/// Size of the edge band that triggers auto-scroll. Example: a pointer 10 inside the left
		/// edge scrolls (40-10)/40*25 = 18.75 per tick.
		/// </summary>
		private const double ScrollHoverAreaExtent = 40;
		private const double TimerTickInterval = 0.01;

		private InputPointerEventArgs lastEventArgs;
		private Point? location;
		private Orientation primaryOrientation;
		private ScrollViewer primaryScrollViewer;
		private Action<InputPointerEventArgs> scrollCallback;
		private Orientation secondaryOrientation;
		private ScrollViewer secondaryScrollViewer;
		private DispatcherTimer timer;
		private ScrollMode primaryScrollViewerHorizontalScrollMode;
		private ScrollMode primaryScrollViewerVerticalScrollMode;
		private ScrollMode secondaryScrollViewerHorizontalScrollMode;
		private ScrollMode secondaryScrollViewerVerticalScrollMode;

		/// <summary>
		/// Initializes a new instance of the <see cref="TaskBoardDragScrollManager"/> class.
		/// </summary>
		public TaskBoardDragScrollManager(Panel primaryPanel, Orientation primaryOrientation, Panel secondaryPanel, Orientation secondaryOrientation, Action<InputPointerEventArgs> scrollCallback)
		{
			this.primaryOrientation = primaryOrientation;
			this.secondaryOrientation = secondaryOrientation;
			this.scrollCallback = scrollCallback;
			// Throws if primaryPanel is null; a panel with no ScrollViewer ancestor leaves
			// scrolling inactive.
			UpdatePrimaryScrollViewer(primaryPanel);
			if (secondaryPanel != null)
				UpdateSecondaryScrollViewer(secondaryPanel);
			AttachToScrollViewers();
		}

		/// <summary>
		/// Attaches the adapter to the scroll viewer.
		/// </summary>
		void AttachToScrollViewers()
		{
			if (primaryScrollViewer != null)
			{
				// The current modes are captured so that DetachFromScrollViewers can restore them
				// after DisableScrollViewers has changed them.
				this.primaryScrollViewerHorizontalScrollMode = primaryScrollViewer.HorizontalScrollMode;
				this.primaryScrollViewerVerticalScrollMode = primaryScrollViewer.VerticalScrollMode;
				primaryScrollViewer.IsHoldingEnabled = true;
				primaryScrollViewer.Holding += OnPrimaryScrollViewerHolding;
			}
			if (secondaryScrollViewer != null)
			{
				this.secondaryScrollViewerHorizontalScrollMode = secondaryScrollViewer.HorizontalScrollMode;
				this.secondaryScrollViewerVerticalScrollMode = secondaryScrollViewer.VerticalScrollMode;
			}
		}

		/// <summary>
		/// Checks to see if scrolling is occurring.
		/// </summary>
		/// <param name="scrollViewer">The scroll viewer to check.</param>
		/// <param name="orientation">The <see cref="Orientation"/> to check.</param>
		/// <param name="requireWithinBounds">A value indicating whether to require the location to be within the bounds.</param>
		/// <param name="location">The pointer location relative to the scroll viewer.</param>
		/// <returns><c>True</c> if scrolling is occurring; otherwise, <c>false</c>.</returns>
		private static bool CheckForScroll(ScrollViewer scrollViewer, Orientation orientation, bool requireWithinBounds, Point? location)
		{
			if (location.HasValue && scrollViewer != null)
			{
				if (orientation == Orientation.Horizontal)
				{
					// The bounds test is skipped when requested so that a pointer dragged past the
					// edge keeps scrolling at the clamped maximum rate.
					if (!requireWithinBounds || (location.Value.X >= 0 && location.Value.X < scrollViewer.ActualWidth))
					{
						if (location.Value.X < ScrollHoverAreaExtent)
						{
							// Returning false when already at the limit lets the caller go on to
							// try the other scroll viewer.
							if (scrollViewer.HorizontalOffset > 0)
							{
								var delta = ((ScrollHoverAreaExtent - Math.Max(0, location.Value.X)) / ScrollHoverAreaExtent) * ScrollExtent;
								scrollViewer.ChangeView(Math.Max(0, scrollViewer.HorizontalOffset - delta), null, null);
								return true;
							}
						}
						else if (location.Value.X >= scrollViewer.ActualWidth - ScrollHoverAreaExtent)
						{
							if (scrollViewer.HorizontalOffset < scrollViewer.ScrollableWidth)
							{
								var delta = ((ScrollHoverAreaExtent - Math.Max(0, scrollViewer.ActualWidth - location.Value.X)) / ScrollHoverAreaExtent) * ScrollExtent;
								scrollViewer.ChangeView(Math.Min(scrollViewer.ScrollableWidth, scrollViewer.HorizontalOffset + delta), null, null);
								return true;
							}
						}
					}
				}
				else
				{
					if (!requireWithinBounds || (location.Value.Y >= 0 && location.Value.Y < scrollViewer.ActualHeight))
					{
						if (location.Value.Y < ScrollHoverAreaExtent)
						{
							if (scrollViewer.VerticalOffset > 0)
							{
								var delta = ((ScrollHoverAreaExtent - Math.Max(0, location.Value.Y)) / ScrollHoverAreaExtent) * ScrollExtent;
								scrollViewer.ChangeView(null, Math.Max(0, scrollViewer.VerticalOffset - delta), null);
								return true;
							}
						}
						else if (location.Value.Y >= scrollViewer.ActualHeight - ScrollHoverAreaExtent)
						{
							if (scrollViewer.VerticalOffset < scrollViewer.ScrollableHeight)
							{
								var delta = ((ScrollHoverAreaExtent - Math.Max(0, scrollViewer.ActualHeight - location.Value.Y)) / ScrollHoverAreaExtent) * ScrollExtent;
								scrollViewer.ChangeView(null, Math.Min(scrollViewer.ScrollableHeight, scrollViewer.VerticalOffset + delta), null);
								return true;
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Detaches the adapter from the scroll viewers.
		/// </summary>
		void DetachFromScrollViewers()
		{
			if (primaryScrollViewer != null)
			{
				primaryScrollViewer.HorizontalScrollMode = this.primaryScrollViewerHorizontalScrollMode;
				primaryScrollViewer.VerticalScrollMode = this.primaryScrollViewerVerticalScrollMode;
				// Holding is turned back on because DisableScrollViewers switches it off during a
				// touch drag.
				primaryScrollViewer.IsHoldingEnabled = true;
				primaryScrollViewer.Holding -= OnPrimaryScrollViewerHolding;
			}
			if (secondaryScrollViewer != null)
			{
				secondaryScrollViewer.HorizontalScrollMode = this.secondaryScrollViewerHorizontalScrollMode;
				secondaryScrollViewer.VerticalScrollMode = this.secondaryScrollViewerVerticalScrollMode;
			}
		}

		/// <summary>
		/// Disables the scroll viewers.
		/// </summary>
		void DisableScrollViewers()
		{
			if (primaryScrollViewer != null)
			{
				primaryScrollViewer.HorizontalScrollMode = ScrollMode.Disabled;
				primaryScrollViewer.VerticalScrollMode = ScrollMode.Disabled;
				primaryScrollViewer.IsHoldingEnabled = false;
				primaryScrollViewer.CancelDirectManipulations();
			}
			if (secondaryScrollViewer != null)
			{
				secondaryScrollViewer.HorizontalScrollMode = ScrollMode.Disabled;
				secondaryScrollViewer.VerticalScrollMode = ScrollMode.Disabled;
				secondaryScrollViewer.CancelDirectManipulations();
			}
		}

		/// <summary>
		/// Invokes the scroll callback method.
		/// </summary>
		void InvokeScrollCallback()
		{
			if (this.scrollCallback != null && lastEventArgs != null)
				this.scrollCallback(lastEventArgs);
		}

		/// <summary>
		/// Occurs when a holding action has been detected.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An <see cref="HoldingRoutedEventArgs"/> that contains the event data.</param>
		void OnPrimaryScrollViewerHolding(object sender, HoldingRoutedEventArgs e)
		{
			// Only a touch hold disables panning, so that the finger moves the card instead of
			// scrolling the view; mouse drags keep normal scrolling.
			if ((e.HoldingState == Windows.UI.Input.HoldingState.Started) && (e.PointerDeviceType == Windows.Devices.Input.PointerDeviceType.Touch))
				DisableScrollViewers();
		}

		/// <summary>
		/// Handles the timer tick event.
		/// </summary>
		/// <param name="sender">The event source.</param>
		/// <param name="e">The event arguments.</param>
		private void OnTimerTick(object sender, object e)
		{
			// Primary bounds are enforced only when a secondary viewer exists, so that a pointer
			// outside a column is passed on to the board.
			if (CheckForScroll(primaryScrollViewer, primaryOrientation, (this.secondaryScrollViewer != null), this.location))
			{
				// After scrolling, the last pointer event is replayed because the content has
				// moved under a pointer that is standing still.
				InvokeScrollCallback();
				return;
			}

			if (this.location.HasValue && (this.secondaryScrollViewer != null))
			{
				// The pointer was stored relative to the primary viewer and has to be mapped into
				// the secondary viewer's coordinates.
				var transform = primaryScrollViewer.TransformToVisual(secondaryScrollViewer);
				var secondaryScrollViewerLocation = transform.TransformPoint(this.location.Value);
				if (CheckForScroll(secondaryScrollViewer, secondaryOrientation, false, secondaryScrollViewerLocation))
					InvokeScrollCallback();
			}
		}

		/// <summary>
		/// Starts the drag scroll timer.
		/// </summary>
		void StartTimer()
		{
			if (timer == null)
			{
				timer = new DispatcherTimer();
				timer.Interval = TimeSpan.FromSeconds(TimerTickInterval);
				timer.Tick += OnTimerTick;
			}
			timer.Start();
		}

		/// <summary>
		/// Stops the drag scroll timer.
		/// </summary>
		void StopTimer()
		{
			if (timer != null)
				timer.Stop();
		}

		/// <summary>
		/// Updates the primary scroll viewer.
		/// </summary>
		/// <param name="panel">The panel to probe.</param>
		void UpdatePrimaryScrollViewer(Panel panel)
		{
			if (panel == null)
				throw new ArgumentNullException("panel");

			// Only the primary viewer is replaced on a panel change; the secondary viewer stays as
			// set in the constructor.
			primaryScrollViewer = panel.GetAncestor<ScrollViewer>();
		}

		/// <summary>
		/// Updates the secondary scroll viewer.
		/// </summary>
		/// <param name="panel">The panel to probe.</param>
		void UpdateSecondaryScrollViewer(Panel panel)
		{
			if (panel == null)
				throw new ArgumentNullException("panel");

			secondaryScrollViewer = panel.GetAncestor<ScrollViewer>();
		}

		/// <summary>
		/// Notifies that the drag operation is complete.
		/// </summary>
		public void NotifyComplete()
		{
			DetachFromScrollViewers();
			// Clearing the location makes the next NotifyMove start the timer again.
			this.location = null;
			StopTimer();
		}

		/// <summary>
		/// Notifies that the panel has changed.
		/// </summary>
		/// <param name="panel">The new panel.</param>
		public void NotifyPanelChange(Panel panel)
		{
			DetachFromScrollViewers();
			StopTimer();
			UpdatePrimaryScrollViewer(panel);
			// lastEventArgs is cleared so that a tick can never replay an event that belongs to
			// the previous panel.
			this.location = null;
			this.lastEventArgs = null;
			AttachToScrollViewers();
		}

		/// <summary>
		/// Notifies that a move has occurred.
		/// </summary>
		/// <param name="e">An <see cref="InputPointerEventArgs"/> that contains the event data.</param>
		public void NotifyMove(InputPointerEventArgs e)
		{
			//	Make sure the primary scroll viewer exists
			if (primaryScrollViewer == null)
				return;

			// A null location means no drag is in progress, so the first move starts the timer.
			if (!this.location.HasValue)
				StartTimer();
			this.location = e.GetPosition(primaryScrollViewer);
			this.lastEventArgs = e;
		}

		/// <summary>
		/// Gets the value of the <see cref="PrimaryScrollViewer"/> property.
		/// </summary>
		public ScrollViewer PrimaryScrollViewer
		{
			get { return primaryScrollViewer; }
		}
	}
}
