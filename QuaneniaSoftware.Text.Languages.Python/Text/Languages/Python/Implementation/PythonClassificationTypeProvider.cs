using System.Collections.Generic;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.Implementation;
using Windows.UI;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.Text.Languages.Python.Implementation {

	/// <summary>
	/// Provides default classification types for the Python language, registered with their default styles.
	/// </summary>
	public class PythonClassificationTypeProvider : IPythonClassificationTypeProvider {

		/// <summary>
		/// Never null after construction; a null argument falls back to the ambient registry.
		/// </summary>
		private IHighlightingStyleRegistry registryValue;

		private IClassificationType commentValue;
		private IClassificationType identifierValue;
		private IClassificationType keywordValue;
		private IClassificationType numberValue;
		private IClassificationType operatorValue;
		private IClassificationType pythonSystemIdentifierValue;
		private IClassificationType stringValue;

		/// <summary>
		/// Initializes a new instance of the <see cref="PythonClassificationTypeProvider"/> class that uses the ambient registry.
		/// </summary>
		public PythonClassificationTypeProvider() : this(null) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PythonClassificationTypeProvider"/> class.
		/// </summary>
		/// <param name="targetRegistry">The <see cref="IHighlightingStyleRegistry"/> to use, or <see langword="null"/> for the ambient registry.</param>
		public PythonClassificationTypeProvider(IHighlightingStyleRegistry targetRegistry) {
			this.registryValue = (targetRegistry ?? AmbientHighlightingStyleRegistry.Instance);
		}

		/// <summary>
		/// Returns the classification type registered under a key, registering it the first time with a style of the
		/// specified foreground colour (or a style of its own with none).
		/// </summary>
		private IClassificationType GetOrRegister(string key, string description, Color? foreground) {
			IClassificationType classificationType = this.registryValue.GetClassificationType(key);
			if (classificationType == null) {
				classificationType = new ClassificationType(key, description);
				this.registryValue.Register(classificationType, (foreground.HasValue ? new HighlightingStyle(new SolidColorBrush(foreground.Value)) : new HighlightingStyle()));
			}
			return classificationType;
		}

		/// <summary>
		/// Gets the "Comment" classification type.
		/// </summary>
		public IClassificationType Comment {
			get {
				if (commentValue == null)
					commentValue = this.GetOrRegister("Comment", "Comment", Color.FromArgb(255, 0x00, 0x80, 0x00));
				return commentValue;
			}
		}

		/// <summary>
		/// Gets the "Identifier" classification type.
		/// </summary>
		public IClassificationType Identifier {
			get {
				if (identifierValue == null)
					identifierValue = this.GetOrRegister("Identifier", "Identifier", null);
				return identifierValue;
			}
		}

		/// <summary>
		/// Gets the "Keyword" classification type.
		/// </summary>
		public IClassificationType Keyword {
			get {
				if (keywordValue == null)
					keywordValue = this.GetOrRegister("Keyword", "Keyword", Color.FromArgb(255, 0x00, 0x00, 0xFF));
				return keywordValue;
			}
		}

		/// <summary>
		/// Gets the "Number" classification type.
		/// </summary>
		public IClassificationType Number {
			get {
				if (numberValue == null)
					numberValue = this.GetOrRegister("Number", "Number", null);
				return numberValue;
			}
		}

		/// <summary>
		/// Gets the "Operator" classification type.
		/// </summary>
		public IClassificationType Operator {
			get {
				if (operatorValue == null)
					operatorValue = this.GetOrRegister("Operator", "Operator", null);
				return operatorValue;
			}
		}

		/// <summary>
		/// Gets the "PythonSystemIdentifier" classification type (names wrapped in double underscores).
		/// </summary>
		public IClassificationType PythonSystemIdentifier {
			get {
				if (pythonSystemIdentifierValue == null)
					pythonSystemIdentifierValue = this.GetOrRegister("PythonSystemIdentifier", "Python System Identifier", null);
				return pythonSystemIdentifierValue;
			}
		}

		/// <summary>
		/// Gets the "String" classification type.
		/// </summary>
		public IClassificationType String {
			get {
				if (stringValue == null)
					stringValue = this.GetOrRegister("String", "String", Color.FromArgb(255, 0x80, 0x00, 0x00));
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
				this.PythonSystemIdentifier,
				this.String
			};
		}

	}

}
