using System.ComponentModel;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels {
	/// <summary>
	/// Wraps an item of a list so that a view can bind to whether the item is selected.
	/// </summary>
	/// <typeparam name="T">The type of the wrapped item.</typeparam>
	public class SelectableItemViewModelDecorator<T> : INotifyPropertyChanged {

		private bool isSelected;

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="item">The wrapped item.</param>
		public SelectableItemViewModelDecorator(T item) {
			this.Item = item;
		}

		/// <summary>
		/// Gets or sets whether the item is selected.
		/// </summary>
		public bool IsSelected {
			get { return this.isSelected; }
			set {
				if (this.isSelected == value) return;
				this.isSelected = value;
				var handler = this.PropertyChanged;
				if (handler != null) handler(this, new PropertyChangedEventArgs("IsSelected"));
			}
		}

		/// <summary>
		/// Gets the wrapped item.
		/// </summary>
		public T Item { get; private set; }

		/// <summary>
		/// Returns the text of the wrapped item.
		/// </summary>
		public override string ToString() {
			return (this.Item != null) ? this.Item.ToString() : string.Empty;
		}

	}
}
