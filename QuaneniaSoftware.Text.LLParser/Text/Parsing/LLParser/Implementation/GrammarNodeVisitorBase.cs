namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	using System.Collections.Generic;
	using QuaneniaSoftware.Products.Text.LLParser;

	/// <summary>
	/// Provides a base implementation of a grammar node visitor.
	/// </summary>
	internal class GrammarNodeVisitorBase {

		private void VisitCore(Dictionary<IGrammarNode, IGrammarNode> visited, IGrammarNode node) {
			if (node == null) return;

			// A node reached a second time is skipped if it is reusable and rejected otherwise,
			// which also stops cycles from recursing forever.
			if (visited.ContainsKey(node)) {
				if (!node.IsReusable) throw new InvalidGrammarException(SR.GetString(SRName.ExGrammarNodeMultipleUse, node));
				return;
			}

			// Recorded before the children are visited, so a cycle back to this node is caught as
			// a repeat and does not overflow the stack.
			visited.Add(node, node);
			this.OnVisiting(node);

			var children = node.Children;
			foreach (var child in children) {
				if (child != null) this.VisitCore(visited, child);
			}

			this.OnVisited(node);
		}

		/// <summary>
		/// Occurs after a node is visited (i.e. all child nodes are visited).
		/// </summary>
		/// <param name="node">The <see cref="IGrammarNode"/> that is being visited.</param>
		protected virtual void OnVisited(IGrammarNode node) {
		}

		/// <summary>
		/// Occurs before a node is visited.
		/// </summary>
		/// <param name="node">The <see cref="IGrammarNode"/> that is being visited.</param>
		protected virtual void OnVisiting(IGrammarNode node) {
		}

		/// <summary>
		/// Visits the specified node.
		/// </summary>
		/// <param name="node">The <see cref="IGrammarNode"/> to visit.</param>
		public void Visit(IGrammarNode node) {
			// A fresh visited set is used per call, so separate Visit calls do not share repeat
			// detection.
			this.VisitCore(new Dictionary<IGrammarNode, IGrammarNode>(), node);
		}
	}
}
