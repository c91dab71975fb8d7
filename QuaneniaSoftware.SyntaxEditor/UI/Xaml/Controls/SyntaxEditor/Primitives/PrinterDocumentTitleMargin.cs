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
	/// Represents the UI for the document title margin within a <see cref="IPrinterView"/>.
	/// </summary>
	public class PrinterDocumentTitleMargin : Control, IPrinterViewMargin
	{
		/// <summary>Identifies the DocumentTitle dependency property.</summary>
		public static readonly DependencyProperty DocumentTitleProperty = DependencyProperty.Register("DocumentTitle", typeof(string), typeof(PrinterDocumentTitleMargin), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Initializes a new instance of the <see cref="PrinterDocumentTitleMargin"/> class.
		/// </summary>
		/// <param name="view">An <see cref="IPrinterView"/> implementation to associate with this object.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view"/> is <see langword="null"/>.</exception>
		public PrinterDocumentTitleMargin(IPrinterView view)
		{
			// The check runs before the view is read below.
			if (view == null) throw new ArgumentNullException("view");
			
			this.DefaultStyleKey = typeof(PrinterDocumentTitleMargin);
			
			// When the editor or its PrintSettings is missing, the title stays unset and the
			// margin stays visible.
			if ((view.SyntaxEditor != null) && (view.SyntaxEditor.PrintSettings != null))
			{
				// The title is copied once at construction, so later changes to PrintSettings are
				// not picked up.
				this.DocumentTitle = view.SyntaxEditor.PrintSettings.DocumentTitle;
				// The margin is collapsed when it is turned off or when there is no title text, so
				// a blank header never takes up space.
				if (!view.SyntaxEditor.PrintSettings.IsDocumentTitleMarginVisible || string.IsNullOrEmpty(this.DocumentTitle))
				{
					this.Visibility = Visibility.Collapsed;
				}
			}
		}

		#region IKeyedObject Interface Implementation
		
		/// <summary>
		/// Gets the key for the object.
		/// </summary>
		/// <value>The key for the object.</value>
		string IKeyedObject.Key
		{
			// This key is fixed and identifies the margin among the printer view's margins.
			get { return "Document Title"; }
		}
		
		#endregion

		#region IOrderable Interface Implementation
		
		/// <summary>
		/// Gets the <see cref="Ordering"/> instances that identify the default positioning behavior of the object.
		/// </summary>
		/// <value>An <see cref="IEnumerable{T}"/> containing the <see cref="Ordering"/> instances that identify the default positioning behavior of the object.</value>
		public virtual IEnumerable<Ordering> Orderings
		{
			// Null means this margin supplies no ordering hints.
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
			// The title is placed above the page content.
			get { return PrinterViewMarginPlacement.Top; }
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

		/// <summary>
		/// Gets or sets the document title.
		/// </summary>
		/// <value>The document title.</value>
		public string DocumentTitle
		{
			get { return (string)this.GetValue(DocumentTitleProperty); }
			set { this.SetValue(DocumentTitleProperty, value); }
		}
	}
}
