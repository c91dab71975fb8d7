using System;
using System.Linq;
using System.Reflection;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Lexing.Implementation;
using QuaneniaSoftware.Text.Languages;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {
	/// <summary>
	/// Lists constant identifiers that represent lexical state indices.
	/// </summary>
	public class CSharpLexicalStateId : LexicalStateIdProviderBase {
	
		/// <summary>
		/// Represents the Normal lexical state: C# code.
		/// </summary>
		[Description("Normal")]
		public const Int32 Normal = 10000;

		/// <summary>
		/// Represents the DocumentationComment lexical state: the lines that start with <c>///</c>.
		/// </summary>
		[Description("Documentation Comment")]
		public const Int32 DocumentationComment = 10001;

		/// <summary>
		/// Represents the Preprocessor lexical state: the lines that start with <c>#</c>.
		/// </summary>
		[Description("Preprocessor")]
		public const Int32 Preprocessor = 10002;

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
				return CSharpLexicalStateId.Normal;
			}
		}

		/// <summary>
		/// Gets a value indicating the maximum id in an ordinal list of ids.
		/// </summary>
		public override Int32 MaxId {
			get {
				return CSharpLexicalStateId.Preprocessor;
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
		
			return typeof(CSharpLexicalStateId).GetTypeInfo().DeclaredFields.Where((System.Reflection.FieldInfo f) => {
				return f.IsPublic && f.IsStatic;
			}).ToArray<System.Reflection.FieldInfo>();
		}

		/// <summary>
		/// Gets the description of the lexical state at the specified id.
		/// </summary>
		/// <param name="id">The id of the lexical state for which to retrieve the description.</param>
		/// <returns>The description of the lexical state at the specified id; or <c>null</c> if the id was not found.</returns>
		public override String GetDescription(Int32 id) {
		
			foreach (FieldInfo field in CSharpLexicalStateId.GetFields()) {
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
		
			foreach (FieldInfo field in CSharpLexicalStateId.GetFields()) {
				if (id.Equals(field.GetValue(null)))
					return field.Name;
			}
			return null;
		}
	}
}
