using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining {

	/// <summary>
	/// Specifies visibility options for the outlining functionality.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames")]
	[Flags]
	public enum OutliningMode {

		/// <summary>
		/// Specifies that outlining is disabled.
		/// </summary>
		None = 0,

		/// <summary>
		/// Specifies that outlining should be performed automatically from an <see cref="IOutliner"/> associated with the <see cref="ILanguage"/>.
		/// </summary>
		Automatic = 1,

		/// <summary>
		/// Specifies that outlining should be performed manually by the user.
		/// </summary>
		Manual = 2,

		/// <summary>
		/// Specifies the default outlining options.  This is equivalent to specifying <see cref="Automatic"/> and <see cref="Manual"/>.
		/// </summary>
		Default = Automatic | Manual

	}

}
