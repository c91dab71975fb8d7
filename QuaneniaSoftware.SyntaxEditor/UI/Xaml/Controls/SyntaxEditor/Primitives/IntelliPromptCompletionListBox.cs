namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives {
	#region Using Directives

	using QuaneniaSoftware.UI.Xaml.Controls;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Input;

	#endregion

	/// <summary>
	/// Represents a <see cref="ListBox"/> used within <see cref="IntelliPrompt.CompletionWindow"/>.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class IntelliPromptCompletionListBox : ListBox {
		
		/// <summary>
		/// Occurs when the <see cref="P:System.Windows.Controls.Primitives.Selector.SelectedItem"/> property is
		/// changed.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private void OnSelectionChanged(object sender, SelectionChangedEventArgs e) {
			this.UpdatePartialSelectionState();
		}

		/// <summary>
		/// Updates the partial selection state.
		/// </summary>
		internal void UpdatePartialSelectionState() {
			object selectedItem = base.SelectedItem;
			// Nothing is updated when there is no selection, or when the selected item has no
			// generated container, for example because it has been virtualized away.
			if (selectedItem == null)
				return;

			IntelliPromptCompletionListBoxItem listBoxItem = selectedItem as IntelliPromptCompletionListBoxItem;
			if (listBoxItem == null)
				listBoxItem = this.ContainerFromItem(selectedItem) as IntelliPromptCompletionListBoxItem;
			if (listBoxItem == null)
				return;

			// Copies the list box's attached partial flag onto the selected container before the
			// container refreshes its visual state.
			IntelliPromptCompletionList.SetIsPartialSelection(listBoxItem, IntelliPromptCompletionList.GetIsPartialSelection(this));
			listBoxItem.UpdatePartialSelectionState();
		}

		/// <summary>
		/// When overridden in a derived class, returns an instance of the class used to display each item.
		/// </summary>
		/// <returns>A <see cref="DependencyObject"/> that is the container for each item.</returns>
		protected override DependencyObject GetContainerForItemOverride() {
			return new IntelliPromptCompletionListBoxItem ();
		}

		/// <summary>
		/// Determines whether the specified item is its own container.
		/// </summary>
		/// <param name="item">The item to check.</param>
		/// <returns><c>true</c> if the item is an <see cref="IntelliPromptCompletionListBoxItem"/>; otherwise, <c>false</c>.</returns>
		protected override bool IsItemItsOwnContainerOverride(object item) {
			// Items that are already containers are shown directly; every other item is wrapped in
			// a new IntelliPromptCompletionListBoxItem.
			return item is IntelliPromptCompletionListBoxItem;
		}

		/// <summary>
		/// When overridden in a derived class, prepares the specified element to display the specified item. This
		/// method is called by the <see cref="T:System.Windows.Controls.ItemContainerGenerator"/>.
		/// </summary>
		/// <param name="element">The container element used to display the specified item.</param>
		/// <param name="item">The specified item to display.</param>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
			// Each new container takes the list box's current partial flag, so rows realized while
			// scrolling match the current selection state.
			base.PrepareContainerForItemOverride(element, item);
			ListBoxItem listBoxItem = element as ListBoxItem;
			if (listBoxItem != null)
				IntelliPromptCompletionList.SetIsPartialSelection(listBoxItem, IntelliPromptCompletionList.GetIsPartialSelection(this));
		}
	}
}
