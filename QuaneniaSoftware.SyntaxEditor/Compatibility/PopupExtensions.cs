using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls.Primitives;

namespace QuaneniaSoftware.Compatibility {
	using System;
	using Windows.Foundation;
	using Windows.UI.Xaml.Controls;

	/// <summary>
	/// Provides additional features for a <see cref="Popup" />.
	/// </summary>
	internal static class PopupExtensions {

		/// <summary>
		/// Identifies the Placement attached property.
		/// </summary>
		public static readonly DependencyProperty PlacementProperty =
			DependencyProperty.RegisterAttached("Placement", typeof(PlacementMode), typeof(PopupExtensions), new PropertyMetadata(PlacementMode.Bottom));

		/// <summary>
		/// Gets the <see cref="PlacementMode" /> value for the specified <see cref="Popup" />.
		/// </summary>
		/// <param name="obj">The object whose value is to be read.</param>
		/// <returns>The value of the attached property for the provided object.</returns>
		public static PlacementMode GetPlacement(this Popup obj) {
			if (obj == null) {
				throw new ArgumentNullException("obj");
			}
			return (PlacementMode)obj.GetValue(PlacementProperty);
		}

		/// <summary>
		/// Sets the <see cref="PlacementMode" /> value for the specified <see cref="Popup" />.
		/// </summary>
		/// <param name="obj">The object to which to write the attached property's value.</param>
		/// <param name="value">The value to set.</param>
		public static void SetPlacement(this Popup obj, PlacementMode value) {
			if (obj == null) {
				throw new ArgumentNullException("obj");
			}
			obj.SetValue(PlacementProperty, value);
		}

		/// <summary>
		/// Identifies the PlacementTarget attached property.
		/// </summary>
		public static readonly DependencyProperty PlacementTargetProperty =
			DependencyProperty.RegisterAttached("PlacementTarget", typeof(UIElement), typeof(PopupExtensions), new PropertyMetadata(null));

		/// <summary>
		/// Gets the <see cref="UIElement" /> value for the specified <see cref="Popup" />.
		/// </summary>
		/// <param name="obj">The object whose value is to be read.</param>
		/// <returns>The value of the attached property for the provided object.</returns>
		public static UIElement GetPlacementTarget(this Popup obj) {
			if (obj == null) {
				throw new ArgumentNullException("obj");
			}
			return (UIElement)obj.GetValue(PlacementTargetProperty);
		}

		/// <summary>
		/// Sets the <see cref="UIElement" /> value for the specified <see cref="Popup" />.
		/// </summary>
		/// <param name="obj">The object to which to write the attached property's value.</param>
		/// <param name="value">The value to set.</param>
		public static void SetPlacementTarget(this Popup obj, UIElement value) {
			if (obj == null) {
				throw new ArgumentNullException("obj");
			}
			obj.SetValue(PlacementTargetProperty, value);
		}

		/// <summary>
		/// Sets the position of the popup if one has not been previously set.
		/// </summary>
		/// <param name="popup">The <see cref="Popup" />.</param>
		/// <param name="placementRect">The rectangle used to position the popup.</param>
		public static void SetPosition(this Popup popup, Rect placementRect) {
			if (popup == null) {
				throw new ArgumentNullException("popup");
			}

			// Positions are fitted to the current window's bounds. The child's ActualWidth and
			// ActualHeight are used, so a child not yet laid out counts as 0 by 0.
			Rect windowBounds = Window.Current.Bounds;
			UIElement placementTarget = PopupExtensions.GetPlacementTarget(popup);
			Rect placementTargetRect = (placementTarget != null ? CompatibilityHelper.GetElementScreenRect(placementTarget) : new Rect());
			// An empty rect means the whole target. Otherwise the rect is relative to the target's
			// screen rect: (5, 20) on a target at (100, 200) becomes (105, 220). Without a target,
			// screen origin is used.
			if (placementRect.IsEmpty) placementRect = new Rect(0, 0, placementTargetRect.Width, placementTargetRect.Height);
			placementRect.X += placementTargetRect.X;
			placementRect.Y += placementTargetRect.Y;

			Size popupDesiredSize = new Size(0, 0);
			FrameworkElement popupChild = popup.Child as FrameworkElement;
			if (popupChild != null) popupDesiredSize = new Size(popupChild.ActualWidth, popupChild.ActualHeight);

			Double x, y;
			switch (popup.GetPlacement()) {
				case PlacementMode.Left:
					x = (placementRect.Left - popupDesiredSize.Width);
					y = placementRect.Y;
					// Left flips to the target's right side when it would cross the window's left
					// edge. Vertically it is pulled up to fit, then clamped at 0 so a tall popup
					// stays at the top.
					if (x < 0) x = placementRect.Right;
					if ((y + popupDesiredSize.Height) > windowBounds.Height) y = windowBounds.Height - popupDesiredSize.Height;
					y = Math.Max(0, y);
					break;

				case PlacementMode.Right:
					x = placementRect.Right;
					y = placementRect.Y;
					// Right flips to the target's left side when it would overflow the window's
					// width.
					if ((x + popupDesiredSize.Width) > windowBounds.Width) x = placementRect.Left - popupDesiredSize.Width;
					if ((y + popupDesiredSize.Height) > windowBounds.Height) y = windowBounds.Height - popupDesiredSize.Height;
					y = Math.Max(0, y);
					break;

				case PlacementMode.Top:
					x = placementRect.X;
					y = (placementRect.Top - popupDesiredSize.Height);
					// Top and Bottom pull x back to fit the width, then clamp it at 0.
					if ((x + popupDesiredSize.Width) > windowBounds.Width) x = windowBounds.Width - popupDesiredSize.Width;
					x = Math.Max(0, x);
					// Top flips below the target when it would start above the window.
					if (y < 0) y = placementRect.Bottom;
					break;

				default: // Bottom
					x = placementRect.X;
					y = placementRect.Bottom;
					if ((x + popupDesiredSize.Width) > windowBounds.Width) x = windowBounds.Width - popupDesiredSize.Width;
					x = Math.Max(0, x);
					// Bottom flips above the target when it would overflow the window's height.
					if ((y + popupDesiredSize.Height) > windowBounds.Height) y = (placementRect.Top - popupDesiredSize.Height);
					break;
			}

			popup.HorizontalOffset = x;
			popup.VerticalOffset = y;
		}
	}
}
