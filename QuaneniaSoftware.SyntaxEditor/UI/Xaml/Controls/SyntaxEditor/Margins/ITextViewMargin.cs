using QuaneniaSoftware.Text.Utility;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins {

	/// <summary>
	/// Represents a margin for a text view.
	/// </summary>
	public interface ITextViewMargin : IOrderable, IKeyedObject {

		/// <summary>
		/// Gets the FrameworkElement that provides the visuals for the margin.
		/// </summary>
		/// <value>The FrameworkElement that provides the visuals for the margin.</value>
		FrameworkElement VisualElement { get; }

	}

}
