namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Represents all the compiled grammar data.
	/// </summary>
	internal class GrammarData {
		/// <summary>
		/// Visit order is kept, and each node appears once because the visitor skips nodes it has
		/// already seen.
		/// </summary>
		private List<IGrammarNode> allNodes = new List<IGrammarNode>();
		private Dictionary<string, NonTerminal> nonTerminalDictionary;
		private List<NonTerminal> nonTerminals = new List<NonTerminal>();
		private Dictionary<string, Terminal> terminalDictionary;
		private List<Terminal> terminals = new List<Terminal>();

		/// <summary>
		/// Initializes a new instance of the <see cref="GrammarData"/> class.
		/// </summary>
		/// <param name="grammar">The specifying grammar instance.</param>
		public GrammarData(Grammar grammar) {
			if (grammar == null) 
				throw new ArgumentNullException("grammar");
			
			this.Grammar = grammar;
		}
		
		/// <summary>
		/// Gets a list of all nodes used in the grammar.
		/// </summary>
		/// <value>A list of all nodes used in the grammar.</value>
		internal IList<IGrammarNode> AllNodes {
			get { return allNodes; }
		}

		/// <summary>
		/// Gets or sets the parser code.
		/// </summary>
		/// <value>The parser code.</value>
		internal ParserCode Code { get; set; }

		/// <summary>
		/// Gets the grammar these objects were compiled from.
		/// </summary>
		/// <value>The grammar these objects were compiled from.</value>
		public Grammar Grammar { get; private set; }
		
		/// <summary>
		/// Gets a dictionary of non-terminals in the grammar.
		/// </summary>
		/// <value>A dictionary of non-terminals in the grammar.</value>
		public IDictionary<string, NonTerminal> NonTerminalDictionary {
			get {
				// Built lazily once and never refreshed, so non-terminals added to the list
				// afterwards will not appear.
				if (nonTerminalDictionary == null) {
					nonTerminalDictionary = new Dictionary<string, NonTerminal>();
					foreach (var nonTerminal in nonTerminals) {
						// Keys that are null or empty are left out; for a duplicate key the later
						// entry overwrites the earlier one.
						if ((nonTerminal != null) && (!String.IsNullOrEmpty(nonTerminal.Key))) nonTerminalDictionary[nonTerminal.Key] = nonTerminal;
					}
				}
				return nonTerminalDictionary;
			}
		}

		/// <summary>
		/// Gets a list of non-terminals in the grammar.
		/// </summary>
		/// <value>A list of non-terminals in the grammar.</value>
		public List<NonTerminal> NonTerminals {
			get { return nonTerminals; }
		}

		/// <summary>
		/// Gets a dictionary of terminals in the grammar.
		/// </summary>
		/// <value>A dictionary of terminals in the grammar.</value>
		public IDictionary<string, Terminal> TerminalDictionary {
			get {
				if (terminalDictionary == null) {
					terminalDictionary = new Dictionary<string, Terminal>();
					foreach (var terminal in terminals) {
						// Same rules as for non-terminals: keyless terminals are left out, and for
						// a duplicate key the last one wins.
						if ((terminal != null) && (!String.IsNullOrEmpty(terminal.Key))) terminalDictionary[terminal.Key] = terminal;
					}
				}
				return terminalDictionary;
			}
		}

		/// <summary>
		/// Gets a list of terminals in the grammar.
		/// </summary>
		/// <value>A list of terminals in the grammar.</value>
		public List<Terminal> Terminals {
			get { return terminals; }
		}
	}
}
