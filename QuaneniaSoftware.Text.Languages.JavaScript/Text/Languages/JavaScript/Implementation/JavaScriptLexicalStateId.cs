using System;
using System.Linq;
using System.Reflection;
using QuaneniaSoftware.Text.Lexing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
	/// <summary>
	/// Contains the set of constant ID values for the lexical states of the <b>JavaScript</b> and <b>JSON</b> lexers.
	/// </summary>
	public class JavaScriptLexicalStateId : LexicalStateIdProviderBase {

		/// <summary>
		/// Gets the <c>Default</c> lexical state ID.
		/// </summary>
		[Description("Default")]
		public const int Default = 13000;

		/// <summary>
		/// Gets the minimum ID value in the provider.
		/// </summary>
		public override int MinId {
			get {
				return JavaScriptLexicalStateId.Default;
			}
		}

		/// <summary>
		/// Gets the maximum ID value in the provider.
		/// </summary>
		public override int MaxId {
			get {
				return JavaScriptLexicalStateId.Default;
			}
		}

		/// <summary>
		/// Returns a value indicating if the specified ID exists within the ID range for this provider.
		/// </summary>
		/// <param name="id">The ID to evaluate.</param>
		/// <returns><c>true</c> if the ID exists; otherwise, <c>false</c>.</returns>
		public override bool ContainsId(int id) {
			return ((id >= this.MinId) && (id <= this.MaxId));
		}

		/// <summary>
		/// Gets all public static fields.
		/// </summary>
		private static FieldInfo[] GetFields() {
			return typeof(JavaScriptLexicalStateId).GetTypeInfo().DeclaredFields.Where(f => f.IsPublic && f.IsStatic).ToArray();
		}

		/// <summary>
		/// Gets the description for a specified ID.
		/// </summary>
		/// <param name="id">The ID to retrieve the corresponding description.</param>
		/// <returns>The description, if found; otherwise, <c>null</c>.</returns>
		public override string GetDescription(int id) {
			foreach (FieldInfo field in GetFields()) {
				if (id.Equals(field.GetValue(null))) {
					DescriptionAttribute attribute = field.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() as DescriptionAttribute;
					return (attribute != null ? attribute.Description : field.Name);
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the key for a specified ID.
		/// </summary>
		/// <param name="id">The ID to retrieve the corresponding key.</param>
		/// <returns>The key, if found; otherwise, <c>null</c>.</returns>
		public override string GetKey(int id) {
			foreach (FieldInfo field in GetFields()) {
				if (id.Equals(field.GetValue(null)))
					return field.Name;
			}
			return null;
		}

		#region DescriptionAttribute

		/// <summary>
		/// Custom attribute for storing a description.
		/// </summary>
		private class DescriptionAttribute : Attribute {

			private string descriptionValue;

			/// <summary>
			/// Initializes a new instance of the <see cref="DescriptionAttribute"/> class.
			/// </summary>
			/// <param name="descriptionValue">The description text.</param>
			public DescriptionAttribute(string descriptionValue) {
				this.descriptionValue = descriptionValue;
			}

			/// <summary>
			/// Gets the description text.
			/// </summary>
			public string Description {
				get { return this.descriptionValue; }
			}
		}

		#endregion
	}
}
