using System.ComponentModel;

namespace QuaneniaSoftware.UI.Xaml {

	/// <summary>
	/// Provides the base class for objects that notify when a property value changes.
	/// </summary>
	public abstract class ObservableObjectBase : INotifyPropertyChanged {

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the <see cref="PropertyChanged"/> event.
		/// </summary>
		/// <param name="propertyName">The name of the property that changed.</param>
		protected void NotifyPropertyChanged(string propertyName) {
			var handler = this.PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}

	}

}
