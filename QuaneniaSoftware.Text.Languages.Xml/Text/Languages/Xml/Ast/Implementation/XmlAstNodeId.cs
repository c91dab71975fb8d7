namespace QuaneniaSoftware.Text.Languages.Xml.Ast.Implementation
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Diagnostics;
	using global::System.Linq;
	using global::System.Reflection;
	using global::System.Text;
	using global::System.Text.RegularExpressions;
	using global::QuaneniaSoftware.Text;
	using global::QuaneniaSoftware.Text.Implementation;
	using global::QuaneniaSoftware.Text.Languages.Xml.Ast;
	using global::QuaneniaSoftware.Text.Parsing;
	using global::QuaneniaSoftware.Text.Parsing.Implementation;
	
	/// <summary>
	/// IDs run contiguously from 15000 to 15008. MinId and MaxId name the lowest and highest
	/// constants, so a new ID outside that span needs them updated or ContainsId will reject it.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.1.602.0")]
	public class XmlAstNodeId : AstNodeIdProviderBase
	{
		/// <summary>The CData section node.</summary>
		[DescriptionAttribute("CData section")]
		public const int CDataSection = 15001;
		
		/// <summary>The Comment node.</summary>
		[DescriptionAttribute("Comment")]
		public const int Comment = 15002;
		
		/// <summary>The Compilation unit node.</summary>
		[DescriptionAttribute("Compilation unit")]
		public const int CompilationUnit = 15000;
		
		/// <summary>The Declaration node.</summary>
		[DescriptionAttribute("Declaration")]
		public const int Declaration = 15003;
		
		/// <summary>The Element node.</summary>
		[DescriptionAttribute("Element")]
		public const int Element = 15004;
		
		/// <summary>The Element attribute node.</summary>
		[DescriptionAttribute("Element attribute")]
		public const int ElementAttribute = 15005;
		
		/// <summary>The Element content node.</summary>
		[DescriptionAttribute("Element content")]
		public const int ElementContent = 15006;
		
		/// <summary>The End tag node.</summary>
		[DescriptionAttribute("End tag")]
		public const int EndTag = 15007;
		
		/// <summary>The Processing instruction node.</summary>
		[DescriptionAttribute("Processing instruction")]
		public const int ProcessingInstruction = 15008;
		
		/// <summary>Gets the minimum ID of any node provided by this object.</summary>
		public override int MinId
		{
			get
			{
				return XmlAstNodeId.CompilationUnit;
			}
		}
		
		/// <summary>Gets the maximum ID of any node provided by this object.</summary>
		public override int MaxId
		{
			get
			{
				return XmlAstNodeId.ProcessingInstruction;
			}
		}
		/// <summary>Determines whether the range of node IDs provided by this object contains the specified node ID.</summary>
		/// <param name="id">The node ID to check.</param>
		/// <returns>True if <paramref name="id" /> is in the range between <see cref="AstNodeIdProviderBase.MinId" /> and <see cref="AstNodeIdProviderBase.MaxId" />, inclusively; otherwise, false.</returns>
		public override bool ContainsId(int id)
		{
			// Inclusive on both ends: 15000 and 15008 are contained, 15009 is not.
			return ((id >= this.MinId) 
						&& (id <= this.MaxId));
		}

		private static FieldInfo[] GetFields()
		{
			// Only public static fields declared on this type count, which covers the ID
			// constants; inherited fields are excluded. The reflection lookup runs again on every
			// call.
			return typeof(XmlAstNodeId).GetTypeInfo().DeclaredFields.Where(f => (f.IsPublic && f.IsStatic)).ToArray();
		}
		/// <summary>Gets a description for the specified ID.</summary>
		/// <param name="id">An ID handled by this node ID provider.</param>
		/// <returns>A description of the ID; null if the ID is not handled by this node ID provider.</returns>
		public override string GetDescription(int id)
		{
			FieldInfo[] fields = GetFields();
			foreach (FieldInfo field in fields)
			{
				// GetValue returns the constant boxed as an int, and int.Equals(object) only
				// matches a boxed int of the same value.
				if (id.Equals(field.GetValue(null)))
				{
                    // This is the private nested DescriptionAttribute below, not any other
                    // attribute of the same name.
                    var attribute = field.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault();
					if (attribute != null)
					{
						return ((DescriptionAttribute)attribute).Description;
					}
					else
					{
						// A constant without a description falls back to its field name.
						return field.Name;
					}
				}
			}
			// Any id not declared as a constant here, such as 15009, ends up returning null.
			return null;
		}
		/// <summary>Gets a key that can be used for fast lookup of the specified ID.</summary>
		/// <param name="id">An ID handled by this node ID provider.</param>
		/// <returns>A key for the ID; null if the ID is not handled by this node ID provider.</returns>
		public override string GetKey(int id)
		{
			FieldInfo[] fields = GetFields();
			foreach (FieldInfo field in fields)
			{
				if ((id.Equals(field.GetValue(null)) == true))
				{
					// The key is the field name; for example, 15003 gives "Declaration".
					return field.Name;
				}
			}
			return null;
		}
		/// <summary>
		/// A customization attribute used with the <see cref="XmlAstNodeId" />.
		/// </summary>
		private class DescriptionAttribute : Attribute
		{
			
			private string descriptionValue;
			/// <summary>
			/// Initializes a new instance of the <see cref="DescriptionAttribute"/> class.
			/// </summary>
			/// <param name="descriptionValue">The description value.</param>
			public DescriptionAttribute(string descriptionValue)
			{
				this.descriptionValue = descriptionValue;
			}
			
			/// <summary>
			/// Gets the description value.
			/// </summary>
			public string Description
			{
				get
				{
					return this.descriptionValue;
				}
			}
		}
	}
}
