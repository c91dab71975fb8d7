using System;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Popups;
using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using QuaneniaSoftware.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives {

	/// <summary>
	///   Represents the gripper element used by <see cref="EditorView"/> during touch selection.
	/// </summary>
	public class EditorViewSelectionGripper : Control {

		/// <summary>
		///   A dependency property.
		/// </summary>
		public static readonly DependencyProperty IsForSelectionEndProperty = DependencyProperty.Register("IsForSelectionEnd", typeof(bool), typeof(EditorViewSelectionGripper), new FrameworkPropertyMetadata(true));

		/// <summary>
		///   Initializes a new instance of the <see cref="EditorViewSelectionGripper"/> class.
		/// </summary>
		public EditorViewSelectionGripper() {
			// Inject the default style
			this.DefaultStyleKey = typeof(EditorViewSelectionGripper);
			// Kept out of tab order so focus stays with the editor while the handle is used.
			this.IsTabStop = false;

			// Starting at construction time means a tap that comes soon after creation already
			// counts as a double tap.
			this.LastTapDateTime = DateTime.Now;
		}

		internal DateTime LastTapDateTime { get; set; }

		/// <summary>
		/// Only taps closer together than the system double-click time count, e.g. 300 ms apart
		/// with a 500 ms limit.
		/// </summary>
		private bool IsDoubleTap() {
			return ((DateTime.Now - this.LastTapDateTime).TotalMilliseconds < CompatibilityHelper.MouseDoubleClickTime);
		}
		
		private async Task ShowDefaultContextMenuIfEnabled(SyntaxEditor syntaxEditor, TappedRoutedEventArgs e) {
			if (syntaxEditor.IsDefaultContextMenuEnabled) {
				var swipeMenu = syntaxEditor.CreateDefaultContextMenu();
				if ((swipeMenu != null) && (swipeMenu.Commands.Count > 0)) {
					Rect selectRect = CompatibilityHelper.GetElementScreenRect(this);
					selectRect.X += this.Padding.Left;
					selectRect.Y += this.Padding.Top;
					// Padding is removed from the rectangle, but each side is kept at least 17 so
					// the menu always has a target area.
					selectRect.Width = Math.Max(17, selectRect.Width - (this.Padding.Left + this.Padding.Right));
					selectRect.Height = Math.Max(17, selectRect.Height - (this.Padding.Top + this.Padding.Bottom));
					// The menu is placed below the handle's content area, in screen coordinates.
					await swipeMenu.ShowForSelectionAsync(selectRect, Placement.Below);
				}
			}
		}

		/// <summary>
		///   Gets or sets whether this gripper is for the end of the selection.
		/// </summary>
		public bool IsForSelectionEnd {
			get { return (bool)this.GetValue(IsForSelectionEndProperty); }
			set { this.SetValue(IsForSelectionEndProperty, value); }
		}
		
		/// <summary>
		///   Invoked when an unhandled PointerPressed routed event occurs on this element.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPointerPressed(PointerRoutedEventArgs e) {
			base.OnPointerPressed(e);
			if (!e.Handled) {
				var editorView = VisualTreeHelperExtended.GetAncestor<EditorView>(this);
				if (editorView != null) {
					Point position = e.GetCurrentPoint(this).Position;
					// Height and Width are the explicit sizes set on the control, not the actual
					// rendered sizes.
					double actualHeight = this.Height - this.Padding.Top - this.Padding.Bottom;
					// The offset runs from the touch point to the handle's horizontal centre and
					// to a point above its top padding, so dragging tracks the selection edge, not
					// the finger.
					Point offset = new Point((this.Width / 2) - (position.X), (this.Padding.Top - (actualHeight / 2)) - (position.Y));
					editorView.StartTouchSelection(e, this.IsForSelectionEnd, offset);
				}
				// The event is marked handled even with no EditorView ancestor, so the press never
				// reaches controls beneath.
				e.Handled = true;
			}
		}

		/// <summary>
		/// Invoked whenever a tap generates a Tapped routed event from this element.
		/// </summary>
		protected override async void OnTapped(TappedRoutedEventArgs e) {
			base.OnTapped(e);
			if (!e.Handled) {
				SyntaxEditor syntaxEditor = VisualTreeHelperExtended.GetAncestor<SyntaxEditor>(this);
				if (syntaxEditor != null) {
					// Marked handled before the await, since the routed event is finished once the
					// method yields.
					e.Handled = true;
					if (this.IsDoubleTap()) {
						// Double-tap selects the word
						if (syntaxEditor.MacroRecording.State != MacroRecordingState.Recording) {
							syntaxEditor.ActiveView.Selection.SelectWord();
						}
					}
					else {
						// Any tap that is not a double tap opens the default context menu when it
						// is enabled.
						await this.ShowDefaultContextMenuIfEnabled(syntaxEditor, e);
					}
				}
			}
		}
	}
}
