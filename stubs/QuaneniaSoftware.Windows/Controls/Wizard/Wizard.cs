// Stand-in for the maker's WPF wizard (QuaneniaSoftware.Windows.Controls.Wizard.Wizard and WizardPage), which no registry
// serves: a stack of pages of which only the selected one shows.
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Wizard {
	/// <summary>
	/// Shows one of its pages at a time.
	/// </summary>
	public class Wizard : ItemsControl {

		/// <summary>Identifies the <see cref="SelectedIndex"/> property.</summary>
		public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(Wizard),
			new PropertyMetadata(0, (d, e) => ((Wizard)d).UpdatePageVisibility()));

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public Wizard() {
			// The pages lie on top of each other; only the selected one is visible
			this.ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(Grid)));
		}

		/// <summary>
		/// Gets or sets the index of the page shown.
		/// </summary>
		public int SelectedIndex {
			get { return (int)this.GetValue(SelectedIndexProperty); }
			set { this.SetValue(SelectedIndexProperty, value); }
		}

		/// <inheritdoc/>
		protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			base.OnItemsChanged(e);
			this.UpdatePageVisibility();
		}

		private void UpdatePageVisibility() {
			for (int index = 0; index < this.Items.Count; index++) {
				var page = this.Items[index] as UIElement;
				if (page != null) page.Visibility = (index == this.SelectedIndex) ? Visibility.Visible : Visibility.Collapsed;
			}
		}

	}

	/// <summary>
	/// A page of a <see cref="Wizard"/>.
	/// </summary>
	public class WizardPage : ContentControl {}
}
