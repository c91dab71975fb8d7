using System;
using System.CodeDom.Compiler;

namespace QuaneniaSoftware.Text.Languages.JavaScript {
	/// <summary>
	/// Represents an object that provides classification types for the JavaScript language.
	/// </summary>
	[GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public interface IJavaScriptClassificationTypeProvider {

		/// <summary>
		/// Gets the 'Comment' classification type.
		/// </summary>
		IClassificationType Comment {
			get;
		}

		/// <summary>
		/// Gets the 'Identifier' classification type.
		/// </summary>
		IClassificationType Identifier {
			get;
		}

		/// <summary>
		/// Gets the 'Keyword' classification type.
		/// </summary>
		IClassificationType Keyword {
			get;
		}

		/// <summary>
		/// Gets the 'Number' classification type.
		/// </summary>
		IClassificationType Number {
			get;
		}

		/// <summary>
		/// Gets the 'Operator' classification type.
		/// </summary>
		IClassificationType Operator {
			get;
		}

		/// <summary>
		/// Gets the 'String' classification type.
		/// </summary>
		IClassificationType String {
			get;
		}

	}
}
