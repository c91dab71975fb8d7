namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives {
	#region Using Directives

	using QuaneniaSoftware.Compatibility;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
	using QuaneniaSoftware.UI.Xaml.Media;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Text;
	using Windows.System;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Controls.Primitives;
	using Windows.UI.Xaml.Data;
	using Windows.UI.Xaml.Input;

	#endregion

	/// <summary>
	/// Represents the completion list in IntelliPrompt.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Intelli")]
	[TemplatePart(Name = IntelliPromptCompletionList.ItemListBoxPartName, Type = typeof(ListBox))]
	[TemplateVisualState(Name = "HasItems", GroupName = "ContentStates")]
	[TemplateVisualState(Name = "NoItems", GroupName = "ContentStates")]
	public partial class IntelliPromptCompletionList : Control {
	
		private const string ItemListBoxPartName = "PART_ItemListBox";
		private CollectionView collectionView;
		private ICompletionSession session;
		private DynamicCompletionFilter dynamicFilter;
		private bool isInitializingSelection;
		private ListBox itemListBox;

		/// <summary>
		/// Occurs when the selected item in the list box changes.
		/// </summary>
		internal event EventHandler SelectedItemChanged;
	
		/// <summary>
		/// Initializes a new instance of the <see cref="IntelliPromptCompletionList"/> type.
		/// </summary>
		/// <param name="session">The <see cref="ICompletionSession"/> this list is for.</param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public IntelliPromptCompletionList(ICompletionSession session) {
			if (session == null) throw new ArgumentNullException("session");
			DefaultStyleKey = typeof(IntelliPromptCompletionList);
			IsTabStop = false;
			this.Session = session;

			// Create the collection view
			this.collectionView = new CollectionView(session.Items);
			// Filtering is wired up only when the view supports it; otherwise every item stays
			// visible.
			if ((collectionView != null) && (collectionView.CanFilter))
				collectionView.Filter = OnFilterItems;

			// Create the filter element
			FilterElement = CreateFilterElement();
		}
		
		/// <summary>
		/// Adjusts the list width based on the visible items.
		/// </summary>
		private void AdjustWidthToItems() {
		}

		/// <summary>
		/// Applies the current filters to the list.
		/// </summary>
		/// <returns>Always <c>false</c>.</returns>
		internal bool ApplyFilters() {
			if (this.collectionView != null) this.collectionView.Refresh();
			// Scrolls only when filtering can change which items are visible.
			if ((session.RequiresFilterOnTextChange) || (session.CanFilterUnmatchedItems))
				ScrollIntoView(SelectedItem);

			UpdateVisualState(false);
			return false;
		}

		internal ListBoxItem GetListBoxItem(ICompletionItem item) {
			if (itemListBox != null)
				return itemListBox.ContainerFromItem(item) as ListBoxItem;
			return null;
		}

		/// <summary>
		/// Returns true to keep an item. Returns false when the object is not an ICompletionItem,
		/// or when the unmatched-item filter or any active filter excludes it.
		/// </summary>
		private bool OnFilterItems(object item) {
			ICompletionItem completionItem = item as ICompletionItem;
			if (completionItem == null)
				return false;
		
			ICompletionSession session = this.Session;

			if (session.CanFilterUnmatchedItems) {
				// Created lazily, only once the session asks for unmatched items to be filtered.
				if (dynamicFilter == null) dynamicFilter = new DynamicCompletionFilter();
				if (dynamicFilter.Filter(session, completionItem)) return false;
			}

			if (session.Filters == null)
				return true;

			foreach (ICompletionFilter filter in session.Filters) {
				if (filter.IsActive) if (filter.Filter(session, completionItem)) return false;
			}

			return true;
		}
	
		/// <summary>
		/// Handles the SelectionChanged event of the itemListBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="SelectionChangedEventArgs"/> instance containing the event data.</param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		private void OnItemListBoxSelectionChanged(object sender, SelectionChangedEventArgs e) {
			// Gives keyboard focus back to the editor view so selecting a row does not leave focus
			// in the list.
			if (CompatibilityHelper.IsKeyboardFocusWithin(this)) {
				if (Session.View != null)
					Session.View.Activate();
			}

			// Selection set while the template is being attached raises no SelectedItemChanged.
			if (isInitializingSelection) return;

			var e1 = SelectedItemChanged;
			if (e1 != null) e1(this, EventArgs.Empty);
		}

		/// <summary>
		/// Handles the SizeChanged event of the itemListBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="SizeChangedEventArgs"/> instance containing the event data.</param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		private void OnItemListBoxSizeChanged(object sender, SizeChangedEventArgs e) {
			Session.Reposition();
		}

		/// <summary>
		/// Handles the SelectionChanged event of FilterTabPanel.
		/// </summary>
		private void OnTabPanelSelectionChangedEvent(object sender, SelectionChangedEventArgs e) {
			var listBox = sender as TabPanelListBox;
			if ((listBox != null) && (listBox.SelectedItem != null)) {
				var filter = ((ListBoxItem)listBox.SelectedItem).Tag as CompletionFilter;
				if (filter != null) {
					StringBuilder toggleFilters = new StringBuilder();
					foreach (ListBoxItem item in listBox.Items) {
						CompletionFilter tabItemFilter = item.Tag as CompletionFilter;
						if ((tabItemFilter != null) && (tabItemFilter.DisplayMode == CompletionFilterDisplayMode.Tab)) {
							if (toggleFilters.Length > 0) toggleFilters.Append(",");
							// Builds a list such as "+a,-b,-c": the chosen tab filter is switched
							// on and every other tab filter off. Filters that are not tabs are
							// left alone.
							toggleFilters.Append((tabItemFilter == filter ? "+" : "-") + tabItemFilter.Key);
						}
					}
					ToggleFiltersFromParameter(toggleFilters.ToString());
				}
			}
		}

		/// <summary>
		/// Raises a key event to the itemListBox control.
		/// </summary>
		/// <param name="e">The <see cref="KeyRoutedEventArgs"/> instance containing the event data.</param>
		internal void RaiseKeyEventToItemListBox(KeyRoutedEventArgs e) {
			if (itemListBox != null) {
				// Only PageDown and PageUp are handled here; any other key returns without
				// touching the list.
				switch (e.Key) {
					case VirtualKey.PageDown:
						break;
					case VirtualKey.PageUp:
						break;
					default: return;
				}

				if (itemListBox.Items.Count > 0) {
					// Measures the selected row's container, or the first row's when nothing is
					// selected (index -1). The container may not exist if the row is virtualized,
					// and then the key is ignored.
					ListBoxItem sample = itemListBox.ContainerFromIndex(Math.Max(0, itemListBox.SelectedIndex)) as ListBoxItem;
					if (sample != null) {
						// Rows that fit in the list's height, using at least 16 pixels per row so
						// a tiny or unmeasured container cannot inflate the count. For example, a
						// 200-pixel list with 40-pixel rows gives 5.
						int pageItemCount = (int)(itemListBox.ActualHeight / Math.Max(16, sample.ActualHeight));
						// A page moves by one less than the visible count so the previous edge row
						// stays in view; with 5 rows that is 4. The result is clamped to the first
						// and last index, and nothing happens when only one row fits.
						if (pageItemCount > 1)
							itemListBox.SelectedIndex = Math.Max(0, Math.Min(itemListBox.Items.Count - 1, itemListBox.SelectedIndex + ((e.Key == VirtualKey.PageDown) ? 1 : -1) * (pageItemCount - 1)));
					}
				}
			}
		}
	
		/// <summary>
		/// Scrolls the itemListBox so that the specified item is visible.
		/// </summary>
		/// <param name="item">The item to scroll into view.</param>
		private void ScrollIntoView(ICompletionItem item) {
			if ((itemListBox == null) || (item == null)) return;
			// Deferred through BeginInvoke so the list has applied the new filter or selection
			// before positions are measured.
			CompatibilityHelper.BeginInvoke<object>(itemListBox, (arg) => {
				int index = itemListBox.Items.IndexOf(item);
				ScrollViewer scroller = VisualTreeHelperExtended.GetDescendant<ScrollViewer>(itemListBox, 0);
				if (scroller != null) {
					// This is a *much* better way to bring the item into view than the built-in ScrollIntoView method
					//  because it also makes sure to leave partial items on the top and bottom for visual clues that 
					//  you can scroll
					itemListBox.UpdateLayout();
					// Row height is estimated as the extent divided by the item count, so this
					// assumes rows of equal height. Both divisor and result are at least 1 to
					// avoid division by zero on an empty or unmeasured list. For example, an
					// extent of 400 over 20 items gives 20.
					double height = Math.Max(1, scroller.ExtentHeight / Math.Max(1, itemListBox.Items.Count));
					// Index of the top row: an offset of 100 with 20-pixel rows gives row 5.
					int firstItemIndex = (int)(scroller.VerticalOffset / height);
					if ((firstItemIndex >= 0) && (firstItemIndex < itemListBox.Items.Count)) {
						if (index < firstItemIndex) {
							// Need to scroll up
							scroller.ChangeView(0, index * height, 1f, true);
							scroller.UpdateLayout();
							return;
						} else {
							// Number of whole rows the viewport holds: 90 pixels with 20-pixel
							// rows gives 4, because the partial row is dropped.
							int viewportItemCount = (int)(scroller.ViewportHeight / height);
							if (index >= (firstItemIndex + viewportItemCount)) {
								// Need to scroll down
								scroller.ChangeView(0, Math.Max(0, (index - Math.Max(0, viewportItemCount - 1))) * height, 1f, true);
								scroller.UpdateLayout();
								return;
							}
						}
					}
				}

				// Reached only when the item is already visible, no ScrollViewer is found, or the
				// computed top row is out of range. The list box's own ScrollIntoView is then used
				// as the fallback.
				itemListBox.ScrollIntoView(item);
			}, null);
		}

		/// <summary>
		/// Gets the currently selected item.
		/// </summary>
		internal ICompletionItem SelectedItem {
			get {
				if (itemListBox != null)
					return itemListBox.SelectedItem as ICompletionItem;
				return null;
			}
		}
		
		/// <summary>
		/// Sets the selection.
		/// </summary>
		/// <param name="selection">The <see cref="CompletionSelection"/> to set.</param>
		internal void SelectItem(CompletionSelection selection) {
			if ((itemListBox != null) && (selection != null)) {
				// The partial flag is set before the selection changes so that containers prepared
				// or updated during the change read the new value.
				SetIsPartialSelection(itemListBox, (selection.State == CompletionSelectionState.Partial));

				itemListBox.SelectedItem = selection.Item;
				this.ScrollIntoView(selection.Item);

				IntelliPromptCompletionListBox itemListBox1 = itemListBox as IntelliPromptCompletionListBox;
				// Only the specialized list box passes the flag on to its selected container; a
				// plain ListBox gets the attached value only.
				if (itemListBox1 != null)
					itemListBox1.UpdatePartialSelectionState();
			}
		}

		/// <summary>
		/// Selects the next item in the list.
		/// </summary>
		internal void SelectNextItem() {
			if (this.itemListBox != null) {
				if (itemListBox.SelectedIndex < (itemListBox.Items.Count - 1)) {
					itemListBox.SelectedIndex++;
				} else if (itemListBox.SelectedItem != null) {
					int selectedItemIndex = itemListBox.Items.IndexOf(itemListBox.SelectedItem);
					if (selectedItemIndex < (itemListBox.Items.Count - 1)) {
						itemListBox.SelectedIndex = selectedItemIndex + 1;
					}
				}
			}
		}

		/// <summary>
		/// Selects the previous item in the list.
		/// </summary>
		internal void SelectPreviousItem() {
			if (itemListBox != null) {
				if (itemListBox.SelectedIndex > 0) {
					// The Min keeps the index valid when the item count has shrunk below the
					// current selection.
					itemListBox.SelectedIndex = Math.Min(itemListBox.SelectedIndex - 1, itemListBox.Items.Count - 1);
				}
			}
		}

		/// <summary>
		/// Creates the element that shows the session's filters: a tab panel for the tab filters and a toggle button for each toggle-button filter.
		/// </summary>
		/// <returns>The filter element, or <see langword="null"/> if no filter is displayed.</returns>
		private UIElement CreateFilterElement() {
			ICompletionSession session = this.Session;
			if ((session.Filters == null) || (session.Filters.Count == 0))
				return null;

			StackPanel panel = new StackPanel() { Orientation = Orientation.Horizontal };
			TabPanelListBox tabPanel = null;
			foreach (ICompletionFilter filter in session.Filters) {
				CompletionFilter completionFilter = filter as CompletionFilter;
				if (completionFilter == null)
					continue;

				object content = completionFilter.Content ?? completionFilter.Key;
				switch (completionFilter.DisplayMode) {
					case CompletionFilterDisplayMode.Tab:
					case CompletionFilterDisplayMode.AllTab: {
						if (tabPanel == null) {
							tabPanel = new TabPanelListBox();
							if (this.FilterTabPanelStyle != null)
								tabPanel.Style = this.FilterTabPanelStyle;
							panel.Children.Add(tabPanel);
						}
						ListBoxItem tabItem = new ListBoxItem() { Content = content, Tag = completionFilter };
						if (completionFilter.ToolTip != null)
							ToolTipService.SetToolTip(tabItem, completionFilter.ToolTip);
						tabPanel.Items.Add(tabItem);
						if ((completionFilter.IsActive) || ((completionFilter.DisplayMode == CompletionFilterDisplayMode.AllTab) && (tabPanel.SelectedItem == null)))
							tabPanel.SelectedItem = tabItem;
						break;
					}
					case CompletionFilterDisplayMode.ToggleButton: {
						if (panel.Children.Count > 0) {
							Separator separator = new Separator();
							if (this.FilterSeparatorStyle != null)
								separator.Style = this.FilterSeparatorStyle;
							panel.Children.Add(separator);
						}
						ToggleButton button = new ToggleButton() { Content = content, Tag = completionFilter, IsChecked = completionFilter.IsActive };
						if (this.FilterToggleButtonStyle != null)
							button.Style = this.FilterToggleButtonStyle;
						if (completionFilter.ToolTip != null)
							ToolTipService.SetToolTip(button, completionFilter.ToolTip);
						string key = completionFilter.Key;
						button.Click += (sender, e) => this.ToggleFiltersFromParameter(key);
						panel.Children.Add(button);
						break;
					}
				}
			}

			// Hooked once the initial tab is selected, so building the panel toggles no filter
			if (tabPanel != null)
				tabPanel.SelectionChanged += this.OnTabPanelSelectionChangedEvent;

			return (panel.Children.Count > 0 ? panel : null);
		}

		private void ToggleFiltersFromParameter(object parameter) {
		  // Get the parameter as an array
		  string parameterText = ((parameter != null) ? parameter.ToString() : string.Empty);
		  string[] keys = parameterText.Split(new char[] { ',' });

		  // Toggle the filters
		  this.ToggleFilters(keys);
		}

		private void ToggleFilters(string[] keys) {
			// Parse keys into dictionary
			Dictionary<string, char> filterStates = new Dictionary<string, char>();
			if (keys != null) {
				foreach (string key in keys) {
					if (key != null) {
						string keyText = key.Trim();
						
						char filterState = '\0';
						// A "+" prefix forces the filter on and "-" forces it off. With no prefix
						// the filter's state is toggled. If a key repeats, the last entry wins.
						if (keyText.StartsWith("+", StringComparison.Ordinal)) {
							filterState = '+';
							keyText = keyText.Substring(1);
						}
						if (keyText.StartsWith("-", StringComparison.Ordinal)) {
							filterState = '-';
							keyText = keyText.Substring(1);
						}
						
						// Entries that are empty after trimming and prefix removal, such as those
						// produced by splitting an empty string, are ignored.
						if (keyText.Length > 0) {
							filterStates[keyText] = filterState;
						}
					}
				}
			}
			
			// Toggle filters
			foreach (ICompletionFilter filter in Session.Filters) {
				char filterState;
				if (filterStates.TryGetValue(filter.Key, out filterState)) {
					switch (filterState) {
						case '+':
							filter.IsActive = true;
							break;
						case '-':
							filter.IsActive = false;
							break;
						default:
							filter.IsActive = !filter.IsActive;
							break;
					}
				}
			}

			// Update the display
			this.ApplyFilters();
		}

		/// <summary>
		/// Updates the current typed text.
		/// </summary>
		/// <param name="text">The current text.</param>
		internal void UpdateTypedText(string text) {
		}
		
		/// <summary>
		/// Updates the visual state.
		/// </summary>
		/// <param name="useTransitions">if set to <c>true</c> transitions will be used.</param>
		private void UpdateVisualState(bool useTransitions) {
			if (FilteredItems != null && FilteredItems.Count > 0)
				VisualStateManager.GoToState(this, "HasItems", useTransitions);
			else
				VisualStateManager.GoToState(this, "NoItems", useTransitions);
		}
		
		/// <summary>
		/// Gets the filtered items.
		/// </summary>
		/// <value>The filtered items.</value>
		public ICollectionView FilteredItems {
			get { return this.collectionView; }
		}
		
		/// <summary>
		/// Gets or sets the element to use for filtering.
		/// </summary>
		public UIElement FilterElement {
			get { return (UIElement)GetValue(FilterElementProperty); }
			set { SetValue(FilterElementProperty, value); }
		}

		/// <summary>
		/// Gets or sets the filter separator style.
		/// </summary>
		public Style FilterSeparatorStyle {
			get { return (Style)GetValue(FilterSeparatorStyleProperty); }
			set { SetValue(FilterSeparatorStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the filter tab panel style.
		/// </summary>
		public Style FilterTabPanelStyle {
			get { return (Style)GetValue(FilterTabPanelStyleProperty); }
			set { SetValue(FilterTabPanelStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the filter toggle button style.
		/// </summary>
		public Style FilterToggleButtonStyle {
			get { return (Style)GetValue(FilterToggleButtonStyleProperty); }
			set { SetValue(FilterToggleButtonStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the x-coordinate of the list.
		/// </summary>
		public double HorizontalOffset {
			get { return (double)GetValue(HorizontalOffsetProperty); }
			set { SetValue(HorizontalOffsetProperty, value); }
		}
		
		/// <summary>
		/// Gets the value to determine if an item is partially selected.
		/// </summary>
		/// <param name="obj">The object to check.</param>
		public static bool GetIsPartialSelection(DependencyObject obj) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			return (bool)obj.GetValue(IsPartialSelectionProperty);
		}
		
		/// <summary>
		/// Sets a value to determines if an item is partially selected.
		/// </summary>
		/// <param name="obj">The object to set.</param>
		/// <param name="value">The value to set.</param>
		internal static void SetIsPartialSelection(DependencyObject obj, bool value) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			obj.SetValue(IsPartialSelectionProperty, value);
		}
		
		/// <summary>
		/// Gets or sets the style to apply to the item list's item container.
		/// </summary>
		public Style ItemListItemContainerStyle {
			get { return (Style)GetValue(ItemListItemContainerStyleProperty); }
			set { SetValue(ItemListItemContainerStyleProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the template to apply to the item list's items.
		/// </summary>
		public DataTemplate ItemListItemTemplate {
			get { return (DataTemplate)GetValue(ItemListItemTemplateProperty); }
			set { SetValue(ItemListItemTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the no items template.
		/// </summary>
		public DataTemplate NoItemsTemplate {
			get { return (DataTemplate)GetValue(NoItemsTemplateProperty); }
			set { SetValue(NoItemsTemplateProperty, value); }
		}
	
		/// <summary>
		/// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();

			// Unhook previous elements
			if (this.itemListBox != null) {
				// Handlers are detached from the previous template's list box, so re-templating
				// never leaves duplicate subscriptions.
				itemListBox.SizeChanged -= OnItemListBoxSizeChanged;
				itemListBox.SelectionChanged -= OnItemListBoxSelectionChanged;
			}

			// Get new template elements
			this.itemListBox = GetTemplateChild(ItemListBoxPartName) as ListBox;

			// Hook new template elements
			if (this.itemListBox != null) {
				itemListBox.SizeChanged += OnItemListBoxSizeChanged;
				itemListBox.SelectionChanged += OnItemListBoxSelectionChanged;
	
				// Select the first item on attach for performance reasons (avoid firing an event)
				isInitializingSelection = true;
				try {
					// An existing session selection is pushed into the list. Otherwise the list's
					// current item, if any, becomes the session selection and is marked as
					// partial.
					if (session.Selection != null) {
						this.SelectItem(session.Selection);
					} else {
						ICompletionItem selectedItem = itemListBox.SelectedItem as ICompletionItem;
						if (selectedItem != null)
							session.Selection = new CompletionSelection(selectedItem, CompletionSelectionState.Partial);
					}
				} finally {
					isInitializingSelection = false;
				}
			}
	
			UpdateVisualState(false);
		}

		/// <summary>
		/// Gets the exposed <see cref="ICompletionSession"/>.
		/// </summary>
		public ICompletionSession Session {
			get { return session; }
			private set { session = value; }
		}

		/// <summary>
		/// Selects the first item of a list box that has no selection.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
		private static void SelectFirstItemIfNone(object sender, RoutedEventArgs e) {
			ListBox listBox = sender as ListBox;
			CompatibilityHelper.BeginInvoke<object>(listBox, (arg) => {
				// Runs deferred so that it acts after the list box has loaded its items. It leaves
				// any existing selection untouched.
				if (listBox.SelectedIndex == -1)
					listBox.SelectedIndex = 0;
			}, null);
		}

		/// <summary>
		/// Identifies the <see cref="FilterElement"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FilterElementProperty = DependencyProperty.Register("FilterElement", typeof(UIElement), typeof(IntelliPromptCompletionList), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="FilterSeparatorStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FilterSeparatorStyleProperty = DependencyProperty.Register("FilterSeparatorStyle", typeof(Style), typeof(IntelliPromptCompletionList), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="FilterTabPanelStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FilterTabPanelStyleProperty = DependencyProperty.Register("FilterTabPanelStyle", typeof(Style), typeof(IntelliPromptCompletionList), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="FilterToggleButtonStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FilterToggleButtonStyleProperty = DependencyProperty.Register("FilterToggleButtonStyle", typeof(Style), typeof(IntelliPromptCompletionList), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="HorizontalOffset"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HorizontalOffsetProperty = DependencyProperty.Register("HorizontalOffset", typeof(double), typeof(IntelliPromptCompletionList), new FrameworkPropertyMetadata(-22d));
		
		/// <summary>
		/// Identifies the IsPartialSelection attached dependency property.
		/// </summary>
		public static readonly DependencyProperty IsPartialSelectionProperty = DependencyProperty.RegisterAttached("IsPartialSelection", typeof(bool), typeof(IntelliPromptCompletionList), new FrameworkPropertyMetadata(true));
		
		/// <summary>
		/// Identifies the <see cref="ItemListItemContainerStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ItemListItemContainerStyleProperty = DependencyProperty.Register("ItemListItemContainerStyle", typeof(Style), typeof(IntelliPromptCompletionList), new FrameworkPropertyMetadata(null));
		
		/// <summary>
		/// Identifies the <see cref="ItemListItemTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ItemListItemTemplateProperty = DependencyProperty.Register("ItemListItemTemplate", typeof(DataTemplate), typeof(IntelliPromptCompletionList), new FrameworkPropertyMetadata(null));
		
		/// <summary>
		/// Identifies the <see cref="NoItemsTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty NoItemsTemplateProperty = DependencyProperty.Register("NoItemsTemplate", typeof(DataTemplate), typeof(IntelliPromptCompletionList), new FrameworkPropertyMetadata(null));


		/// <summary>
		/// Represents a separator element for inside the list.
		/// </summary>
		private class Separator : Control {
			public Separator() {
				Width = 3;
			}
		}

		/// <summary>
		/// Represents a ListBox for the filter panel.
		/// </summary>
		private class TabPanelListBox : ListBox {} // Allows for specialized template

	}
}
