using System.CodeDom.Compiler;

namespace QuaneniaSoftware.Text.Languages.Python {

	/// <summary>
	/// Represents an object which can provide the classification types for a parser instance.
	/// </summary>
	[GeneratedCodeAttribute("LanguageDesigner", "14.1.602.0")]
	public interface IPythonClassificationTypeProvider {

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for a <see cref="Parsing.ILabeledAstNode"/> whose <see cref="Parsing.ILabeledAstNode.Label"/> equals 'comment'.
		/// </summary>
		IClassificationType Comment { get; }

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for a <see cref="Parsing.ILabeledAstNode"/> whose <see cref="Parsing.ILabeledAstNode.Label"/> equals 'identifier'.
		/// </summary>
		IClassificationType Identifier { get; }

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for a <see cref="Parsing.ILabeledAstNode"/> whose <see cref="Parsing.ILabeledAstNode.Label"/> equals 'keyword'.
		/// </summary>
		IClassificationType Keyword { get; }

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for a <see cref="Parsing.ILabeledAstNode"/> whose <see cref="Parsing.ILabeledAstNode.Label"/> equals 'number'.
		/// </summary>
		IClassificationType Number { get; }

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for a <see cref="Parsing.ILabeledAstNode"/> whose <see cref="Parsing.ILabeledAstNode.Label"/> equals 'operator'.
		/// </summary>
		IClassificationType Operator { get; }

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for a <see cref="Parsing.ILabeledAstNode"/> whose <see cref="Parsing.ILabeledAstNode.Label"/> equals 'pythonSystemIdentifier'.
		/// </summary>
		IClassificationType PythonSystemIdentifier { get; }

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for a <see cref="Parsing.ILabeledAstNode"/> whose <see cref="Parsing.ILabeledAstNode.Label"/> equals 'string'.
		/// </summary>
		IClassificationType String { get; }

	}

}
