using System.Collections.Generic;
using System.Linq;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	/// <summary>
	/// Represents a generic alphabet grouping for items.
	/// </summary>
	public class JumpListGrouping<T> : List<T>, IGrouping<string, T> {
		/// <summary>
		/// Key is the group's display text, and the list holds that group's items in the order they
		/// were added.
		/// </summary>
		public JumpListGrouping(string key) {
			this.Key = key;
		}
		public string Key { get; private set; }
	}

}
