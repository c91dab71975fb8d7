// Stand-in for the maker's WPF ribbon (QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), which no registry serves: a tab
// control whose tabs are the ribbon tabs, the tabs of visible contextual tab groups following them.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;

namespace QuaneniaSoftware.Windows.Controls.Ribbon {
	/// <summary>
	/// A ribbon: tabs of command controls.
	/// </summary>
	public class Ribbon : TabControl {

		private readonly ObservableCollection<ContextualTabGroup> contextualTabGroups = new ObservableCollection<ContextualTabGroup>();

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public Ribbon() {
			this.contextualTabGroups.CollectionChanged += this.OnContextualTabGroupsChanged;
		}

		/// <summary>Gets the contextual tab groups, whose tabs show only while the group is active.</summary>
		public ObservableCollection<ContextualTabGroup> ContextualTabGroups {
			get { return this.contextualTabGroups; }
		}

		/// <summary>Gets or sets the selected tab.</summary>
		public Tab SelectedTab {
			get { return this.SelectedItem as Tab; }
			set { this.SelectedItem = value; }
		}

		private void OnContextualTabGroupsChanged(object sender, NotifyCollectionChangedEventArgs e) {
			if (e.NewItems != null) {
				foreach (ContextualTabGroup group in e.NewItems) {
					this.AddLogicalChild(group);
					group.Ribbon = this;
					this.UpdateContextualTabs(group);
				}
			}
		}

		internal void UpdateContextualTabs(ContextualTabGroup group) {
			foreach (Tab tab in group.Items.OfType<Tab>()) {
				bool isShown = this.Items.Contains(tab);
				if (group.IsActive && !isShown) this.Items.Add(tab);
				else if (!group.IsActive && isShown) this.Items.Remove(tab);
			}
		}

	}
}
