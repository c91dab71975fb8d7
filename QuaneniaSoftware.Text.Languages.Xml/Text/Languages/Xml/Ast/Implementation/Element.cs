namespace QuaneniaSoftware.Text.Languages.Xml.Ast.Implementation
{
	using global::System;
	using global::System.Collections.Generic;
	using global::QuaneniaSoftware.Text.Parsing;
	using global::QuaneniaSoftware.Text.Parsing.Implementation;
	
	/// <summary>
	/// An element: its start tag with name and attributes, its content and its end tag.
	/// </summary>
	public class Element : AstNodeBase
	{
		
		/// <summary>
		/// Stays null until Attributes is first read, so an element without attributes allocates no list.
		/// </summary>
		private IList<ElementAttribute> attributesValue;
		
		/// <summary>Gets the unique identifier of the node.</summary>
		public override int Id
		{
			get
			{
				return XmlAstNodeId.Element;
			}
		}
		
		/// <summary>Gets the attributes of the start tag.</summary>
		public IList<ElementAttribute> Attributes
		{
			get
			{
				if ((this.attributesValue == null))
				{
					this.attributesValue = new List<ElementAttribute>();
				}
				return this.attributesValue;
			}
		}
		
		/// <summary>Gets or sets the content of the element; <see langword="null"/> for an empty element (<c>&lt;a/&gt;</c>).</summary>
		public ElementContent Content { get; set; }
		
		/// <summary>Gets or sets the end tag of the element; <see langword="null"/> when the element has none.</summary>
		public EndTag EndTag { get; set; }
		
		/// <summary>Gets whether <see cref="Attributes"/> has any entries.</summary>
		public bool HasAttributes
		{
			get
			{
				if (((this.attributesValue != null) 
							&& (this.attributesValue.Count > 0)))
				{
					return true;
				}
				return false;
			}
		}
		
		/// <summary>Gets or sets the name of the element, as written in the start tag.</summary>
		public string Name { get; set; }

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
			
			if (this.attributesValue != null)
			{
				foreach(ElementAttribute currentItem in this.attributesValue)
				{
					if ((currentItem != null))
					{
						yield return currentItem;
					}
				}
			}
			
			if (this.Content != null)
			{
				yield return this.Content;
			}
			
			if (this.EndTag != null)
			{
				yield return this.EndTag;
			}
		}
	}
}
