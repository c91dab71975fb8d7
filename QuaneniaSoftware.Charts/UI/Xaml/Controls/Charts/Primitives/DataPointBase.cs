namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Serves as the base class for the data points of a series.
	/// </summary>
	public abstract class DataPointBase : ObservableObjectBase {

		private int index;

		/// <summary>
		/// Gets the index of the data point within its series.
		/// </summary>
		public int Index {
			get { return this.index; }
			internal set {
				if (this.index != value) {
					this.index = value;
					this.NotifyPropertyChanged("Index");
				}
			}
		}
	}
}
