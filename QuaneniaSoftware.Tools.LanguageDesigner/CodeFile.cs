using System;

namespace QuaneniaSoftware.Tools.LanguageDesigner {
	/// <summary>
	/// A file that code generation can write: its name, language and the action that makes its text.
	/// </summary>
	public class CodeFile {

		/// <summary>
		/// Gets or sets the description shown to the user.
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Gets or sets the action that makes the file's text from <see cref="GenerationParameter"/>.
		/// </summary>
		public Func<object, string> GenerationAction { get; set; }

		/// <summary>
		/// Gets or sets the object passed to <see cref="GenerationAction"/>.
		/// </summary>
		public object GenerationParameter { get; set; }

		/// <summary>
		/// Gets or sets the language of the file.
		/// </summary>
		public IOutputLanguage Language { get; set; }

		/// <summary>
		/// Gets or sets the file's name, without extension.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Gets whether another object describes the same file (name, description, language and parameter).
		/// </summary>
		public override bool Equals(object obj) {
			var other = obj as CodeFile;
			if (other == null) return false;
			return (this.Name == other.Name) && (this.Description == other.Description) && (this.Language == other.Language) && object.Equals(this.GenerationParameter, other.GenerationParameter);
		}

		/// <inheritdoc/>
		public override int GetHashCode() {
			return (this.Name != null) ? this.Name.GetHashCode() : 0;
		}

		/// <summary>
		/// Returns the file name with its extension.
		/// </summary>
		public override string ToString() {
			return this.Name + ((this.Language != null) ? this.Language.FileExtension : string.Empty);
		}

	}
}
