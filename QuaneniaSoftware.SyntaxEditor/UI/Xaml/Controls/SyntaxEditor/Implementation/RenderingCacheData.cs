namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using Windows.UI;
	using Windows.UI.Text;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Media;
	using Compatibility;
	using UI.Xaml.Controls.SyntaxEditor.Highlighting;
	using UI.Xaml.Controls.SyntaxEditor.Implementation;
	using UI.Xaml.Controls.SyntaxEditor.TextFormatting;
	using UI.Xaml.Media;

	/// <summary>
	/// Centralizes the caching of rendering-related data for a <see cref="SyntaxEditor"/>.
	/// </summary>
	internal class RenderingCacheData {

		/// <summary>
		/// Style and default font sizes are multiplied by this ratio, while sizes read from the
		/// editor's own properties are not. For example, the default size of 11 becomes
		/// Math.Round(11 * 1.3333) = 15.
		/// </summary>
		private const double StandardFontSizeConversionRatio = 1.3333333333333333d;
		private QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting.TextFormattingRunProperties defaultTextRunProperties;
		private bool isAssetCacheValid;
		private bool isDefaultTextRunPropertiesCacheValid;
		private bool isTextRunPropertiesCacheValid;
		private Dictionary<IHighlightingStyle, TextFormattingRunProperties> textRunPropCache = new Dictionary<IHighlightingStyle, TextFormattingRunProperties>();
		private KeyValuePair<IHighlightingStyle, TextFormattingRunProperties> previousTextRunProp1;
		private KeyValuePair<IHighlightingStyle, TextFormattingRunProperties> previousTextRunProp2;
		private int version = 1;
		private static string defaultFontFamilyName;

		/// <summary>
		/// Clears the text run properties cache.
		/// </summary>
		private void ClearTextRunPropertiesCache() {
			textRunPropCache.Clear();
			previousTextRunProp1 = new KeyValuePair<IHighlightingStyle, TextFormattingRunProperties>();
			previousTextRunProp2 = new KeyValuePair<IHighlightingStyle, TextFormattingRunProperties>();
		}

		/// <summary>
		/// Gets the current caret brush, which may be <see langword="null"/>.
		/// </summary>
		public Brush CaretBrush { get; private set; }

		/// <summary>
		/// Gets the current line background brush, which may be <see langword="null"/>.
		/// </summary>
		public Brush CurrentLineBackground { get; private set; }

		/// <summary>
		/// Gets the current line border brush, which may be <see langword="null"/>.
		/// </summary>
		public Brush CurrentLineBorderBrush { get; private set; }

		/// <summary>
		/// Gets the default background brush for the current line.
		/// </summary>
		protected virtual Brush DefaultCurrentLineBackground {
			get { return null; }
		}

		/// <summary>
		/// Gets the default caret brush.
		/// </summary>
		protected virtual Brush DefaultCaretBrush {
			get {
				// Light backgrounds get a dark translucent caret and dark backgrounds a light one.
				// Non-solid or null backgrounds count as light.
				if (IsBackgroundLight(PlainTextBackground)) return CompatibilityHelper.CreateSolidColorBrush(Color.FromArgb(192, 0, 0, 0));
				return CompatibilityHelper.CreateSolidColorBrush(Color.FromArgb(192, 255, 255, 255));
			}
		}

		/// <summary>
		/// Gets the default current line border brush.
		/// </summary>
		protected virtual Brush DefaultCurrentLineBorderBrush {
			get { return CompatibilityHelper.CreateSolidColorBrush(Color.FromArgb(48, 160, 160, 160)); }
		}

		/// <summary>
		/// Gets the default background brush for the indentation guides.
		/// </summary>
		protected virtual Brush DefaultIndentationGuideBackground {
			get { return CompatibilityHelper.CreateSolidColorBrush(Color.FromArgb(48, 192, 192, 192)); }
		}

		/// <summary>
		/// Gets the default background brush for the indicator margin.
		/// </summary>
		protected virtual Brush DefaultIndicatorMarginBackground {
			get { return null; }
		}

		/// <summary>
		/// Gets the default background brush for the line number margin.
		/// </summary>
		protected virtual Brush DefaultLineNumberMarginBackground {
			get { return null; }
		}

		/// <summary>
		/// Gets the default foreground brush for the line number margin.
		/// </summary>
		protected virtual Brush DefaultLineNumberMarginForeground {
			get { return CompatibilityHelper.CreateSolidColorBrush(Color.FromArgb(255, 43, 145, 175)); }
		}

		/// <summary>
		/// Gets the default background brush for the plain text.
		/// </summary>
		protected virtual Brush DefaultPlainTextBackground {
			get { return null; }
		}

		/// <summary>
		/// Gets the default font family name for the plain text.
		/// </summary>
		protected virtual string DefaultPlainTextFontFamilyName {
			get {
				// The name is cached in a static field, so it is shared by all instances. It is
				// fetched again while it is null or empty.
				if (String.IsNullOrEmpty(defaultFontFamilyName))
					defaultFontFamilyName = SyntaxEditor.GetDefaultFontFamilyName();
				return defaultFontFamilyName;
			}
		}

		/// <summary>
		/// Gets the default font size for the plain text.
		/// </summary>
		protected virtual double DefaultPlainTextFontSize {
			get { return 11d; }
		}

		/// <summary>
		/// Gets the default foreground brush for the plain text.
		/// </summary>
		protected virtual Brush DefaultPlainTextForeground {
			get { return CompatibilityHelper.CreateSolidColorBrush(Color.FromArgb(240, 0, 0, 0)); }
		}

		/// <summary>
		/// Gets the default background brush for the ruler margin.
		/// </summary>
		protected virtual Brush DefaultRulerMarginBackground {
			get { return null; }
		}

		/// <summary>
		/// Gets the default foreground brush for the ruler margin.
		/// </summary>
		protected virtual Brush DefaultRulerMarginForeground {
			get { return null; }
		}

		/// <summary>
		/// Gets the default background brush for active selections.
		/// </summary>
		protected virtual Brush DefaultSelectionBackgroundActive {
			get {
				// Dark backgrounds get a higher alpha, 72 instead of 51, so the selection stays
				// visible.
				if (IsBackgroundLight(PlainTextBackground)) return CompatibilityHelper.CreateSolidColorBrush(Color.FromArgb(51, 51, 153, 255));
				return CompatibilityHelper.CreateSolidColorBrush(Color.FromArgb(72, 51, 153, 255));
			}
		}

		/// <summary>
		/// Gets the default background brush for inactive selections.
		/// </summary>
		protected virtual Brush DefaultSelectionBackgroundInactive {
			get {
				if (IsBackgroundLight(PlainTextBackground)) return CompatibilityHelper.CreateSolidColorBrush(Color.FromArgb(30, 51, 153, 255));
				return CompatibilityHelper.CreateSolidColorBrush(Color.FromArgb(56, 51, 153, 255));
			}
		}

		/// <summary>
		/// Gets the default foreground brush for visible whitespace.
		/// </summary>
		protected virtual Brush DefaultVisibleWhitespaceForeground {
			get { return CompatibilityHelper.CreateSolidColorBrush(Color.FromArgb(255, 43, 145, 175)); }
		}

		/// <summary>
		/// Gets the default text run properties.
		/// </summary>
		public TextFormattingRunProperties DefaultTextRunProperties {
			get { return defaultTextRunProperties; }
		}

		/// <summary>
		/// Gets the background brush for the delimiter matching.
		/// </summary>
		public Brush DelimiterMatchingBackground { get; private set; }

		/// <summary>
		/// Gets the background brush for the indentation guides.
		/// </summary>
		public Brush IndentationGuideBackground { get; private set; }

		/// <summary>
		/// Gets the background brush for the indicator margin.
		/// </summary>
		public Brush IndicatorMarginBackground { get; private set; }

		/// <summary>
		/// Gets the background brush for the line number margin.
		/// </summary>
		public Brush LineNumberMarginBackground { get; private set; }

		/// <summary>
		/// Gets the font family for the line number margin.
		/// </summary>
		public FontFamily LineNumberMarginFontFamily { get; private set; }

		/// <summary>
		/// Gets the font size for the line number margin.
		/// </summary>
		public double LineNumberMarginFontSize { get; private set; }

		/// <summary>
		/// Gets the foreground brush for the line number margin.
		/// </summary>
		public Brush LineNumberMarginForeground { get; private set; }

		/// <summary>
		/// Gets the background brush for the outlining margin.
		/// </summary>
		public Brush OutliningMarginBackground { get; private set; }

		/// <summary>
		/// Gets the background brush for the plain text.
		/// </summary>
		public Brush PlainTextBackground { get; private set; }

		/// <summary>
		/// Gets the font family for the plain text.
		/// </summary>
		public FontFamily PlainTextFontFamily { get; private set; }

		/// <summary>
		/// Gets the font size for the plain text.
		/// </summary>
		public double PlainTextFontSize { get; private set; }

		/// <summary>
		/// Gets the foreground brush for the plain text.
		/// </summary>
		public Brush PlainTextForeground { get; private set; }

		/// <summary>
		/// Gets the background brush for the ruler margin.
		/// </summary>
		public Brush RulerMarginBackground { get; private set; }

		/// <summary>
		/// Gets the foreground brush for the ruler margin.
		/// </summary>
		public Brush RulerMarginForeground { get; private set; }

		/// <summary>
		/// Gets the background brush for active selections.
		/// </summary>
		public Brush SelectionBackgroundActive { get; private set; }

		/// <summary>
		/// Gets the background brush for inactive selections.
		/// </summary>
		public Brush SelectionBackgroundInactive { get; private set; }

		/// <summary>
		/// Gets the background brush for the selection margin.
		/// </summary>
		public Brush SelectionMarginBackground { get; private set; }

		/// <summary>
		/// Gets the foreground brush for visible whitespace.
		/// </summary>
		public Brush VisibleWhitespaceForeground { get; private set; }

		/// <summary>
		/// Gets the background glyph margin brush for word wrapping.
		/// </summary>
		public Brush WordWrapGlyphMarginBackground { get; private set; }

		/// <summary>
		/// Gets the foreground glyph margin brush for word wrapping.
		/// </summary>
		public Brush WordWrapGlyphMarginForeground { get; private set; }

		/// <summary>
		/// Ensures the cache is valid.
		/// </summary>
		/// <param name="view">The <see cref="ITextView"/> using this cache.</param>
		public virtual void EnsureValid(ITextView view) {
			EnsureValidCore(view, true);
		}

		/// <summary>
		/// Ensures the cache is valid.
		/// </summary>
		/// <param name="view">The <see cref="ITextView"/> using this cache.</param>
		/// <param name="useSyntaxEditorProperties">
		/// <see langword="true"/> if <see cref="SyntaxEditor"/> properties should be used; otherwise, <see langword="false"/>.  This should only be <see langword="false"/> when subclassing.
		/// </param>
		[SuppressMessage("Microsoft.Performance", "CA1809:AvoidExcessiveLocals")]
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected void EnsureValidCore(ITextView view, bool useSyntaxEditorProperties) {
			// When useSyntaxEditorProperties is false, the editor's local and inherited values are
			// skipped. Only highlighting styles and defaults are then used for assets.
			SyntaxEditor syntaxEditor = (useSyntaxEditorProperties ? view.SyntaxEditor : null);

			// The flag is set before any resolution work, so nothing else in this block needs to
			// clear or restore it.
			if (!isAssetCacheValid) {
				isAssetCacheValid = true;

				bool isDirty = false;
				IHighlightingStyle currentLineStyle = null;
				IHighlightingStyle delimiterMatchingStyle = null;
				IHighlightingStyle indentationGuidesStyle = null;
				IHighlightingStyle indicatorMarginStyle = null;
				IHighlightingStyle lineNumbersStyle = null;
				IHighlightingStyle plainTextStyle = null;
				IHighlightingStyle visibleWhitespaceStyle = null;

				// Get highlighting styles
				IHighlightingStyleRegistry highlightingStyleRegistry = view.HighlightingStyleRegistry;
				// If there is no registry, every style stays null, and each asset falls through to
				// the editor values or the defaults.
				if (highlightingStyleRegistry != null) {
					currentLineStyle = highlightingStyleRegistry[DisplayItemClassificationTypes.CurrentLine];
					delimiterMatchingStyle = highlightingStyleRegistry[DisplayItemClassificationTypes.DelimiterMatching];
					indentationGuidesStyle = highlightingStyleRegistry[DisplayItemClassificationTypes.IndentationGuides];
					indicatorMarginStyle = highlightingStyleRegistry[DisplayItemClassificationTypes.IndicatorMargin];
					lineNumbersStyle = highlightingStyleRegistry[DisplayItemClassificationTypes.LineNumbers];
					plainTextStyle = highlightingStyleRegistry[DisplayItemClassificationTypes.PlainText];
					visibleWhitespaceStyle = highlightingStyleRegistry[DisplayItemClassificationTypes.VisibleWhitespace];
				}

				isDirty |= SetResolvedAsset<Brush>(() => CurrentLineBackground, v => CurrentLineBackground = v, syntaxEditor, null, new Lazy<Brush>(() => (currentLineStyle == null) ? null : currentLineStyle.Background), new Lazy<Brush>(() => DefaultCurrentLineBackground));
				// A border style of None counts as no style brush, so resolution goes on to the
				// default border brush rather than to null.
				isDirty |= SetResolvedAsset<Brush>(() => CurrentLineBorderBrush, v => CurrentLineBorderBrush = v, syntaxEditor, null, new Lazy<Brush>(() => (currentLineStyle == null) ? null : (currentLineStyle.BorderStyle == HighlightingStyleLineStyle.None ? null : currentLineStyle.BorderBrush)), new Lazy<Brush>(() => DefaultCurrentLineBorderBrush));
				// This must come after CurrentLineBorderBrush is resolved, because its last
				// fallback reads that property rather than a Default* member.
				isDirty |= SetResolvedAsset<Brush>(() => DelimiterMatchingBackground, v => DelimiterMatchingBackground = v, syntaxEditor, null, new Lazy<Brush>(() => (delimiterMatchingStyle == null) ? null : delimiterMatchingStyle.Background), new Lazy<Brush>(() => CurrentLineBorderBrush));
				isDirty |= SetResolvedAsset<Brush>(() => IndentationGuideBackground, v => IndentationGuideBackground = v, syntaxEditor, null, new Lazy<Brush>(() => (indentationGuidesStyle == null) ? null : indentationGuidesStyle.Background), new Lazy<Brush>(() => DefaultIndentationGuideBackground));
				isDirty |= SetResolvedAsset<Brush>(() => IndicatorMarginBackground, v => IndicatorMarginBackground = v, syntaxEditor, SyntaxEditor.IndicatorMarginBackgroundProperty, new Lazy<Brush>(() => (indicatorMarginStyle == null) ? null : indicatorMarginStyle.Background), new Lazy<Brush>(() => DefaultIndicatorMarginBackground));
				isDirty |= SetResolvedAsset<Brush>(() => LineNumberMarginBackground, v => LineNumberMarginBackground = v, syntaxEditor, SyntaxEditor.LineNumberMarginBackgroundProperty, new Lazy<Brush>(() => (lineNumbersStyle == null) ? null : lineNumbersStyle.Background), new Lazy<Brush>(() => DefaultLineNumberMarginBackground));
				// Line numbers take the plain-text style's font family when their own style gives
				// none.
				isDirty |= SetResolvedFontFamily(() => LineNumberMarginFontFamily, v => LineNumberMarginFontFamily = v, syntaxEditor, SyntaxEditor.LineNumberMarginFontFamilyProperty, new Lazy<string>(() => (lineNumbersStyle != null ? lineNumbersStyle.FontFamilyName : null) ?? (plainTextStyle == null ? null : plainTextStyle.FontFamilyName)), new Lazy<string>(() => DefaultPlainTextFontFamilyName));
				// A value of 0 stands for "no style size", because GetResolvedFontSize ignores
				// values of 0 or less.
				isDirty |= SetResolvedFontSize(() => LineNumberMarginFontSize, v => LineNumberMarginFontSize = v, syntaxEditor, SyntaxEditor.LineNumberMarginFontSizeProperty, new Lazy<double>(() => (lineNumbersStyle == null) ? 0 : lineNumbersStyle.FontSize), new Lazy<double>(() => DefaultPlainTextFontSize));
				isDirty |= SetResolvedAsset<Brush>(() => LineNumberMarginForeground, v => LineNumberMarginForeground = v, syntaxEditor, SyntaxEditor.LineNumberMarginForegroundProperty, new Lazy<Brush>(() => (lineNumbersStyle == null) ? null : lineNumbersStyle.Foreground), new Lazy<Brush>(() => DefaultLineNumberMarginForeground));
				// The outlining margin and the selection margin share the plain-text style
				// background and default.
				isDirty |= SetResolvedAsset<Brush>(() => OutliningMarginBackground, v => OutliningMarginBackground = v, syntaxEditor, SyntaxEditor.OutliningMarginBackgroundProperty, new Lazy<Brush>(() => (plainTextStyle == null) ? null : plainTextStyle.Background), new Lazy<Brush>(() => DefaultPlainTextBackground));
				isDirty |= SetResolvedAsset<Brush>(() => PlainTextBackground, v => PlainTextBackground = v, syntaxEditor, Control.BackgroundProperty, new Lazy<Brush>(() => (plainTextStyle == null) ? null : plainTextStyle.Background), new Lazy<Brush>(() => DefaultPlainTextBackground));
				isDirty |= SetResolvedFontFamily(() => PlainTextFontFamily, v => PlainTextFontFamily = v, syntaxEditor, Control.FontFamilyProperty, new Lazy<string>(() => (plainTextStyle == null) ? null : plainTextStyle.FontFamilyName), new Lazy<string>(() => DefaultPlainTextFontFamilyName));
				isDirty |= SetResolvedFontSize(() => PlainTextFontSize, v => PlainTextFontSize = v, syntaxEditor, Control.FontSizeProperty, new Lazy<double>(() => (plainTextStyle == null) ? 0 : plainTextStyle.FontSize), new Lazy<double>(() => DefaultPlainTextFontSize));
				isDirty |= SetResolvedAsset<Brush>(() => PlainTextForeground, v => PlainTextForeground = v, syntaxEditor, Control.ForegroundProperty, new Lazy<Brush>(() => (plainTextStyle == null) ? null : plainTextStyle.Foreground), new Lazy<Brush>(() => DefaultPlainTextForeground));
				isDirty |= SetResolvedAsset<Brush>(() => SelectionMarginBackground, v => SelectionMarginBackground = v, syntaxEditor, SyntaxEditor.SelectionMarginBackgroundProperty, new Lazy<Brush>(() => (plainTextStyle == null) ? null : plainTextStyle.Background), new Lazy<Brush>(() => DefaultPlainTextBackground));
				isDirty |= SetResolvedAsset<Brush>(() => VisibleWhitespaceForeground, v => VisibleWhitespaceForeground = v, syntaxEditor, SyntaxEditor.VisibleWhitespaceForegroundProperty, new Lazy<Brush>(() => (visibleWhitespaceStyle == null) ? null : visibleWhitespaceStyle.Foreground), new Lazy<Brush>(() => DefaultVisibleWhitespaceForeground));
				// The word-wrap glyph margin reuses the line-number style and its defaults.
				isDirty |= SetResolvedAsset<Brush>(() => WordWrapGlyphMarginBackground, v => WordWrapGlyphMarginBackground = v, syntaxEditor, SyntaxEditor.WordWrapGlyphMarginBackgroundProperty, new Lazy<Brush>(() => (lineNumbersStyle == null) ? null : lineNumbersStyle.Background), new Lazy<Brush>(() => DefaultLineNumberMarginBackground));
				isDirty |= SetResolvedAsset<Brush>(() => WordWrapGlyphMarginForeground, v => WordWrapGlyphMarginForeground = v, syntaxEditor, SyntaxEditor.WordWrapGlyphMarginForegroundProperty, new Lazy<Brush>(() => (lineNumbersStyle == null) ? null : lineNumbersStyle.Foreground), new Lazy<Brush>(() => DefaultLineNumberMarginForeground));

				// These three have no highlighting-style source. Their defaults read
				// PlainTextBackground, so they must stay after it is resolved.
				isDirty |= SetResolvedAsset<Brush>(() => CaretBrush, v => CaretBrush = v, syntaxEditor, SyntaxEditor.CaretBrushProperty, null, new Lazy<Brush>(() => DefaultCaretBrush));
				isDirty |= SetResolvedAsset<Brush>(() => SelectionBackgroundActive, v => SelectionBackgroundActive = v, syntaxEditor, SyntaxEditor.SelectionBackgroundActiveProperty, null, new Lazy<Brush>(() => DefaultSelectionBackgroundActive));
				isDirty |= SetResolvedAsset<Brush>(() => SelectionBackgroundInactive, v => SelectionBackgroundInactive = v, syntaxEditor, SyntaxEditor.SelectionBackgroundInactiveProperty, null, new Lazy<Brush>(() => DefaultSelectionBackgroundInactive));

				// Any changed asset moves the version on and forces the default run properties to
				// be rebuilt. That rebuild in turn empties the per-style run cache below.
				if (isDirty) {
					IncrementVersion();
					isDefaultTextRunPropertiesCacheValid = false;
				}
			}

			// Rebuilding the defaults always marks the per-style cache invalid, because every
			// cached entry falls back to values taken from the defaults.
			if (!isDefaultTextRunPropertiesCacheValid) {
				isDefaultTextRunPropertiesCacheValid = true;
				isTextRunPropertiesCacheValid = false;

				// This reads view.SyntaxEditor directly, so it runs even when
				// useSyntaxEditorProperties is false. If the view has no editor, the previous
				// default run properties stay in place.
				this.InitializeDefaultTextRunProperties(view.SyntaxEditor);
			}

			// Check for dirty text run properties cache
			if (!isTextRunPropertiesCacheValid) {
				isTextRunPropertiesCacheValid = true;
				ClearTextRunPropertiesCache();
			}
		}

		/// <summary>
		/// Gets the run properties for the specified <see cref="ISequencedRun"/>.
		/// </summary>
		/// <param name="sequencedRun">The <see cref="ISequencedRun"/> for which to get the properties.</param>
		/// <returns>A <see cref="TextFormattingRunProperties"/> entry.</returns>
		public TextFormattingRunProperties GetTextRunProperties(ISequencedRun sequencedRun) {
			// Get the style
			IHighlightingStyle style = sequencedRun.Style;
			// A run without a style shares the single default instance. It is never stored in the
			// per-style cache.
			if (style == null) return defaultTextRunProperties;

			// Check the cached style first
			if (ReferenceEquals(previousTextRunProp1.Key, style))
				return previousTextRunProp1.Value;

			// Check the second cached style
			if (ReferenceEquals(previousTextRunProp2.Key, style)) {
				// Flip-flop the two values...
				KeyValuePair<IHighlightingStyle, TextFormattingRunProperties> temp = previousTextRunProp1;
				// Swapping keeps the most recently used style in the first slot, so two styles
				// that alternate both stay cached without a dictionary lookup.
				previousTextRunProp1 = previousTextRunProp2;
				previousTextRunProp2 = temp;
				return previousTextRunProp1.Value;
			}

			// Check the cache
			TextFormattingRunProperties textFormattingRunProperties;
			// The dictionary matches keys by the style's own equality, while the two slots above
			// match only the same instance.
			if (textRunPropCache.TryGetValue(style, out textFormattingRunProperties)) {
				// Update the cached style values
				previousTextRunProp2 = previousTextRunProp1;
				// A dictionary hit pushes the older first entry into the second slot, and whatever
				// was in the second slot is dropped.
				previousTextRunProp1 = new KeyValuePair<IHighlightingStyle, TextFormattingRunProperties>(style, textFormattingRunProperties);
				return textFormattingRunProperties;
			}

			// Create new run properties
			textFormattingRunProperties = new TextFormattingRunProperties(
				new TypefaceEx(
					(style.FontFamilyName != null) ? 
						new FontFamily(style.FontFamilyName) 
						: 
						defaultTextRunProperties.Typeface.FontFamily, 
					(style.Italic.HasValue) ? 
						(style.Italic.Value ? FontStyle.Italic : FontStyle.Normal) 
						: 
						defaultTextRunProperties.Typeface.Style, 
					(style.Bold.HasValue) ? 
						(style.Bold.Value ? FontWeights.Bold : FontWeights.Normal) 
						: 
						defaultTextRunProperties.Typeface.Weight, 
					defaultTextRunProperties.Typeface.Stretch
				), 
				(style.FontSize > 0) ? (style.FontSize * StandardFontSizeConversionRatio) : defaultTextRunProperties.FontRenderingEmSize, 
				defaultTextRunProperties.TextFormattingMode, 
				sequencedRun.Style.Foreground ?? defaultTextRunProperties.ForegroundBrush, 
				null
			);

			// Newly created entries go only into the dictionary. The recent-style slots are filled
			// on the next lookup that hits the dictionary. This method expects
			// defaultTextRunProperties to be set already, which EnsureValid does when the view has
			// an editor.
			textRunPropCache[style] = textFormattingRunProperties;
			return textFormattingRunProperties;
		}

		/// <summary>
		/// Invalidates the cache of assets.
		/// </summary>
		public void InvalidateAssets() {
			// Only a flag is cleared here. Values are resolved again on the next EnsureValid call,
			// and any change there also invalidates the text run caches.
			isAssetCacheValid = false;
		}

		/// <summary>
		/// Invalidates the cache of default text run properties.
		/// </summary>
		public void InvalidateDefaultTextRunProperties() {
			isDefaultTextRunPropertiesCacheValid = false;
		}

		/// <summary>
		/// Invalidates the cache of text run properties.
		/// </summary>
		public void InvalidateTextRunProperties() {
			isTextRunPropertiesCacheValid = false;
		}

		/// <summary>
		/// Gets the rendering version.
		/// </summary>
		public int Version { get { return version; } }


		#region Private Static Methods

		/// <summary>
		/// Creates a <see cref="FontFamily"/> for the specified font family name.
		/// </summary>
		/// <param name="fontFamilyName">The font family name.</param>
		/// <returns>The <see cref="FontFamily"/> that was created.</returns>
		private static FontFamily GetFontFamily(string fontFamilyName) {
			return new FontFamily(fontFamilyName);
		}

		/// <summary>
		/// Returns a value indicating whether the background is light.
		/// </summary>
		/// <param name="backgroundBrush">The plain text background brush.</param>
		/// <returns>
		/// <see langword="true"/> if the background is light; otherwise, <see langword="false"/>.
		/// </returns>
		private static bool IsBackgroundLight(Brush backgroundBrush) {
			SolidColorBrush scb = backgroundBrush as SolidColorBrush;
			// Only the colour of a SolidColorBrush is examined. Null and gradient or image brushes
			// fall through to light.
			if (scb != null)
				return UI.Xaml.Media.UIColor.FromColor(scb.Color).IsLight;

			// Assume light if not a solid color brush
			return true;
		}

		/// <summary>
		/// Resolves a <see cref="FontFamily"/> asset and applies it to a setter method if the value has changed.
		/// </summary>
		/// <param name="getterFunc">The getter delegate.</param>
		/// <param name="setterAction">The setter delegate.</param>
		/// <param name="syntaxEditor">The <see cref="SyntaxEditor"/>.</param>
		/// <param name="depProp">The owner <see cref="DependencyProperty"/> for the value.</param>
		/// <param name="styleValue">The factory to return a font family name based on the highlighting style.</param>
		/// <param name="defaultValue">The factory to return the default font family name.</param>
		/// <returns>
		/// <see langword="true"/> if the asset changed; otherwise, <see langword="false"/>.
		/// </returns>
		private static bool SetResolvedFontFamily(Func<FontFamily> getterFunc, Action<FontFamily> setterAction, SyntaxEditor syntaxEditor, DependencyProperty depProp, Lazy<string> styleValue, Lazy<string> defaultValue) {
			if (getterFunc == null)
				throw new ArgumentNullException("getterFunc");
			if (setterAction == null)
				throw new ArgumentNullException("setterAction");

			FontFamily newValue = GetResolvedFontFamily(syntaxEditor, depProp, styleValue, defaultValue);
			FontFamily currentValue = getterFunc();
			// Changes are detected by reference. GetFontFamily builds a new instance on every
			// call, so a family taken from a style or a default always counts as changed.
			if (! ReferenceEquals(currentValue, newValue)) {
				setterAction(newValue);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Resolves a <see cref="double"/> asset and applies it to a setter method if the value has changed.
		/// </summary>
		/// <param name="getterFunc">The getter delegate.</param>
		/// <param name="setterAction">The setter delegate.</param>
		/// <param name="syntaxEditor">The <see cref="SyntaxEditor"/>.</param>
		/// <param name="depProp">The owner <see cref="DependencyProperty"/> for the value.</param>
		/// <param name="styleValue">The factory to return a font size based on the highlighting style.</param>
		/// <param name="defaultValue">The factory to return the default font size.</param>
		/// <returns>
		/// <see langword="true"/> if the asset changed; otherwise, <see langword="false"/>.
		/// </returns>
		private static bool SetResolvedFontSize(Func<double> getterFunc, Action<double> setterAction, SyntaxEditor syntaxEditor, DependencyProperty depProp, Lazy<double> styleValue, Lazy<double> defaultValue) {
			if (getterFunc == null)
				throw new ArgumentNullException("getterFunc");
			if (setterAction == null)
				throw new ArgumentNullException("setterAction");

			double newValue = GetResolvedFontSize(syntaxEditor, depProp, styleValue, defaultValue);
			double currentValue = getterFunc();
			// Plain double comparison is used here, so the same resolved size does not mark the
			// cache dirty.
			if (currentValue != newValue) {
				setterAction(newValue);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Resolves a <see cref="Brush"/> asset and applies it to a setter method if the value has changed.
		/// </summary>
		/// <typeparam name="T">The type of the asset.</typeparam>
		/// <param name="getterFunc">The getter delegate.</param>
		/// <param name="setterAction">The setter delegate.</param>
		/// <param name="syntaxEditor">The <see cref="SyntaxEditor"/>.</param>
		/// <param name="depProp">The owner <see cref="DependencyProperty"/> for the value.</param>
		/// <param name="styleValue">The factory to return a <see cref="Brush"/> based on the highlighting style.</param>
		/// <param name="defaultValue">The factory to return the default <see cref="Brush"/>.</param>
		/// <returns>
		/// <see langword="true"/> if the asset changed; otherwise, <see langword="false"/>.
		/// </returns>
		private static bool SetResolvedAsset<T>(Func<T> getterFunc, Action<T> setterAction, SyntaxEditor syntaxEditor, DependencyProperty depProp, Lazy<T> styleValue, Lazy<T> defaultValue) where T : class {
			if (getterFunc == null)
				throw new ArgumentNullException("getterFunc");
			if (setterAction == null)
				throw new ArgumentNullException("setterAction");

			T newValue = GetResolvedAsset<T>(syntaxEditor, depProp, styleValue, defaultValue);
			T currentValue = getterFunc();
			// Changes are detected by reference. Default brush properties create a new brush on
			// each call, so falling back to them always reports a change.
			if (! ReferenceEquals(currentValue, newValue)) {
				setterAction(newValue);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Resolves a typed value and returns it.
		/// </summary>
		/// <typeparam name="T">The type of the value to return.</typeparam>
		/// <param name="syntaxEditor">The <see cref="SyntaxEditor"/>.</param>
		/// <param name="depProp">The owner <see cref="DependencyProperty"/> for the value.</param>
		/// <param name="styleValue">The factory to return a value based on the highlighting style.</param>
		/// <param name="defaultValue">The factory to return the default value.</param>
		/// <returns>The resolved value.</returns>
		private static T GetResolvedAsset<T>(SyntaxEditor syntaxEditor, DependencyProperty depProp, Lazy<T> styleValue, Lazy<T> defaultValue) where T : class {
			// First try to get a local value from SyntaxEditor
			if (syntaxEditor != null && depProp != null) {
				// Resolution order is: local value, then highlighting style, then the effective
				// (possibly inherited) editor value, then the default. A local value of the wrong
				// type is skipped rather than failing.
				object obj = syntaxEditor.ReadLocalValue(depProp);
				if ((obj != null) && (!ReferenceEquals(obj, DependencyProperty.UnsetValue))) {
					T newValue = obj as T;
					if (newValue != null) return newValue;
				}
			}

			// Next try the highlighting style
			if (styleValue != null) {
				// The style factory is evaluated lazily, only when no usable local value exists.
				T newValue = styleValue.Value;
				if (newValue != null) return newValue;
			}

			// Next try the SyntaxEditor value (which may be inherited)
			if (syntaxEditor != null && depProp != null) {
				T newValue = syntaxEditor.GetValue(depProp) as T;
				if (newValue != null) return newValue;
			}

			// Finally use the default value
			if (defaultValue != null) return defaultValue.Value;

			// This returns null only when no default factory is given, or when the default itself
			// is null.
			return null;
		}

		/// <summary>
		/// Resolves a <see cref="FontFamily"/> value and returns it.
		/// </summary>
		/// <param name="syntaxEditor">The <see cref="SyntaxEditor"/>.</param>
		/// <param name="depProp">The owner <see cref="DependencyProperty"/> for the value.</param>
		/// <param name="styleValue">The factory to return a font family name based on the highlighting style.</param>
		/// <param name="defaultValue">The factory to return the default font family name.</param>
		/// <returns>The resolved value.</returns>
		private static FontFamily GetResolvedFontFamily(SyntaxEditor syntaxEditor, DependencyProperty depProp, Lazy<string> styleValue, Lazy<string> defaultValue) {
			// First try to get a local value from SyntaxEditor
			if (syntaxEditor != null && depProp != null) {
				object obj = syntaxEditor.ReadLocalValue(depProp);
				if ((obj != null) && (!ReferenceEquals(obj, DependencyProperty.UnsetValue))) {
					FontFamily newValue = obj as FontFamily;
					if (newValue != null) return newValue;
				}
			}

			// Next try the highlighting style
			if (styleValue != null) {
				string newValue = styleValue.Value;
				// A name from the style becomes a new FontFamily on each resolution.
				if (newValue != null) return GetFontFamily(newValue);
			}

			// Next try the SyntaxEditor value (which may be inherited)
			if (syntaxEditor != null && depProp != null) {
				FontFamily newValue = syntaxEditor.GetValue(depProp) as FontFamily;
				if (newValue != null) return newValue;
			}

			// Finally use the default value
			if (defaultValue != null) return GetFontFamily(defaultValue.Value);

			return null;
		}

		/// <summary>
		/// Resolves a <see cref="double"/> value and returns it.
		/// </summary>
		/// <param name="syntaxEditor">The <see cref="SyntaxEditor"/>.</param>
		/// <param name="depProp">The owner <see cref="DependencyProperty"/> for the value.</param>
		/// <param name="styleValue">The factory to return a font size based on the highlighting style.</param>
		/// <param name="defaultValue">The factory to return the default font size.</param>
		/// <returns>The resolved value.</returns>
		private static double GetResolvedFontSize(SyntaxEditor syntaxEditor, DependencyProperty depProp, Lazy<double> styleValue, Lazy<double> defaultValue) {
			// First try to get a local value from SyntaxEditor
			if (syntaxEditor != null && depProp != null) {
				object obj = syntaxEditor.ReadLocalValue(depProp);
				if ((obj != null) && (!ReferenceEquals(obj, DependencyProperty.UnsetValue))) {
					if (obj is double) {
						double newValue = (double)obj;
						// Local and effective sizes are used as they are, without scaling. Only
						// positive values count.
						if (newValue > 0) return newValue;
					}
				}
			}

			// Next try the highlighting style
			if (styleValue != null) {
				double newValue = styleValue.Value;
				// Style sizes are scaled and rounded. For example, a style size of 10 gives
				// Math.Round(13.333) = 13.
				if (newValue > 0) return Math.Round(newValue * StandardFontSizeConversionRatio);
			}

			// Next try the SyntaxEditor value (which may be inherited)
			if (syntaxEditor != null && depProp != null) {
				object obj = syntaxEditor.GetValue(depProp);
				if (obj != null) {
					if (obj is double) {
						double newValue = (double)obj;
						if (newValue > 0) return newValue;
					}
				}
			}

			// Finally use the default value
			if (defaultValue != null) return Math.Round(defaultValue.Value * StandardFontSizeConversionRatio);

			// This is reached only if no default factory is given. Callers then see 0 as the size.
			return 0;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Increments the rendering version by 1.
		/// </summary>
		private void IncrementVersion() {
			// The version starts at 1 and wraps back to 1 after 1000001, so it never becomes 0 or
			// negative.
			version = (version > 1000000 ? 1 : version + 1);
		}

		/// <summary>
		/// Initializes the default text run properties.
		/// </summary>
		/// <param name="syntaxEditor">The owning <see cref="SyntaxEditor"/>.</param>
		private void InitializeDefaultTextRunProperties(SyntaxEditor syntaxEditor) {
			// With no editor, nothing is assigned, and any earlier default run properties remain.
			if (syntaxEditor != null) {
				// The style, weight and stretch always come from the editor itself. Family, size
				// and foreground come from the resolved plain-text assets.
				defaultTextRunProperties = new QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting.TextFormattingRunProperties(
					new TypefaceEx(PlainTextFontFamily ?? GetFontFamily(DefaultPlainTextFontFamilyName), syntaxEditor.FontStyle, syntaxEditor.FontWeight, syntaxEditor.FontStretch), 
					(PlainTextFontSize > 0) ? PlainTextFontSize : DefaultPlainTextFontSize, 
					TextOptions.GetTextFormattingMode(syntaxEditor), 
					PlainTextForeground ?? DefaultPlainTextForeground, 
					null
				);
			}
		}

		#endregion
	}
}
