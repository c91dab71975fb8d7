namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives
{
	using System.Collections.Generic;
	using QuaneniaSoftware.Text.Utility;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins;

	/// <summary>
	/// Represents the UI for the line number margin within a <see cref="IPrinterView"/>.
	/// </summary>
	public class PrinterLineNumberMargin : TextLineNumberMarginBase, IPrinterViewMargin
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PrinterLineNumberMargin"/> class.
		/// </summary>
		/// <param name="view">An <see cref="IPrinterView"/> implementation to associate with this object.</param>
		public PrinterLineNumberMargin(IPrinterView view) : base(view)
		{
			// There is no null check on view before the base call, which receives it first. The
			// null tests below only guard the visibility lookup.
			this.DefaultStyleKey = typeof(PrinterLineNumberMargin);

			// Visibility is decided once, from the print settings at construction. Without
			// settings the margin stays visible.
			if ((view != null) && (view.SyntaxEditor != null) && (view.SyntaxEditor.PrintSettings != null) && (!view.SyntaxEditor.PrintSettings.IsLineNumberMarginVisible))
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
			get { return "Line Number"; }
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
			// Line numbers are placed to the left of the page content.
			get { return PrinterViewMarginPlacement.Left; }
		}
		
		#endregion
	}
}
