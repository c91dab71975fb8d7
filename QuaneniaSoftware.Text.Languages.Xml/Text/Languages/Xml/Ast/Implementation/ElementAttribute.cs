namespace QuaneniaSoftware.Text.Languages.Xml.Ast.Implementation
{
	using global::System;
	using global::System.Collections.Generic;
	using global::QuaneniaSoftware.Text.Parsing;
	using global::QuaneniaSoftware.Text.Parsing.Implementation;
	
	/// <summary>
	/// An attribute in the start tag of an element.
	/// </summary>
	public class ElementAttribute : AstNodeBase
	{
		
		/// <summary>Gets the unique identifier of the node.</summary>
		public override int Id
		{
			get
			{
				return XmlAstNodeId.ElementAttribute;
			}
		}
		
		/// <summary>Gets or sets the name of the attribute.</summary>
		public string Name { get; set; }
		
		/// <summary>
		/// Gets or sets the text of the attribute value; the grammar keeps it only for namespace declarations (<c>xmlns</c> attributes).
		/// </summary>
		public string TextValue { get; set; }
	}
}
