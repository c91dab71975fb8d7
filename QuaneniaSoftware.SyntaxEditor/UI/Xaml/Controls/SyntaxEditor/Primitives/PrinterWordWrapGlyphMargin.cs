namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives
{
	using System;
	using System.Collections.Generic;
	using QuaneniaSoftware.Text.Utility;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins;

	/// <summary>
	/// Represents the UI for the word-wrap glyph margin within an <see cref="IPrinterView"/>.
	/// </summary>
	public class PrinterWordWrapGlyphMargin : TextWordWrapGlyphMarginBase, IPrinterViewMargin
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PrinterWordWrapGlyphMargin"/> class.
		/// </summary>
		/// <param name="view">An <see cref="IPrinterView"/> implementation to associate with this object.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view"/> is <see langword="null"/>.</exception>
		public PrinterWordWrapGlyphMargin(IPrinterView view) : base(view)
		{
			// This check runs after the base constructor has already received the view.
			if (view == null) throw new ArgumentNullException("view");
			
			this.DefaultStyleKey = typeof(PrinterWordWrapGlyphMargin);

			// The margin is collapsed only when the print settings exist and turn the glyphs off.
			if ((view.SyntaxEditor != null) && (view.SyntaxEditor.PrintSettings != null) && (!view.SyntaxEditor.PrintSettings.IsWordWrapGlyphMarginVisible))
			{
				this.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
			}
		}

		#region IKeyedObject Interface Implementation
		
		/// <summary>
		/// Gets the key for the object.
		/// </summary>
		/// <value>The key for the object.</value>
		string IKeyedObject.Key
		{
			// This is a fixed key that identifies this margin within the printer view.
			get { return "Word-Wrap Glyph"; }
		}
		
		#endregion

		#region IOrderable Interface Implementation
		
		/// <summary>
		/// Gets the <see cref="Ordering"/> instances that identify the default positioning behavior of the object.
		/// </summary>
		/// <value>An <see cref="IEnumerable{T}"/> containing the <see cref="Ordering"/> instances that identify the default positioning behavior of the object.</value>
		public virtual IEnumerable<Ordering> Orderings
		{
			// Null means no ordering hints are provided.
			get { return null; }
		}
		
		#endregion

		#region IPrinterViewMargin Interface Implementation
		
		/// <summary>
		/// Gets the placement of the margin relative to the <see cref="IPrinterView"/>.
		/// </summary>
		/// <value>A <see cref="PrinterViewMarginPlacement"/> value representing the placement of the margin relative to the <see cref="IPrinterView"/>.</value>
		public virtual PrinterViewMarginPlacement Placement
		{
			// Wrap glyphs are placed to the right of the page content.
			get { return PrinterViewMarginPlacement.Right; }
		}
		
		#endregion
	}
}
