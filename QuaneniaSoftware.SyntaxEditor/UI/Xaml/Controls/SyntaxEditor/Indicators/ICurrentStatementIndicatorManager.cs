using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Indicators {

	/// <summary>
	/// Manages the current statement indicator of a document.
	/// </summary>
	public interface ICurrentStatementIndicatorManager : ISingleTextRangeIndicatorManager<CurrentStatementIndicatorTagger, CurrentStatementIndicatorTag> {
	}

}
