using Microsoft.Practices.Prism.Commands;

namespace QuaneniaSoftware.Tools.LanguageDesigner {
	/// <summary>
	/// Utilizes the Composite Command pattern.
	/// </summary>
	public static class Commands {

		/// <summary>
		/// The Add command.
		/// </summary>
		public static CompositeCommand Add { get; private set; }

		/// <summary>
		/// The Clear command.
		/// </summary>
		public static CompositeCommand Clear { get; private set; }

		/// <summary>
		/// The MoveDown command.
		/// </summary>
		public static CompositeCommand MoveDown { get; private set; }

		/// <summary>
		/// The MoveUp command.
		/// </summary>
		public static CompositeCommand MoveUp { get; private set; }

		/// <summary>
		/// The OpenLanguageProject command.
		/// </summary>
		public static CompositeCommand OpenLanguageProject { get; private set; }

		/// <summary>
		/// The Remove command.
		/// </summary>
		public static CompositeCommand Remove { get; private set; }

		/// <summary>
		/// The SelectAll command.
		/// </summary>
		public static CompositeCommand SelectAll { get; private set; }

		/// <summary>
		/// The DebuggerCloseAssembly command.
		/// </summary>
		public static CompositeCommand DebuggerCloseAssembly { get; private set; }

		/// <summary>
		/// The DebuggerOpenAssembly command.
		/// </summary>
		public static CompositeCommand DebuggerOpenAssembly { get; private set; }

		/// <summary>
		/// The DebuggerRefreshAssembly command.
		/// </summary>
		public static CompositeCommand DebuggerRefreshAssembly { get; private set; }

		/// <summary>
		/// The DebuggerShowNext command.
		/// </summary>
		public static CompositeCommand DebuggerShowNext { get; private set; }

		/// <summary>
		/// The DebuggerStart command.
		/// </summary>
		public static CompositeCommand DebuggerStart { get; private set; }

		/// <summary>
		/// The DebuggerStepInto command.
		/// </summary>
		public static CompositeCommand DebuggerStepInto { get; private set; }

		/// <summary>
		/// The DebuggerStepOut command.
		/// </summary>
		public static CompositeCommand DebuggerStepOut { get; private set; }

		/// <summary>
		/// The DebuggerStepOver command.
		/// </summary>
		public static CompositeCommand DebuggerStepOver { get; private set; }

		/// <summary>
		/// The DebuggerStop command.
		/// </summary>
		public static CompositeCommand DebuggerStop { get; private set; }

		/// <summary>
		/// The DebuggerToggleBreakpoint command.
		/// </summary>
		public static CompositeCommand DebuggerToggleBreakpoint { get; private set; }

		/// <summary>
		/// The DebuggerViewMatch command.
		/// </summary>
		public static CompositeCommand DebuggerViewMatch { get; private set; }

		/// <summary>
		/// Initializes the Commands class.
		/// </summary>
		static Commands() {
			// Passing true makes each composite command track IsActive, so only the active view's
			// registered handlers run and decide CanExecute. This lets several document views
			// share one global command.
			Add = new CompositeCommand(true);
			Clear = new CompositeCommand(true);
			MoveDown = new CompositeCommand(true);
			MoveUp = new CompositeCommand(true);
			OpenLanguageProject = new CompositeCommand(true);
			Remove = new CompositeCommand(true);
			SelectAll = new CompositeCommand(true);
			DebuggerCloseAssembly = new CompositeCommand(true);
			DebuggerOpenAssembly = new CompositeCommand(true);
			DebuggerRefreshAssembly = new CompositeCommand(true);
			DebuggerShowNext = new CompositeCommand(true);
			DebuggerStart = new CompositeCommand(true);
			DebuggerStepInto = new CompositeCommand(true);
			DebuggerStepOut = new CompositeCommand(true);
			DebuggerStepOver = new CompositeCommand(true);
			DebuggerStop = new CompositeCommand(true);
			DebuggerToggleBreakpoint = new CompositeCommand(true);
			DebuggerViewMatch = new CompositeCommand(true);
		}
	}

}
