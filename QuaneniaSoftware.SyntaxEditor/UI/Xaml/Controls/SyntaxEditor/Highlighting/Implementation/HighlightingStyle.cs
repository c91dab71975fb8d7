using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.Products.SyntaxEditor;
using QuaneniaSoftware.Text;
using System;
using System.ComponentModel;
using Windows.UI;
using Windows.UI.Xaml.Media;

using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.Implementation {
	/// <summary>
	/// Represents formatting options to apply to tag or line highlight classifications.
	/// </summary>
	public class HighlightingStyle : IHighlightingStyle, INotifyPropertyChanged {

		/// <summary>
		/// Border and underline styles at Default and a Rectangle corner style count as "not set"
		/// in UpdateHasDefaultFormatting.
		/// </summary>
		private HighlightingStyleLineStyle borderStyle = HighlightingStyleLineStyle.Default;
		private Brush background;
		private bool? backgroundSpansVirtualSpace;
		private bool? bold;
		private Brush borderBrush;
		private HighlightingStyleBorderCornerStyle borderCornerStyle = HighlightingStyleBorderCornerStyle.Rectangle;
		private string fontFamilyName;
		private double fontSize;
		private Brush foreground;
		/// <summary>
		/// The editable flags and Tag are not formatting, so they never affect
		/// HasDefaultFormatting. Border editing starts off; the others start on.
		/// </summary>
		private bool isBackgroundEditable = true;
		private bool isBoldEditable = true;
		private bool isBorderEditable = false;
		private bool isForegroundEditable = true;
		private bool isItalicEditable = true;
		private bool? italic;
		private HighlightingStyleLineStyle underlineStyle = HighlightingStyleLineStyle.Default;
		private object tag;

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="HighlightingStyle"/> class.
		/// </summary>
		public HighlightingStyle()
			: this(null, null, null, null, HighlightingStyleLineStyle.Default) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="HighlightingStyle"/> class.
		/// </summary>
		/// <param name="foreground">A <see cref="Brush"/> value indicating the foreground.</param>
		public HighlightingStyle(Brush foreground)
			: this(foreground, null, null, null, HighlightingStyleLineStyle.Default) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="HighlightingStyle"/> class.
		/// </summary>
		/// <param name="foreground">A <see cref="Brush"/> value indicating the foreground.</param>
		/// <param name="background">A <see cref="Brush"/> value indicating the background.</param>
		public HighlightingStyle(Brush foreground, Brush background)
			: this(foreground, background, null, null, HighlightingStyleLineStyle.Default) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="HighlightingStyle"/> class.
		/// </summary>
		/// <param name="foreground">A <see cref="Brush"/> value indicating the foreground.</param>
		/// <param name="background">A <see cref="Brush"/> value indicating the background.</param>
		/// <param name="bold">Indicates whether to display as bold.</param>
		/// <param name="italic">Indicates whether to display as italic.</param>
		/// <param name="underlineStyle">A <see cref="HighlightingStyleLineStyle"/> value indicating the underline style.</param>
		public HighlightingStyle(Brush foreground, Brush background, bool? bold, bool? italic, HighlightingStyleLineStyle underlineStyle) 
			: this(foreground, background, bold, italic, underlineStyle, null) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="HighlightingStyle"/> class.
		/// </summary>
		/// <param name="foreground">A <see cref="Brush"/> value indicating the foreground.</param>
		/// <param name="background">A <see cref="Brush"/> value indicating the background.</param>
		/// <param name="bold">Indicates whether to display as bold.</param>
		/// <param name="italic">Indicates whether to display as italic.</param>
		/// <param name="underlineStyle">A <see cref="HighlightingStyleLineStyle"/> value indicating the underline style.</param>
		/// <param name="backgroundSpansVirtualSpace">Indicates whether the background span to the view's virtual space region.</param>
		public HighlightingStyle(Brush foreground, Brush background, bool? bold, bool? italic, HighlightingStyleLineStyle underlineStyle, bool? backgroundSpansVirtualSpace) {
			// Foreground and Background go through their setters, but the other values are written
			// straight to fields. That is why the call below is needed once every field is
			// assigned.
			this.Foreground = foreground;
			this.Background = background;
			this.bold = bold;
			this.italic = italic;
			this.underlineStyle = underlineStyle;
			this.backgroundSpansVirtualSpace = backgroundSpansVirtualSpace;
			// Must run last, or a style built with only bold, italic, underline or virtual-space
			// values would still report default formatting.
			UpdateHasDefaultFormatting();
		}

		/// <summary>
		/// Returns a new <see cref="IHighlightingStyle"/> value containing the merged values of the specified styles.
		/// </summary>
		/// <param name="primaryStyle">An <see cref="IHighlightingStyle"/> that represents the preferred style.</param>
		/// <param name="baseStyle">An <see cref="IHighlightingStyle"/> that represents an underlying resolved style.</param>
		/// <returns>An <see cref="IHighlightingStyle"/> value containing the merged values of the specified styles.</returns>
		internal static IHighlightingStyle Merge(IHighlightingStyle primaryStyle, IHighlightingStyle baseStyle) {
			// Handle trivial cases
			if (baseStyle.HasDefaultFormatting)
				return primaryStyle;
			// The trivial cases return the passed-in instance itself, not a new style. The
			// editable flags and Tag of a default-formatted style are not carried over, since they
			// don't count toward HasDefaultFormatting.
			if (primaryStyle.HasDefaultFormatting)
				return baseStyle;

			// Merge brushes
			Brush mergedForeground = HighlightingStyle.MergeBrushes(primaryStyle.Foreground, baseStyle.Foreground);
			// Brushes may blend (see MergeBrushes). For the other values, primary wins when set
			// (non-null, a non-empty font name, or a size above zero), otherwise base applies.
			// Editable flags are ORed.
			Brush mergedBackground = HighlightingStyle.MergeBrushes(primaryStyle.Background, baseStyle.Background);

			// Create merged style
			HighlightingStyle resolvedStyle = new HighlightingStyle(mergedForeground, mergedBackground);

			// Handle backgroundSpansVirtualSpace
			if (primaryStyle.BackgroundSpansVirtualSpace != null)
				resolvedStyle.BackgroundSpansVirtualSpace = primaryStyle.BackgroundSpansVirtualSpace;
			else if (baseStyle.BackgroundSpansVirtualSpace != null)
				resolvedStyle.BackgroundSpansVirtualSpace = baseStyle.BackgroundSpansVirtualSpace;

			// Handle bold
			if (primaryStyle.Bold != null)
				resolvedStyle.Bold = primaryStyle.Bold;
			else if (baseStyle.Bold != null)
				resolvedStyle.Bold = baseStyle.Bold;

			// Handle fontFamilyName
			if (!string.IsNullOrEmpty(primaryStyle.FontFamilyName))
				resolvedStyle.FontFamilyName = primaryStyle.FontFamilyName;
			else if (!string.IsNullOrEmpty(baseStyle.FontFamilyName))
				resolvedStyle.FontFamilyName = baseStyle.FontFamilyName;

			// Handle fontSize
			if (primaryStyle.FontSize > 0)
				resolvedStyle.FontSize = primaryStyle.FontSize;
			else if (baseStyle.FontSize > 0)
				resolvedStyle.FontSize = baseStyle.FontSize;

			// Handle isBackgroundEditable
			resolvedStyle.IsBackgroundEditable = primaryStyle.IsBackgroundEditable || baseStyle.IsBackgroundEditable;

			// Handle isBoldEditable
			resolvedStyle.IsBoldEditable = primaryStyle.IsBoldEditable || baseStyle.IsBoldEditable;

			// Handle isForegroundEditable
			resolvedStyle.IsForegroundEditable = primaryStyle.IsForegroundEditable || baseStyle.IsForegroundEditable;

			// Handle isItalicEditable
			resolvedStyle.IsItalicEditable = primaryStyle.IsItalicEditable || baseStyle.IsItalicEditable;

			// Handle italic
			if (primaryStyle.Italic != null)
				resolvedStyle.Italic = primaryStyle.Italic;
			else if (baseStyle.Italic != null)
				resolvedStyle.Italic = baseStyle.Italic;

			// Handle underlineStyle
			HighlightingStyle primaryHighlightingStyle = primaryStyle as HighlightingStyle;
			HighlightingStyle baseHighlightingStyle = baseStyle as HighlightingStyle;
			if ((primaryHighlightingStyle != null) && (primaryHighlightingStyle.underlineStyle != HighlightingStyleLineStyle.Default))
				resolvedStyle.underlineStyle = primaryHighlightingStyle.underlineStyle;
			else if ((baseHighlightingStyle != null) && (baseHighlightingStyle.underlineStyle != HighlightingStyleLineStyle.Default))
				resolvedStyle.underlineStyle = baseHighlightingStyle.underlineStyle;
			resolvedStyle.UpdateHasDefaultFormatting();

			// Handle borders
			if (primaryStyle.BorderStyle == HighlightingStyleLineStyle.Default) {
				// Borders are taken as one whole set from a single style, never mixed field by
				// field. A primary style with a Default border style gives up its brush and corner
				// style to base.
				if (baseStyle.BorderStyle != HighlightingStyleLineStyle.Default) {
					// Use complete set of base border values
					resolvedStyle.BorderBrush = baseStyle.BorderBrush;
					resolvedStyle.BorderCornerStyle = baseStyle.BorderCornerStyle;
					resolvedStyle.BorderStyle = baseStyle.BorderStyle;
				}
			}
			else {
				// Use complete set of primary border values
				resolvedStyle.BorderBrush = primaryStyle.BorderBrush;
				resolvedStyle.BorderCornerStyle = primaryStyle.BorderCornerStyle;
				resolvedStyle.BorderStyle = primaryStyle.BorderStyle;
			}

			// Return resolved style
			return resolvedStyle;
		}

		/// <summary>
		/// Merges the two specified brushes.
		/// </summary>
		/// <param name="primaryBrush">A <see cref="Brush"/> representing the preferred brush.</param>
		/// <param name="baseBrush">A <see cref="Brush"/> representing the base (lower priority) brush.</param>
		/// <returns>A <see cref="Brush"/> representing the merge result.</returns>
		private static Brush MergeBrushes(Brush primaryBrush, Brush baseBrush) {
			// Handle null values
			if (primaryBrush == null)
				return baseBrush;
			// A null brush means "inherit", so the other brush is used unchanged.
			if (baseBrush == null)
				return primaryBrush;

			// Apply specific handling for mixing semi-transparent solid color brushes
			SolidColorBrush primarySolidColorBrush = primaryBrush as SolidColorBrush;
			// Blending happens only for a semi-transparent solid primary over a solid base. An
			// opaque primary, or any non-solid brush, simply wins.
			if (primarySolidColorBrush != null) {
				if (primarySolidColorBrush.Color.A < 255) {
					SolidColorBrush baseSolidColorBrush = baseBrush as SolidColorBrush;
					if (baseSolidColorBrush != null) {
						Color mixColor = HighlightingStyle.MixColors(primarySolidColorBrush.Color, baseSolidColorBrush.Color);
						// When the mix equals the primary color, the existing primary brush is
						// reused instead of creating a new one.
						if (primarySolidColorBrush.Color != mixColor)
							return CompatibilityHelper.CreateSolidColorBrush(mixColor);
					}
				}
			}

			// Return primary value
			return primaryBrush;
		}
	
		/// <summary>
		/// Mixes the two specified colors together.
		/// </summary>
		/// <param name="primaryColor">The color that will be more visible.</param>
		/// <param name="baseColor">The color that will serve as a backdrop.</param>
		/// <returns>The result of the mix.</returns>
		private static Color MixColors(Color primaryColor, Color baseColor) {
			// An opaque primary hides the base completely. A fully transparent primary leaves the
			// base unchanged.
			if (primaryColor.A == 255)
				return primaryColor;
			else if (primaryColor.A == 0)
				return baseColor;
			else if (primaryColor.A > 0) {
				// Mix the colors in an additive fashion; primaryColor is the alpha value that would blend with a backdrop that has the specified baseColor value
				double alphaAmount = (double)primaryColor.A / 255;
				// The base's visible weight is (1 - primary alpha) x base alpha. For a primary
				// A=128 over an opaque base: 127/255 x 1 ≈ 0.498.
				double baseAlphaAmount = ((double)(255 - primaryColor.A) / 255) * ((double)baseColor.A / 255);
				// This is the primary's share of the RGB mix. Continuing the example: 0.502 /
				// (0.502 + 0.498) ≈ 0.502. A fully transparent base gives 1, so the primary's RGB
				// is kept.
				double baseColorPercentage = alphaAmount / (alphaAmount + baseAlphaAmount);

				// Include the primary alpha value in an additive fashion
				byte newAlpha = baseColor.A;
				// Standard "over" alpha: base A + primary alpha x (255 - base A). Base A=100 with
				// primary A=128 gives 100 + 0.502 x 155 ≈ 177. An opaque base stays 255.
				if (newAlpha < 255)
					newAlpha = (byte)Math.Min(255, newAlpha + (alphaAmount * (255 - newAlpha)));

				// The byte casts truncate rather than round. Red A=128 over opaque blue gives
				// A=255, R≈128, G=0, B≈127.
				return Color.FromArgb(
					newAlpha,
					(byte)((primaryColor.R * baseColorPercentage) + (baseColor.R * (1 - baseColorPercentage))),
					(byte)((primaryColor.G * baseColorPercentage) + (baseColor.G * (1 - baseColorPercentage))),
					(byte)((primaryColor.B * baseColorPercentage) + (baseColor.B * (1 - baseColorPercentage))));
			}

			// Default to return primary value
			return primaryColor;
		}

		/// <summary>
		/// Updates the value of the <see cref="HasDefaultFormatting"/> property.
		/// </summary>
		private void UpdateHasDefaultFormatting() {
			// Every visual field must appear here, and its setter must call this. Otherwise
			// Merge's trivial cases would drop that field's value.
			this.HasDefaultFormatting = ((this.foreground == null) && (this.background == null) && (!this.bold.HasValue) && (this.fontFamilyName == null) && (this.fontSize <= 0) && (!this.italic.HasValue) &&
				(!this.backgroundSpansVirtualSpace.HasValue) && (this.borderBrush == null) && (this.borderCornerStyle == HighlightingStyleBorderCornerStyle.Rectangle) && 
				(this.borderStyle == HighlightingStyleLineStyle.Default) && (this.underlineStyle == HighlightingStyleLineStyle.Default));
		}

		/// <summary>
		/// Gets or sets the background <see cref="Brush"/>.
		/// </summary>
		/// <value>A <see cref="Brush"/> used as the background; a value of <c>null</c> indicates to inherit from the containing view.</value>
		public Brush Background {
			get { return this.background; }
			set {
				// Brushes compare by reference, so a new brush with the same color still counts as
				// a change and raises PropertyChanged.
				if (this.background != value) {
					this.background = value;
					UpdateHasDefaultFormatting();

					this.NotifyPropertyChanged("Background");
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the background should span the editor view's virtual space region.
		/// </summary>
		/// <value>Indicates whether the background should span the editor view's virtual space region.</value>
		public bool? BackgroundSpansVirtualSpace {
			get { return this.backgroundSpansVirtualSpace; }
			set {
				if (this.backgroundSpansVirtualSpace != value) {
					this.backgroundSpansVirtualSpace = value;
					UpdateHasDefaultFormatting();

					this.NotifyPropertyChanged("BackgroundSpansVirtualSpace");
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the text is bold.
		/// </summary>
		/// <value>Indicates whether the text is bold.</value>
		public bool? Bold {
			get { return this.bold; }
			set {
				// null and false differ here. Setting false over null is a change and makes the
				// style non-default.
				if (this.bold != value) {
					this.bold = value;
					UpdateHasDefaultFormatting();

					this.NotifyPropertyChanged("Bold");
				}
			}
		}

		/// <summary>
		/// Gets or sets the border <see cref="Brush"/>.
		/// </summary>
		/// <value>A <see cref="Brush"/> used as the border; a value of <c>null</c> indicates to inherit from the containing view.</value>
		public Brush BorderBrush {
			get { return this.borderBrush; }
			set {
				if (this.borderBrush != value) {
					this.borderBrush = value;
					UpdateHasDefaultFormatting();

					this.NotifyPropertyChanged("BorderBrush");
				}
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="HighlightingStyleBorderCornerStyle"/> indicating the corner style of the border.
		/// </summary>
		/// <value>A <see cref="HighlightingStyleBorderCornerStyle"/> indicating the corner style of the border.</value>
		public HighlightingStyleBorderCornerStyle BorderCornerStyle {
			get { return this.borderCornerStyle; }
			set {
				// Any corner style other than Rectangle makes the style non-default on its own.
				// Merge copies it only along with a non-Default border style.
				if (this.borderCornerStyle != value) {
					this.borderCornerStyle = value;
					UpdateHasDefaultFormatting();

					this.NotifyPropertyChanged("BorderCornerStyle");
				}
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="HighlightingStyleLineStyle"/> indicating the border style (use <see cref="HighlightingStyleLineStyle.Default"/> to reset).
		/// </summary>
		/// <value>A <see cref="HighlightingStyleLineStyle"/> indicating the border style (use <see cref="HighlightingStyleLineStyle.Default"/> to reset).</value>
		public HighlightingStyleLineStyle BorderStyle {
			get { return this.borderStyle; }
			set {
				if (this.borderStyle != value) {
					this.borderStyle = value;
					UpdateHasDefaultFormatting();

					this.NotifyPropertyChanged("BorderStyle");
				}
			}
		}

		/// <summary>
		/// Gets or sets the name of the font family.
		/// </summary>
		/// <value>The name of the font family.</value>
		public string FontFamilyName {
			get { return fontFamilyName; }
			set {
				// An empty name is not null, so it clears HasDefaultFormatting and sets
				// HasFontChange, while Merge treats it as unset.
				if (fontFamilyName != value) {
					fontFamilyName = value;
					UpdateHasDefaultFormatting();

					this.NotifyPropertyChanged("FontFamilyName");
				}
			}
		}

		/// <summary>
		/// Gets or sets the size of the font.
		/// </summary>
		/// <value>The size of the font.</value>
		public double FontSize {
			get { return fontSize; }
			set {
				// Zero or a negative size means "not set" in both Merge and HasDefaultFormatting.
				if (fontSize != value) {
					fontSize = value;
					UpdateHasDefaultFormatting();

					this.NotifyPropertyChanged("FontSize");
				}
			}
		}

		/// <summary>
		/// Gets or sets the foreground <see cref="Brush"/>.
		/// </summary>
		/// <value>A <see cref="Brush"/> used as the foreground.</value>
		public Brush Foreground {
			get { return this.foreground; }
			set {
				if (this.foreground != value) {
					this.foreground = value;
					UpdateHasDefaultFormatting();

					this.NotifyPropertyChanged("Foreground");
				}
			}
		}

		/// <summary>
		/// Gets whether the style has no formatting set on any of its properties.
		/// </summary>
		/// <value>Indicates whether the style has no formatting set on any of its properties.</value>
		public bool HasDefaultFormatting { get; private set; }

		/// <summary>
		/// Gets whether the style has a font change.
		/// </summary>
		/// <value>Indicates whether the style has a font change.</value>
		public bool HasFontChange {
			get { return ((this.FontFamilyName != null) || (this.FontSize > 0)); }
		}

		/// <summary>
		/// Gets or sets whether background styling can be edited by the user.
		/// </summary>
		/// <value>Indicates whether background styling can be edited by the user.</value>
		public bool IsBackgroundEditable {
			get { return this.isBackgroundEditable; }
			set {
				// The editable setters skip UpdateHasDefaultFormatting because these flags are not
				// formatting.
				if (this.isBackgroundEditable != value) {
					this.isBackgroundEditable = value;
					this.NotifyPropertyChanged("IsBackgroundEditable");
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the bold value can be edited by the user.
		/// </summary>
		/// <value>Indicates whether the bold value can be edited by the user.</value>
		public bool IsBoldEditable {
			get { return this.isBoldEditable; }
			set {
				if (this.isBoldEditable != value) {
					this.isBoldEditable = value;
					this.NotifyPropertyChanged("IsBoldEditable");
				}
			}
		}

		/// <summary>
		/// Gets or sets whether border styling can be edited by the user.
		/// </summary>
		/// <value>Indicates whether border styling can be edited by the user.</value>
		public bool IsBorderEditable {
			get { return this.isBorderEditable; }
			set {
				if (this.isBorderEditable != value) {
					this.isBorderEditable = value;
					this.NotifyPropertyChanged("IsBorderEditable");
				}
			}
		}

		/// <summary>
		/// Gets or sets whether foreground styling can be edited by the user.
		/// </summary>
		/// <value>Indicates whether foreground styling can be edited by the user.</value>
		public bool IsForegroundEditable {
			get { return this.isForegroundEditable; }
			set {
				if (this.isForegroundEditable != value) {
					this.isForegroundEditable = value;
					this.NotifyPropertyChanged("IsForegroundEditable");
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the italic value can be edited by the user.
		/// </summary>
		/// <value>Indicates whether the italic value can be edited by the user.</value>
		public bool IsItalicEditable {
			get { return this.isItalicEditable; }
			set {
				if (this.isItalicEditable != value) {
					this.isItalicEditable = value;
					this.NotifyPropertyChanged("IsItalicEditable");
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the text is italic.
		/// </summary>
		/// <value>Indicates whether the text is italic.</value>
		public bool? Italic {
			get { return this.italic; }
			set {
				if (this.italic != value) {
					this.italic = value;
					UpdateHasDefaultFormatting();


					this.NotifyPropertyChanged("Italic");
				}
			}
		}

		/// <summary>
		/// Notifies subscribers of a property change.
		/// </summary>
		/// <param name="name">The name of the property that changed.</param>
		protected void NotifyPropertyChanged(string name) {
			// Copying to a local keeps a handler removed between the null check and the call from
			// causing a null invocation.
			PropertyChangedEventHandler temp = PropertyChanged;
			if (temp != null)
				temp(this, new PropertyChangedEventArgs(name));
		}

		/// <summary>
		/// Gets or sets an arbitrary object value that can be used to store custom information about this item.
		/// </summary>
		/// <value>An arbitrary object value that can be used to store custom information about this item.</value>
		public object Tag {
			get { return this.tag; }
			set {
				// Object != compares references, so assigning an equal boxed value (such as the
				// same int) still raises a change each time.
				if (this.tag != value) {
					this.tag = value;

					this.NotifyPropertyChanged("Tag");
				}
			}
		}

		/// <summary>
		/// Returns a <see cref="String"/> describing this style and its foreground.
		/// </summary>
		/// <returns>A <see cref="String"/> describing this style and its foreground.</returns>
		public override string ToString() {
			// Only the foreground is described. A null foreground prints as inherited.
			return "HighlightingStyle[" + (this.Foreground != null ? this.Foreground.ToString() : "(inherit foreground)") + "]";
		}

	}
}
