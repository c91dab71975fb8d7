using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging.Implementation
{
	/// <summary>
	/// Represents a proxy for <see cref="IDebuggableMatchCondition"/> instances.
	/// </summary>
	internal class MatchConditionProxy : IDebuggableMatchCondition
	{
		private IMatchCondition condition;
		private Grammar grammar;

		/// <summary>
		/// Initializes a new instance of the <see cref="MatchConditionProxy"/> class.
		/// </summary>
		/// <param name="grammar">The <see cref="Grammar"/> containing the <see cref="IMatchCondition"/>.</param>
		/// <param name="condition">The <see cref="IMatchCondition"/> being proxied.</param>
		public MatchConditionProxy(Grammar grammar, IMatchCondition condition)
		{
			if (grammar == null)
				throw new ArgumentNullException("grammar");
			if (condition == null)
				throw new ArgumentNullException("condition");

			this.grammar = grammar;
			this.condition = condition;
		}

		/// <summary>
		/// Gets the count of times the <see cref="IDebuggableMatchCondition"/> was invoked.
		/// </summary>
		/// <value>The count of times the <see cref="IDebuggableMatchCondition"/> was invoked.</value>
		public int CallbackCount
		{
			get { return this.condition.CallbackCount; }
		}

		/// <summary>
		/// Returns the first set of <see cref="IDebuggableTerminal"/>s for the <see cref="IDebuggableMatchCondition"/>.
		/// </summary>
		/// <value>The first set of <see cref="IDebuggableTerminal"/>s for the <see cref="IDebuggableMatchCondition"/>.</value>
		public IEnumerable<IDebuggableTerminal> FirstSet
		{
			get
			{
				// The first set is computed against the grammar on each read, and null is passed
				// through when none exists.
				var terminals = this.condition.GetFirstSet(this.grammar);
				if (terminals != null)
				{
					var result = new List<IDebuggableTerminal>();
					// Each terminal gets a new proxy, so the returned items are not the instances
					// in DebuggerState.Terminals.
					foreach (Terminal terminal in terminals)
						result.Add(new TerminalProxy(terminal));
					return result;
				}
				return null;
			}
		}
	}
}
