using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Debugging;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using QuaneniaSoftware.Products.Text.LLParser;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging.Implementation
{
	/// <summary>
	/// Represents a debugger for an <see cref="IParserState"/>.
	/// </summary>
	/// <remarks>The debugger uses an inefficient debug-enabled parser, so it is best suited for generating temporary debugging information.</remarks>
	public class Debugger : IDebugger
	{
		/// <summary>
		/// The document in use; it is set only together with state, and both are cleared together
		/// on detach.
		/// </summary>
		private ICodeDocument attachedDocument;
		/// <summary>
		/// Guards mode, state and the attached document across the public control methods.
		/// </summary>
		private object mutex = new object();
		private DebuggerMode mode;
		private EventHandler modeChanged;

		private DebuggerState state;

		/// <summary>
		/// Occurs when the <see cref="Mode"/> of the <see cref="IDebugger"/> changes.
		/// </summary>
		public event EventHandler ModeChanged
		{
			// The handler list is swapped with compare-and-exchange in a retry loop, so concurrent
			// adds and removes do not lose handlers without taking the mutex.
			add
			{
				do
				{
					var current = this.modeChanged;
					var updated = (EventHandler)System.Delegate.Combine(current, value);
					if (System.Threading.Interlocked.CompareExchange(ref this.modeChanged, updated, current) == current)
						break;
				} while (true);
			}
			remove
			{
				do
				{
					var current = this.modeChanged;
					var updated = (EventHandler)System.Delegate.Remove(current, value);
					if (System.Threading.Interlocked.CompareExchange(ref this.modeChanged, updated, current) == current)
						break;
				} while (true);
			}
		}

		/// <summary>
		/// Notifies the debugger that a break has occurred.
		/// </summary>
		void IDebugger.NotifyBreak()
		{
			lock (this.mutex)
			{
				// Level zero disables stepping, so after this break the run continues until the
				// next break is requested.
				this.state.BreakTermStackLevel = 0;
				// Only a running parse moves to paused; a break reported while stopped or paused
				// leaves the mode alone.
				if (this.mode == DebuggerMode.Running)
					this.Mode = DebuggerMode.Paused;
			}
		}

		/// <summary>
		/// Starts the parsing.
		/// </summary>
		private void StartCore()
		{
			// Ensure we have a state
			if (this.state.ParserState == null)
			{
				// Get the parser
				var document = this.attachedDocument;
				// Each missing piece returns silently, so the mode stays as it was.
				var parser = document.Language?.GetService<IParser>() as ILLParser;
				if (parser == null)
					return;

				// Get current snapshot
				var snapshot = document.CurrentSnapshot;
				if (snapshot == null)
					return;

				// Get the root reader
				var bufferReader = snapshot.GetReader(0).BufferReader;
				if (bufferReader == null)
					return;

				var tokenReader = parser.CreateTokenReader(bufferReader);
				if (tokenReader == null)
					throw new InvalidOperationException(SR.GetString(SRName.ExILLParserNoTokenReader));
				// The reader must be initialized before its look-ahead token gives the starting
				// offset for the tree builder.
				tokenReader.Initialize();

				// Create the parser state
				var astNodeBuilder = new AstNodeBuilder(tokenReader.LookAheadToken.StartOffset);
				this.state.ParserState = new ParserState(parser, tokenReader, astNodeBuilder, snapshot);

				// Start debugging
				this.state.StartDebugging();
			}

			// Continue debugging
			this.Mode = DebuggerMode.Running;
			this.state.Code.ContinueDebugging(this);

			var debugState = this.state.ParserState;
			if (debugState != null)
			{
				var isComplete = debugState.TokenReader.IsAtEnd;
			}
		}
		
		/// <summary>
		/// Stops the parsing.
		/// </summary>
		private void StopCore()
		{
			// Mode changes first so listeners see Stopped before the state is torn down.
			this.Mode = DebuggerMode.Stopped;
			this.state.StopDebugging();
			// Clearing the parser state makes the next start build a fresh parse from the
			// beginning.
			this.state.ParserState = null;
		}

		/// <summary>
		/// Attaches the debugger to the settings of the specified <see cref="ICodeDocument"/>.
		/// </summary>
		/// <returns><c>True</c> if the debuuger could be attached; otherwise, <c>false</c>.</returns>
		public bool Attach(ICodeDocument document)
		{
			if (document == null)
				throw new ArgumentNullException("document");

			lock (this.mutex)
			{
				// Already attached to another document
				if (this.state != null)
					return false;

				// Get the parser
				if (document.Language == null)
					return false;
				var parser = document.Language.GetService<IParser>() as ILLParser;
				if (parser == null)
					return false;

				// Validate that grammar can be used
				if (parser.Grammar == null)
					return false;

				// Ensure debugging is enabled
				if ((!parser.Grammar.IsCompiled) || (!parser.Grammar.CompiledData.Code.IsDebuggingEnabled))
					parser.Grammar.EnsureDebuggingEnabled();

				this.attachedDocument = document;
				// The state needs debugging already enabled, since it clones the compiled code for
				// the debugger.
				this.state = new DebuggerState(parser);
				this.Mode = DebuggerMode.Stopped;
				return true;
			}
		}

		/// <summary>
		/// Detaches the <see cref="IDebugger"/> from an attached model.
		/// </summary>
		public void Detach()
		{
			lock (this.mutex)
			{
				// Ensure it is attached
				if (this.state == null)
					return;

				// Stop the parse
				if (this.state.ParserState != null)
					this.StopCore();

				this.attachedDocument = null;
				this.state = null;

				// Unattached
				this.Mode = DebuggerMode.Stopped;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="IDebugger"/> is attached to an <see cref="ICodeDocument"/>.
		/// </summary>
		/// <value><c>true</c> if attached; otherwise, <c>false</c>.</value>
		public bool IsAttached
		{
			get
			{
				lock (this.mutex)
					return (this.state != null);
			}
		}

		/// <summary>
		/// Gets or sets the mode.
		/// </summary>
		public DebuggerMode Mode
		{
			get
			{
				lock (this.mutex)
					return this.mode;
			}
			private set
			{
				lock (this.mutex)
				{
					// The event is raised only on a real change and while the mutex is held, so
					// handlers run under the lock.
					if (this.mode != value)
					{
						this.mode = value;
						this.OnModeChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Raises the <see cref="ModeChanged"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected virtual void OnModeChanged(EventArgs e)
		{
			var handler = this.modeChanged;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Pauses parsing at the next match or term that is encountered.
		/// </summary>
		public void Pause()
		{
			lock (this.mutex)
			{
				if (this.attachedDocument == null)
					return;
				if (this.mode != DebuggerMode.Running)
					return;

				// The highest level makes the next term at any depth break, which pauses the
				// running parse.
				this.state.BreakTermStackLevel = int.MaxValue;
			}
		}

		/// <summary>
		/// Starts the debugger.
		/// </summary>
		/// <returns><c>true</c> if the debugger could be started; otherwise <c>false</c>.</returns>
		public bool Start()
		{
			lock (this.mutex)
			{
				if (this.attachedDocument == null)
					return false;
				// Already running counts as success without restarting.
				if (this.mode == DebuggerMode.Running)
					return true;

				// Level zero means run freely until a breakpoint.
				this.state.BreakTermStackLevel = 0;
				this.StartCore();
				return true;
			}
		}

		/// <summary>
		/// Gets the current <see cref="IDebuggerState"/>.
		/// </summary>
		/// <value>The current <see cref="IDebuggerState"/>.</value>
		public IDebuggerState State
		{
			get
			{
				lock (this.mutex)
					return this.state;
			}
		}

		/// <summary>
		/// Steps into the next token, match, or term.
		/// </summary>
		public void StepInto()
		{
			lock (this.mutex)
			{
				if (this.attachedDocument == null)
					return;
				// Stepping is allowed while paused or stopped; from stopped it starts a new parse
				// that breaks at once.
				if (this.mode == DebuggerMode.Running)
					return;

				// The highest level breaks at the very next term, whatever its depth.
				this.state.BreakTermStackLevel = int.MaxValue;
				this.StartCore();
			}
		}

		/// <summary>
		/// Steps out of the current token, match, or term and to the level above.
		/// </summary>
		public void StepOut()
		{
			lock (this.mutex)
			{
				if (this.attachedDocument == null)
					return;
				if (this.mode != DebuggerMode.Paused)
					return;

				// Breaking at one level above the current stack depth resumes until the current
				// term finishes. With 3 terms stacked the level is 2.
				this.state.BreakTermStackLevel = this.state.TermStack.Count - 1;
				this.StartCore();
			}
		}

		/// <summary>
		/// Steps over the current token, match, or term and to the next.
		/// </summary>
		public void StepOver()
		{
			lock (this.mutex)
			{
				if (this.attachedDocument == null)
					return;
				if (this.mode != DebuggerMode.Paused)
					return;

				// Breaking at the current depth skips nested terms and stops at the next sibling.
				// With 3 terms stacked the level is 3.
				this.state.BreakTermStackLevel = this.state.TermStack.Count;
				this.StartCore();
			}
		}

		/// <summary>
		/// Stops the debugger.
		/// </summary>
		public void Stop()
		{
			lock (this.mutex)
			{
				// Stop has no effect when nothing is running or paused.
				if (this.mode == DebuggerMode.Stopped)
					return;

				this.StopCore();
			}
		}
	}
}
