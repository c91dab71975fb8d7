namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives
{
	using System;
	using System.Collections.Generic;
	using QuaneniaSoftware.Compatibility;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using QuaneniaSoftware.Text.Utility;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins;

	/// <summary>
	/// Represents the UI for the page number margin within a <see cref="IPrinterView"/>.
	/// </summary>
	public class PrinterPageNumberMargin : Control, IPrinterViewMargin
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PrinterPageNumberMargin"/> class.
		/// </summary>
		/// <param name="view">An <see cref="IPrinterView"/> implementation to associate with this object.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view"/> is <see langword="null"/>.</exception>
		public PrinterPageNumberMargin(IPrinterView view)
		{
			// The view must not be null, because PageNumber is read from it unconditionally.
			if (view == null) throw new ArgumentNullException("view");
			
			this.DefaultStyleKey = typeof(PrinterPageNumberMargin);
			// The template binds against the page number through DataContext, and it is captured
			// once when the margin is created.
			this.DataContext = view.PageNumber;
			// The margin is hidden only when the settings exist and turn it off. When settings are
			// missing, it is shown.
			if ((view.SyntaxEditor != null) && (view.SyntaxEditor.PrintSettings != null) && (!view.SyntaxEditor.PrintSettings.IsPageNumberMarginVisible))
			{
				this.Visibility = Visibility.Collapsed;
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
			get { return "Page Number"; }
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
			// The page number is placed below the page content.
			get { return PrinterViewMarginPlacement.Bottom; }
		}
		
		/// <summary>
		/// Gets the element that represents the margin object.
		/// </summary>
		/// <value>A <see cref="FrameworkElement"/> object representing a visual element.</value>
		public FrameworkElement VisualElement
		{
			get { return this; }
		}
		
		#endregion
	}
}
