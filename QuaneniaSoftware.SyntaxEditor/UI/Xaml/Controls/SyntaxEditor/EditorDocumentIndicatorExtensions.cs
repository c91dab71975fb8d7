using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Indicators;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Indicators.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the indicator members of an <see cref="IEditorDocument"/>, which the UI-free text library cannot declare;
	/// they are kept in the document's properties.
	/// </summary>
	public static class EditorDocumentIndicatorExtensions {

		/// <summary>
		/// The property key of the document's indicator manager.
		/// </summary>
		private static readonly object IndicatorManagerKey = typeof(IIndicatorManager);

		extension(IEditorDocument document) {

			/// <summary>
			/// Gets the indicator manager (bookmarks, breakpoints, the current statement) of the document, which is created on first use.
			/// </summary>
			/// <value>The <see cref="IIndicatorManager"/>, or <c>null</c> for a <c>null</c> document.</value>
			public IIndicatorManager IndicatorManager {
				get {
					if (document == null)
						return null;
					return document.Properties.GetOrCreateSingleton<IIndicatorManager>(IndicatorManagerKey, () => new IndicatorManager(document));
				}
			}

		}

	}

}
