namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {
	using System;
	using System.CodeDom.Compiler;
	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.Text.Implementation;
	using QuaneniaSoftware.Text.Lexing;
	using QuaneniaSoftware.Text.Lexing.Implementation;
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.RegularExpressions;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>A lexer for tokenizing Xml.</summary>
	[GeneratedCode("LanguageDesigner", "11.2.550.0")]
	public class XmlLexer : DynamicLexer {

		/// <summary>Initializes a new instance of the <see cref="XmlLexer"/> class.</summary>
		/// <param name="classificationTypeProvider">The <see cref="IXmlClassificationTypeProvider"/> that provides classification types for lexer tokens.</param>
		public XmlLexer(IXmlClassificationTypeProvider classificationTypeProvider) {
			if (classificationTypeProvider == null) {
				throw new System.ArgumentNullException("classificationTypeProvider");
			}

			LexicalMacros.Add(new DynamicLexicalMacro("NameStartChar", "[A-Z_a-zÀ-ÖØ-öø-˿Ͱ-ͽͿ-῿‌-‍⁰-↏Ⰰ-⿯、-퟿豈-﷏ﷰ-￙￰-￾]"));
			LexicalMacros.Add(new DynamicLexicalMacro("NameChar", "[A-Z_a-zÀ-ÖØ-öø-˿Ͱ-ͽͿ-῿‌-‍⁰-↏Ⰰ-⿯、-퟿豈-﷏ﷰ-￙￰-￾\\-\\.0-9:·̀-ͯ‿-⁀]"));
			LexicalMacros.Add(new DynamicLexicalMacro("Name", "{NameStartChar}({NameChar})*"));
			LexicalMacros.Add(new DynamicLexicalMacro("Word", "[A-Z_a-zÀ-ÖØ-öø-˿Ͱ-ͽͿ-῿‌-‍⁰-↏Ⰰ-⿯、-퟿豈-﷏ﷰ-￙￰-￾\\-\\.0-9·̀-ͯ‿-⁀]"));
			LexicalMacros.Add(new DynamicLexicalMacro("NonWord", "[^A-Z_a-zÀ-ÖØ-öø-˿Ͱ-ͽͿ-῿‌-‍⁰-↏Ⰰ-⿯、-퟿豈-﷏ﷰ-￙￰-￾\\-\\.0-9·̀-ͯ‿-⁀]"));

			this.TokenIdProviderCore = new XmlTokenId();

			IKeyedObservableCollection<DynamicLexicalState> lexicalStates = LexicalStates;
			DefaultLexicalState.Id = 1;
			lexicalStates.Add(new DynamicLexicalState(2, "StartTag"));
			lexicalStates.Add(new DynamicLexicalState(3, "StartTagAttributeDoubleQuoteValue"));
			lexicalStates.Add(new DynamicLexicalState(4, "StartTagAttributeSingleQuoteValue"));
			lexicalStates.Add(new DynamicLexicalState(5, "EndTag"));
			lexicalStates.Add(new DynamicLexicalState(6, "Comment"));
			lexicalStates.Add(new DynamicLexicalState(7, "ProcessingInstruction"));
			lexicalStates.Add(new DynamicLexicalState(10, "Declaration"));
			lexicalStates.Add(new DynamicLexicalState(11, "CDataSection"));
			lexicalStates.Add(new DynamicLexicalState(8, "DocTypeDeclaration"));
			lexicalStates.Add(new DynamicLexicalState(9, "DocTypeDeclarationInternalSubset"));

			DynamicLexicalState state = null;
			DynamicLexicalScope scope = null;
			DynamicLexicalPatternGroup group = null;

			state = (DynamicLexicalState)lexicalStates["Default"];
			state.DefaultTokenId = XmlTokenId.Default;
			state.DefaultTokenKey = "Default";
			state.ChildLexicalStates.Add(lexicalStates["EndTag"]);
			state.ChildLexicalStates.Add(lexicalStates["Comment"]);
			state.ChildLexicalStates.Add(lexicalStates["CDataSection"]);
			state.ChildLexicalStates.Add(lexicalStates["DocTypeDeclaration"]);
			state.ChildLexicalStates.Add(lexicalStates["Declaration"]);
			state.ChildLexicalStates.Add(lexicalStates["ProcessingInstruction"]);
			state.ChildLexicalStates.Add(lexicalStates["StartTag"]);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "Entity", classificationTypeProvider.XmlEntity);
			group.TokenId = XmlTokenId.Entity;
			group.Patterns.Add(new DynamicLexicalPattern(@"& \#? {Word}+ ;?"));
			state.LexicalPatternGroups.Add(group);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "Identifier", null);
			group.TokenId = XmlTokenId.Identifier;
			group.Patterns.Add(new DynamicLexicalPattern(@"{Alpha}({Word})*"));
			state.LexicalPatternGroups.Add(group);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "Whitespace", null);
			group.TokenId = XmlTokenId.Whitespace;
			group.Patterns.Add(new DynamicLexicalPattern(@"{LineTerminatorWhitespace}+"));
			state.LexicalPatternGroups.Add(group);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "InvalidEndTagStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = XmlTokenId.EndTagStartDelimiter;
			group.Patterns.Add(new DynamicLexicalPattern(@"</"));
			state.LexicalPatternGroups.Add(group);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "InvalidStartTagStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = XmlTokenId.StartTagStartDelimiter;
			group.Patterns.Add(new DynamicLexicalPattern(@"<"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["StartTag"];
			state.DefaultTokenId = XmlTokenId.StartTagText;
			state.DefaultTokenKey = "StartTagText";
			state.ChildLexicalStates.Add(lexicalStates["StartTagAttributeDoubleQuoteValue"]);
			state.ChildLexicalStates.Add(lexicalStates["StartTagAttributeSingleQuoteValue"]);

			scope = new DynamicLexicalScope();
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "StartTagStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = XmlTokenId.StartTagStart;
			group.LookAheadPattern = @"{NameStartChar}";
			group.Patterns.Add(new DynamicLexicalPattern(@"<"));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "StartTagEndDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = XmlTokenId.StartTagEnd;
			group.Patterns.Add(new DynamicLexicalPattern(@"/? >"));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"{LineTerminatorWhitespace}+"));
			state.LexicalPatternGroups.Add(group);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "StartTagName", classificationTypeProvider.XmlName);
			group.TokenId = XmlTokenId.StartTagName;
			group.LookBehindPattern = @"\<";
			group.Patterns.Add(new DynamicLexicalPattern(@"{Name}+"));
			state.LexicalPatternGroups.Add(group);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "StartTagAttributeName", classificationTypeProvider.XmlAttribute);
			group.TokenId = XmlTokenId.StartTagAttributeName;
			group.Patterns.Add(new DynamicLexicalPattern(@"{Name}+"));
			state.LexicalPatternGroups.Add(group);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "StartTagNextTagStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = XmlTokenId.StartTagNextTagStartDelimiter;
			group.Patterns.Add(new DynamicLexicalPattern(@"< /?"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["StartTagAttributeDoubleQuoteValue"];
			state.DefaultClassificationType = classificationTypeProvider.XmlAttributeValue;
			state.DefaultTokenId = XmlTokenId.StartTagAttributeValueText;
			state.DefaultTokenKey = "StartTagAttributeValueText";

			scope = new DynamicLexicalScope();
			scope.IsAncestorEndScopeCheckEnabled = false;
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "StartTagAttributeValueStartDelimiter", null);
			group.TokenId = XmlTokenId.StartTagAttributeValueStart;
			group.Patterns.Add(new DynamicLexicalPattern(@"= {LineTerminatorWhitespace}* \"""));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "StartTagAttributeValueEndDelimiter", null);
			group.TokenId = XmlTokenId.StartTagAttributeValueEnd;
			group.Patterns.Add(new DynamicLexicalPattern(@"\"""));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"[^\""\>]+"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["StartTagAttributeSingleQuoteValue"];
			state.DefaultClassificationType = classificationTypeProvider.XmlAttributeValue;
			state.DefaultTokenId = XmlTokenId.StartTagAttributeValueText;
			state.DefaultTokenKey = "StartTagAttributeValueText";

			scope = new DynamicLexicalScope();
			scope.IsAncestorEndScopeCheckEnabled = false;
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "StartTagAttributeValueStartDelimiter", null);
			group.TokenId = XmlTokenId.StartTagAttributeValueStart;
			group.Patterns.Add(new DynamicLexicalPattern(@"= {LineTerminatorWhitespace}* \'"));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "StartTagAttributeValueEndDelimiter", null);
			group.TokenId = XmlTokenId.StartTagAttributeValueEnd;
			group.Patterns.Add(new DynamicLexicalPattern(@"\'"));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"[^\'\>]+"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["EndTag"];
			state.DefaultClassificationType = classificationTypeProvider.XmlName;
			state.DefaultTokenId = XmlTokenId.EndTagText;
			state.DefaultTokenKey = "EndTagText";

			scope = new DynamicLexicalScope();
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "EndTagStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = XmlTokenId.EndTagStart;
			group.LookAheadPattern = @"{NameStartChar}";
			group.Patterns.Add(new DynamicLexicalPattern(@"</"));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "EndTagEndDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = XmlTokenId.EndTagEnd;
			group.Patterns.Add(new DynamicLexicalPattern(@"[\s\n>]"));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"[^\s\n>]+"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["Comment"];
			state.DefaultClassificationType = classificationTypeProvider.XmlComment;
			state.DefaultTokenId = XmlTokenId.CommentText;
			state.DefaultTokenKey = "CommentText";

			scope = new DynamicLexicalScope();
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "CommentStartDelimiter", null);
			group.TokenId = XmlTokenId.CommentStart;
			group.Patterns.Add(new DynamicLexicalPattern(@"<!--"));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "CommentEndDelimiter", null);
			group.TokenId = XmlTokenId.CommentEnd;
			group.Patterns.Add(new DynamicLexicalPattern(@"-->"));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"[^\-]+"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["ProcessingInstruction"];
			state.DefaultClassificationType = classificationTypeProvider.XmlProcessingInstruction;
			state.DefaultTokenId = XmlTokenId.ProcessingInstructionText;
			state.DefaultTokenKey = "ProcessingInstructionText";

			scope = new DynamicLexicalScope();
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "ProcessingInstructionStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = XmlTokenId.ProcessingInstructionStart;
			group.Patterns.Add(new DynamicLexicalPattern(@"<?"));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "ProcessingInstructionEndDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = XmlTokenId.ProcessingInstructionEnd;
			group.Patterns.Add(new DynamicLexicalPattern(@"?>"));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"[^\?]+"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["Declaration"];
			state.DefaultClassificationType = classificationTypeProvider.XmlDeclaration;
			state.DefaultTokenId = XmlTokenId.DeclarationText;
			state.DefaultTokenKey = "DeclarationText";

			scope = new DynamicLexicalScope();
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "DeclarationStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = XmlTokenId.DeclarationStart;
			group.Patterns.Add(new DynamicLexicalPattern(@"<!"));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "DeclarationEndDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = XmlTokenId.DeclarationEnd;
			group.Patterns.Add(new DynamicLexicalPattern(@">"));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"[^>]+"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["CDataSection"];
			state.DefaultClassificationType = classificationTypeProvider.XmlCDataSection;
			state.DefaultTokenId = XmlTokenId.CDataText;
			state.DefaultTokenKey = "CDataSectionText";

			scope = new DynamicLexicalScope();
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "CDataSectionStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = XmlTokenId.CDataStart;
			group.Patterns.Add(new DynamicLexicalPattern(@"<![CDATA["));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "CDataSectionEndDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = XmlTokenId.CDataEnd;
			group.Patterns.Add(new DynamicLexicalPattern(@"]]>"));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"[^\]]+"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["DocTypeDeclaration"];
			state.DefaultClassificationType = classificationTypeProvider.XmlDeclaration;
			state.DefaultTokenId = XmlTokenId.DeclarationText;
			state.DefaultTokenKey = "DeclarationText";
			state.ChildLexicalStates.Add(lexicalStates["DocTypeDeclarationInternalSubset"]);

			scope = new DynamicLexicalScope();
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "DocTypeDeclarationStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = XmlTokenId.DocTypeDeclarationStart;
			group.LookAheadPattern = @"DOCTYPE";
			group.Patterns.Add(new DynamicLexicalPattern(@"<!"));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "DocTypeDeclarationEndDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = XmlTokenId.DocTypeDeclarationEnd;
			group.Patterns.Add(new DynamicLexicalPattern(@">"));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"[^>\[]+"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["DocTypeDeclarationInternalSubset"];
			state.DefaultTokenId = XmlTokenId.DocTypeDeclarationInternalSubsetText;
			state.DefaultTokenKey = "DocTypeDeclarationInternalSubsetText";
			state.ChildLexicalStates.Add(lexicalStates["Comment"]);
			state.ChildLexicalStates.Add(lexicalStates["Declaration"]);
			state.ChildLexicalStates.Add(lexicalStates["ProcessingInstruction"]);

			scope = new DynamicLexicalScope();
			scope.IsAncestorEndScopeCheckEnabled = false;
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "DocTypeDeclarationInternalSubsetStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = XmlTokenId.DocTypeDeclarationInternalSubsetStart;
			group.Patterns.Add(new DynamicLexicalPattern(@"["));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "DocTypeDeclarationInternalSubsetEndDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = XmlTokenId.DocTypeDeclarationInternalSubsetEnd;
			group.Patterns.Add(new DynamicLexicalPattern(@"]"));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"[^<\]]+"));
			state.LexicalPatternGroups.Add(group);

		}
	}
}
