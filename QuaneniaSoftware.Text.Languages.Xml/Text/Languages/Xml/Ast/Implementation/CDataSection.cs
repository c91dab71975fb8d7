namespace QuaneniaSoftware.Text.Languages.Xml.Ast.Implementation
{
	using global::System;
	using global::System.Collections.Generic;
	using global::QuaneniaSoftware.Text.Parsing;
	using global::QuaneniaSoftware.Text.Parsing.Implementation;
	
	/// <summary>
	/// A CDATA section.
	/// </summary>
	public class CDataSection : AstNodeBase
	{
		
		/// <summary>Gets the unique identifier of the node.</summary>
		public override int Id
		{
			get
			{
				return XmlAstNodeId.CDataSection;
			}
		}
	}
}
