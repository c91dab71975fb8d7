namespace QuaneniaSoftware.Text.Languages.Xml.Implementation
{
	using global::System;
	using global::System.Linq;
	using global::System.Reflection;
	using global::QuaneniaSoftware.Text.Lexing.Implementation;

	/// <summary>
	/// Provides the token IDs of the <see cref="XmlLexer"/>, which run contiguously from 12000 to 12034.
	/// </summary>
	/// <remarks>
	/// The delimiters that the lexer reads as <c>InvalidStartTagStartDelimiter</c> and <c>InvalidEndTagStartDelimiter</c>
	/// (a <c>&lt;</c> or <c>&lt;/</c> that no name follows) are <see cref="StartTagStartDelimiter"/> and
	/// <see cref="EndTagStartDelimiter"/> here; the delimiters that open a named tag are <see cref="StartTagStart"/> and
	/// <see cref="EndTagStart"/>.
	/// </remarks>
	public class XmlTokenId : TokenIdProviderBase
	{
		/// <summary>The Default text token.</summary>
		[DescriptionAttribute("Default text")]
		public const int Default = 12000;

		/// <summary>The Entity token.</summary>
		[DescriptionAttribute("Entity")]
		public const int Entity = 12001;

		/// <summary>The Identifier token.</summary>
		[DescriptionAttribute("Identifier")]
		public const int Identifier = 12002;

		/// <summary>The Whitespace token.</summary>
		[DescriptionAttribute("Whitespace")]
		public const int Whitespace = 12003;

		/// <summary>The Invalid end tag start delimiter token.</summary>
		[DescriptionAttribute("Invalid end tag start delimiter")]
		public const int EndTagStartDelimiter = 12004;

		/// <summary>The Invalid start tag start delimiter token.</summary>
		[DescriptionAttribute("Invalid start tag start delimiter")]
		public const int StartTagStartDelimiter = 12005;

		/// <summary>The Start tag text token.</summary>
		[DescriptionAttribute("Start tag text")]
		public const int StartTagText = 12006;

		/// <summary>The Start tag start delimiter token.</summary>
		[DescriptionAttribute("Start tag start delimiter")]
		public const int StartTagStart = 12007;

		/// <summary>The Start tag end delimiter token.</summary>
		[DescriptionAttribute("Start tag end delimiter")]
		public const int StartTagEnd = 12008;

		/// <summary>The Start tag name token.</summary>
		[DescriptionAttribute("Start tag name")]
		public const int StartTagName = 12009;

		/// <summary>The Start tag attribute name token.</summary>
		[DescriptionAttribute("Start tag attribute name")]
		public const int StartTagAttributeName = 12010;

		/// <summary>The Start tag next tag start delimiter token.</summary>
		[DescriptionAttribute("Start tag next tag start delimiter")]
		public const int StartTagNextTagStartDelimiter = 12011;

		/// <summary>The Start tag attribute value text token.</summary>
		[DescriptionAttribute("Start tag attribute value text")]
		public const int StartTagAttributeValueText = 12012;

		/// <summary>The Start tag attribute value start delimiter token.</summary>
		[DescriptionAttribute("Start tag attribute value start delimiter")]
		public const int StartTagAttributeValueStart = 12013;

		/// <summary>The Start tag attribute value end delimiter token.</summary>
		[DescriptionAttribute("Start tag attribute value end delimiter")]
		public const int StartTagAttributeValueEnd = 12014;

		/// <summary>The End tag text token.</summary>
		[DescriptionAttribute("End tag text")]
		public const int EndTagText = 12015;

		/// <summary>The End tag start delimiter token.</summary>
		[DescriptionAttribute("End tag start delimiter")]
		public const int EndTagStart = 12016;

		/// <summary>The End tag end delimiter token.</summary>
		[DescriptionAttribute("End tag end delimiter")]
		public const int EndTagEnd = 12017;

		/// <summary>The Comment text token.</summary>
		[DescriptionAttribute("Comment text")]
		public const int CommentText = 12018;

		/// <summary>The Comment start delimiter token.</summary>
		[DescriptionAttribute("Comment start delimiter")]
		public const int CommentStart = 12019;

		/// <summary>The Comment end delimiter token.</summary>
		[DescriptionAttribute("Comment end delimiter")]
		public const int CommentEnd = 12020;

		/// <summary>The Processing instruction text token.</summary>
		[DescriptionAttribute("Processing instruction text")]
		public const int ProcessingInstructionText = 12021;

		/// <summary>The Processing instruction start delimiter token.</summary>
		[DescriptionAttribute("Processing instruction start delimiter")]
		public const int ProcessingInstructionStart = 12022;

		/// <summary>The Processing instruction end delimiter token.</summary>
		[DescriptionAttribute("Processing instruction end delimiter")]
		public const int ProcessingInstructionEnd = 12023;

		/// <summary>The Declaration text token.</summary>
		[DescriptionAttribute("Declaration text")]
		public const int DeclarationText = 12024;

		/// <summary>The Declaration start delimiter token.</summary>
		[DescriptionAttribute("Declaration start delimiter")]
		public const int DeclarationStart = 12025;

		/// <summary>The Declaration end delimiter token.</summary>
		[DescriptionAttribute("Declaration end delimiter")]
		public const int DeclarationEnd = 12026;

		/// <summary>The CDATA section text token.</summary>
		[DescriptionAttribute("CDATA section text")]
		public const int CDataText = 12027;

		/// <summary>The CDATA section start delimiter token.</summary>
		[DescriptionAttribute("CDATA section start delimiter")]
		public const int CDataStart = 12028;

		/// <summary>The CDATA section end delimiter token.</summary>
		[DescriptionAttribute("CDATA section end delimiter")]
		public const int CDataEnd = 12029;

		/// <summary>The DOCTYPE declaration start delimiter token.</summary>
		[DescriptionAttribute("DOCTYPE declaration start delimiter")]
		public const int DocTypeDeclarationStart = 12030;

		/// <summary>The DOCTYPE declaration end delimiter token.</summary>
		[DescriptionAttribute("DOCTYPE declaration end delimiter")]
		public const int DocTypeDeclarationEnd = 12031;

		/// <summary>The DOCTYPE declaration internal subset text token.</summary>
		[DescriptionAttribute("DOCTYPE declaration internal subset text")]
		public const int DocTypeDeclarationInternalSubsetText = 12032;

		/// <summary>The DOCTYPE declaration internal subset start delimiter token.</summary>
		[DescriptionAttribute("DOCTYPE declaration internal subset start delimiter")]
		public const int DocTypeDeclarationInternalSubsetStart = 12033;

		/// <summary>The DOCTYPE declaration internal subset end delimiter token.</summary>
		[DescriptionAttribute("DOCTYPE declaration internal subset end delimiter")]
		public const int DocTypeDeclarationInternalSubsetEnd = 12034;

		/// <summary>Gets the minimum ID of any token provided by this object.</summary>
		public override int MinId
		{
			get
			{
				return XmlTokenId.Default;
			}
		}

		/// <summary>Gets the maximum ID of any token provided by this object.</summary>
		public override int MaxId
		{
			get
			{
				return XmlTokenId.DocTypeDeclarationInternalSubsetEnd;
			}
		}

		/// <summary>Determines whether the range of token IDs provided by this object contains the specified token ID.</summary>
		/// <param name="id">The token ID to check.</param>
		/// <returns>True if <paramref name="id" /> is in the range between <see cref="TokenIdProviderBase.MinId" /> and <see cref="TokenIdProviderBase.MaxId" />, inclusively; otherwise, false.</returns>
		public override bool ContainsId(int id)
		{
			return ((id >= this.MinId)
						&& (id <= this.MaxId));
		}

		private static FieldInfo GetField(int id)
		{
			return typeof(XmlTokenId).GetTypeInfo().DeclaredFields.FirstOrDefault(f => (f.IsPublic && f.IsStatic && id.Equals(f.GetValue(null))));
		}

		/// <summary>Gets a description for the specified ID.</summary>
		/// <param name="id">An ID handled by this token ID provider.</param>
		/// <returns>A description of the ID; null if the ID is not handled by this token ID provider.</returns>
		public override string GetDescription(int id)
		{
			FieldInfo field = GetField(id);
			if (field == null)
				return null;

			var attribute = field.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault();
			return (attribute != null ? ((DescriptionAttribute)attribute).Description : field.Name);
		}

		/// <summary>Gets a key that can be used for fast lookup of the specified ID.</summary>
		/// <param name="id">An ID handled by this token ID provider.</param>
		/// <returns>A key for the ID; null if the ID is not handled by this token ID provider.</returns>
		public override string GetKey(int id)
		{
			FieldInfo field = GetField(id);
			return (field != null ? field.Name : null);
		}

		/// <summary>
		/// A customization attribute used with the <see cref="XmlTokenId" />.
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
