using System.Collections.ObjectModel;

namespace QuaneniaSoftware.UI.Xaml {

	/// <summary>
	/// Represents the base class for the observable collections of the controls, whose subclasses
	/// override the item operations to react to changes.
	/// </summary>
	/// <typeparam name="T">The type of the items.</typeparam>
	public class DeferrableObservableCollection<T> : ObservableCollection<T> {
	}

}
