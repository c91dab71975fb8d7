using System.ComponentModel;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives {

	/// <summary>
	/// Represents an item of an <see cref="IntelliPromptCompletionListBox"/>, which shows a full or a partial selection.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class IntelliPromptCompletionListBoxItem : ListBoxItem {

		/// <summary>
		/// The name of the visual state of a fully selected item.
		/// </summary>
		internal const string FullSelectionStateName = "FullSelection";

		/// <summary>
		/// The name of the visual state of a partially selected item, whose text only partly matches what was typed.
		/// </summary>
		internal const string PartialSelectionStateName = "PartialSelection";

		/// <summary>
		/// Initializes a new instance of the <see cref="IntelliPromptCompletionListBoxItem"/> class.
		/// </summary>
		public IntelliPromptCompletionListBoxItem() {
			this.DefaultStyleKey = typeof(IntelliPromptCompletionListBoxItem);
		}

		/// <summary>
		/// Applies the template and shows the current partial selection state.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();
			this.UpdatePartialSelectionState();
		}

		/// <summary>
		/// Moves the item to the visual state of its partial selection flag.
		/// </summary>
		internal void UpdatePartialSelectionState() {
			bool isPartial = IntelliPromptCompletionList.GetIsPartialSelection(this);
			Windows.UI.Xaml.VisualStateManager.GoToState(this, (isPartial ? PartialSelectionStateName : FullSelectionStateName), true);
		}

	}

}
