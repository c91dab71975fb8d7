/*
 * Defines the parser operation codes as integer compile-time constants, grouped by kind in bands
 * of ten: control flow, callbacks, range and minimum handling, conditional branching, non-terminal
 * jumps, terminal matching, AST building and debugging. Every code except Unknown is negative, and
 * every value is distinct.
 */
namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	/// <summary>
	/// Represents parser operation codes.
	/// </summary>
	internal static class ParserOpCode {
		/// <summary>
		/// Zero is the only non-negative code, and it is also the default value of an int field or
		/// array element that has never been set.
		/// </summary>
		public const int Unknown										= 0;

		/// <summary>
		/// Because these are const fields, each value is compiled into every place that uses it, so
		/// a new code must take a value that no other constant here already uses.
		/// </summary>
		public const int GoTo											= -10;
		public const int Stop											= -11;
		
		public const int InitializeCallback						= -20;
		public const int SuccessCallback							= -21;
		public const int ErrorCallback								= -22;
		public const int ErrorCallbackWithReporting		= -23;
		public const int PostErrorCallback						= -24;
		public const int CompleteCallback						= -25;
		
		public const int SetRange										= -30;
		public const int ExitRange									= -31;
		public const int ExitRangeFailure						= -32;
		public const int BranchRange								= -33;
		
		public const int SetMin											= -35;
		public const int ExitMin										= -36;
		public const int ExitMinFailure							= -37;
		public const int BranchMin									= -38;
		
		public const int IfSuccessElse							= -40;
		public const int IfPeekSuccessElse					= -41;
		public const int IfFailureElse							= -42;
		public const int IfPeekFailureElse					= -43;
		public const int MarkSuccess								= -44;
		public const int MarkFailure								= -45;
		
		public const int PendingGoToNonTerminal			= -50;
		public const int GoToNonTerminal						= -51;
		
		public const int IfCanMatchElse							= -60;
		public const int IfCanMatchWithCallbacksElse= -61;
		public const int ConsumeToken								= -62;
		public const int MatchTerminalById					= -63;
		public const int MatchTerminalByKey					= -64;
		public const int MatchTerminalByCanMatch		= -65;
		public const int ReportTerminalExpectedError= -66;
		public const int ReportNonTerminalExpectedError = -67;
		
		public const int AstAppendLabeledTerminal		= -70;
		public const int AstAppendTerminal					= -71;
		public const int AstAppendLabeledNull				= -72;
		public const int AstAppendNull							= -73;
		public const int AstUpdateLabel							= -74;
		public const int AstPushScope								= -75;
		public const int AstPopScope								= -76;
    public const int AstPopProductionScope      = -77;
    public const int AstPopProductionScopeWithDefault = -78;
    public const int AstPopLabeledQuantifierScope     = -79;
    /// <summary>
    /// The AST group runs from -70 to -80, the only group wider than ten values.
    /// </summary>
    public const int AstPopQuantifierScope      = -80;

		/// <summary>
		/// The debugging codes take -90 to -93.
		/// </summary>
		public const int DebugPushTerm							= -90;
		public const int DebugPopTerm								= -91;
		public const int DebugCheckForBreakpoint		= -92;
    public const int DebugCheckForCanMatchBreakpoint = -93;
  }
}
