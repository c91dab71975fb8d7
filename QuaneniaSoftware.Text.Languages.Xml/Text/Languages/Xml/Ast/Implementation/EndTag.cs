namespace QuaneniaSoftware.Text.Languages.Xml.Ast.Implementation
{
	using global::System;
	using global::System.Collections.Generic;
	using global::QuaneniaSoftware.Text.Parsing;
	using global::QuaneniaSoftware.Text.Parsing.Implementation;
	
	/// <summary>
	/// The end tag of an element.
	/// </summary>
	public class EndTag : AstNodeBase
	{
		
		/// <summary>Gets the unique identifier of the node.</summary>
		public override int Id
		{
			get
			{
				return XmlAstNodeId.EndTag;
			}
		}
	}
}
