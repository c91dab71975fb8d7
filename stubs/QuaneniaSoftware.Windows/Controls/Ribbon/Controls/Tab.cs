// Stand-in for the maker's WPF ribbon tab and contextual tab group (QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Tab,
// ContextualTabGroup), which no registry serves.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	/// <summary>
	/// A ribbon tab; its content is a row of command controls.
	/// </summary>
	public class Tab : TabItem {

		/// <summary>Gets or sets the tab's label.</summary>
		public string Label {
			get { return this.Header as string; }
			set { this.Header = value; }
		}

	}

	/// <summary>
	/// A group of ribbon tabs shown only while the group is active.
	/// </summary>
	[ContentProperty("Items")]
	public class ContextualTabGroup : FrameworkElement {

		/// <summary>Identifies the <see cref="IsActive"/> property.</summary>
		public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register("IsActive", typeof(bool), typeof(ContextualTabGroup),
			new PropertyMetadata(false, (d, e) => ((ContextualTabGroup)d).OnIsActiveChanged()));

		/// <summary>Initializes a new instance.</summary>
		public ContextualTabGroup() {
			this.Items = new ObservableCollection<object>();
		}

		/// <summary>Gets the group's tabs.</summary>
		public ObservableCollection<object> Items { get; private set; }

		/// <summary>Gets or sets the group's label.</summary>
		public string Label { get; set; }

		/// <summary>Gets or sets whether the group's tabs are shown.</summary>
		public bool IsActive {
			get { return (bool)this.GetValue(IsActiveProperty); }
			set { this.SetValue(IsActiveProperty, value); }
		}

		internal Ribbon Ribbon { get; set; }

		private void OnIsActiveChanged() {
			if (this.Ribbon != null) this.Ribbon.UpdateContextualTabs(this);
		}

	}
}
