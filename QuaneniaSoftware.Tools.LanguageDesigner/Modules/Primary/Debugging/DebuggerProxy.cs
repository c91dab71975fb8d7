using System;
using System.IO;
using System.Reflection;
using System.Linq;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Debugging;
using QuaneniaSoftware.Text.Parsing.LLParser.Debugging.Implementation;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Exceptions;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Debugging {
	/// <summary>
	/// Represents a proxy for the actual debugger that loads parsers.
	/// </summary>
	internal class DebuggerProxy : InfiniteLifetimeObjectBase, IDebugger {
		
		/// <summary>
		/// Returning no parse request keeps edits to the loaded text from being queued for
		/// background parsing, so parsing happens only when the debugger drives it.
		/// </summary>
		class NoQueueDocument : CodeDocument {
			protected override IParseRequest CreateParseRequest() {
				return null;
			}
		}

		IDebugger debugger;
		string searchPath;
		ICodeDocument document = new NoQueueDocument();
		DebuggerWrapper wrapper;
		System.Runtime.Loader.AssemblyLoadContext loadContext;

		/// <summary>
		/// Initializes a new instance of the <c>DebuggerProxy</c> class.
		/// </summary>
		public DebuggerProxy(System.Runtime.Loader.AssemblyLoadContext loadContext) : base() {
			// Parser assemblies are loaded from bytes, so the runtime has no folder to find their
			// dependencies in; this handler looks beside the loaded parser instead.
			this.loadContext = loadContext;
			loadContext.Resolving += (context, name) => this.OnAppDomainAssemblyResolve(context, new ResolveEventArgs(name.FullName));
		}

		/// <summary>
		/// Attaches the debugger to a <see cref="ICodeDocument"/> object.
		/// </summary>
		/// <param name="document">The <see cref="ICodeDocument"/> to which to attach.</param>
		/// <returns></returns>
		/// <exception cref="DebuggerException">The debugger could not be attached.</exception>
		public bool Attach(ICodeDocument document) {
			// With no parser loaded every member reports "not attached" or does nothing instead of
			// throwing.
			return (debugger != null ? debugger.Attach(document) : false);
		}

		/// <summary>
		/// Detaches the debugger.
		/// </summary>
		public void Detach() {
			if (debugger != null)
				debugger.Detach();
		}

		/// <summary>
		/// Gets whether the debugger is attached.
		/// </summary>
		public bool IsAttached { get { return (debugger != null ? debugger.IsAttached : false); } }

		/// <summary>
		/// Gets the <see cref="DebuggerMode"/> of the debugger.
		/// </summary>
		public DebuggerMode Mode { get { return (debugger != null ? debugger.Mode : DebuggerMode.Stopped); } }
		
		/// <summary>
		/// Occurs when the mode has changed.
		/// </summary>
		public event EventHandler ModeChanged {
			// Mode changes reach the other domain through the wrapper's RaiseModeChanged, so
			// direct subscription across the boundary is refused.
			add { throw new NotSupportedException(); }
			remove { throw new NotSupportedException(); }
		}
		
		/// <summary>
		/// Notifies the debugger of a breakpoint.
		/// </summary>
		/// <exception cref="DebuggerException">The mode is not <see cref="DebuggerMode.RunToBreakpoint"/>.</exception>
		public void NotifyBreak() {
			if (debugger != null)
				debugger.NotifyBreak();
		}
		
		/// <summary>
		/// Pauses the debugger.
		/// </summary>
		/// <exception cref="DebuggerException">The debugger is not attached.</exception>
		public void Pause() {
			if (debugger != null)
				debugger.Pause();
		}
		
		/// <summary>
		/// Starts the debugger.
		/// </summary>
		/// <exception cref="DebuggerException">The debugger is not attached.</exception>
		public bool Start() {
			return (debugger != null ? debugger.Start() : false);
		}

		/// <summary>
		/// Gets the current <see cref="IDebuggerState"/> of the debugger.
		/// </summary>
		public IDebuggerState State { get { return (debugger != null ? debugger.State : null); } }
		
		/// <summary>
		/// Steps into the next term.
		/// </summary>
		/// <exception cref="DebuggerException">The debugger is not attached.</exception>
		public void StepInto() {
			if (debugger != null)
				debugger.StepInto();
		}
		
		/// <summary>
		/// Steps out of the current non-terminal.
		/// </summary>
		/// <exception cref="DebuggerException">The debugger is not attached.</exception>
		public void StepOut() {
			if (debugger != null)
				debugger.StepOut();
		}
		
		/// <summary>
		/// Steps over the next term.
		/// </summary>
		/// <exception cref="DebuggerException">The debugger is not attached.</exception>
		public void StepOver() {
			if (debugger != null)
				debugger.StepOver();
		}
		
		/// <summary>
		/// Stops the debugger.
		/// </summary>
		/// <exception cref="DebuggerException">The debugger is not attached.</exception>
		public void Stop() {
			if (debugger != null)
				debugger.Stop();
		}

		Assembly LoadAssembly(string path) {
			// Reading the bytes first keeps the file unlocked, so the parser can be rebuilt while
			// it is loaded.
			Byte[] data = File.ReadAllBytes(path);
			Assembly result = this.loadContext.LoadFromStream(new MemoryStream(data));
			return result;
		}

		Assembly OnAppDomainAssemblyResolve(object sender, ResolveEventArgs e) {
			try {
				string name = e.Name;
				// Only resolves while a parser directory is known; Unload clears it, so later
				// requests fall through to the default probing.
				if ((!string.IsNullOrEmpty(searchPath)) && (!string.IsNullOrEmpty(name))) {
					int index = name.IndexOf(',');
					if (index != -1)
						name = name.Substring(0, index);

					string path = Path.Combine(searchPath, name + ".dll");
					// A dependency may be an executable rather than a library; the .dll name is
					// tried first.
					if (!File.Exists(path))
						path = Path.Combine(searchPath, name + ".exe");

					if (File.Exists(path))
						return LoadAssembly(path);
				}
			} catch { }

			return null;
		}

		void OnModeChanged(object sender, EventArgs e) {
			// Cleared by Unload, so mode changes raised after unloading are dropped.
			if (wrapper != null)
				wrapper.RaiseModeChanged();
		}

		/// <summary>
		/// Loads a parser assembly.
		/// </summary>
		/// <param name="path">The parser assembly.</param>
		/// <param name="parserTypeName">The fully-qualified type name of the parser.</param>
		public void Load(DebuggerWrapper wrapper, string path, string parserTypeName) {
			// Always starts from a clean state so a failed load never leaves the previous parser
			// attached.
			Unload();
			try {
				// Set before loading so dependencies requested while the parser type is created
				// can be resolved.
				this.searchPath = Path.GetDirectoryName(path);
				this.wrapper = wrapper;

				if (File.Exists(path)) {
					Assembly assembly = LoadAssembly(path);
					if (assembly != null) {
						Type type = assembly.GetType(parserTypeName);
						if (type != null) {
							ILLParser parser = (Activator.CreateInstance(type) as ILLParser);
							// Types that are not parsers or have no grammar leave the proxy
							// unloaded without raising an error.
							if ((parser != null) && (parser.Grammar != null)) {
								SyntaxLanguage language = new SyntaxLanguage("Debugging");
								language.RegisterParser(parser);
								document.Language = language;

								debugger = new QuaneniaSoftware.Text.Parsing.LLParser.Debugging.Implementation.Debugger();
								debugger.ModeChanged += this.OnModeChanged;
								// Attaches to the private document, so the text debugged is only
								// what SetText supplies.
								debugger.Attach(document);
							}
						}
					}
				}

			} catch (Exception ex) {
				// Undoes any partial setup before the error is passed to the caller.
				Unload();
				throw ex;
			}
		}

		/// <summary>
		/// Scans a file for types that are parsers.
		/// </summary>
		/// <param name="path">The file to scan.</param>
		/// <returns>An array of fully-qualified names.</returns>
		public string[] ScanForParsers(string path) {
			if (File.Exists(path)) {
				// Set so dependencies of exported types can be resolved while they are enumerated;
				// the caller unloads afterwards.
				this.searchPath = Path.GetDirectoryName(path);

				Assembly assembly = LoadAssembly(path);
				if (assembly != null) {
					Type[] types = assembly.GetExportedTypes();
					if (types != null) {
						// Only concrete parser types with a parameterless constructor qualify,
						// since Load creates them through Activator.
						var results = types.Where((type) => (!type.IsAbstract) && (typeof(ILLParser).IsAssignableFrom(type) && (type.GetConstructor(new Type[0]) != null))).Select((type) => type.FullName);
						if (results != null)
							return results.ToArray();
					}
				}
			}
			// A missing file yields null, not an empty array.
			return null;
		}

		public void SetText(string text) {
			document.SetText(text);
		}

		/// <summary>
		/// Unloads any parser that has been loaded.
		/// </summary>
		public void Unload() {
			searchPath = null;
			wrapper = null;

			if (debugger != null) {
				// Unsubscribed before detaching so the detach does not raise a mode change through
				// a wrapper being discarded.
				debugger.ModeChanged -= this.OnModeChanged;
				debugger.Detach();
				debugger = null;
			}

			// Resets the document to plain text so the released parser is no longer referenced by
			// it.
			document.Language = SyntaxLanguage.PlainText;
		}
	}
}
