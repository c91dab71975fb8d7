using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Indicators {

	/// <summary>
	/// Manages the breakpoint indicators of a document.
	/// </summary>
	public interface IBreakpointIndicatorManager : ITextRangeIndicatorManager<BreakpointIndicatorTagger, BreakpointIndicatorTag> {

		/// <summary>
		/// Toggles whether an indicator is enabled.
		/// </summary>
		bool ToggleEnabledState(BreakpointIndicatorTag tag);

	}

}
