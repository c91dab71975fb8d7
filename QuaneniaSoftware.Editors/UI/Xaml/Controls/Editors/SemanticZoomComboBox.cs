using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;
using Windows.Globalization.Collation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {

	/// <summary>
	/// Allows the end-user to search items via a popup flyout, particularly those bound for a semantic zoom grouping.
	/// </summary>
	[TemplatePart(Name = DialogButtonPartName, Type = typeof(Button))]
	public abstract class SemanticZoomComboBox : ComboBox {

		/// <summary>
		/// Identifies the <see cref="DialogStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DialogStyleProperty = DependencyProperty.Register(nameof(DialogStyle), typeof(Style), typeof(SemanticZoomComboBox), new PropertyMetadata(null));
		/// <summary>
		/// Identifies the <see cref="GridItemContainerStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty GridItemContainerStyleProperty = DependencyProperty.Register(nameof(GridItemContainerStyle), typeof(Style), typeof(SemanticZoomComboBox), new PropertyMetadata(null));
		/// <summary>
		/// Identifies the <see cref="ListGroupStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ListGroupStyleProperty = DependencyProperty.Register(nameof(ListGroupStyle), typeof(GroupStyle), typeof(SemanticZoomComboBox), new PropertyMetadata(null));
		/// <summary>
		/// Identifies the <see cref="ListItemContainerStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ListItemContainerStyleProperty = DependencyProperty.Register(nameof(ListItemContainerStyle), typeof(Style), typeof(SemanticZoomComboBox), new PropertyMetadata(null));

		private const string DialogButtonPartName = "PART_DialogButton";
		private Button dialogButton;

		/// <summary>
		/// When implemented in a derived class, retrieves an <see cref="IEnumerable"/> to be used as the grouped items source for the group grid.
		/// </summary>
		protected abstract IEnumerable GetGroupedItemsSource();

		/// <summary>
		/// Creates a new instance of the <see cref="SemanticZoomComboBox"/> class.
		/// </summary>
		public SemanticZoomComboBox() {
			// The default template must include a Button named PART_DialogButton, or tapping will
			// never open the dialog.
			this.DefaultStyleKey = typeof(SemanticZoomComboBox);
		}

		/// <summary>
		/// Gets or sets the dialog button.
		/// </summary>
		private Button DialogButton {
			get { return this.dialogButton; }
			// The template can be applied more than once, so the old button is unhooked first.
			// Otherwise each tap could open several dialogs.
			set {
				if (this.dialogButton != null)
					this.dialogButton.Tapped -= this.OnDialogButtonTapped;
				this.dialogButton = value;
				if (this.dialogButton != null)
					this.dialogButton.Tapped += this.OnDialogButtonTapped;
			}
		}

		/// <summary>
		/// Called when the dialog button is tapped.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">A <see cref="TappedRoutedEventArgs"/> that contains the event data.</param>
		private async void OnDialogButtonTapped(object sender, TappedRoutedEventArgs e) {
			// Marks the tap as handled so it stops routing up to parent elements.
			e.Handled = true;
			await this.OpenDialog();
		}

		/// <summary>
		/// Open the dialog.
		/// </summary>
		private async Task OpenDialog() {

			// Create the flyout
			var flyout = new ContentDialog();
			flyout.Style = this.DialogStyle;

			// Create the root
			var semanticZoom = new SemanticZoom();

			// Create items sources for the zoomed in and zoomed out views
			var groupedItemsSource = this.GetGroupedItemsSource();
			// Grouped data gives the list headers and fills CollectionGroups for the zoomed-out
			// grid.
			var itemsViewSource = new CollectionViewSource();
			// When the derived class returns null, the plain ItemsSource is shown as a flat,
			// ungrouped list.
			itemsViewSource.IsSourceGrouped = (groupedItemsSource != null);
			itemsViewSource.Source = groupedItemsSource ?? this.ItemsSource;

			// Create the detail list
			var detailListView = new ListView();
			detailListView.DisplayMemberPath = this.DisplayMemberPath;
			detailListView.IsItemClickEnabled = true;
			detailListView.ItemContainerStyle = this.ListItemContainerStyle;
			detailListView.ItemsSource = itemsViewSource.View;
			detailListView.SelectedItem = this.SelectedItem;
			detailListView.SelectionMode = ListViewSelectionMode.Single;
			detailListView.ShowsScrollingPlaceholders = true;
			detailListView.GroupStyle.Add(this.ListGroupStyle);
			// Choosing an item commits it, closes the dialog, and gives focus back to this
			// control.
			detailListView.ItemClick += (s, e) => {
				this.SelectedItem = e.ClickedItem;
				flyout.Hide();
				this.Focus(FocusState.Programmatic);
			};

			// Create the group grid, whose items when clicked will cause the detail list to navigate to its corresponding group
			var isLightTheme = (this.RequestedTheme == ElementTheme.Light) || ((this.RequestedTheme == ElementTheme.Default) && (Application.Current.RequestedTheme == ApplicationTheme.Light));
			var gridView = new GridView();
			// An alpha of 0xB0 (176 of 255, about 69%) keeps the list faintly visible behind the
			// group grid, in the theme's own colour.
			gridView.Background = new SolidColorBrush(isLightTheme ? Color.FromArgb(0xB0, 0xFF, 0xFF, 0xFF) : Color.FromArgb(0xB0, 0, 0, 0));
			gridView.HorizontalContentAlignment = HorizontalAlignment.Center;
			gridView.ItemContainerStyle = this.GridItemContainerStyle;
			// The zoomed-out grid shows one tile per group of the grouped view; tapping a tile
			// jumps the detail list to that group.
			gridView.ItemsSource = itemsViewSource.View.CollectionGroups;
			gridView.Margin = new Thickness(0, 20, 0, 0);

			// Set up the semantic zoom views
			semanticZoom.ZoomedInView = detailListView;
			semanticZoom.ZoomedOutView = gridView;
			flyout.Content = semanticZoom;

			// Scroll to the selected item when the detail list is loaded
			detailListView.Loaded += (s, e) => {
				if (this.SelectedItem != null)
					detailListView.ScrollIntoView(this.SelectedItem, ScrollIntoViewAlignment.Leading);
			};

			// Completes only when the dialog closes, whether an item was picked or it was
			// dismissed.
			await flyout.ShowAsync();
		}

		/// <summary>
		/// Creates a character-based list of <see cref="JumpListGrouping&lt;T&gt;"/> instances based on the specified items and the alphabet in the selected <see cref="Language"/>.
		/// </summary>
		/// <typeparam name="TItem">The type of the items.</typeparam>
		/// <param name="items">The items to bind to.</param>
		/// <param name="selector">The function to determine the grouping display text for an item.</param>
		protected static IEnumerable<JumpListGrouping<TItem>> CreateCharacterJumpListGroupings<TItem>(IEnumerable<TItem> items, Func<TItem, string> selector) {
			var characterGroupings = new CharacterGroupings();
			// Only labels with at least one character become groups, so every group key is
			// non-empty.
			var labels = characterGroupings.Where(grouping => (grouping.Label.Count() >= 1)).Select(grouping => grouping.Label);
			// Maps each label returned by Lookup to the key shown in the jump list. Most labels
			// map to themselves; only "..." is renamed below.
			var groupKeyByLabel = labels.ToDictionary(l => l, l => l);
			// The "..." catch-all group is shown as a globe instead, but items that Lookup places
			// there still land in it through this map.
			if (groupKeyByLabel.ContainsKey("..."))
				groupKeyByLabel["..."] = "🌐";
			// Builds one group for every label, so letters with no items still appear as empty
			// groups in the zoomed-out grid. Groups keep the order CharacterGroupings gives them.
			var groups = groupKeyByLabel.Select(k => new JumpListGrouping<TItem>(k.Value)).ToDictionary(g => g.Key, g => g);
			// Items are sorted before they are added, so each group's list is already in display
			// order.
			var sortedItems = items.OrderBy(item => selector(item));
			foreach (var item in sortedItems) {
				var display = selector(item);
				// Finds the group twice: Lookup gives the language's label for the text, and groupKeyByLabel
				// turns that label into the group key.
				groups[groupKeyByLabel[characterGroupings.Lookup(display)]].Add(item);
			}
			return groups.Select(g => g.Value);
		}

		/// <summary>
		/// Gets or sets the <see cref="Style"/> used when displaying the dialog.
		/// </summary>
		public Style DialogStyle {
			get { return (Style)this.GetValue(SemanticZoomComboBox.DialogStyleProperty); }
			set { this.SetValue(SemanticZoomComboBox.DialogStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="Style"/> used when displaying items in the grid.
		/// </summary>
		public Style GridItemContainerStyle {
			get { return (Style)this.GetValue(SemanticZoomComboBox.GridItemContainerStyleProperty); }
			set { this.SetValue(SemanticZoomComboBox.GridItemContainerStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="GroupStyle"/> used when displaying items in the list.
		/// </summary>
		public GroupStyle ListGroupStyle {
			get { return (GroupStyle)this.GetValue(SemanticZoomComboBox.ListGroupStyleProperty); }
			set { this.SetValue(SemanticZoomComboBox.ListGroupStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="Style"/> used when displaying items in the list.
		/// </summary>
		public Style ListItemContainerStyle {
			get { return (Style)this.GetValue(SemanticZoomComboBox.ListItemContainerStyleProperty); }
			set { this.SetValue(SemanticZoomComboBox.ListItemContainerStyleProperty, value); }
		}

		/// <summary>
		/// Invoked whenever application code or internal processes (such as a rebuilding layout pass) call ApplyTemplate.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();
			this.DialogButton = this.GetTemplateChild(DialogButtonPartName) as Button;
		}

	}

}
