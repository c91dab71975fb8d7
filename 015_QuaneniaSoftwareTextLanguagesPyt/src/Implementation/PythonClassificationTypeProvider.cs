using QuaneniaSoftware.Text.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Implementation {

	/// <summary>
	/// Provides the classification types of the Python token tagger; their display styles are registered by the editor.
	/// </summary>
	public class PythonClassificationTypeProvider : IPythonClassificationTypeProvider {

		private static readonly IClassificationType comment = new ClassificationType("Comment");
		private static readonly IClassificationType identifier = new ClassificationType("Identifier");
		private static readonly IClassificationType keyword = new ClassificationType("Keyword");
		private static readonly IClassificationType number = new ClassificationType("Number");
		private static readonly IClassificationType @operator = new ClassificationType("Operator");
		private static readonly IClassificationType pythonSystemIdentifier = new ClassificationType("PythonSystemIdentifier", "Python System Identifier");
		private static readonly IClassificationType @string = new ClassificationType("String");

		/// <summary>
		/// Gets the "Comment" classification type.
		/// </summary>
		public IClassificationType Comment {
			get { return comment; }
		}

		/// <summary>
		/// Gets the "Identifier" classification type.
		/// </summary>
		public IClassificationType Identifier {
			get { return identifier; }
		}

		/// <summary>
		/// Gets the "Keyword" classification type.
		/// </summary>
		public IClassificationType Keyword {
			get { return keyword; }
		}

		/// <summary>
		/// Gets the "Number" classification type.
		/// </summary>
		public IClassificationType Number {
			get { return number; }
		}

		/// <summary>
		/// Gets the "Operator" classification type.
		/// </summary>
		public IClassificationType Operator {
			get { return @operator; }
		}

		/// <summary>
		/// Gets the "PythonSystemIdentifier" classification type (names wrapped in double underscores).
		/// </summary>
		public IClassificationType PythonSystemIdentifier {
			get { return pythonSystemIdentifier; }
		}

		/// <summary>
		/// Gets the "String" classification type.
		/// </summary>
		public IClassificationType String {
			get { return @string; }
		}

	}

}
