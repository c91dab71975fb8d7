using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins;
using QuaneniaSoftware.UI.Xaml.Data;
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives
{
	/// <summary>
	/// Represents the glyph margin that renders <see cref="IEditorView"/> word wrap conditions.
	/// </summary>
	public class EditorWordWrapGlyphMargin : TextWordWrapGlyphMarginBase, IEditorViewMargin
	{
		/// <summary>
		/// Initializes a new instance of the <c>EditorWordWrapGlyphMargin</c> class.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> associated with the element.</param>
		public EditorWordWrapGlyphMargin(IEditorView view)
			: base(view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			DefaultStyleKey = typeof(EditorWordWrapGlyphMargin);
			IsTabStop = false;

			// Visibility follows IsWordWrapGlyphMarginVisible one way. A local Visibility
			// assignment would replace this binding, and while the margin is not Visible it is not
			// redrawn on text area layout.
			BindingOperations.SetBinding(
				this,
				VisibilityProperty,
				CompatibilityHelper.CreateBinding(view.SyntaxEditor, "IsWordWrapGlyphMarginVisible", BindingMode.OneWay, new BooleanToVisibilityConverter())
			);
		}

		string IKeyedObject.Key
		{
			// A fixed key that identifies this margin among the view's margins.
			get { return "Word-Wrap Glyph"; }
		}

		/// <summary>
		/// Gets the collection of positional <see cref="Ordering"/> constraints of this
		/// object. Collections that implement <see cref="IOrderable"/> or <see cref="ITaggedObject"/> should return
		/// <c>null</c> from this property and simply create positional <see cref="Ordering"/> constraints manually.
		/// </summary>
		public virtual IEnumerable<Ordering> Orderings
		{
			// Null means this margin declares no ordering constraints relative to other margins.
			get { return null; }
		}

		/// <summary>
		/// Gets the placement of the <see cref="IEditorViewMargin"/> area.
		/// </summary>
		public virtual EditorViewMarginPlacement Placement
		{
			// Places the margin in the scrollable area on the right.
			get { return EditorViewMarginPlacement.ScrollableRight; }
		}
	}
}
