using QuaneniaSoftware.Text.Utility;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments.Implementation {

	/// <summary>
	/// Provides a layer of the text area of a view, ordered among the other layers by its orderings.
	/// </summary>
	public interface ITextViewLayer : IKeyedObject, IOrderable {

		/// <summary>
		/// Gets the element of the layer.
		/// </summary>
		UIElement VisualElement { get; }

	}

}
