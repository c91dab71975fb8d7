using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {
	/// <summary>
	/// Provides content from HTML.
	/// </summary>
	public class HtmlContentProvider : IContentProvider {
		
		/// <summary>
		/// Initializes a new instance of the <see cref="HtmlContentProvider"/> class.
		/// </summary>
		/// <param name="htmlSnippet">The HTML.</param>
		public HtmlContentProvider(string htmlSnippet) {
			this.HtmlSnippet = htmlSnippet;
		}
		
		/// <summary>
		/// Gets a font family from a CSS string.
		/// </summary>
		/// <param name="familyName">The CSS font-family string.</param>
		/// <returns>A <see cref="FontFamily"/>.</returns>
		private static FontFamily GetFontFamily(string familyName) {
			// Check for quotes
			if (familyName.StartsWith("'", StringComparison.Ordinal))
				familyName = familyName.Substring(1);
			// Each end is trimmed on its own, so mismatched quotes such as 'Arial" still lose both
			// marks. Only one quote of each kind comes off each end.
			if (familyName.EndsWith("'", StringComparison.Ordinal))
				familyName = familyName.Substring(0, familyName.Length - 1);
			if (familyName.StartsWith("\"", StringComparison.Ordinal))
				familyName = familyName.Substring(1);
			if (familyName.EndsWith("\"", StringComparison.Ordinal))
				familyName = familyName.Substring(0, familyName.Length - 1);

			// Map CSS types to actual fonts
			switch (familyName.ToUpperInvariant()) {
				// Only the three generic CSS families are mapped, and the match ignores case, so
				// "Serif" maps too. Any other name passes to FontFamily unchanged.
				case "SANS-SERIF":
					familyName = "Arial";
					break;
				case "SERIF":
					familyName = "Times New Roman";
					break;
				case "MONOSPACE":
					familyName = "Courier New";
					break;
			}

			return new FontFamily(familyName);
		}
		
		/// <summary>
		/// Applies a style instance to an object if possible.
		/// </summary>
		/// <param name="inline">The inline.</param>
		/// <param name="css">The css.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static void ApplyStyle(Inline inline, string css) {
			if (css != null) {
				string[] elements = css.Split(new char[] { ';' });
				foreach (string s in elements) {
					if (s.Trim().Length > 0) {
						string[] values = s.Trim().Split(new char[] { ':' });
						// A declaration is used only if it has exactly one colon, so a value that
						// itself contains ':' is skipped. Property names are matched
						// case-sensitively, and unknown names do nothing.
						if (values.Length == 2) {
							string expression = values[1].Trim();
							if (expression.Length > 0) {
								switch (values[0].Trim()) {
									case "color":
										// Set the foreground color
										try {
											// An unreadable color leaves the current foreground
											// unchanged instead of failing the rest of the style.
											inline.Foreground = CompatibilityHelper.CreateSolidColorBrush(UIColor.FromWebColor(expression).ToColor());
										}
										catch (ArgumentException) {
											// FromWebColor can throw an exception if the color is invalid
										}
										break;

									case "font-family":
										string[] fonts = expression.Split(new char[] { ',' });
										if (fonts != null) {
											for (int i = 0; i < fonts.Length; i++) {
												if (fonts[i] != null) {
													if (!String.IsNullOrEmpty(fonts[i].Trim())) {
														// GetFontFamily always returns a new FontFamily, so
														// the first non-empty entry in the list is used even
														// if that font is not present.
														FontFamily fontFamily = GetFontFamily(fonts[i].Trim());
														if (fontFamily != null) {
															inline.FontFamily = fontFamily;
															break;
														}
													}
												}
											}
										}
										break;

									case "font-size":
										double fontSize;
										// If the second-to-last character is not a digit, the last
										// two characters are treated as a unit and dropped unread,
										// so "12px" and "12pt" both count as 12 points. Points
										// become pixels at 96/72, so 12 gives 16. "1.5em" gives
										// 1.5 points and "12%" fails to parse and is ignored.
										// Parsing uses the current culture.
										if ((expression.Length > 2) && (!Char.IsNumber(expression[expression.Length - 2]))) {
											if (Double.TryParse(expression.Substring(0, expression.Length - 2), out fontSize))
												inline.FontSize = (fontSize * 96.0 / 72.0);
										}
										// Assume pt if no font size unit specified
										else if (Double.TryParse(expression, out fontSize))
											inline.FontSize = (fontSize * 96.0 / 72.0);
										break;

									case "font-weight":
										// 600 and above map to bold, and 500 and below map to
										// normal. Any other value, such as 550, leaves the weight
										// unchanged.
										switch (expression.ToUpperInvariant()) {
											case "600":
											case "700":
											case "800":
											case "900":
											case "BOLD":
											case "BOLDER":
												inline.FontWeight = FontWeights.Bold;
												break;

											case "100":
											case "200":
											case "300":
											case "400":
											case "500":
											case "LIGHTER":
											case "NORMAL":
												inline.FontWeight = FontWeights.Normal;
												break;
										}
										break;

									case "font-style":
										switch (expression.ToUpperInvariant()) {
											case "ITALIC":
											case "OBLIQUE":
												inline.FontStyle = FontStyle.Italic;
												break;

											case "NORMAL":
												inline.FontStyle = FontStyle.Normal;
												break;
										}
										break;
								}
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Creates a block element <see cref="Span"/>.
		/// </summary>
		/// <param name="reader">An <see cref="XmlReader"/> to read from.</param>
		/// <param name="tagName">The name of the element to read.</param>
		/// <param name="span">The <see cref="Span"/> instance to populate.</param>
		/// <returns>A <see cref="Span"/>.</returns>
		private Span CreateBlockSpan(XmlReader reader, string tagName, Span span) {
			// Reads up to and including the matching end tag. A nested element with the same name
			// consumes its own end tag in a recursive call, so the first matching end tag seen
			// here closes this span.
			while (reader.Read()) {
				switch (reader.NodeType) {
					case XmlNodeType.Element: {
							Inline inline = this.CreateInline(reader);
							if (inline != null)
								span.Inlines.Add(inline);
						}
						break;
					case XmlNodeType.EndElement: {
							string name = reader.Name.ToLower(CultureInfo.CurrentCulture);
							// tagName is already lower-cased by the caller, so end tags match
							// whatever their case.
							if (name == tagName)
								return span;
						}
						break;
					case XmlNodeType.CDATA:
					case XmlNodeType.Text:
						span.Inlines.Add(new Run() { Text = reader.Value });
						break;
					case XmlNodeType.Whitespace:
						span.Inlines.Add(new Run() { Text = reader.Value });
						break;
				}
			}

			// Reached only if the input ends before the end tag. The caller then adds nothing.
			return null;
		}
		
		/// <summary>
		/// Creates an <see cref="UIElement"/> from some HTML.
		/// </summary>
		/// <param name="htmlSnippet">The HTML.</param>
		/// <returns>A <see cref="TextBlock"/>.</returns>
		private UIElement CreateElement(string htmlSnippet) {
			// Add a root element to the snippet
			string snippet = String.Format(CultureInfo.InvariantCulture, "<body>{0}</body>", htmlSnippet);

			// Replace non-breaking spaces with an inline value
			snippet = snippet.Replace("&nbsp;", "&#160;");

			// Attempt to read
			using (StringReader stringReader = new StringReader(snippet)) {
				// XmlReader takes one root element and only the predefined XML entities. That is
				// why the snippet is wrapped in body and &nbsp; is rewritten. Other HTML entities
				// or unclosed tags such as <br> make reading throw.
				XmlReader reader = XmlReader.Create(stringReader);
				RichTextBlock result = new RichTextBlock();
				result.IsHitTestVisible = false;
				result.TextWrapping = TextWrapping.Wrap;
				Paragraph paragraph = new Paragraph();

				// The body element matches no case in CreateInline, so its children land directly
				// in the root span.
				paragraph.Inlines.Add(this.GetRootInline(reader));
				result.Blocks.Add(paragraph);
				return result;
			}
		}
		
		/// <summary>
		/// Creates a non-block element <see cref="Inline"/>.
		/// </summary>
		/// <param name="reader">An <see cref="XmlReader"/> to read from.</param>
		/// <returns>An <see cref="Inline"/>.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private Inline CreateInline(XmlReader reader) {
			Inline inline = null;
			// Attributes must be read before any nested call, because CreateBlockSpan moves the
			// reader off this element.
			string style = reader.GetAttribute("style");
			string name = reader.Name.ToLower(CultureInfo.CurrentCulture);
			switch (name) {
				// Bold
				case "b":
				case "strong":
					// An empty form such as <b/> has no end tag, so reading a span for it would
					// swallow the rest of the snippet. It produces nothing instead.
					if (!reader.IsEmptyElement)
						inline = this.CreateBlockSpan(reader, name, new Bold());
					break;

				// Break
				case "br":
					inline = new LineBreak();
					break;

				// Italic
				case "em":
				case "i":
					if (!reader.IsEmptyElement)
						inline = this.CreateBlockSpan(reader, name, new Italic());
					break;

				// Image
				case "img":
					// An image with no src, or for which no Image is produced, is dropped. Only
					// align="absbottom" is honoured, and it overlaps the lines above and below by
					// 3 pixels each.
					string src = reader.GetAttribute("src");
					if (src != null) {
						Image image = this.GetImageCore(src);
						if (image != null) {
							inline = new InlineUIContainer() { Child = image };
							string align = reader.GetAttribute("align");
							if (align != null) {
								align = align.ToLower(CultureInfo.CurrentCulture);
								switch (align) {
									case "absbottom":
										image.Margin = new Thickness(0d, -3d, 0d, -3d);
										break;
								}
							}
						}
					}
					break;

				// Span
				case "span":
					if (!reader.IsEmptyElement)
						inline = this.CreateBlockSpan(reader, name, new Span());
					break;

				// Underline
				case "u":
					if (!reader.IsEmptyElement)
						inline = this.CreateBlockSpan(reader, name, new Underline());
					break;
			}
			
			// Apply any style
			if ((inline != null) && (style != null))
				ApplyStyle(inline, style);

			return inline;
		}
		
		/// <summary>
		/// Escapes the specified XML string.
		/// </summary>
		/// <param name="text">The XML text.</param>
		/// <param name="useLineBreakTag">If <c>true</c>, line breaks in the input text are replaced with &lt;br /&gt; tags in the resulting string; otherwise, line breaks are preserved.</param>
		/// <returns>The <paramref name="text">XML string</paramref> with certain characters converted to escaped values..</returns>
		internal static string EscapeXml(string text, bool useLineBreakTag) {
			// Null in gives null out.
			if (text == null)
				return null;

			StringBuilder stringBuilder = new StringBuilder();
			foreach (char ch in text) {
				// Carriage returns are dropped and each line feed becomes <br /> or CRLF, so
				// "a\r\nb" becomes "a<br />b" when useLineBreakTag is true. Apostrophes are left
				// as they are.
				switch (ch) {
					case '\r':
						// Ignore
						break;
					case '\n':
						if (useLineBreakTag)
							stringBuilder.Append("<br />");
						else
							stringBuilder.Append("\r\n");
						break;
					case '&':
						stringBuilder.Append("&amp;");
						break;
					case '<':
						stringBuilder.Append("&lt;");
						break;
					case '>':
						stringBuilder.Append("&gt;");
						break;
					case '"':
						stringBuilder.Append("&quot;");
						break;
					default:
						// Characters from 160 up become decimal references, so a non-breaking
						// space becomes &#160;, the same form CreateElement gives &nbsp;.
						if (ch >= 160)
							stringBuilder.Append("&#" + ((int)ch).ToString(NumberFormatInfo.InvariantInfo) + ";");
						else
							stringBuilder.Append(ch);
						break;
				}
			}
			return stringBuilder.ToString();
		}
		
		/// <summary>
		/// Gets an <see cref="Image"/> using an image source string.
		/// </summary>
		/// <param name="src">The image source.</param>
		/// <returns>An <see cref="Image"/>.</returns>
		private Image GetImageCore(string src) {
			// Both the prefix and the enum name are matched without regard to case. A name that is
			// not a CommonImage member falls through to GetImage with the full source, prefix
			// included.
			if ((src != null) && src.StartsWith("resource:", StringComparison.OrdinalIgnoreCase)) {
				string resource = src.Substring("resource:".Length);
				try {
					CommonImage enumResult = (CommonImage)Enum.Parse(typeof(CommonImage), resource, true);

					Image result = new Image();
					result.Stretch = Stretch.None;
					result.Source = new CommonImageSourceProvider(enumResult).GetImageSource();

					return result;
				}
				catch (ArgumentNullException) { }
				catch (ArgumentException) { }
			}
			return this.GetImage(src);
		}
		
		/// <summary>
		/// Gets an <see cref="Inline"/> from an <see cref="XmlReader"/>.
		/// </summary>
		/// <param name="reader">An <see cref="XmlReader"/> to read from.</param>
		/// <returns>An <see cref="Inline"/>.</returns>
		private Inline GetRootInline(XmlReader reader) {
			Span root = new Span();

			// Reads to the end of input and ignores end tags. An unsupported element yields no
			// inline, but its text is still read here, so the tag is lost while its content stays
			// unstyled.
			while (reader.Read()) {
				switch (reader.NodeType) {
					case XmlNodeType.Element: {
							Inline inline = this.CreateInline(reader);
							if (inline != null)
								root.Inlines.Add(inline);
						}
						break;
					case XmlNodeType.CDATA:
					case XmlNodeType.Text:
						root.Inlines.Add(new Run() { Text = reader.Value });
						break;
					case XmlNodeType.Whitespace:
						root.Inlines.Add(new Run() { Text = reader.Value });
						break;
				}
			}

			return root;
		}
		
		/// <summary>
		/// Escapes the specified XML string.
		/// </summary>
		/// <param name="text">The XML text.</param>
		/// <returns>The <paramref name="text">XML string</paramref> with certain characters converted to escaped values..</returns>
		public static string Escape(string text) {
			return EscapeXml(text, true);
		}
		
		/// <summary>
		/// Returns the content to display.
		/// </summary>
		/// <returns>The content to display.</returns>
		public virtual object GetContent() {
			// A new element tree is built on every call.
			return this.CreateElement(this.HtmlSnippet);
		}
		
		/// <summary>
		/// Gets an <see cref="Image"/> using an image source string.
		/// </summary>
		/// <param name="source">The source as defined in an HTML &lt;img&gt; element.</param>
		/// <returns>An <see cref="Image"/>.</returns>
		protected virtual Image GetImage(string source) {
			// Returns null unless overridden, so only "resource:" images appear by default.
			return null;
		}
		
		/// <summary>
		/// Gets or sets the HTML snippet.
		/// </summary>
		/// <value>The HTML snippet.</value>
		public string HtmlSnippet { get; set; }
	}
}
