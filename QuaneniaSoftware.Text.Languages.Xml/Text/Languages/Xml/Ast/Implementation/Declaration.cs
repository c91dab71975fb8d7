/*
 * Defines an AST node that reports the Declaration node ID and holds a list of child nodes. The
 * list is created only when Nodes is first read. HasNodes and the child enumerator read the
 * backing field directly, so inspecting a node never creates an empty list.
 */
namespace QuaneniaSoftware.Text.Languages.Xml.Ast.Implementation
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Diagnostics;
	using global::System.Linq;
	using global::System.Text;
	using global::System.Text.RegularExpressions;
	using global::QuaneniaSoftware.Text;
	using global::QuaneniaSoftware.Text.Implementation;
	using global::QuaneniaSoftware.Text.Lexing;
	using global::QuaneniaSoftware.Text.Parsing;
	using global::QuaneniaSoftware.Text.Parsing.Implementation;
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.611.0")]
	public class Declaration : AstNodeBase
	{
		
		/// <summary>
		/// Stays null until Nodes is first read.
		/// </summary>
		private IList<IAstNode> nodesValue;
		
		public override int Id
		{
			get
			{
				return XmlAstNodeId.Declaration;
			}
		}
		
		public IList<IAstNode> Nodes
		{
			get
			{
				if ((this.nodesValue == null))
				{
					this.nodesValue = new List<IAstNode>();
				}
				return this.nodesValue;
			}
		}
		
		public bool HasNodes
		{
			get
			{
				// A list that exists but is empty still counts as having no nodes.
				if (((this.nodesValue != null) 
							&& (this.nodesValue.Count > 0)))
				{
					return true;
				}
				return false;
			}
		}
		/// <summary>Gets an enumerator to enumerate the child nodes of this node.</summary>
		/// <returns>An enumerator to enumerate the child nodes of this node.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator()
		{
			// Enumerate base
			IEnumerator<IAstNode> enumeratorBase = base.GetChildrenEnumerator();
			// Children from the base class come first, ahead of the entries in Nodes.
			if (enumeratorBase != null)
			{
				while (enumeratorBase.MoveNext())
				{
					yield return enumeratorBase.Current;
				}
			}
			
			// Enumerate Nodes if specified
			if (this.nodesValue != null)
			{
				foreach(IAstNode currentItem in this.nodesValue)
				{
					// Null entries are skipped, so enumeration can yield fewer items than
					// Nodes.Count.
					if ((currentItem != null))
					{
						yield return currentItem;
					}
				}
			}
			
		}
	}
}
