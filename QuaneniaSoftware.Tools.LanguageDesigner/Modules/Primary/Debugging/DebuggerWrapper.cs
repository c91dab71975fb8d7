using System;
using System.Reflection;
using QuaneniaSoftware.Text.Parsing.LLParser.Debugging;
using QuaneniaSoftware.Text.Parsing.LLParser.Debugging.Implementation;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Exceptions;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Debugging {
	/// <summary>
	/// Wraps a <see cref="DebuggerProxy"/>.
	/// </summary>
	public class DebuggerWrapper : InfiniteLifetimeObjectBase, IDebugger {

		DebuggerProxy debuggerProxy;
		System.Runtime.Loader.AssemblyLoadContext loaderDomain;

		/// <summary>
		/// Attaches the debugger to a <see cref="QuaneniaSoftware.Text.ICodeDocument"/> object.
		/// </summary>
		/// <param name="document">The <see cref="QuaneniaSoftware.Text.ICodeDocument"/> to which to attach.</param>
		/// <returns></returns>
		/// <exception cref="DebuggerException">The debugger could not be attached.</exception>
		public bool Attach(QuaneniaSoftware.Text.ICodeDocument document) {
			return (debuggerProxy != null ? debuggerProxy.Attach(document) : false);
		}

		/// <summary>
		/// Detaches the debugger.
		/// </summary>
		public void Detach() {
			if (debuggerProxy != null)
				debuggerProxy.Detach();
		}

		/// <summary>
		/// Gets whether the debugger is attached.
		/// </summary>
		public bool IsAttached { get { return (debuggerProxy != null ? debuggerProxy.IsAttached : false); } }

		/// <summary>
		/// Gets the <see cref="DebuggerMode"/> of the debugger.
		/// </summary>
		public DebuggerMode Mode { get { return (debuggerProxy != null ? debuggerProxy.Mode : DebuggerMode.Stopped); } }

		/// <summary>
		/// Occurs when the mode has changed.
		/// </summary>
		public event EventHandler ModeChanged;

		/// <summary>
		/// Notifies the debugger of a breakpoint.
		/// </summary>
		/// <exception cref="DebuggerException">The mode is not <see cref="DebuggerMode.RunToBreakpoint"/>.</exception>
		public void NotifyBreak() {
			if (debuggerProxy != null)
				debuggerProxy.NotifyBreak();
		}
		
		/// <summary>
		/// Pauses the debugger.
		/// </summary>
		/// <exception cref="DebuggerException">The debugger is not attached.</exception>
		public void Pause() {
			if (debuggerProxy != null)
				debuggerProxy.Pause();
		}
		
		/// <summary>
		/// Starts the debugger.
		/// </summary>
		/// <exception cref="DebuggerException">The debugger is not attached.</exception>
		public bool Start() {
			return (debuggerProxy != null ? debuggerProxy.Start() : false);
		}

		/// <summary>
		/// Gets the current <see cref="IDebuggerState"/> of the debugger.
		/// </summary>
		public IDebuggerState State { get { return (debuggerProxy != null ? debuggerProxy.State : null); } }
		
		/// <summary>
		/// Steps into the next term.
		/// </summary>
		/// <exception cref="DebuggerException">The debugger is not attached.</exception>
		public void StepInto() {
			if (debuggerProxy != null)
				debuggerProxy.StepInto();
		}
		
		/// <summary>
		/// Steps out of the current non-terminal.
		/// </summary>
		/// <exception cref="DebuggerException">The debugger is not attached.</exception>
		public void StepOut() {
			if (debuggerProxy != null)
				debuggerProxy.StepOut();
		}
		
		/// <summary>
		/// Steps over the next term.
		/// </summary>
		/// <exception cref="DebuggerException">The debugger is not attached.</exception>
		public void StepOver() {
			if (debuggerProxy != null)
				debuggerProxy.StepOver();
		}
		
		/// <summary>
		/// Stops the debugger.
		/// </summary>
		/// <exception cref="DebuggerException">The debugger is not attached.</exception>
		public void Stop() {
			if (debuggerProxy != null)
				debuggerProxy.Stop();
		}

		/// <summary>
		/// The new load context is collectible, so the parser assemblies loaded into it are released when it is unloaded;
		/// the application's own assemblies (the text framework, the LL parser) are shared from the default context.
		/// </summary>
		static System.Runtime.Loader.AssemblyLoadContext CreateAppDomain(string name) {
			return new System.Runtime.Loader.AssemblyLoadContext(name, true);
		}

		/// <summary>
		/// Gets whether a parser has been loaded.
		/// </summary>
		public bool IsLoaded { get { return (loaderDomain != null); } }

		/// <summary>
		/// Loads a parser assembly.
		/// </summary>
		/// <param name="path">The parser assembly.</param>
		/// <param name="parserTypeName">The fully-qualified type name of the parser.</param>
		public void Load(string path, string parserTypeName) {
			// Each load gets a new domain; the previous one is unloaded first so its parser
			// assembly is released.
			Unload();
			try {
				loaderDomain = CreateAppDomain("LanguageDesignerParserLoader");
				if (loaderDomain != null) {
					// The proxy loads the parser's assemblies into the loader context only.
					debuggerProxy = new DebuggerProxy(loaderDomain);
					if (debuggerProxy != null)
						debuggerProxy.Load(this, path, parserTypeName);
				}
			} catch (Exception ex) {
				// A failed load removes the half-built domain before the error is passed on.
				Unload();
				throw ex;
			}
		}

		/// <summary>
		/// Raises the <see cref="QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Debugging.DebuggerWrapper.ModeChanged"/> event.
		/// </summary>
		public void RaiseModeChanged() {
			EventHandler handler = this.ModeChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Scans a file for types that are parsers.
		/// </summary>
		/// <param name="path">The file to scan.</param>
		/// <returns>An array of fully-qualified names.</returns>
		public static string[] ScanForParsers(string path) {
			// Scanning uses a separate short-lived domain so inspected assemblies are never kept
			// loaded.
			var result = CreateAppDomain("LanguageDesignerParserScanner");
			if (result != null) {
				try {
					DebuggerProxy proxy = new DebuggerProxy(result);
					if (proxy != null) {
						string[] types = proxy.ScanForParsers(path);
						// Clears the proxy's search path before its domain is torn down.
						proxy.Unload();
						return types;
					}
				} finally {
					// The domain is unloaded even when scanning throws, so no inspected assembly
					// stays loaded.
					result.Unload();
				}
			}
			return null;
		}

		public void SetText(string text) {
			if (debuggerProxy != null)
				debuggerProxy.SetText(text);
		}

		/// <summary>
		/// Unloads any parser that has been loaded.
		/// </summary>
		public void Unload() {
			if (loaderDomain != null) {
				if (debuggerProxy != null) {
					// The proxy must be released before its domain is unloaded; calls after the
					// unload would fail.
					debuggerProxy.Unload();
					debuggerProxy = null;
				}

				loaderDomain.Unload();
				loaderDomain = null;
			}
		}
	}
}
