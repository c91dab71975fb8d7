using System;
using System.Linq;
using System.Reflection;
using QuaneniaSoftware.Text.Lexing.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Implementation {
	/// <summary>
	/// Represents a provider of IDs for the Python language.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.1.602.0")]
	public class PythonLexicalStateId : LexicalStateIdProviderBase {

		/// <summary>
		/// Default.
		/// </summary>
		[Description("Default")]
		public const int Default = 14000;

		/// <summary>
		/// Gets the minimum Id the provider will return.
		/// </summary>
		public override int MinId {
			get {
				return PythonLexicalStateId.Default;
			}
		}

		/// <summary>
		/// Gets the maximum Id the provider will return.
		/// </summary>
		public override int MaxId {
			get {
				return PythonLexicalStateId.Default;
			}
		}

		/// <summary>
		/// Returns a flag indicating if the provider contains the ID.
		/// </summary>
		/// <param name="id">The ID to check.</param>
		/// <returns>
		/// <see langword="true"/> if the provider contains the ID; otherwise, <see langword="false"/>.
		/// </returns>
		public override bool ContainsId(int id) {
			return ((id >= this.MinId) && (id <= this.MaxId));
		}

		private static FieldInfo[] GetFields() {
			return typeof(PythonLexicalStateId).GetTypeInfo().DeclaredFields.Where(f => f.IsPublic && f.IsStatic).ToArray();
		}

		/// <summary>
		/// Returns the description for an ID.
		/// </summary>
		/// <param name="id">The ID.</param>
		/// <returns>
		/// The description for the ID; otherwise, <see langword="null"/> if the description cannot be found.
		/// </returns>
		public override string GetDescription(int id) {
			FieldInfo[] fields = GetFields();
			foreach (FieldInfo field in fields) {
				if (id.Equals(field.GetValue(null))) {
					// Get the field's description
					Attribute descriptionAttribute = (Attribute)field.GetCustomAttributes(typeof(PythonLexicalStateId.DescriptionAttribute), false).FirstOrDefault();
					if (descriptionAttribute != null)
						return ((DescriptionAttribute)descriptionAttribute).Description;
					else
						return field.Name;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the invariant key for an ID.
		/// </summary>
		/// <param name="id">The ID.</param>
		/// <returns>
		/// The invariant key for the ID; otherwise, <see langword="null"/> if the ID cannot be found.
		/// </returns>
		public override string GetKey(int id) {
			FieldInfo[] fields = GetFields();
			foreach (FieldInfo field in fields) {
				if (id.Equals(field.GetValue(null))) {
					// Return the field name
					return field.Name;
				}
			}
			return null;
		}

		#region DescriptionAttribute

		private class DescriptionAttribute : Attribute {

			private string descriptionValue;

			public DescriptionAttribute(string descriptionValue) {
				this.descriptionValue = descriptionValue;
			}

			public string Description {
				get { return this.descriptionValue; }
			}
		}

		#endregion
	}
}
