using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Provides the types of the built-in IntelliPrompt sessions.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Intelli")]
	public static class IntelliPromptSessionTypes {

		private static readonly IIntelliPromptSessionType codeSnippetSelection = new IntelliPromptSessionType("CodeSnippetSelection");
		private static readonly IIntelliPromptSessionType codeSnippetTemplate = new IntelliPromptSessionType("CodeSnippetTemplate");
		private static readonly IIntelliPromptSessionType completion = new IntelliPromptSessionType("Completion");
		private static readonly IIntelliPromptSessionType parameterInfo = new IntelliPromptSessionType("ParameterInfo");
		private static readonly IIntelliPromptSessionType quickInfo = new IntelliPromptSessionType("QuickInfo");

		/// <summary>
		/// Gets the type of a code snippet selection session.
		/// </summary>
		public static IIntelliPromptSessionType CodeSnippetSelection {
			get { return codeSnippetSelection; }
		}

		/// <summary>
		/// Gets the type of a code snippet template session, in which the fields of an inserted snippet are filled in.
		/// </summary>
		public static IIntelliPromptSessionType CodeSnippetTemplate {
			get { return codeSnippetTemplate; }
		}

		/// <summary>
		/// Gets the type of a completion session.
		/// </summary>
		public static IIntelliPromptSessionType Completion {
			get { return completion; }
		}

		/// <summary>
		/// Gets the type of a parameter info session.
		/// </summary>
		public static IIntelliPromptSessionType ParameterInfo {
			get { return parameterInfo; }
		}

		/// <summary>
		/// Gets the type of a quick info session.
		/// </summary>
		public static IIntelliPromptSessionType QuickInfo {
			get { return quickInfo; }
		}

	}

}
