using System;
using System.Linq;
using System.Reflection;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Lexing.Implementation;
using QuaneniaSoftware.Text.Languages;
using QuaneniaSoftware.Text.Languages.VB;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {
	/// <summary>
	/// Lists constant identifiers that represent lexical state indices.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.2.590.0")]
	public class VBLexicalStateId : LexicalStateIdProviderBase {
	
		/// <summary>
		/// Represents the Default lexical state.
		/// </summary>
		[Description("Default")]
		public const Int32 Default = 11000;

		/// <summary>
		/// Represents the ImportsStatement lexical state.
		/// </summary>
		[Description("Imports Statement")]
		public const Int32 ImportsStatement = 11001;

		/// <summary>
		/// Represents the XmlNamespaceImportsClause lexical state.
		/// </summary>
		[Description("XML Namespace Imports Clause")]
		public const Int32 XmlNamespaceImportsClause = 11002;

		/// <summary>
		/// Represents the DocumentationComment lexical state.
		/// </summary>
		[Description("Documentation Comment")]
		public const Int32 DocumentationComment = 11003;

		/// <summary>
		/// Represents the PreprocessorDirective lexical state.
		/// </summary>
		[Description("Preprocessor Directive")]
		public const Int32 PreprocessorDirective = 11004;

		private class DescriptionAttribute: Attribute {
			private String descriptionValue;
			public DescriptionAttribute(String descriptionValue) {
				this.descriptionValue = descriptionValue;
			}
			public String Description {
				get {
					return descriptionValue;
				}
			}
		}

		/// <summary>
		/// Gets a value indicating the minimum id in an ordinal list of ids.
		/// </summary>
		public override Int32 MinId {
			get {
				return VBLexicalStateId.Default;
			}
		}

		/// <summary>
		/// Gets a value indicating the maximum id in an ordinal list of ids.
		/// </summary>
		public override Int32 MaxId {
			get {
				return VBLexicalStateId.PreprocessorDirective;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this provider contains the specified integer identifier.
		/// </summary>
		/// <param name="id">The integer identifier to check.</param>
		/// <returns>A value indicating whether this provider contains the specified identifier.</returns>
		public override Boolean ContainsId(Int32 id) {
			return ((id >= this.MinId) && (id <= this.MaxId));
		}

		private static FieldInfo[] GetFields() {
		
			return typeof(VBLexicalStateId).GetTypeInfo().DeclaredFields.Where((System.Reflection.FieldInfo f) => {
				return f.IsPublic && f.IsStatic;
			}).ToArray<System.Reflection.FieldInfo>();
		}

		/// <summary>
		/// Gets the description of the lexical state at the specified id.
		/// </summary>
		/// <param name="id">The id of the lexical state for which to retrieve the description.</param>
		/// <returns>The description of the lexical state at the specified id; or <c>null</c> if the id was not found.</returns>
		public override String GetDescription(Int32 id) {
		
			foreach (FieldInfo field in VBLexicalStateId.GetFields()) {
				if (id.Equals(field.GetValue(null))) {
					Attribute attribute = field.GetCustomAttributes(typeof(DescriptionAttribute), false).Cast<System.Attribute>().FirstOrDefault();
					if (attribute != null)
						return ((DescriptionAttribute)attribute).Description;
					return field.Name;
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the key of the lexical state at the specified id.
		/// </summary>
		/// <param name="id">The id of the lexical state for which to retrieve the key.</param>
		/// <returns>The key of the lexical state at the specified id; or <c>null</c> if the id was not found.</returns>
		public override String GetKey(Int32 id) {
		
			foreach (FieldInfo field in VBLexicalStateId.GetFields()) {
				if (id.Equals(field.GetValue(null)))
					return field.Name;
			}
			return null;
		}
	}
}
