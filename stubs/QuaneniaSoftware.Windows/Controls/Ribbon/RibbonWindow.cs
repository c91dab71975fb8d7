// Stand-in for the maker's WPF ribbon window (QuaneniaSoftware.Windows.Controls.Ribbon.RibbonWindow), which no registry
// serves: a window whose title shows the application name and the open document's name.
using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Ribbon {
	/// <summary>
	/// A window that hosts a ribbon and names the open document in its title.
	/// </summary>
	public class RibbonWindow : Window {

		/// <summary>Identifies the <see cref="ApplicationName"/> property.</summary>
		public static readonly DependencyProperty ApplicationNameProperty = DependencyProperty.Register("ApplicationName", typeof(string), typeof(RibbonWindow),
			new PropertyMetadata(null, (d, e) => ((RibbonWindow)d).UpdateTitle()));

		/// <summary>Identifies the <see cref="DocumentName"/> property.</summary>
		public static readonly DependencyProperty DocumentNameProperty = DependencyProperty.Register("DocumentName", typeof(string), typeof(RibbonWindow),
			new PropertyMetadata(null, (d, e) => ((RibbonWindow)d).UpdateTitle()));

		/// <summary>Gets or sets the application's name.</summary>
		public string ApplicationName {
			get { return (string)this.GetValue(ApplicationNameProperty); }
			set { this.SetValue(ApplicationNameProperty, value); }
		}

		/// <summary>Gets or sets the open document's name.</summary>
		public string DocumentName {
			get { return (string)this.GetValue(DocumentNameProperty); }
			set { this.SetValue(DocumentNameProperty, value); }
		}

		private void UpdateTitle() {
			if (string.IsNullOrEmpty(this.DocumentName)) this.Title = this.ApplicationName;
			else if (string.IsNullOrEmpty(this.ApplicationName)) this.Title = this.DocumentName;
			else this.Title = this.DocumentName + " - " + this.ApplicationName;
		}

	}
}
