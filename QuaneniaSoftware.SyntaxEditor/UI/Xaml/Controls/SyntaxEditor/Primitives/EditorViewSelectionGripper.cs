using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Media;
using System;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives
{
	/// <summary>
	/// Represents a control that can be dragged or tapped from the left or right of a selection.
	/// </summary>
	public class EditorViewSelectionGripper : Control
	{
		/// <summary>
		/// Identifies the "IsForSelectionEnd" dependency property.
		/// </summary>
		public static readonly DependencyProperty IsForSelectionEndProperty = DependencyProperty.Register("IsForSelectionEnd", typeof(bool), typeof(EditorViewSelectionGripper), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Initializes a new instance of the <c>EditorViewSelectionGripper</c> class.
		/// </summary>
		public EditorViewSelectionGripper()
			: base()
		{
			this.DefaultStyleKey = typeof(EditorViewSelectionGripper);
			this.IsTabStop = false;

			this.LastTapDateTime = DateTime.Now;
		}

		/// <summary>
		/// Determines whether the last tap was processed as a double tap.
		/// </summary>
		/// <returns><c>true</c> if the last tap was a double tap; otherwise, <c>false</c>.</returns>
		private bool IsDoubleTap()
		{
			// A tap counts as double only if fewer milliseconds than the platform double-click
			// time have passed since LastTapDateTime.
			return (DateTime.Now - this.LastTapDateTime).TotalMilliseconds < CompatibilityHelper.MouseDoubleClickTime;
		}

		/// <summary>
		/// Gets or sets the last tap <see cref="DateTime"/>.
		/// </summary>
		internal DateTime LastTapDateTime { get; set; }

		/// <summary>
		/// Shows the default context menu if it's enabled.
		/// </summary>
		/// <param name="syntaxEditor">The <see cref="SyntaxEditor"/>.</param>
		/// <param name="e">The <see cref="Windows.UI.Xaml.Input.TappedRoutedEventArgs"/> instance containing the event data.</param>
		private async Task ShowDefaultContextMenuIfEnabled(SyntaxEditor syntaxEditor, TappedRoutedEventArgs e)
		{
			if (syntaxEditor.IsDefaultContextMenuEnabled)
			{
				var menu = syntaxEditor.CreateDefaultContextMenu();
				if ((menu != null) && (menu.Commands.Count > 0))
				{
					// Create a rect around me
					var me = CompatibilityHelper.GetElementScreenRect(this);
					// The screen rect is shrunk by the padding so the menu anchors to the drawn
					// glyph, not the touch area. Each side is floored at 17: a 40-wide gripper
					// with 15 + 15 padding gives 10, which becomes 17.
					me.X += this.Padding.Left;
					me.Y += this.Padding.Top;
					me.Width = Math.Max(17, me.Width - (this.Padding.Left + this.Padding.Right));
					me.Height = Math.Max(17, me.Height - (this.Padding.Top + this.Padding.Bottom));

					// Show as a context menu
					await menu.ShowForSelectionAsync(me, Placement.Below);
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the gripper is for the <see cref="Selection"/> end side.
		/// </summary>
		public bool IsForSelectionEnd
		{
			get { return (bool)this.GetValue(IsForSelectionEndProperty); }
			set { this.SetValue(IsForSelectionEndProperty, value); }
		}

		/// <summary>
		/// Invoked before the <see cref="E:System.Windows.UIElement.PointerPressed" /> event occurs.
		/// </summary>
		protected override void OnPointerPressed(PointerRoutedEventArgs e)
		{
			base.OnPointerPressed(e);
			if (!e.Handled)
			{
				var view = VisualTreeHelperExtended.GetAncestor<EditorView>(this);
				if (view != null)
				{
					var position = e.GetCurrentPoint(this).Position;

					var height = this.Height - this.Padding.Top - this.Padding.Bottom;
					// This offset runs from the touch point to the gripper's horizontal centre and
					// a point above the padded area, so dragging tracks the gripper rather than
					// the finger. Width and Height must be set explicitly, or they are NaN.
					// Example: Width 40, Height 50, padding 10/10, touch (12, 20) gives (20 - 12,
					// 10 - 15 - 20) = (8, -25).
					var offset = new Point((this.Width / 2) - position.X, this.Padding.Top - (height / 2) - position.Y);
					view.StartTouchSelection(e, this.IsForSelectionEnd, offset);
				}
				// The press is consumed even with no EditorView ancestor, so it never reaches the
				// elements behind the gripper.
				e.Handled = true;
			}
		}

		/// <summary>
		/// Invoked when the <see cref="E:System.Windows.UIElement.Tapped" /> event occurs. An event is raised when the mouse is clicked or, on touch-enabled devices, a finger taps an element.
		/// </summary>
		protected override async void OnTapped(TappedRoutedEventArgs e)
		{
			base.OnTapped(e);
			if (!e.Handled)
			{
				var syntaxEditor = VisualTreeHelperExtended.GetAncestor<SyntaxEditor>(this);
				if (syntaxEditor != null)
				{
					// Handled is set before any await. After the first await the handler has
					// already returned to the event system, and a later assignment could not stop
					// routing.
					e.Handled = true;
					if (this.IsDoubleTap())
					{
						// Selecting a word is skipped while a macro is recording. The tap is still
						// consumed.
						if (syntaxEditor.MacroRecording.State == MacroRecordingState.Recording)
							return;
						
						syntaxEditor.ActiveView.Selection.SelectWord();
					}
					else
						await this.ShowDefaultContextMenuIfEnabled(syntaxEditor, e);
				}
			}
		}
	}
}
