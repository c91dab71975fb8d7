using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Specifies how typed text is matched against completion items.
	/// </summary>
	[Flags]
	public enum CompletionMatchOptions {

		/// <summary>
		/// No option.
		/// </summary>
		None = 0x0,

		/// <summary>
		/// Matching ignores case.
		/// </summary>
		IsCaseInsensitive = 0x1,

		/// <summary>
		/// Only exact matches select an item fully.
		/// </summary>
		RequiresExact = 0x2,

		/// <summary>
		/// Typed text is matched against the text displayed for an item rather than the text it inserts.
		/// </summary>
		TargetsDisplayText = 0x4,

		/// <summary>
		/// Typed text may match the acronym of an item's words.
		/// </summary>
		UseAcronyms = 0x8,

		/// <summary>
		/// Typed text may match fragments of an item's words.
		/// </summary>
		UseShorthand = 0x10,

		/// <summary>
		/// The default options: case-insensitive, with acronyms and shorthand.
		/// </summary>
		Default = IsCaseInsensitive | UseAcronyms | UseShorthand,

	}

}
