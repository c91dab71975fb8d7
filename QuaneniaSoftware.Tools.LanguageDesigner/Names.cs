namespace QuaneniaSoftware.Tools.LanguageDesigner {
	/// <summary>
	/// Defines region names for the composite app.
	/// </summary>
	public static class RegionNames {

		/// <summary>
		/// The name of the DockSite region.
		/// </summary>
		public const string DockSiteRegion = "DockSiteRegion";

		/// <summary>
		/// The name of the MainRibbon region.
		/// </summary>
		public const string ShellRibbonRegion = "ShellRibbon";

		/// <summary>
		/// The name of the ShellWorkspace region.
		/// </summary>
		public const string ShellWorkspaceRegion = "ShellWorkspace";

		/// <summary>
		/// The name of the StatusBar region.
		/// </summary>
		public const string StatusBarRegion = "StatusBar";

	}

	public static class TreeItemContextId {
		public const int Lexer = 0;

		/// <summary>
		/// Each lexer id is 0, so Lexer, DynamicLexer, ProgrammaticLexer and DataflowLexer cannot
		/// be told apart by id; the other ids run 1 to 9 without repeats.
		/// </summary>
		public const int DynamicLexer = 0;
		public const int DynamicLexicalMacroCollection = 1;
		public const int DynamicLexicalStateCollection = 2;
		public const int DynamicLexicalState = 3;
		public const int DynamicLexicalScopeCollection = 4;
		public const int DynamicChildLexicalStateCollection = 5;
		public const int DynamicLexicalPatternGroupCollection = 6;

		public const int ProgrammaticLexer = 0;
		public const int ProgrammaticLexicalStateCollection = 7;
		public const int ProgrammaticTokenCollection = 8;

		public const int DataflowLexer = 0;
		public const int DataflowLexerImageFile = 9;
	}
}
