using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.Text.Languages.DotNet {

	/// <summary>
	/// Provides the classification types of the .NET languages.
	/// </summary>
	public interface IDotNetClassificationTypeProvider {

		/// <summary>
		/// Gets the classification type for comment regions.
		/// </summary>
		IClassificationType Comment { get; }

		/// <summary>
		/// Gets the classification type for C# verbatim strings.
		/// </summary>
		IClassificationType CSharpVerbatimString { get; }

		/// <summary>
		/// Gets the classification type for identifier regions.
		/// </summary>
		IClassificationType Identifier { get; }

		/// <summary>
		/// Gets the classification type for keyword regions.
		/// </summary>
		IClassificationType Keyword { get; }

		/// <summary>
		/// Gets the classification type for number regions.
		/// </summary>
		IClassificationType Number { get; }

		/// <summary>
		/// Gets the classification type for operator regions.
		/// </summary>
		IClassificationType Operator { get; }

		/// <summary>
		/// Gets the classification type for preprocessor keyword regions.
		/// </summary>
		IClassificationType PreprocessorKeyword { get; }

		/// <summary>
		/// Gets the classification type for string regions.
		/// </summary>
		IClassificationType String { get; }

		/// <summary>
		/// Gets the classification type for VB XML literals.
		/// </summary>
		IClassificationType VBXmlLiteral { get; }

		/// <summary>
		/// Gets the classification type for xml documentation comment regions.
		/// </summary>
		IClassificationType XmlDocumentationComment { get; }

		/// <summary>
		/// Gets the classification type for xml documentation tag regions.
		/// </summary>
		IClassificationType XmlDocumentationTag { get; }

		/// <summary>
		/// Registers every classification type with its default style and returns them.
		/// </summary>
		IEnumerable<IClassificationType> RegisterAll();

	}
}
