namespace QuaneniaSoftware.Text.Languages.Xml.Ast.Implementation
{
	using global::System;
	using global::System.Collections.Generic;
	using global::QuaneniaSoftware.Text.Parsing;
	using global::QuaneniaSoftware.Text.Parsing.Implementation;
	
	/// <summary>
	/// The root node of an XML document: its elements, comments, CDATA sections, declarations and processing instructions.
	/// </summary>
	public class CompilationUnit : AstNodeBase
	{
		
		/// <summary>
		/// Stays null until Nodes is first read, so a node without children allocates no list.
		/// </summary>
		private IList<IAstNode> nodesValue;
		
		/// <summary>Gets the unique identifier of the node.</summary>
		public override int Id
		{
			get
			{
				return XmlAstNodeId.CompilationUnit;
			}
		}
		
		/// <summary>Gets the child nodes.</summary>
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
		
		/// <summary>Gets whether <see cref="Nodes"/> has any entries.</summary>
		public bool HasNodes
		{
			get
			{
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
			IEnumerator<IAstNode> enumeratorBase = base.GetChildrenEnumerator();
			if (enumeratorBase != null)
			{
				while (enumeratorBase.MoveNext())
				{
					yield return enumeratorBase.Current;
				}
			}
			
			if (this.nodesValue != null)
			{
				foreach(IAstNode currentItem in this.nodesValue)
				{
					if ((currentItem != null))
					{
						yield return currentItem;
					}
				}
			}
		}
	}
}
