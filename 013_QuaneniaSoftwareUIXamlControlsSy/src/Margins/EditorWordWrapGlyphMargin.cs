using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Controls;
using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives;
using QuaneniaSoftware.UI.Xaml.Data;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins {
	
	/// <summary>
	///   Represents the glyph margin indicated that a wrapped line is being displayed.
	/// </summary>
	public class EditorWordWrapGlyphMargin : TextWordWrapGlyphMarginBase, IEditorViewMargin {

		/// <summary>
		///   Initializes a new instance of the <see cref="EditorWordWrapGlyphMargin"/> class.
		/// </summary>
		/// <param name="view">The associated <see cref="IEditorView"/>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view"/> is <see langword="null"/>.</exception>
		public EditorWordWrapGlyphMargin(IEditorView view)
			: base(view) {
			// The base constructor checks for null first, so this check never fires.
			if (view == null)
				throw new ArgumentNullException("view");

			// Inject the default style
			this.DefaultStyleKey = typeof(EditorWordWrapGlyphMargin);

			// The margin is display only and never takes keyboard focus.
			this.IsTabStop = false;

			// Visibility follows the editor's IsWordWrapGlyphMarginVisible one way; while hidden,
			// text area layouts skip redrawing.
			BindingOperations.SetBinding(
				this,
				UIElement.VisibilityProperty,
				CompatibilityHelper.CreateBinding(view.SyntaxEditor, "IsWordWrapGlyphMarginVisible", BindingMode.OneWay, new BooleanToVisibilityConverter())
			);
		}

		string IKeyedObject.Key {
			// This fixed key identifies the margin among the editor's keyed margins.
			get { return "Word-Wrap Glyph"; }
		}

		/// <summary>
		///   Gets the <see cref="Ordering"/> objects that relate to the type.  These are relative to the associated <see cref="IKeyedObjectCollectionProvider"/> or application.
		/// </summary>
		public virtual IEnumerable<Ordering> Orderings {
			// Null means no ordering is set relative to other margins.
			get { return null; }
		}

		/// <summary>
		///   Gets the <see cref="EditorViewMarginPlacement"/> of the margin.
		/// </summary>
		public virtual EditorViewMarginPlacement Placement {
			get { return EditorViewMarginPlacement.ScrollableRight; }
		}

	}
}
