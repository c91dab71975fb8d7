using Windows.UI.Xaml.Input;

namespace QuaneniaSoftware.UI.Xaml.Input {

	/// <summary>
	/// Provides data for the pointer wheel changed event of an <see cref="InputAdapter"/>.
	/// </summary>
	public class InputPointerWheelEventArgs : InputPointerEventArgs {

		private readonly int delta;

		/// <summary>
		/// Initializes a new instance of the <see cref="InputPointerWheelEventArgs"/> class.
		/// </summary>
		/// <param name="e">The platform event data.</param>
		/// <param name="delta">The wheel delta.</param>
		internal InputPointerWheelEventArgs(PointerRoutedEventArgs e, int delta) : base(e) {
			this.delta = delta;
		}

		/// <summary>
		/// Gets the wheel delta: positive when the wheel turns away from the user, negative when it turns toward the user.
		/// </summary>
		public int Delta {
			get { return this.delta; }
		}

	}

}
