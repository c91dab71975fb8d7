/*
 * Supplies the eleven classification types used to tag .NET language text, such as comments,
 * keywords, strings and XML doc tags. Each type is created once in a static field and exposed
 * through a getter property, so every caller sees the same instances. RegisterAll gathers those
 * same instances into one sequence. No styles are set here, and no call order is needed, because
 * the fields are ready when the class is first used.
 */
using System.Collections.Generic;
using QuaneniaSoftware.Text.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {

	/// <summary>
	/// Provides the classification types of the .NET languages by key only; the host registers their highlighting styles.
	/// </summary>
	internal class DotNetKeyClassificationTypeProvider : IDotNetClassificationTypeProvider {

		/// <summary>
		/// Each type is built once from a key and a readable name. Because the fields are static,
		/// all provider instances share these objects.
		/// </summary>
		private static readonly IClassificationType comment = new ClassificationType("Comment", "Comment");
		private static readonly IClassificationType cSharpVerbatimString = new ClassificationType("CSharpVerbatimString", "String (C# @ Verbatim)");
		private static readonly IClassificationType identifier = new ClassificationType("Identifier", "Identifier");
		private static readonly IClassificationType keyword = new ClassificationType("Keyword", "Keyword");
		private static readonly IClassificationType number = new ClassificationType("Number", "Number");
		private static readonly IClassificationType @operator = new ClassificationType("Operator", "Operator");
		private static readonly IClassificationType preprocessorKeyword = new ClassificationType("PreprocessorKeyword", "Preprocessor Keyword");
		private static readonly IClassificationType @string = new ClassificationType("String", "String");
		private static readonly IClassificationType vbXmlLiteral = new ClassificationType("VBXmlLiteral", "VB XML Literal");
		private static readonly IClassificationType xmlDocumentationComment = new ClassificationType("XmlDocumentationComment", "XML Doc Comment");
		private static readonly IClassificationType xmlDocumentationTag = new ClassificationType("XmlDocumentationTag", "XML Doc Tag");

		/// <summary>
		/// Repeated reads of a property return the same reference, so callers can compare types by
		/// identity.
		/// </summary>
		public IClassificationType Comment { get { return comment; } }
		public IClassificationType CSharpVerbatimString { get { return cSharpVerbatimString; } }
		public IClassificationType Identifier { get { return identifier; } }
		public IClassificationType Keyword { get { return keyword; } }
		public IClassificationType Number { get { return number; } }
		public IClassificationType Operator { get { return @operator; } }
		public IClassificationType PreprocessorKeyword { get { return preprocessorKeyword; } }
		public IClassificationType String { get { return @string; } }
		public IClassificationType VBXmlLiteral { get { return vbXmlLiteral; } }
		public IClassificationType XmlDocumentationComment { get { return xmlDocumentationComment; } }
		public IClassificationType XmlDocumentationTag { get { return xmlDocumentationTag; } }

		public IEnumerable<IClassificationType> RegisterAll() {
			// A new array is built on each call, holding the same instances in the same order as
			// the properties. Callers may change the array without affecting the shared fields.
			return new IClassificationType[] { comment, cSharpVerbatimString, identifier, keyword, number, @operator, preprocessorKeyword, @string, vbXmlLiteral, xmlDocumentationComment, xmlDocumentationTag };
		}

	}

}
