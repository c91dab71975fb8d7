namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	using Windows.UI.Xaml.Controls;

	/// <summary>
	/// Represents the base class for the picker controls that edit a value in a popup or in place.
	/// </summary>
	public abstract class PickerBase : Control {
	}
}
