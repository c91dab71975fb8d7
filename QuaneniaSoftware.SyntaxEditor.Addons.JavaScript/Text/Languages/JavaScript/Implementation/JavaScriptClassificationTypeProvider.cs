using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.Implementation;
using Windows.UI;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
	/// <summary>
	/// Provides default classification types for the JavaScript and JSON languages.
	/// </summary>
	public class JavaScriptClassificationTypeProvider : IJavaScriptClassificationTypeProvider {

		/// <summary>
		/// Never null after construction; a null argument falls back to the ambient registry.
		/// </summary>
		private IHighlightingStyleRegistry registryValue;

		private IClassificationType commentValue;
		private IClassificationType identifierValue;
		private IClassificationType keywordValue;
		private IClassificationType numberValue;
		private IClassificationType operatorValue;
		private IClassificationType stringValue;

		/// <summary>
		/// Initializes a new instance of the <see cref="JavaScriptClassificationTypeProvider"/> class that uses the ambient registry.
		/// </summary>
		public JavaScriptClassificationTypeProvider() : this(null) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="JavaScriptClassificationTypeProvider"/> class.
		/// </summary>
		/// <param name="targetRegistry">The <see cref="IHighlightingStyleRegistry"/> to use, or <see langword="null"/> for the ambient registry.</param>
		public JavaScriptClassificationTypeProvider(IHighlightingStyleRegistry targetRegistry) {
			this.registryValue = (targetRegistry ?? AmbientHighlightingStyleRegistry.Instance);
		}

		/// <summary>
		/// Returns the classification type registered under a key, registering it with its default style the first time.
		/// </summary>
		private IClassificationType GetOrRegister(string key, string description, HighlightingStyle style) {
			IClassificationType classificationType = this.registryValue.GetClassificationType(key);
			if (classificationType == null) {
				classificationType = new ClassificationType(key, description);
				this.registryValue.Register(classificationType, style);
			}
			return classificationType;
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "Comment" syntax regions.
		/// </summary>
		public IClassificationType Comment {
			get {
				if (commentValue == null)
					commentValue = this.GetOrRegister("Comment", "Comment", new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 0x00, 0x80, 0x00)), null, null, null, HighlightingStyleLineStyle.LongDash));
				return commentValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "Identifier" syntax regions.
		/// </summary>
		public IClassificationType Identifier {
			get {
				if (identifierValue == null)
					identifierValue = this.GetOrRegister("Identifier", "Identifier", new HighlightingStyle());
				return identifierValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "Keyword" syntax regions.
		/// </summary>
		public IClassificationType Keyword {
			get {
				if (keywordValue == null)
					keywordValue = this.GetOrRegister("Keyword", "Keyword", new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 0x00, 0x00, 0xFF)), null, null, null, HighlightingStyleLineStyle.LongDash));
				return keywordValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "Number" syntax regions.
		/// </summary>
		public IClassificationType Number {
			get {
				if (numberValue == null)
					numberValue = this.GetOrRegister("Number", "Number", new HighlightingStyle());
				return numberValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "Operator" syntax regions.
		/// </summary>
		public IClassificationType Operator {
			get {
				if (operatorValue == null)
					operatorValue = this.GetOrRegister("Operator", "Operator", new HighlightingStyle());
				return operatorValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "String" syntax regions.
		/// </summary>
		public IClassificationType String {
			get {
				if (stringValue == null)
					stringValue = this.GetOrRegister("String", "String", new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 0x80, 0x00, 0x00)), null, null, null, HighlightingStyleLineStyle.LongDash));
				return stringValue;
			}
		}

		/// <summary>
		/// Registers all the classification types of the provider with the registry.
		/// </summary>
		/// <returns>The classification types.</returns>
		public IEnumerable<IClassificationType> RegisterAll() {
			return new IClassificationType[] {
				this.Comment,
				this.Identifier,
				this.Keyword,
				this.Number,
				this.Operator,
				this.String
			};
		}
	}
}
