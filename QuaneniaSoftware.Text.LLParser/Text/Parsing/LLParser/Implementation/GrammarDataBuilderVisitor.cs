namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	using System;

	/// <summary>
	/// Provides services for building a list of unique nodes used in a grammar.
	/// </summary>
	internal class GrammarDataBuilderVisitor : GrammarNodeVisitorBase {
		private GrammarData data;

		/// <summary>
		/// Initializes a new instance of the <see cref="GrammarDataBuilderVisitor"/> class.
		/// </summary>
		/// <param name="grammar">The grammar for which a <see cref="GrammarData"/> instance should be created.</param>
		public GrammarDataBuilderVisitor(Grammar grammar) : base() {
			if (grammar == null) 
				throw new ArgumentNullException("grammar");
			
			data = new GrammarData(grammar);
		}

		/// <summary>
		/// Gets the grammar data being built by the visitor.
		/// </summary>
		/// <value>The grammar data being built by the visitor.</value>
		public GrammarData Data {
			get { return data; }
		}
		
		/// <summary>
		/// Occurs before a node is visited.
		/// </summary>
		/// <param name="node">The <see cref="IGrammarNode"/> that is being visited.</param>
		protected override void OnVisiting(IGrammarNode node) {
			// Add to all nodes
			data.AllNodes.Add(node);
			
			// Handle types of nodes that may need to be in the look ups
			
			var asNonTerminal = node as NonTerminal;
			if (asNonTerminal != null) {
				data.NonTerminals.Add(asNonTerminal);
				// A node is added to at most one list; the return skips the terminal check.
				return;
			}

			var asTerminal = node as Terminal;
			if (asTerminal != null) {
				data.Terminals.Add(asTerminal);
				return;
			}
		}
	}
}
