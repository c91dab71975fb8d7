using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins {

	/// <summary>
	/// Provides a collection of <see cref="IEditorViewMarginFactory"/> objects.
	/// </summary>
	public interface IEditorViewMarginFactoryCollection : IList<IEditorViewMarginFactory> {
	}

}
