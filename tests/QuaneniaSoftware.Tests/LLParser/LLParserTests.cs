using System;
using System.Linq;
using QuaneniaSoftware.Products.Text.LLParser;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Analysis.Implementation;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Debugging;
using QuaneniaSoftware.Text.Parsing.LLParser.Debugging.Implementation;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.LLParser {

	/// <summary>
	/// The LL(*) parser framework through a grammar of a tiny assignment language (<see cref="CalcGrammar"/>).
	/// </summary>
	public class LLParserTests {

		static LLParserTests() {
			SetStrings();
		}

		/// <summary>
		/// The string table cannot be loaded on Linux: each message is its key, with its first argument after a colon (only
		/// where no other test has set it, as the language tests set them too).
		/// </summary>
		internal static void SetStrings() {
			foreach (SRName name in Enum.GetValues(typeof(SRName))) {
				if (!SR.ContainsCustomString(name.ToString()))
					SR.SetCustomString(name.ToString(), name + ":{0}");
			}
		}

		private static CodeDocument CreateDocument(string text) {
			CodeDocument document = new CodeDocument();
			document.SetText(text);
			return document;
		}

		private static ILLParseData Parse(CalcGrammar grammar, string text) {
			CalcParser parser = new CalcParser(grammar);
			ITextSnapshot snapshot = CreateDocument(text).CurrentSnapshot;
			ParseRequest request = new ParseRequest("calc", snapshot.GetReader(0).BufferReader, parser, null);
			request.Snapshot = snapshot;
			return (ILLParseData)parser.Parse(request);
		}

		/// <summary>
		/// Returns the innermost non-terminal of a paused debugger and the offset of its look-ahead token.
		/// </summary>
		private static string Where(Debugger debugger) {
			Assert.Equal(DebuggerMode.Paused, debugger.Mode);
			return debugger.State.NonTerminalStack.Peek().Key + "@" + debugger.State.TokenReader.LookAheadToken.StartOffset;
		}

		private static string DescribeNode(IAstNode node) {
			if (node == null)
				return "null";
			if (!node.HasChildren)
				return node.Value;
			return node.Value + "(" + String.Join(",", node.Children.Select(DescribeNode)) + ")";
		}

		private static string Describe(ILLParseData data) {
			ProgramNode program = (ProgramNode)data.Ast;
			return String.Join(" ", program.Statements.Select(s => s.Name + "=" + DescribeNode(s.Value)));
		}

		/// <summary>
		/// Good input is parsed into the typed tree, with a sum node only where there is a '+', and the success callback runs.
		/// </summary>
		[Fact]
		public void GoodInputParsesIntoTheTree() {
			CalcGrammar grammar = new CalcGrammar();

			ILLParseData data = Parse(grammar, "a = 1 + b + 22;\nc = 3;");

			Assert.Equal("a=Sum(1,b,22) c=3", Describe(data));
			Assert.Empty(data.Errors);
			Assert.Equal(3, grammar.NumberCount);
			Assert.Equal(new[] { 0, 22 }, new[] { data.Ast.StartOffset.Value, data.Ast.EndOffset.Value });
		}

		/// <summary>
		/// Bad input gives one error per fault at its place: a missing expression makes the statement's error callback skip
		/// past its semicolon, and a missing semicolon is reported while the statement still counts.
		/// </summary>
		[Fact]
		public void BadInputReportsErrorsAndRecovers() {
			ILLParseData data = Parse(new CalcGrammar(), "a = ;\nb = 1\nc = 2;");

			Assert.Equal("b=1 c=2", Describe(data));
			Assert.Equal(
				new[] { "ParseErrorNonTerminalExpected:expression @0:4", "ParseErrorTerminalExpected:';' @1:5" },
				data.Errors.Select(e => e.Description + " @" + e.PositionRange.StartPosition.Line + ":" + e.PositionRange.StartPosition.Character).ToArray());
		}

		/// <summary>
		/// The code block finder returns the smallest node of the document's parse data that contains a range: the sum around
		/// an operand, the statement around its whole sum.
		/// </summary>
		[Fact]
		public void CodeBlockFinderFindsTheSmallestContainingNode() {
			CodeDocument document = CreateDocument("a = 1 + b;\nc = 3;");
			CalcParser parser = new CalcParser(new CalcGrammar());
			ParseRequest request = new ParseRequest("calc", document.CurrentSnapshot.GetReader(0).BufferReader, parser, document);
			request.Snapshot = document.CurrentSnapshot;
			document.ParseData = parser.Parse(request);
			LLParseDataCodeBlockFinder finder = new LLParseDataCodeBlockFinder();

			TextSnapshotRange aroundOperand = finder.FindContaining(new TextSnapshotRange(document.CurrentSnapshot, 8, 9));
			TextSnapshotRange aroundSum = finder.FindContaining(new TextSnapshotRange(document.CurrentSnapshot, 4, 9));

			Assert.Equal(new[] { 4, 9, 0, 10 }, new[] { aroundOperand.StartOffset, aroundOperand.EndOffset, aroundSum.StartOffset, aroundSum.EndOffset });
		}

		/// <summary>
		/// A node that ends inside the range does not contain it: from an operand into the next statement, only the program
		/// does.
		/// </summary>
		[Fact]
		public void CodeBlockFinderSkipsNodesEndingInsideTheRange() {
			CodeDocument document = CreateDocument("a = 1 + b;\nc = 3;");
			CalcParser parser = new CalcParser(new CalcGrammar());
			ParseRequest request = new ParseRequest("calc", document.CurrentSnapshot.GetReader(0).BufferReader, parser, document);
			request.Snapshot = document.CurrentSnapshot;
			document.ParseData = parser.Parse(request);

			TextSnapshotRange found = new LLParseDataCodeBlockFinder().FindContaining(new TextSnapshotRange(document.CurrentSnapshot, 8, 12));

			Assert.Equal(new[] { 0, 17 }, new[] { found.StartOffset, found.EndOffset });
		}

		/// <summary>
		/// A grammar that cannot be parsed LL throws when it is compiled: left recursion, two alternatives that start with the
		/// same terminal, and a quantifier whose maximum is below its minimum.
		/// </summary>
		[Theory]
		[InlineData("LeftRecursion", "ExNonTerminalAllowsLeftRecursion:Sum")]
		[InlineData("AmbiguousAlternatives", "ExEbnfAlternationMultipleTerminalReferences:Statement")]
		[InlineData("MaximumBelowMinimum", "ExEbnfQuantifierInvalidMaximum:List")]
		public void InvalidGrammarThrowsOnCompile(string fault, string message) {
			Grammar grammar = new Grammar("Invalid");
			Terminal identifier = new Terminal(CalcTokenId.Identifier, "Identifier");
			Terminal number = new Terminal(CalcTokenId.Number, "Number");
			Terminal plus = new Terminal(CalcTokenId.Plus, "Plus");
			switch (fault) {
				case "LeftRecursion":
					grammar.Root = new NonTerminal("Sum");
					grammar.Root.Production = grammar.Root + plus + number | number;
					break;
				case "AmbiguousAlternatives":
					grammar.Root = new NonTerminal("Statement");
					grammar.Root.Production = identifier + plus + number | identifier + number;
					break;
				case "MaximumBelowMinimum":
					grammar.Root = new NonTerminal("List");
					grammar.Root.Production = number.Range(3, 2);
					break;
			}

			InvalidGrammarException exception = Assert.Throws<InvalidGrammarException>(() => grammar.Compile());

			Assert.Equal(message, exception.Message);
			Assert.False(grammar.IsCompiled);
		}

		/// <summary>
		/// The debugger attached to a document stops at a breakpoint on a non-terminal with its stacks and matches, steps into,
		/// out of and over terms, and stops when the parse ends.
		/// </summary>
		[Fact]
		public void DebuggerStepsAndStopsAtBreakpoint() {
			SyntaxLanguage language = new SyntaxLanguage("Calc");
			language.RegisterService<IParser>(new CalcParser(new CalcGrammar()));
			CodeDocument document = CreateDocument("a = 1;\nb = 2 + 3;");
			document.Language = language;
			Debugger debugger = new Debugger();

			Assert.True(debugger.Attach(document));
			IDebuggableNonTerminal expression = debugger.State.NonTerminals.Single(n => n.Key == "Expression");
			debugger.State.AddBreakpoint(expression);
			Assert.True(debugger.Start());

			// At the breakpoint: inside Program > Statement > Expression, the name and '=' matched, '1' next
			Assert.Equal(new[] { "Expression", "Statement", "Program" }, debugger.State.NonTerminalStack.Select(n => n.Key).ToArray());
			Assert.Equal(new[] { "name:a", ":=" }, debugger.State.Matches.Select(m => m.Label + ":" + m.Node.Value).ToArray());
			Assert.Equal("Expression@4", Where(debugger));
			int depth = debugger.State.TermStack.Count;

			debugger.StepInto();
			int intoDepth = debugger.State.TermStack.Count;
			debugger.StepOut();
			string outAt = Where(debugger);
			debugger.StepOver();
			string overAt = Where(debugger);

			// Into the expression's terms, out of the expression to the ';', over the ';' to the next statement
			Assert.Equal(depth + 1, intoDepth);
			Assert.Equal(new[] { "Statement@5", "Program@7" }, new[] { outAt, overAt });

			// Running on stops at the breakpoint in the second statement, then at the end of the parse
			debugger.Start();
			Assert.Equal("Expression@11", Where(debugger));
			debugger.Start();
			Assert.Equal(DebuggerMode.Stopped, debugger.Mode);
		}

		/// <summary>
		/// A breakpoint on a non-terminal stops at the reference to it, before any term of its production.
		/// </summary>
		[Fact]
		public void DebuggerBreaksAtTheNonTerminalOfTheBreakpoint() {
			SyntaxLanguage language = new SyntaxLanguage("Calc");
			language.RegisterService<IParser>(new CalcParser(new CalcGrammar()));
			CodeDocument document = CreateDocument("a = 1;");
			document.Language = language;
			Debugger debugger = new Debugger();
			debugger.Attach(document);
			debugger.State.AddBreakpoint(debugger.State.NonTerminals.Single(n => n.Key == "Expression"));

			debugger.Start();

			Assert.Equal("NonTerminal 'Expression'", debugger.State.TermStack.Peek().ToString());
		}

	}

}
