using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	/// <summary>
	/// Provides a base class for implementing an <see cref="ITreeConstructionNode"/>.
	/// </summary>
	public abstract class TreeConstructionNodeBase : IGrammarNode, ITreeConstructionNode {
		private TextPositionRange ebnfPositionRange;
		/// <summary>
		/// Non-null only after the node has been added to a compiled grammar; IsCompiled depends on
		/// this.
		/// </summary>
		private Grammar grammar;
		
		/// <summary>
		/// Creates an <see cref="IAstNode"/> in the context of a specified <see cref="IAstNodeMatch"/> collection.
		/// </summary>
		/// <param name="matches">The <see cref="IAstNodeMatch"/> collection in which to create the <see cref="IAstNode"/>.</param>
		/// <returns>An <see cref="IAstNode"/> instance.</returns>
		public abstract IAstNode CreateNode(IAstNodeMatchCollection matches);
		
		/// <summary>
		/// Yields only the children that are also grammar nodes and skips the others. Null children
		/// are skipped too, because the cast gives null.
		/// </summary>
		IEnumerable<IGrammarNode> IGrammarNode.Children {
			get {
				if (this.Children != null)
					foreach (var child in this.Children) {
						var grammarNode = child as IGrammarNode;
						if (grammarNode != null)
							yield return grammarNode;
					}
			}
		}
		
		TextPositionRange IGrammarNode.EbnfPositionRange {
			get { return this.ebnfPositionRange; }
			set { this.ebnfPositionRange = value; }
		}

		Grammar IGrammarNode.Grammar {
			get { return this.grammar; }
			set { this.grammar = value; }
		}

		bool IGrammarNode.IsReusable {
			// Tree construction nodes are never shared between grammar locations.
			get { return false; }
		}

		GrammarNodeType IGrammarNode.Type {
			get { return GrammarNodeType.TreeConstructionNode; }
		}

		/// <summary>
		/// Gets the children of the instance.
		/// </summary>
		/// <value>The children of the instance.</value>
		public virtual IEnumerable<ITreeConstructionNode> Children {
			get { return null; }
		}
		
		/// <summary>
		/// Gets a value indicating whether the <see cref="Grammar"/> containing <b>this</b> instance has been compiled.
		/// </summary>
		/// <value>An indication of whether the <see cref="Grammar"/> containing <b>this</b> instance has been compiled.</value>
		public bool IsCompiled {
			get { return this.grammar != null; }
		}
		
		/// <summary>
		/// Gets a value indicating whether the node represents a list that needs to be short-circuited when added to another node.
		/// </summary>
		/// <value>
		/// <c>true</c> if the node represents a list that needs to be short-circuited when added to another node; otherwise, <c>false</c>.
		/// </value>
		public virtual bool IsList {
			get { return false; }
		}
		
		/// <summary>
		/// Returns a string representation of the instance as EBNF-based grammar.
		/// </summary>
		/// <returns>A string representation of the instance as EBNF-based grammar.</returns>
		public virtual string ToEbnfString() {
			// Use a string builder
			StringBuilder stringBuilder = new StringBuilder();

			// Placeholder syntax for custom nodes. A null child still gets its delimiter, so
			// "custom(a, , b)" keeps the child positions.
			stringBuilder.Append("custom(");
			// Handle children
			if (this.Children != null) {
				bool isFirstEbnfValue = true;
				foreach (ITreeConstructionNode child in this.Children) {
					// Handle delimiter
					if (isFirstEbnfValue)
						isFirstEbnfValue = false;
					else
						stringBuilder.Append(", ");
					
					if (child != null)
						stringBuilder.Append(child.ToEbnfString());
				}
			}
			stringBuilder.Append(")");

			return stringBuilder.ToString();
		}
	}
}
