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
			state.DefaultTokenId = 12000;
			state.DefaultTokenKey = "Default";
			state.ChildLexicalStates.Add(lexicalStates["EndTag"]);
			state.ChildLexicalStates.Add(lexicalStates["Comment"]);
			state.ChildLexicalStates.Add(lexicalStates["CDataSection"]);
			state.ChildLexicalStates.Add(lexicalStates["DocTypeDeclaration"]);
			state.ChildLexicalStates.Add(lexicalStates["Declaration"]);
			state.ChildLexicalStates.Add(lexicalStates["ProcessingInstruction"]);
			state.ChildLexicalStates.Add(lexicalStates["StartTag"]);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "Entity", classificationTypeProvider.XmlEntity);
			group.TokenId = 12001;
			group.Patterns.Add(new DynamicLexicalPattern(@"& \#? {Word}+ ;?"));
			state.LexicalPatternGroups.Add(group);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "Identifier", null);
			group.TokenId = 12002;
			group.Patterns.Add(new DynamicLexicalPattern(@"{Alpha}({Word})*"));
			state.LexicalPatternGroups.Add(group);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "Whitespace", null);
			group.TokenId = 12003;
			group.Patterns.Add(new DynamicLexicalPattern(@"{LineTerminatorWhitespace}+"));
			state.LexicalPatternGroups.Add(group);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "InvalidEndTagStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = 12004;
			group.Patterns.Add(new DynamicLexicalPattern(@"</"));
			state.LexicalPatternGroups.Add(group);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "InvalidStartTagStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = 12005;
			group.Patterns.Add(new DynamicLexicalPattern(@"<"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["StartTag"];
			state.DefaultTokenId = 12006;
			state.DefaultTokenKey = "StartTagText";
			state.ChildLexicalStates.Add(lexicalStates["StartTagAttributeDoubleQuoteValue"]);
			state.ChildLexicalStates.Add(lexicalStates["StartTagAttributeSingleQuoteValue"]);

			scope = new DynamicLexicalScope();
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "StartTagStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = 12007;
			group.LookAheadPattern = @"{NameStartChar}";
			group.Patterns.Add(new DynamicLexicalPattern(@"<"));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "StartTagEndDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = 12008;
			group.Patterns.Add(new DynamicLexicalPattern(@"/? >"));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"{LineTerminatorWhitespace}+"));
			state.LexicalPatternGroups.Add(group);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "StartTagName", classificationTypeProvider.XmlName);
			group.TokenId = 12009;
			group.LookBehindPattern = @"\<";
			group.Patterns.Add(new DynamicLexicalPattern(@"{Name}+"));
			state.LexicalPatternGroups.Add(group);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "StartTagAttributeName", classificationTypeProvider.XmlAttribute);
			group.TokenId = 12010;
			group.Patterns.Add(new DynamicLexicalPattern(@"{Name}+"));
			state.LexicalPatternGroups.Add(group);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "StartTagNextTagStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = 12011;
			group.Patterns.Add(new DynamicLexicalPattern(@"< /?"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["StartTagAttributeDoubleQuoteValue"];
			state.DefaultClassificationType = classificationTypeProvider.XmlAttributeValue;
			state.DefaultTokenId = 12012;
			state.DefaultTokenKey = "StartTagAttributeValueText";

			scope = new DynamicLexicalScope();
			scope.IsAncestorEndScopeCheckEnabled = false;
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "StartTagAttributeValueStartDelimiter", null);
			group.TokenId = 12013;
			group.Patterns.Add(new DynamicLexicalPattern(@"= {LineTerminatorWhitespace}* \"""));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "StartTagAttributeValueEndDelimiter", null);
			group.TokenId = 12014;
			group.Patterns.Add(new DynamicLexicalPattern(@"\"""));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"[^\""\>]+"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["StartTagAttributeSingleQuoteValue"];
			state.DefaultClassificationType = classificationTypeProvider.XmlAttributeValue;
			state.DefaultTokenId = 12012;
			state.DefaultTokenKey = "StartTagAttributeValueText";

			scope = new DynamicLexicalScope();
			scope.IsAncestorEndScopeCheckEnabled = false;
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "StartTagAttributeValueStartDelimiter", null);
			group.TokenId = 12013;
			group.Patterns.Add(new DynamicLexicalPattern(@"= {LineTerminatorWhitespace}* \'"));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "StartTagAttributeValueEndDelimiter", null);
			group.TokenId = 12014;
			group.Patterns.Add(new DynamicLexicalPattern(@"\'"));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"[^\'\>]+"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["EndTag"];
			state.DefaultClassificationType = classificationTypeProvider.XmlName;
			state.DefaultTokenId = 12015;
			state.DefaultTokenKey = "EndTagText";

			scope = new DynamicLexicalScope();
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "EndTagStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = 12016;
			group.LookAheadPattern = @"{NameStartChar}";
			group.Patterns.Add(new DynamicLexicalPattern(@"</"));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "EndTagEndDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = 12017;
			group.Patterns.Add(new DynamicLexicalPattern(@"[\s\n>]"));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"[^\s\n>]+"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["Comment"];
			state.DefaultClassificationType = classificationTypeProvider.XmlComment;
			state.DefaultTokenId = 12018;
			state.DefaultTokenKey = "CommentText";

			scope = new DynamicLexicalScope();
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "CommentStartDelimiter", null);
			group.TokenId = 12019;
			group.Patterns.Add(new DynamicLexicalPattern(@"<!--"));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "CommentEndDelimiter", null);
			group.TokenId = 12020;
			group.Patterns.Add(new DynamicLexicalPattern(@"-->"));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"[^\-]+"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["ProcessingInstruction"];
			state.DefaultClassificationType = classificationTypeProvider.XmlProcessingInstruction;
			state.DefaultTokenId = 12021;
			state.DefaultTokenKey = "ProcessingInstructionText";

			scope = new DynamicLexicalScope();
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "ProcessingInstructionStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = 12022;
			group.Patterns.Add(new DynamicLexicalPattern(@"<?"));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "ProcessingInstructionEndDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = 12023;
			group.Patterns.Add(new DynamicLexicalPattern(@"?>"));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"[^\?]+"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["Declaration"];
			state.DefaultClassificationType = classificationTypeProvider.XmlDeclaration;
			state.DefaultTokenId = 12024;
			state.DefaultTokenKey = "DeclarationText";

			scope = new DynamicLexicalScope();
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "DeclarationStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = 12025;
			group.Patterns.Add(new DynamicLexicalPattern(@"<!"));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "DeclarationEndDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = 12026;
			group.Patterns.Add(new DynamicLexicalPattern(@">"));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"[^>]+"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["CDataSection"];
			state.DefaultClassificationType = classificationTypeProvider.XmlCDataSection;
			state.DefaultTokenId = 12027;
			state.DefaultTokenKey = "CDataSectionText";

			scope = new DynamicLexicalScope();
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "CDataSectionStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = 12028;
			group.Patterns.Add(new DynamicLexicalPattern(@"<![CDATA["));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "CDataSectionEndDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = 12029;
			group.Patterns.Add(new DynamicLexicalPattern(@"]]>"));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"[^\]]+"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["DocTypeDeclaration"];
			state.DefaultClassificationType = classificationTypeProvider.XmlDeclaration;
			state.DefaultTokenId = 12024;
			state.DefaultTokenKey = "DeclarationText";
			state.ChildLexicalStates.Add(lexicalStates["DocTypeDeclarationInternalSubset"]);

			scope = new DynamicLexicalScope();
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "DocTypeDeclarationStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = 12030;
			group.LookAheadPattern = @"DOCTYPE";
			group.Patterns.Add(new DynamicLexicalPattern(@"<!"));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "DocTypeDeclarationEndDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = 12031;
			group.Patterns.Add(new DynamicLexicalPattern(@">"));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"[^>\[]+"));
			state.LexicalPatternGroups.Add(group);

			state = (DynamicLexicalState)lexicalStates["DocTypeDeclarationInternalSubset"];
			state.DefaultTokenId = 12032;
			state.DefaultTokenKey = "DocTypeDeclarationInternalSubsetText";
			state.ChildLexicalStates.Add(lexicalStates["Comment"]);
			state.ChildLexicalStates.Add(lexicalStates["Declaration"]);
			state.ChildLexicalStates.Add(lexicalStates["ProcessingInstruction"]);

			scope = new DynamicLexicalScope();
			scope.IsAncestorEndScopeCheckEnabled = false;
			state.LexicalScopes.Add(scope);

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "DocTypeDeclarationInternalSubsetStartDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = 12033;
			group.Patterns.Add(new DynamicLexicalPattern(@"["));
			scope.StartLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "DocTypeDeclarationInternalSubsetEndDelimiter", classificationTypeProvider.XmlDelimiter);
			group.TokenId = 12034;
			group.Patterns.Add(new DynamicLexicalPattern(@"]"));
			scope.EndLexicalPatternGroup = group;

			group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, null, null);
			group.Patterns.Add(new DynamicLexicalPattern(@"[^<\]]+"));
			state.LexicalPatternGroups.Add(group);

		}
	}
}
