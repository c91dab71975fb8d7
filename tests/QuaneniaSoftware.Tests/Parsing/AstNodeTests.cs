using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.Parsing {

	/// <summary>
	/// The tree rules of AST nodes: the generated node classes yield their property nodes after the base children, and
	/// editor features find the deepest node at an offset.
	/// </summary>
	public class AstNodeTests {

		/// <summary>
		/// A node shaped like the generated node classes: one node property, yielded after the base enumerator.
		/// </summary>
		private class BlockNode : AstNodeBase {
			public IAstNode Body { get; set; }

			public override int Id {
				get { return 10001; }
			}

			protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
				IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
				if (baseEnumerator != null) {
					while (baseEnumerator.MoveNext())
						yield return baseEnumerator.Current;
				}
				if (this.Body != null)
					yield return this.Body;
			}
		}

		/// <summary>
		/// Children lists the added nodes and then the property nodes; adding goes before the property nodes.
		/// </summary>
		[Fact]
		public void ChildrenListAddedNodesThenPropertyNodes() {
			DefaultAstNode body = new DefaultAstNode() { StartOffset = 5, EndOffset = 9 };
			DefaultAstNode added = new DefaultAstNode() { StartOffset = 0, EndOffset = 4 };
			BlockNode block = new BlockNode() { Body = body };

			block.Children.Add(added);

			Assert.True(block.HasChildren);
			Assert.Equal(new IAstNode[] { added, body }, block.Children.ToArray());
			Assert.Equal(2, block.Children.Count);
			Assert.Same(body, block.Children[1]);
		}

		/// <summary>
		/// The deepest node whose range holds the offset is found; an offset outside every child finds nothing.
		/// </summary>
		[Fact]
		public void FindDescendantNodeReturnsDeepestContainingNode() {
			DefaultAstNode name = new DefaultAstNode() { StartOffset = 6, EndOffset = 8, Value = "x" };
			DefaultAstNode statement = new DefaultAstNode() { StartOffset = 5, EndOffset = 9 };
			statement.Children.Add(name);
			BlockNode root = new BlockNode() { StartOffset = 0, EndOffset = 20, Body = statement };

			Assert.Same(name, root.FindDescendantNode(7));
			Assert.Same(statement, root.FindDescendantNode(9));
			Assert.Null(root.FindDescendantNode(15));
		}

	}

}
