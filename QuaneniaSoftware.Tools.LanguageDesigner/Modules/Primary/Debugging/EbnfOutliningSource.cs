using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Windows.Controls.SyntaxEditor.Outlining;
using QuaneniaSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Debugging {
	/// <summary>
	/// Provides a source for generating file-based outlining nodes for EBNF definitions during the parsing.
	/// </summary>
	public class EbnfOutliningSource : TokenOutliningSourceBase {
		
		static OutliningNodeDefinition nonTerminalDefinition;

		static EbnfOutliningSource() {
			nonTerminalDefinition = new OutliningNodeDefinition("NonTerminal");
			// Marked as implementation so grammar rule bodies can be collapsed as a group.
			nonTerminalDefinition.IsImplementation = true;
		}

		public EbnfOutliningSource(ITextSnapshot snapshot) : base(snapshot) {}

		/// <summary>
		/// Returns the outlining node action that should be taken for the token.
		/// </summary>
		/// <param name="token">The token to process.</param>
		/// <param name="definition">If an action other than <see cref="QuaneniaSoftware.Windows.Controls.SyntaxEditor.Outlining.OutliningNodeAction.None"/> is returned, this is an
		/// output parameter containing the <see cref="QuaneniaSoftware.Windows.Controls.SyntaxEditor.Outlining.IOutliningNodeDefinition"/> to apply to the node that the
		/// action creates.</param>
		/// <returns>The action to take.</returns>
		protected override OutliningNodeAction GetNodeActionForToken(IToken token, out IOutliningNodeDefinition definition) {
			// Token keys come from the EBNF lexer; each start/end delimiter pair becomes one
			// collapsible node.
			switch (token.Key) {
				case "NonTerminalStartDelimiter":
					definition = nonTerminalDefinition;
					return OutliningNodeAction.Start;
				case "NonTerminalEndDelimiter":
					definition = nonTerminalDefinition;
					return OutliningNodeAction.End;
			}

			// Every other token leaves outlining unchanged.
			definition = null;
			return OutliningNodeAction.None;
		}

	}
}
