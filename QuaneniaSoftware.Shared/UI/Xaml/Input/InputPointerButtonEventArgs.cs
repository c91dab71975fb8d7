using Windows.UI.Xaml.Input;

namespace QuaneniaSoftware.UI.Xaml.Input {

	/// <summary>
	/// Provides data for the pointer pressed and released events of an <see cref="InputAdapter"/>.
	/// </summary>
	public class InputPointerButtonEventArgs : InputPointerEventArgs {

		private readonly bool isPrimaryButton;

		/// <summary>
		/// Initializes a new instance of the <see cref="InputPointerButtonEventArgs"/> class.
		/// </summary>
		/// <param name="e">The platform event data.</param>
		/// <param name="isPrimaryButton">Whether the primary button changed.</param>
		internal InputPointerButtonEventArgs(PointerRoutedEventArgs e, bool isPrimaryButton) : base(e) {
			this.isPrimaryButton = isPrimaryButton;
		}

		/// <summary>
		/// Gets whether the primary button changed: the left mouse button, or the contact of a touch or pen.
		/// </summary>
		public bool IsPrimaryButton {
			get { return this.isPrimaryButton; }
		}

	}

}
