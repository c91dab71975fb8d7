using System;
using System.Collections.Generic;
using System.Windows.Media;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using QuaneniaSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {
	/// <summary>
	/// Provides default classification types for the .NET language, with their WPF highlighting styles in the ambient registry.
	/// </summary>
	public class DotNetClassificationTypeProvider {

		/// <summary>
		/// Registers all classification types.
		/// </summary>
		/// <returns>An enumeration of the registered classification types.</returns>
		public IEnumerable<IClassificationType> RegisterAll() {
			// The keys are those the C# and VB token taggers classify with, so their editors pick up these styles.
			return new IClassificationType[] { 
				this.Register("Comment", "Comment", Color.FromArgb(255, 0x00, 0x80, 0x00)),
				this.Register("CSharpVerbatimString", "String (C# @ Verbatim)", Color.FromArgb(255, 0x80, 0x00, 0x00)),
				this.Register("Identifier", "Identifier", null),
				this.Register("Keyword", "Keyword", Color.FromArgb(255, 0x00, 0x00, 0xFF)),
				this.Register("Number", "Number", null),
				this.Register("Operator", "Operator", null),
				this.Register("PreprocessorKeyword", "Preprocessor Keyword", Color.FromArgb(255, 0x00, 0x00, 0xFF)),
				this.Register("String", "String", Color.FromArgb(255, 0x80, 0x00, 0x00)),
				this.Register("VBXmlLiteral", "VB XML Literal", Color.FromArgb(255, 0x80, 0x80, 0x80)),
				this.Register("XmlDocumentationComment", "XML Doc Comment", Color.FromArgb(255, 0x00, 0x80, 0x00)),
				this.Register("XmlDocumentationTag", "XML Doc Tag", Color.FromArgb(255, 0x80, 0x80, 0x80))
			};
		}

		/// <summary>
		/// Returns the classification type registered with a key, registering it with its default style if the registry lacks the key,
		/// so a style the host predefined is not overwritten.
		/// </summary>
		private IClassificationType Register(string key, string description, Color? foreground) {
			IClassificationType classificationType = AmbientHighlightingStyleRegistry.Instance.GetClassificationType(key);
			if (classificationType == null) {
				classificationType = new ClassificationType(key, description);
				AmbientHighlightingStyleRegistry.Instance.Register(classificationType, new HighlightingStyle(foreground.HasValue ? new SolidColorBrush(foreground.Value) : null, null));
			}
			return classificationType;
		}
	}
}
