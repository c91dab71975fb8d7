namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging {
  using System;

  /// <summary>
  /// Represents a parser debugger.
  /// </summary>
  public interface IDebugger {
	/// <summary>
	/// Attaches to the specified <see cref="ICodeDocument"/> instance.
	/// </summary>
	/// <param name="document">An <see cref="ICodeDocument"/> instance.</param>
	/// <returns><c>true</c> if the debugger attached; false if the source language provider does not support debugging.</returns>
	bool Attach(ICodeDocument document);
	/// <summary>
	/// Detaches from the currently attached langugage provider.
	/// </summary>
	void Detach();
	/// <summary>
	/// Gets whether the debugger is attached to a language provider.
	/// </summary>
	/// <value><c>true</c> if the debugger is attached to a language provider; otherwise, <c>false</c>.</value>
	bool IsAttached { get; }
	/// <summary>
	/// Gets the debugger mode.
	/// </summary>
	/// <value>The <see cref="DebuggerMode"/> value.</value>
	DebuggerMode Mode { get; }
	/// <summary>
	/// Occurs when the debugger mode changes.
	/// </summary>
	event EventHandler ModeChanged;
	/// <summary>
	/// Notifies the debugger that it has hit a breakpoint and the debugger may enter the <see cref="DebuggerMode.Running"/> mode.
	/// </summary>
	void NotifyBreak();
	/// <summary>
	/// Pauses the running debugger.
  /// </summary>
	void Pause();
	/// <summary>
	/// Starts the attached language provider's parser.
	/// </summary>
	/// <returns><c>true</c> if the debugger can start; otherwise, <c>false</c>.</returns>
	bool Start();
	/// <summary>
	/// Gets the debugger's state.
	/// </summary>
	/// <value>An <see cref="IDebuggerState"/> instance.</value>
	IDebuggerState State { get; }
	/// <summary>
	/// Directs the debugger to step into the next parser state.
	/// </summary>
	void StepInto();
	/// <summary>
	/// Directs the debugger to step out the next parser state.
	/// </summary>
	void StepOut();
	/// <summary>
	/// Directs the debugger to step over the next parser state.
	/// </summary>
	void StepOver();
	/// <summary>
	/// Stops the debugger.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Stop")]
	void Stop();
  }
}
