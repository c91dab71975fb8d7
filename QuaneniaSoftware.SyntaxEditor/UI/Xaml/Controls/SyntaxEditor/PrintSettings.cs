using System;
using System.Collections.Generic;
using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.Implementation;
using Windows.Foundation;
using Windows.Graphics.Printing;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Printing;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {
	/// <summary>
	/// Controls the way the <see cref="SyntaxEditor"/> is printed.
	/// </summary>
	public class PrintSettings : IPrintSettings {

		//==========================================================
		// Private Members
		//==========================================================
		private string documentTitle;
		private IHighlightingStyleRegistry highlightingStyleRegistry;
		private bool isDocumentTitleMarginVisible = true;
		private bool isLineNumberMarginVisible;
		private bool isPageNumberMarginVisible = true;
		private bool isSyntaxHighlightingEnabled = true;
		private bool isWhitespaceVisible;
		private bool isWordWrapGlyphMarginVisible = true;
		private IPrinterViewMarginFactoryCollection viewMarginFactories;

		//==========================================================
		// Constructor
		//==========================================================

		/// <summary>
		/// Initializes a new instance of the <see cref="PrintSettings"/> class.
		/// </summary>
		public PrintSettings() {
			// A new settings object starts with the default margin factory, so printed views get
			// the default margins unless the collection is changed.
			viewMarginFactories = new PrinterViewMarginFactoryCollection();
			viewMarginFactories.Add(new DefaultPrinterViewMarginFactory());
		}

		/// <summary>
		/// Creates a highlighting style registry that maps every classification to a brush that resolves to shades of gray.
		/// </summary>
		private static IHighlightingStyleRegistry CreateGrayscaleHighlightingStyleRegistry() {
			HighlightingStyleRegistry result = new HighlightingStyleRegistry();
			// Only these three classifications are registered. Plain text is black, and line
			// numbers and whitespace are mid-gray (128, 128, 128).
			result.Register(DisplayItemClassificationTypes.PlainText, new HighlightingStyle(CompatibilityHelper.CreateSolidColorBrush(global::Windows.UI.Color.FromArgb(255, 0, 0, 0))));
			result.Register(DisplayItemClassificationTypes.LineNumbers, new HighlightingStyle(CompatibilityHelper.CreateSolidColorBrush(global::Windows.UI.Color.FromArgb(255, 128, 128, 128))));
			result.Register(DisplayItemClassificationTypes.VisibleWhitespace, new HighlightingStyle(CompatibilityHelper.CreateSolidColorBrush(global::Windows.UI.Color.FromArgb(255, 128, 128, 128))));
			return result;
		}

		/// <summary>
		/// Starts a synchronous (blocking) print operation.
		/// </summary>
		/// <param name="syntaxEditor">The <see cref="SyntaxEditor"/> to print.</param>
		/// <returns>true if the print operation succeeded; otherwise, false.</returns>
		internal static Boolean Print(SyntaxEditor syntaxEditor) {
			// Validate the parameters
			if (syntaxEditor == null) throw new ArgumentNullException("syntaxEditor");

			// Check whether the syntax editor has a settings object
			if (syntaxEditor.PrintSettings == null) return false;

			// Resolve the document title
			String documentTitle = null;
			if ((syntaxEditor.Document?.FileName == null)) {
				documentTitle = syntaxEditor.PrintSettings.DocumentTitle;
			}

			return true;
		}

		/// <summary>
		/// Creates a new instance of the <see cref="PrintDocument"/> class.
		/// </summary>
		/// <param name="syntaxEditor">The <see cref="SyntaxEditor"/> to print.</param>
		/// <returns>A new <see cref="PrintDocument"/>.</returns>
		public PrintDocument CreatePrintDocument(SyntaxEditor syntaxEditor) {
			// Validate the parameters
			if (syntaxEditor == null) throw new ArgumentNullException("syntaxEditor");

			PrintDocument printDocument = new PrintDocument();
			Panel printHost = syntaxEditor.PrintHost;
			// All three handlers below share this one pages list. The lock on printDocument guards
			// it.
			List<FrameworkElement> pages = new List<FrameworkElement>();

			// Handle the Paginate event
			printDocument.Paginate += new PaginateEventHandler((sender, e) => {
				// Paginate rebuilds the pages while the other handlers read them. Locking the same
				// printDocument keeps them from seeing a half-built list.
				lock (printDocument) {
					// Resolve the highlighting style registry
					IHighlightingStyleRegistry highlightingStyleRegistry;
					// With highlighting off, a new grayscale registry is built on every
					// pagination. Otherwise a registry set on these settings takes precedence over
					// the editor's resolved one.
					if (!this.isSyntaxHighlightingEnabled) 
						highlightingStyleRegistry = PrintSettings.CreateGrayscaleHighlightingStyleRegistry();
					else
						highlightingStyleRegistry = this.highlightingStyleRegistry ?? syntaxEditor.HighlightingStyleRegistryResolved;

					// Invalidate the rendering cache assets to start fresh again
					syntaxEditor.RenderingCache.InvalidateAssets();

					// Calculate the page settings
					int numberOfPagesToPrint = Int32.MaxValue;
					// Every page is laid out with the description of the current preview page.
					PrintPageDescription pageDescription = e.PrintTaskOptions.GetPageDescription((uint)e.CurrentPreviewPageNumber);
					// The padding is the larger of the non-imageable width and 6% of the page,
					// rounded up. For a width of 816 and an imageable width of 768, that is
					// max(48, 48.96), which rounds up to 49.
					double horizontalPadding = Math.Ceiling(Math.Max(pageDescription.PageSize.Width - pageDescription.ImageableRect.Width, pageDescription.PageSize.Width * 0.06));
					double verticalPadding = Math.Ceiling(Math.Max(pageDescription.PageSize.Height - pageDescription.ImageableRect.Height, pageDescription.PageSize.Height * 0.06));
					Size viewPageSize = new Size(pageDescription.PageSize.Width - horizontalPadding, pageDescription.PageSize.Height - verticalPadding);
					// The padding is split evenly and rounded up, so 49 gives 25 per side and
					// leaves 766 of the border for the view.
					Thickness viewPadding = new Thickness(Math.Ceiling(horizontalPadding / 2), Math.Ceiling(verticalPadding / 2), Math.Ceiling(horizontalPadding / 2), Math.Ceiling(verticalPadding / 2));

					// Paginate can be raised again when the options change, so pages and host
					// children from an earlier pass are discarded first.
					pages.Clear();
					if (printHost != null) printHost.Children.Clear();

					// offset is where the next page starts. The first page starts at 0.
					int offset = 0;
					ITextSnapshot snapshot = syntaxEditor.Document.CurrentSnapshot;
					do {
						// Open the view
						PrinterView view = new PrinterView(syntaxEditor, snapshot, pages.Count + 1, highlightingStyleRegistry);
						// Each page starts at the end offset, including the line terminator, of
						// the previous page's last visible line.
						view.FirstVisiblePosition = view.OffsetToPosition(offset);

						// Create a border that represents the page
						Border border = new Border { Child = view, Padding = viewPadding, Width = pageDescription.PageSize.Width, Height = pageDescription.PageSize.Height };

						// Layout the view
						if (printHost != null) printHost.Children.Add(border);
						// This forces measure and arrange so that VisibleViewLines is filled
						// before it is checked.
						border.UpdateLayout();

						// Raise the ViewOpened event
						syntaxEditor.RaiseViewOpenedEvent(view);

						// Close the view if nothing was rendered
						if (view.VisibleViewLines.Count == 0) {
							// A page with no visible lines ends pagination and is not kept. If it
							// is the first page, no pages exist and no final count is set.
							view.Close();
							break;
						}
						else {
							// Add this page
							pages.Add(border);

							// Remove the border from the UI tree
							if (printHost != null && printHost.Children.Contains(border)) printHost.Children.Remove(border);
						}

						// Update the preview page count
						printDocument.SetPreviewPageCount(Math.Min(numberOfPagesToPrint, pages.Count), PreviewPageCountType.Intermediate);

						// Move to the next page
						Int32 newOffset = view.VisibleViewLines[view.VisibleViewLines.Count - 1].EndOffsetIncludingLineTerminator;
						// If the last visible line doesn't end past the current offset, no
						// progress was made. Stopping here prevents an endless loop.
						if (newOffset <= offset) break;
						offset = newOffset;
					} while (offset < snapshot.Length);

					// Update the preview page count to indicate 'final'
					if (pages.Count > 0) printDocument.SetPreviewPageCount(Math.Min(numberOfPagesToPrint, pages.Count), PreviewPageCountType.Final);
				}
			});

			// Handle the GetPreviewPage event
			printDocument.GetPreviewPage += async (sender, e) => {
				// The print system may raise this event off the UI thread, so page access runs on
				// the editor's dispatcher.
				await syntaxEditor.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, new DispatchedHandler(() => {
					lock (printDocument) {
						// PageNumber is 1-based. A request past the pages built so far is ignored.
						if (e.PageNumber - 1 < pages.Count) printDocument.SetPreviewPage(e.PageNumber, pages[e.PageNumber - 1]);
					}
				}));
			};

			// Handle the AddPages event
			printDocument.AddPages += async (sender, e) => {
				await syntaxEditor.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, new DispatchedHandler(() => {
					lock (printDocument) {
						// Every page must be added before AddPagesComplete is called.
						foreach (FrameworkElement page in pages) printDocument.AddPage(page);
						printDocument.AddPagesComplete();
						// Once the pages are handed to the print document, the host no longer
						// needs to hold them.
						if (printHost != null) printHost.Children.Clear();
					}
				}));
			};

			return printDocument;
		}

		/// <summary>
		/// Gets or sets the title of the print job for the document.  This property is null by default.
		/// </summary>
		/// <value>The title of the print job for the document.</value>
		/// <language>All</language>
		/// <overloads>
		/// Gets or sets the title of the print job for the document.  This property is null by default.
		/// </overloads>
		/// <version version="2.0">Added a non-nullable version of the property.</version>
		public String DocumentTitle {
			get { return documentTitle; }
			set { documentTitle = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="IHighlightingStyleRegistry"/> to use when printing.
		/// </summary>
		/// <value>The <see cref="IHighlightingStyleRegistry"/> to use when printing.  When not set, the <see cref="SyntaxEditor"/> uses the <see cref="SyntaxEditor.HighlightingStyleRegistry"/> value.</value>
		/// <language>All</language>
		public IHighlightingStyleRegistry HighlightingStyleRegistry {
			get { return highlightingStyleRegistry; }
			set { highlightingStyleRegistry = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the document title margin is visible.  This property is true by default.
		/// </summary>
		/// <value>A value indicating whether the document title margin is visible.</value>
		/// <language>All</language>
		/// <version version="2.0">Added as a top header margin.</version>
		public Boolean IsDocumentTitleMarginVisible {
			get { return isDocumentTitleMarginVisible; }
			set { isDocumentTitleMarginVisible = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the line number margin is visible.  This property is false by default.
		/// </summary>
		/// <value>A value indicating whether the line number margin is visible.</value>
		/// <language>All</language>
		/// <version version="2.0">Added as a leading margin.</version>
		public Boolean IsLineNumberMarginVisible {
			get { return isLineNumberMarginVisible; }
			set { isLineNumberMarginVisible = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the page number margin is visible.  This property is true by default.
		/// </summary>
		/// <value>A value indicating whether the page number margin is visible.</value>
		/// <language>All</language>
		/// <version version="2.0">Added as a bottom header margin.</version>
		public Boolean IsPageNumberMarginVisible {
			get { return isPageNumberMarginVisible; }
			set { isPageNumberMarginVisible = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether syntax highlighting is enabled.  This property is true by default.
		/// </summary>
		/// <value>A value indicating whether syntax highlighting is enabled.</value>
		/// <language>All</language>
		public Boolean IsSyntaxHighlightingEnabled {
			get { return isSyntaxHighlightingEnabled; }
			set { isSyntaxHighlightingEnabled = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether whitespace is visible.  This property is false by default.
		/// </summary>
		/// <value>A value indicating whether whitespace is visible.</value>
		/// <language>All</language>
		/// <version version="2.0">Added as a shortcut membe rthat works with the VisibleWhitespace display element classification.</version>
		public Boolean IsWhitespaceVisible {
			get { return isWhitespaceVisible; }
			set { isWhitespaceVisible = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the word wrap glyph margin is visible.  This property is true by default.
		/// </summary>
		/// <value>A value indicating whether the word wrap glyph margin is visible.</value>
		/// <language>All</language>
		/// <version version="2.0">Added as a shortcut membe rthat works with the LineTerminator and WordWrapGlyph display element classifications.</version>
		public Boolean IsWordWrapGlyphMarginVisible {
			get { return isWordWrapGlyphMarginVisible; }
			set { isWordWrapGlyphMarginVisible = value; }
		}

		/// <summary>
		/// Gets a collection of <see cref="IPrinterViewMarginFactory"/> objects used to create margins for a printer view.
		/// </summary>
		/// <value>A collection of <see cref="IPrinterViewMarginFactory"/> objects used to create margins for a printer view.</value>
		/// <language>All</language>
		public IPrinterViewMarginFactoryCollection ViewMarginFactories {
			get { return viewMarginFactories; }
		}
	}
}
