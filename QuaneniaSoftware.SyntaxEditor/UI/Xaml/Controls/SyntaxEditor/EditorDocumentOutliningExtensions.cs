using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the outlining members of an <see cref="IEditorDocument"/>, which the UI-free text library cannot declare;
	/// they are kept in the document's properties.
	/// </summary>
	public static class EditorDocumentOutliningExtensions {

		/// <summary>
		/// The property key of the document's outlining manager.
		/// </summary>
		private static readonly object OutliningManagerKey = typeof(IOutliningManager);

		/// <summary>
		/// The property key of the outlining modes the document allows.
		/// </summary>
		private static readonly object OutliningModeKey = typeof(OutliningMode);

		extension(IEditorDocument document) {

			/// <summary>
			/// Gets the outlining manager of the document, which is created on first use.
			/// </summary>
			/// <value>The <see cref="IOutliningManager"/>, or <c>null</c> for a <c>null</c> document.</value>
			public IOutliningManager OutliningManager {
				get {
					if (document == null)
						return null;
					return document.Properties.GetOrCreateSingleton<IOutliningManager>(OutliningManagerKey, () => new OutliningManager(document));
				}
			}

			/// <summary>
			/// Gets or sets the outlining modes the document allows; the manager's active mode follows a change.
			/// </summary>
			/// <value>A combination of <see cref="Outlining.OutliningMode"/> values; <see cref="Outlining.OutliningMode.Default"/> unless set.</value>
			public OutliningMode OutliningMode {
				get {
					OutliningMode mode;
					if ((document != null) && document.Properties.TryGetValue<OutliningMode>(OutliningModeKey, out mode))
						return mode;
					return Outlining.OutliningMode.Default;
				}
				set {
					lock (document.Properties)
						document.Properties[OutliningModeKey] = value;

					// An active mode the document no longer allows gives way to an allowed one
					OutliningManager manager = null;
					object existing;
					if (document.Properties.TryGetValue(OutliningManagerKey, out existing))
						manager = existing as OutliningManager;
					if (manager != null) {
						OutliningMode active = manager.ActiveMode;
						if ((active == Outlining.OutliningMode.None) || ((value & active) != active))
							manager.ActiveMode = value;
					}
				}
			}

		}

	}

}
