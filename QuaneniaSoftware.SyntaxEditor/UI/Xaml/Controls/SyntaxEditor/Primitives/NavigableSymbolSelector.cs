namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives {
	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.Linq;
	using QuaneniaSoftware.Compatibility;
	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;

	#endregion

	/// <summary>
	/// Represents the selector, usually above a <see cref="SyntaxEditor"/>, that lists the navigable symbols of its document
	/// (root symbols such as types, and the member symbols of the selected root), follows the caret, and moves the caret to a symbol chosen in it.
	/// </summary>
	public class NavigableSymbolSelector : Control {

		private bool isUpdating;

		/// <summary>
		/// Identifies the <see cref="AreMemberSymbolsSupported"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AreMemberSymbolsSupportedProperty = DependencyProperty.Register("AreMemberSymbolsSupported", typeof(bool), typeof(NavigableSymbolSelector), new FrameworkPropertyMetadata(true, OnSymbolSupportPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="AreRootSymbolsSupported"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AreRootSymbolsSupportedProperty = DependencyProperty.Register("AreRootSymbolsSupported", typeof(bool), typeof(NavigableSymbolSelector), new FrameworkPropertyMetadata(true, OnSymbolSupportPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="IsInSelectedMemberSymbol"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsInSelectedMemberSymbolProperty = DependencyProperty.Register("IsInSelectedMemberSymbol", typeof(bool), typeof(NavigableSymbolSelector), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Identifies the <see cref="IsInSelectedRootSymbol"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsInSelectedRootSymbolProperty = DependencyProperty.Register("IsInSelectedRootSymbol", typeof(bool), typeof(NavigableSymbolSelector), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Identifies the <see cref="MemberSymbols"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MemberSymbolsProperty = DependencyProperty.Register("MemberSymbols", typeof(IEnumerable<INavigableSymbol>), typeof(NavigableSymbolSelector), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="RootSymbols"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty RootSymbolsProperty = DependencyProperty.Register("RootSymbols", typeof(IEnumerable<INavigableSymbol>), typeof(NavigableSymbolSelector), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="SelectedMemberSymbol"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SelectedMemberSymbolProperty = DependencyProperty.Register("SelectedMemberSymbol", typeof(INavigableSymbol), typeof(NavigableSymbolSelector), new FrameworkPropertyMetadata(null, OnSelectedSymbolPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="SelectedRootSymbol"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SelectedRootSymbolProperty = DependencyProperty.Register("SelectedRootSymbol", typeof(INavigableSymbol), typeof(NavigableSymbolSelector), new FrameworkPropertyMetadata(null, OnSelectedSymbolPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="SyntaxEditor"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SyntaxEditorProperty = DependencyProperty.Register("SyntaxEditor", typeof(SyntaxEditor), typeof(NavigableSymbolSelector), new FrameworkPropertyMetadata(null, OnSyntaxEditorPropertyChanged));

		/// <summary>
		/// Initializes a new instance of the <see cref="NavigableSymbolSelector"/> class.
		/// </summary>
		public NavigableSymbolSelector() {
			this.DefaultStyleKey = typeof(NavigableSymbolSelector);
			this.IsTabStop = false;
		}

		/// <summary>
		/// Gets or sets whether member symbols are listed.
		/// </summary>
		public bool AreMemberSymbolsSupported {
			get { return (bool)this.GetValue(AreMemberSymbolsSupportedProperty); }
			set { this.SetValue(AreMemberSymbolsSupportedProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether root symbols are listed.
		/// </summary>
		public bool AreRootSymbolsSupported {
			get { return (bool)this.GetValue(AreRootSymbolsSupportedProperty); }
			set { this.SetValue(AreRootSymbolsSupportedProperty, value); }
		}

		/// <summary>
		/// Returns the symbol a caret offset lies in, or else the last one that starts before it.
		/// </summary>
		/// <param name="symbols">The symbols, in document order.</param>
		/// <param name="offset">The caret offset.</param>
		/// <param name="isIn">Returns whether the offset lies in the symbol returned.</param>
		/// <returns>The symbol, or <see langword="null"/> if there is none.</returns>
		internal static INavigableSymbol FindSymbol(IEnumerable<INavigableSymbol> symbols, TextSnapshotOffset offset, out bool isIn) {
			isIn = false;
			INavigableSymbol best = null;
			if (symbols == null)
				return null;

			foreach (INavigableSymbol symbol in symbols) {
				TextSnapshotRange range = symbol.SnapshotRange;
				if ((range.IsDeleted) || (range.Snapshot == null))
					continue;
				range = range.TranslateTo(offset.Snapshot);
				if ((range.StartOffset <= offset.Offset) && (offset.Offset <= range.EndOffset)) {
					// The innermost (latest starting) containing symbol wins
					if ((!isIn) || (best == null) || (range.StartOffset >= best.SnapshotRange.TranslateTo(offset.Snapshot).StartOffset))
						best = symbol;
					isIn = true;
				}
				else if ((!isIn) && (range.StartOffset <= offset.Offset))
					best = symbol;
			}
			return best;
		}

		/// <summary>
		/// Gets whether the caret lies in the selected member symbol.
		/// </summary>
		public bool IsInSelectedMemberSymbol {
			get { return (bool)this.GetValue(IsInSelectedMemberSymbolProperty); }
			private set { this.SetValue(IsInSelectedMemberSymbolProperty, value); }
		}

		/// <summary>
		/// Gets whether the caret lies in the selected root symbol.
		/// </summary>
		public bool IsInSelectedRootSymbol {
			get { return (bool)this.GetValue(IsInSelectedRootSymbolProperty); }
			private set { this.SetValue(IsInSelectedRootSymbolProperty, value); }
		}

		/// <summary>
		/// Gets the member symbols of the selected root symbol.
		/// </summary>
		public IEnumerable<INavigableSymbol> MemberSymbols {
			get { return (IEnumerable<INavigableSymbol>)this.GetValue(MemberSymbolsProperty); }
			private set { this.SetValue(MemberSymbolsProperty, value); }
		}

		/// <summary>
		/// Moves the caret to a symbol chosen in the selector and gives the editor focus.
		/// </summary>
		/// <param name="symbol">The symbol.</param>
		private void NavigateTo(INavigableSymbol symbol) {
			SyntaxEditor syntaxEditor = this.SyntaxEditor;
			IEditorView view = (syntaxEditor != null ? syntaxEditor.ActiveView : null);
			if ((symbol == null) || (view == null) || (symbol.SnapshotRange.IsDeleted))
				return;

			int offset = (symbol.NavigationSnapshotOffset.HasValue ? symbol.NavigationSnapshotOffset.Value.Offset : symbol.SnapshotRange.StartOffset);
			ITextSnapshot snapshot = (symbol.NavigationSnapshotOffset.HasValue ? symbol.NavigationSnapshotOffset.Value.Snapshot : symbol.SnapshotRange.Snapshot);
			offset = new TextSnapshotRange(snapshot, offset).TranslateTo(view.CurrentSnapshot).StartOffset;
			view.Selection.SelectRange(offset, 0);
			view.Scroller.ScrollToCaret();
			view.Activate();
		}

		/// <summary>
		/// Refreshes the symbols when the document is parsed again.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private void OnDocumentParseDataChanged(object sender, EventArgs e) {
			this.UpdateSymbols();
		}

		/// <summary>
		/// Navigates to a symbol the user selected.
		/// </summary>
		/// <param name="obj">The selector.</param>
		/// <param name="e">The event data.</param>
		private static void OnSelectedSymbolPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			NavigableSymbolSelector selector = (NavigableSymbolSelector)obj;
			if (selector.isUpdating)
				return;

			if (e.Property == SelectedRootSymbolProperty) {
				selector.isUpdating = true;
				try {
					selector.UpdateMemberSymbols(null);
				}
				finally {
					selector.isUpdating = false;
				}
			}
			selector.NavigateTo(e.NewValue as INavigableSymbol);
		}

		/// <summary>
		/// Refreshes the symbols when which kinds are listed changes.
		/// </summary>
		/// <param name="obj">The selector.</param>
		/// <param name="e">The event data.</param>
		private static void OnSymbolSupportPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			((NavigableSymbolSelector)obj).UpdateSymbols();
		}

		/// <summary>
		/// Follows the editor that the selector is for.
		/// </summary>
		/// <param name="obj">The selector.</param>
		/// <param name="e">The event data.</param>
		private static void OnSyntaxEditorPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			NavigableSymbolSelector selector = (NavigableSymbolSelector)obj;
			SyntaxEditor oldEditor = e.OldValue as SyntaxEditor;
			if (oldEditor != null) {
				oldEditor.ViewSelectionChanged -= selector.OnViewSelectionChanged;
				oldEditor.DocumentParseDataChanged -= selector.OnDocumentParseDataChanged;
			}
			SyntaxEditor newEditor = e.NewValue as SyntaxEditor;
			if (newEditor != null) {
				newEditor.ViewSelectionChanged += selector.OnViewSelectionChanged;
				newEditor.DocumentParseDataChanged += selector.OnDocumentParseDataChanged;
			}
			selector.UpdateSymbols();
		}

		/// <summary>
		/// Follows the caret.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private void OnViewSelectionChanged(object sender, EditorViewSelectionEventArgs e) {
			this.UpdateSelectedSymbols();
		}

		/// <summary>
		/// Gets the root symbols of the document.
		/// </summary>
		public IEnumerable<INavigableSymbol> RootSymbols {
			get { return (IEnumerable<INavigableSymbol>)this.GetValue(RootSymbolsProperty); }
			private set { this.SetValue(RootSymbolsProperty, value); }
		}

		/// <summary>
		/// Gets or sets the selected member symbol; setting it moves the caret to the symbol.
		/// </summary>
		public INavigableSymbol SelectedMemberSymbol {
			get { return (INavigableSymbol)this.GetValue(SelectedMemberSymbolProperty); }
			set { this.SetValue(SelectedMemberSymbolProperty, value); }
		}

		/// <summary>
		/// Gets or sets the selected root symbol; setting it moves the caret to the symbol.
		/// </summary>
		public INavigableSymbol SelectedRootSymbol {
			get { return (INavigableSymbol)this.GetValue(SelectedRootSymbolProperty); }
			set { this.SetValue(SelectedRootSymbolProperty, value); }
		}

		/// <summary>
		/// Gets or sets the editor whose document's symbols are listed.
		/// </summary>
		public SyntaxEditor SyntaxEditor {
			get { return (SyntaxEditor)this.GetValue(SyntaxEditorProperty); }
			set { this.SetValue(SyntaxEditorProperty, value); }
		}

		/// <summary>
		/// Returns the language's symbol provider and the caret offset.
		/// </summary>
		/// <param name="offset">Returns the caret offset.</param>
		/// <returns>The <see cref="INavigableSymbolProvider"/>, or <see langword="null"/> if there is none.</returns>
		private INavigableSymbolProvider GetProvider(out TextSnapshotOffset offset) {
			offset = TextSnapshotOffset.Deleted;
			SyntaxEditor syntaxEditor = this.SyntaxEditor;
			if ((syntaxEditor == null) || (syntaxEditor.Document == null) || (syntaxEditor.Document.Language == null))
				return null;

			IEditorView view = syntaxEditor.ActiveView;
			offset = (view != null ? new TextSnapshotOffset(view.CurrentSnapshot, view.Selection.EndOffset) : new TextSnapshotOffset(syntaxEditor.Document.CurrentSnapshot, 0));
			return syntaxEditor.Document.Language.GetService<INavigableSymbolProvider>();
		}

		/// <summary>
		/// Lists the member symbols of the selected root symbol and selects the one the caret is in.
		/// </summary>
		/// <param name="provider">The symbol provider, or <see langword="null"/> to look it up.</param>
		private void UpdateMemberSymbols(INavigableSymbolProvider provider) {
			TextSnapshotOffset offset;
			INavigableSymbolProvider symbolProvider = this.GetProvider(out offset);
			provider = provider ?? symbolProvider;

			IEnumerable<INavigableSymbol> memberSymbols = null;
			if ((provider != null) && (this.AreMemberSymbolsSupported) && ((this.SelectedRootSymbol != null) || (!this.AreRootSymbolsSupported))) {
				INavigableSymbolSet symbolSet = provider.GetSymbols(NavigableRequestContexts.NavigableSymbolSelector, offset, this.SelectedRootSymbol);
				if (symbolSet != null)
					memberSymbols = symbolSet.Symbols.ToList();
			}
			this.MemberSymbols = memberSymbols;

			bool isIn = false;
			this.SelectedMemberSymbol = (offset.Snapshot != null ? FindSymbol(memberSymbols, offset, out isIn) : null);
			this.IsInSelectedMemberSymbol = ((this.SelectedMemberSymbol != null) && (isIn));
		}

		/// <summary>
		/// Selects the root and member symbols the caret is in.
		/// </summary>
		private void UpdateSelectedSymbols() {
			TextSnapshotOffset offset;
			INavigableSymbolProvider provider = this.GetProvider(out offset);
			if (provider == null)
				return;

			this.isUpdating = true;
			try {
				bool isIn;
				INavigableSymbol rootSymbol = FindSymbol(this.RootSymbols, offset, out isIn);
				bool rootChanged = (rootSymbol != this.SelectedRootSymbol);
				this.SelectedRootSymbol = rootSymbol;
				this.IsInSelectedRootSymbol = ((rootSymbol != null) && (isIn));
				if ((rootChanged) || (this.MemberSymbols == null))
					this.UpdateMemberSymbols(provider);
				else {
					this.SelectedMemberSymbol = FindSymbol(this.MemberSymbols, offset, out isIn);
					this.IsInSelectedMemberSymbol = ((this.SelectedMemberSymbol != null) && (isIn));
				}
			}
			finally {
				this.isUpdating = false;
			}
		}

		/// <summary>
		/// Lists the root symbols of the document again and selects the symbols the caret is in.
		/// </summary>
		private void UpdateSymbols() {
			TextSnapshotOffset offset;
			INavigableSymbolProvider provider = this.GetProvider(out offset);

			this.isUpdating = true;
			try {
				IEnumerable<INavigableSymbol> rootSymbols = null;
				if ((provider != null) && (this.AreRootSymbolsSupported)) {
					INavigableSymbolSet symbolSet = provider.GetSymbols(NavigableRequestContexts.NavigableSymbolSelector, offset, null);
					if (symbolSet != null)
						rootSymbols = symbolSet.Symbols.ToList();
				}
				this.RootSymbols = rootSymbols;
				this.MemberSymbols = null;
				this.SelectedRootSymbol = null;
				this.SelectedMemberSymbol = null;
				this.IsInSelectedRootSymbol = false;
				this.IsInSelectedMemberSymbol = false;
			}
			finally {
				this.isUpdating = false;
			}

			if (provider != null)
				this.UpdateSelectedSymbols();
		}

	}

}
