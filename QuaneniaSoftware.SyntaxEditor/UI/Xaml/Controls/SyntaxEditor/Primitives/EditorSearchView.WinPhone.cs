namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives {
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using Windows.System;
	using Windows.UI;
	using Windows.UI.Popups;
	using Windows.Foundation;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Input;
	using Windows.UI.Xaml.Media;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Automation;
	using Windows.UI.Xaml.Automation.Peers;
	using System.Runtime.CompilerServices;
	using System.Threading.Tasks;
	using QuaneniaSoftware.Compatibility;
	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.Text.Implementation;
	using QuaneniaSoftware.Text.RegularExpressions;
	using QuaneniaSoftware.Text.Searching;
	using QuaneniaSoftware.Text.Searching.Implementation;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
	using Windows.UI.Xaml.Controls.Primitives;

	/// <summary>
	/// Represents the find and replace UI for an <see cref="SyntaxEditor"/>.
	/// </summary>
	[TemplatePart(Name = "PART_ModeToolBar", Type = typeof(Control))]
	[TemplatePart(Name = "PART_ReplaceWithTextBox", Type = typeof(TextBox))]
	[TemplatePart(Name = "PART_ReplaceNextButton", Type = typeof(Button))]
	[TemplatePart(Name = "PART_SearchScopeComboBox", Type = typeof(ComboBox))]
	[TemplateVisualState(Name = "ReplaceMode", GroupName = "Modes")]
	[TemplatePart(Name = "PART_FindAllButton", Type = typeof(Button))]
	[TemplatePart(Name = "PART_FindModeButton", Type = typeof(RadioButton))]
	[TemplatePart(Name = "PART_FindNextButton", Type = typeof(Button))]
	[TemplatePart(Name = "PART_FindWhatTextBox", Type = typeof(TextBox))]
	[TemplatePart(Name = "PART_ReplaceAllButton", Type = typeof(Button))]
	[TemplatePart(Name = "PART_ReplaceModeButton", Type = typeof(RadioButton))]
	[TemplateVisualState(Name = "FindMode", GroupName = "Modes")]
	public class EditorSearchView : Control {
	
		private const string FindAllButtonPartName = "PART_FindAllButton";
		private const string FindModeButtonPartName = "PART_FindModeButton";
		private const string FindNextButtonPartName = "PART_FindNextButton";
		private const string FindWhatTextBoxPartName = "PART_FindWhatTextBox";
		private const string ModeToolBarPartName = "PART_ModeToolBar";
		private const string ReplaceAllButtonPartName = "PART_ReplaceAllButton";
		private const string ReplaceModeButtonPartName = "PART_ReplaceModeButton";
		private const string ReplaceNextButtonPartName = "PART_ReplaceNextButton";
		private const string ReplaceWithTextBoxPartName = "PART_ReplaceWithTextBox";
		private const string SearchScopeComboBoxPartName = "PART_SearchScopeComboBox";
		
		private Button findAllButton;
		private RadioButton findModeButton;
		private Button findNextButton;
		private TextBox findWhatTextBox;
		private Control modeToolBar;
		private Button replaceAllButton;
		private RadioButton replaceModeButton;
		private Button replaceNextButton;
		private TextBox replaceWithTextBox;
		private ReadOnlyCollection<ISearchPatternProvider> searchPatternProviders;
		private ComboBox searchScopeComboBox;

		/// <summary>
		/// Occurs when the <see cref="Mode"/> property changes.
		/// </summary>
		public event EventHandler ModeChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="EditorSearchView"/> class.
		/// </summary>
		public EditorSearchView() {
			// Initialize the search pattern providers
			this.UpdateSearchPatternProviders();
		
			// Set default values
			this.IsTabStop = false;
			this.SearchOptions = new EditorSearchOptions();
			// Providers are built here from the default factory value, before any template exists.
			// They are rebuilt only when the factory property changes.
			this.DefaultStyleKey = typeof(EditorSearchView);
		}
		
		/// <summary>
		/// Handles the click event of the FindAllButton.
		/// </summary>
		/// <param name="sender">The object instance which raised the event.</param>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that provides the arguments for the event.</param>
		private async void OnFindAllButtonClick(object sender, RoutedEventArgs e) {
			SyntaxEditor editor = this.SyntaxEditor;
			if ((editor != null) && (editor.ActiveView != null)) {
				//Set the focus to the find what text box to finish any in-progress Soft-Input operations
				if (CompatibilityHelper.IsKeyboardFocusWithin(this)) {
					FocusFindWhatTextBox();
				}
				// The regex error is captured here, and the dialog is awaited only after the
				// try/catch ends. Any other exception from the searcher is not caught and
				// propagates out of this async void handler.
				InvalidRegexPatternException regexException = null;
				try {
					editor.ActiveView.Searcher.FindAll(this.SearchOptions);
				}
				catch (InvalidRegexPatternException ex) {
					regexException = ex;
				}
				
				// Only an invalid pattern produces a dialog. A search that finds nothing shows no
				// message from this control.
				if (regexException != null) {
					await EditorSearchView.MessageBoxShowAsync( regexException.Message);
				}
			}
		}

		/// <summary>
		/// Shows a single-button dialog. OK is both the default and the cancel command, so
		/// accepting or dismissing the dialog both end the await the same way.
		/// </summary>
		private async static Task MessageBoxShowAsync(string content) {
			var messageDialog = new MessageDialog(content);
			messageDialog.Commands.Add(new UICommand("&OK"));
			messageDialog.DefaultCommandIndex = 0;
			messageDialog.CancelCommandIndex = 0;
			await messageDialog.ShowAsync();
		}
		
		/// <summary>
		/// Handles the click event of the FindModeButton.
		/// </summary>
		/// <param name="sender">The object instance which raised the event.</param>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that provides the arguments for the event.</param>
		private void OnFindModeButtonClick(object sender, RoutedEventArgs e) {
			// Mode is set first so the visual state changes before focus moves to the find text
			// box.
			this.Mode = EditorSearchMode.Find;
			
			//Set the focus to the find what text box to finish any in-progress Soft-Input operations
			FocusFindWhatTextBox();
		}
		
		/// <summary>
		/// Handles the click event of the findNextButton.
		/// </summary>
		/// <param name="sender">The object instance which raised the event.</param>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that provides the arguments for the event.</param>
		private async void OnFindNextButtonClick(object sender, RoutedEventArgs e) {
			SyntaxEditor editor = this.SyntaxEditor;
			if ((editor != null) && (editor.ActiveView != null)) {
				//Set the focus to the find what text box to finish any in-progress Soft-Input operations
				if (CompatibilityHelper.IsKeyboardFocusWithin(this)) {
					FocusFindWhatTextBox();
				}
				InvalidRegexPatternException regexException = null;
				try {
					editor.ActiveView.Searcher.FindNext(this.SearchOptions);
				}
				catch (InvalidRegexPatternException ex) {
					regexException = ex;
				}

				if (regexException != null) {
					await EditorSearchView.MessageBoxShowAsync(regexException.Message);
				}
			}
		}
		
		/// <summary>
		/// Handles the TextChanged event of the findWhatTextBox control.
		/// </summary>
		/// <param name="sender">The object instance which raised the event.</param>
		/// <param name="e">A <see cref="TextChangedEventArgs"/> that provides the arguments for the event.</param>
		private void OnFindWhatTextBoxTextChanged(object sender, TextChangedEventArgs e) {
			// Every keystroke copies the text into the shared options object, so the searcher and
			// the enabled states always see the current find text.
			this.SearchOptions.FindText = this.findWhatTextBox.Text;
			this.UpdateEnabledStates();
		}
		
		/// <summary>
		/// Handles the ValueChanged event of the IsModeToolBarVisibleProperty dependency property.
		/// </summary>
		/// <param name="obj">The dependency object instance whose property is changing.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that provides the arguments for the event.</param>
		private static void OnIsModeToolBarVisiblePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			EditorSearchView editorSearchView = (obj as EditorSearchView);
			// Before the template is applied there is no toolbar part. OnApplyTemplate applies the
			// current value later.
			if (editorSearchView.modeToolBar != null) 
				editorSearchView.modeToolBar.Visibility = ((bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed);
		}

		/// <summary>
		/// Handles the ValueChanged event of the ModeProperty dependency property.
		/// </summary>
		/// <param name="obj">The dependency object instance whose property is changing.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that provides the arguments for the event.</param>
		private static void OnModePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			EditorSearchView editorSearchView = (obj as EditorSearchView);
			// Mode is an enum-typed property, so both old and new values always unbox to
			// EditorSearchMode.
			editorSearchView.OnModeChanged((EditorSearchMode)e.OldValue, (EditorSearchMode)e.NewValue);
		}
		
		/// <summary>
		/// Handles the click event of the ReplaceAllButton.
		/// </summary>
		/// <param name="sender">The object instance which raised the event.</param>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that provides the arguments for the event.</param>
		private async void OnReplaceAllButtonClick(object sender, RoutedEventArgs e) {
			SyntaxEditor editor = this.SyntaxEditor;
			if ((editor != null) && (editor.ActiveView != null)) {
				//Set the focus to the find what text box to finish any in-progress Soft-Input operations
				if (CompatibilityHelper.IsKeyboardFocusWithin(this)) {
					FocusFindWhatTextBox();
				}
				InvalidRegexPatternException regexException = null;
				try {
					editor.ActiveView.Searcher.ReplaceAll(this.SearchOptions);
				}
				catch (InvalidRegexPatternException ex) {
					regexException = ex;
				}
				
				if (regexException != null) {
					await EditorSearchView.MessageBoxShowAsync(regexException.Message);
				}
			}
		}
		
		/// <summary>
		/// Handles the click event of the ReplaceModeButton.
		/// </summary>
		/// <param name="sender">The object instance which raised the event.</param>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that provides the arguments for the event.</param>
		private void OnReplaceModeButtonClick(object sender, RoutedEventArgs e) {
			// Mode is set first so the visual state changes before focus moves to the find text
			// box.
			this.Mode = EditorSearchMode.Replace;
			
			//Set the focus to the find what text box to finish any in-progress Soft-Input operations
			FocusFindWhatTextBox();
		}

		/// <summary>
		/// Handles the click event of the replaceNextButton.
		/// </summary>
		/// <param name="sender">The object instance which raised the event.</param>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that provides the arguments for the event.</param>
		private async void OnReplaceNextButtonClick(object sender, RoutedEventArgs e) {
			SyntaxEditor editor = this.SyntaxEditor;
			if ((editor != null) && (editor.ActiveView != null)) {
				//Set the focus to the find what text box to finish any in-progress Soft-Input operations
				if (CompatibilityHelper.IsKeyboardFocusWithin(this)) {
					FocusFindWhatTextBox();
				}
				InvalidRegexPatternException regexException = null;
				try {
					editor.ActiveView.Searcher.ReplaceNext(this.SearchOptions);
				}
				catch (InvalidRegexPatternException ex) {
					regexException = ex;
				}

				if (regexException != null) {
					await EditorSearchView.MessageBoxShowAsync(regexException.Message);
				}
			}
		}

		/// <summary>
		/// Handles the ValueChanged event of the SearchOptionsProperty dependency property.
		/// </summary>
		/// <param name="obj">The dependency object instance whose property is changing.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that provides the arguments for the event.</param>
		private static void OnSearchOptionsPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			EditorSearchView editorSearchView = (obj as EditorSearchView);
			// A sender of another type is ignored.
			if (editorSearchView == null) return;
			
			editorSearchView.UpdateEnabledStates();
		}
		
		/// <summary>
		/// Handles the ValueChanged event of the SearchPatternProviderFactoryProperty dependency property.
		/// </summary>
		/// <param name="obj">The dependency object instance whose property is changing.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that provides the arguments for the event.</param>
		private static void OnSearchPatternProviderFactoryPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			EditorSearchView editorSearchView = (obj as EditorSearchView);
			if (editorSearchView == null) return;
			
			editorSearchView.UpdateSearchPatternProviders();
		}

		/// <summary>
		/// Handles the SelectionChanged event of the searchScopeComboBox.
		/// </summary>
		/// <param name="sender">The object instance which raised the event.</param>
		/// <param name="e">A <see cref="SelectionChangedEventArgs"/> that provides the arguments for the event.</param>
		private void OnSearchScopeComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e) {
			if (this.searchScopeComboBox != null) {
				// Index 0 means Document and any other index means Selection. This mapping must
				// stay the inverse of the one used when the template is applied, or the scope
				// would flip each time the template loads.
				this.SearchOptions.Scope = (this.searchScopeComboBox.SelectedIndex == 0 ? EditorSearchScope.Document : EditorSearchScope.Selection);
			}
		}
		
		/// <summary>
		/// Handles the DocumentIsReadOnlyChanged event of the syntaxEditor.
		/// </summary>
		/// <param name="sender">The object instance which raised the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> that provides the arguments for the event.</param>
		private void OnSyntaxEditorDocumentIsReadOnlyChanged(object sender, EventArgs e) {
			this.UpdateEnabledStates();
		}
		
		/// <summary>
		/// Handles the ValueChanged event of the SyntaxEditorProperty dependency property.
		/// </summary>
		/// <param name="obj">The dependency object instance whose property is changing.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that provides the arguments for the event.</param>
		private static void OnSyntaxEditorPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			EditorSearchView editorSearchView = (obj as EditorSearchView);
			if (editorSearchView == null) return;
			
			SyntaxEditor oldSyntaxEditor = (e.OldValue as SyntaxEditor);
			SyntaxEditor newSyntaxEditor = (e.NewValue as SyntaxEditor);
			
			// The old editor is unhooked before the enabled states are refreshed, and the new one
			// is hooked afterwards. By the time this callback runs, the property already holds the
			// new editor, so the refresh reflects it.
			if (oldSyntaxEditor != null) 
				oldSyntaxEditor.DocumentIsReadOnlyChanged -= editorSearchView.OnSyntaxEditorDocumentIsReadOnlyChanged;
				
			editorSearchView.UpdateEnabledStates();
			
			// Subscribing here lets the replace buttons follow later read-only changes on the new
			// editor's document.
			if (newSyntaxEditor != null) 
				newSyntaxEditor.DocumentIsReadOnlyChanged += editorSearchView.OnSyntaxEditorDocumentIsReadOnlyChanged;
		}
		
		/// <summary>
		/// Handles the GotFocus event of the applicable text box, selecting all of its text.
		/// </summary>
		/// <param name="sender">The object instance which raised the event.</param>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that provides the arguments for the event.</param>
		private static void OnTextBoxGotFocus(object sender, RoutedEventArgs e) {
			// One handler serves both text boxes, so the box is taken from OriginalSource rather
			// than being assumed.
			TextBox textBox = (e.OriginalSource as TextBox);
			if (textBox != null)
				textBox.SelectAll();
		}
		
		/// <summary>
		/// Updates the enabled state of the controls to reflect the current context.
		/// </summary>
		private void UpdateEnabledStates() {
			IEditorSearchOptions options = this.SearchOptions;
			// Every action needs an editor and non-empty find text. For example, an empty or null
			// FindText disables all four buttons.
			bool hasFindText = ((this.SyntaxEditor != null) && (options != null) && (!String.IsNullOrEmpty(options.FindText)));
			bool isReadOnly = ((this.SyntaxEditor != null) && (this.SyntaxEditor.Document.IsReadOnly));
			
			if (this.findAllButton != null)
				this.findAllButton.IsEnabled = hasFindText;
			if (this.findNextButton != null)
				this.findNextButton.IsEnabled = hasFindText;
			if (this.replaceAllButton != null)
				this.replaceAllButton.IsEnabled = (hasFindText && !isReadOnly);
			if (this.replaceNextButton != null)
				this.replaceNextButton.IsEnabled = (hasFindText && !isReadOnly);
		}

		/// <summary>
		/// Updates the search pattern providers.
		/// </summary>
		private void UpdateSearchPatternProviders() {
			List<ISearchPatternProvider> providers = new List<ISearchPatternProvider>();
			
			if (this.SearchPatternProviderFactory != null) {
				ISearchPatternProviderCollection generatedProviders = SearchPatternProviderFactory.CreateProviders();
				if (generatedProviders != null) {
					foreach (ISearchPatternProvider provider in generatedProviders)
						providers.Add(provider);
				}
			}
			
			// The factory may be null, may return null, or may return an empty collection. In each
			// case the Normal provider is used, so SearchPatternProviders always holds at least
			// one entry.
			if (providers.Count == 0)
				providers.Add(QuaneniaSoftware.Text.Searching.SearchPatternProviders.Normal);
				
			this.searchPatternProviders = new ReadOnlyCollection<ISearchPatternProvider>(providers);
		}
		
		/// <summary>
		/// Updates the visual state of the control to match the current context.
		/// </summary>
		private void UpdateVisualState() {
			// Any mode other than Find is shown as ReplaceMode.
			if (this.Mode == EditorSearchMode.Find) {
				VisualStateManager.GoToState(this, "FindMode", true);
				// IsChecked is nullable, and comparing it with false matches only an explicit
				// false. A null state is left unchanged.
				if ((findModeButton != null) && (false == findModeButton.IsChecked))
					findModeButton.IsChecked = true;
			}
			else {
				VisualStateManager.GoToState(this, "ReplaceMode", true);
				if ((replaceModeButton != null) && (false == replaceModeButton.IsChecked))
					replaceModeButton.IsChecked = true;
			}
		}
				
		/// <summary>
		/// Focuses the Find What text box.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the control is focusable, was already focused or was focused successfully; otherwise, <c>false</c>.
		/// </returns>
		public bool FocusFindWhatTextBox() {
		    // Returns false when the template has not supplied the find text box.
		    if (this.findWhatTextBox != null) {
                this.findWhatTextBox.SelectAll(); // Select the text manually since it is not selected automatically
				return CompatibilityHelper.Focus(this.findWhatTextBox);
			}
        return false;
		}

		/// <summary>
		/// Gets a value indicating whether the control is displaying the FindAllButton.
		/// </summary>
		/// <value>
		/// <c>true</c> if the control is displaying the FindAllButton; otherwise, <c>false</c>. The default is <c>false</c>.
		/// </value>
		public bool IsFindAllButtonVisible {
			get { return (bool)GetValue(EditorSearchView.IsFindAllButtonVisibleProperty); }
			set { SetValue(EditorSearchView.IsFindAllButtonVisibleProperty, value); }
		}

		/// <summary>
		/// Gets a value indicating whether the control is displaying the mode toolbar.
		/// </summary>
		/// <value>
		/// <c>true</c> if the control is displaying the mode toolbar; otherwise, <c>false</c>. The default is <c>true</c>.
		/// </value>
		public bool IsModeToolBarVisible {
			get { return (bool)GetValue(EditorSearchView.IsModeToolBarVisibleProperty); }
			set { SetValue(EditorSearchView.IsModeToolBarVisibleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the current search mode.
		/// </summary>
		/// <value>One of the <see cref="EditorSearchMode"/> values indicating the current search mode. The default is <see cref="EditorSearchMode.Find"/>.</value>
		public EditorSearchMode Mode {
			get { return (EditorSearchMode)GetValue(EditorSearchView.ModeProperty); }
			set { SetValue(EditorSearchView.ModeProperty, value); }
		}
		
		/// <summary>
		/// Invoked whenever the control template is applied, connecting the template parts.
		/// </summary>
		protected override void OnApplyTemplate() {
			// Handlers on the current parts are removed before the new parts are fetched. Without
			// this, reapplying the template would leave parts that survive wired twice, and each
			// click would run the search twice.
			base.OnApplyTemplate();

			// Remove any handlers connected to any template parts that might exist
			if (this.findAllButton != null)
				this.findAllButton.Click -= new RoutedEventHandler(OnFindAllButtonClick);
			if (this.findModeButton != null)
				this.findModeButton.Click -= new RoutedEventHandler(OnFindModeButtonClick);
			if (this.findNextButton != null)
				this.findNextButton.Click -= new RoutedEventHandler(OnFindNextButtonClick);
			if (this.findWhatTextBox != null) {
				this.findWhatTextBox.GotFocus -= new RoutedEventHandler(OnTextBoxGotFocus);
				this.findWhatTextBox.TextChanged -= new TextChangedEventHandler(OnFindWhatTextBoxTextChanged);
			}
			if (this.replaceAllButton != null)
				this.replaceAllButton.Click -= new RoutedEventHandler(OnReplaceAllButtonClick);
			if (this.replaceModeButton != null)
				this.replaceModeButton.Click -= new RoutedEventHandler(OnReplaceModeButtonClick);
			if (this.replaceNextButton != null)
				this.replaceNextButton.Click -= new RoutedEventHandler(OnReplaceNextButtonClick);
			if (this.replaceWithTextBox != null)
				this.replaceWithTextBox.GotFocus -= new RoutedEventHandler(OnTextBoxGotFocus);
			if (this.searchScopeComboBox != null)
				this.searchScopeComboBox.SelectionChanged -= new SelectionChangedEventHandler(OnSearchScopeComboBoxSelectionChanged);
				
			// Get any template parts that may exist
			this.findAllButton = base.GetTemplateChild(EditorSearchView.FindAllButtonPartName) as Button;
			if (findAllButton != null) {
				findAllButton.Click += new RoutedEventHandler(OnFindAllButtonClick);
			}
			this.findModeButton = base.GetTemplateChild(EditorSearchView.FindModeButtonPartName) as RadioButton;
			if (findModeButton != null) {
				findModeButton.Click += new RoutedEventHandler(OnFindModeButtonClick);
			}
			this.findNextButton = base.GetTemplateChild(EditorSearchView.FindNextButtonPartName) as Button;
			if (findNextButton != null) {
				findNextButton.Click += new RoutedEventHandler(OnFindNextButtonClick);
			}
			this.findWhatTextBox = base.GetTemplateChild(EditorSearchView.FindWhatTextBoxPartName) as TextBox;
			if (findWhatTextBox != null) {
				findWhatTextBox.GotFocus += new RoutedEventHandler(OnTextBoxGotFocus);
				findWhatTextBox.TextChanged += new TextChangedEventHandler(OnFindWhatTextBoxTextChanged);
			}
			this.modeToolBar = base.GetTemplateChild(EditorSearchView.ModeToolBarPartName) as Control;
			// The visibility is applied here because the change callback does nothing while the
			// part is absent. A value set before the template is applied only takes effect at this
			// point.
			if (this.modeToolBar != null) 
				this.modeToolBar.Visibility = (this.IsModeToolBarVisible ? Visibility.Visible : Visibility.Collapsed);
			this.replaceAllButton = base.GetTemplateChild(EditorSearchView.ReplaceAllButtonPartName) as Button;
			if (replaceAllButton != null) {
				replaceAllButton.Click += new RoutedEventHandler(OnReplaceAllButtonClick);
			}
			this.replaceModeButton = base.GetTemplateChild(EditorSearchView.ReplaceModeButtonPartName) as RadioButton;
			if (replaceModeButton != null) {
				replaceModeButton.Click += new RoutedEventHandler(OnReplaceModeButtonClick);
			}
			this.replaceNextButton = base.GetTemplateChild(EditorSearchView.ReplaceNextButtonPartName) as Button;
			if (replaceNextButton != null) {
				replaceNextButton.Click += new RoutedEventHandler(OnReplaceNextButtonClick);
			}
			this.replaceWithTextBox = base.GetTemplateChild(EditorSearchView.ReplaceWithTextBoxPartName) as TextBox;
			if (replaceWithTextBox != null) {
				replaceWithTextBox.GotFocus += new RoutedEventHandler(OnTextBoxGotFocus);
			}
			this.searchScopeComboBox = base.GetTemplateChild(EditorSearchView.SearchScopeComboBoxPartName) as ComboBox;
			if (searchScopeComboBox != null) {
				searchScopeComboBox.SelectionChanged += new SelectionChangedEventHandler(OnSearchScopeComboBoxSelectionChanged);
				// This is set after the SelectionChanged handler is attached, so it raises that
				// handler. The handler writes the same scope back, keeping the combo box and the
				// options in agreement from the start.
				this.searchScopeComboBox.SelectedIndex = (this.SearchOptions.Scope == EditorSearchScope.Document ? 0 : 1);
			}
			
			// Update dependent values
			this.UpdateEnabledStates();
			// This runs after the parts are fetched, so the mode radio buttons and the visual
			// state match Mode even when Mode was set before the template was applied.
			this.UpdateVisualState();
		}
		
		/// <summary>
		/// Dispatches key events when they occur in the system.
		/// </summary>
		/// <param name="e">Event information. This information is specific to key input.</param>
		protected override async void OnKeyDown(KeyRoutedEventArgs e) {
			// A null argument is rejected before the base class sees it.
			if (e == null) throw new ArgumentNullException("e");
			
			// Allow the framework to do its thing first
			base.OnKeyDown(e);
			
			// Enter runs Find Next only if nothing else handled the key, no modifier is held, and
			// the Find Next part exists and is enabled. Because of the enabled check, Enter does
			// nothing while the find text is empty or no editor is set, the same as the button.
			if ((!e.Handled) && (e.Key == VirtualKey.Enter) && (CompatibilityHelper.ModifierKeys == VirtualKeyModifiers.None) && (this.findNextButton != null) && (this.findNextButton.IsEnabled)) {
				SyntaxEditor editor = this.SyntaxEditor;
				if ((editor != null) && (editor.ActiveView != null)) {
				//Do not focus the find what text box here, since that could clear incomplete text being input on the Soft-Input
				//before it is committed through the TextChanged event
					InvalidRegexPatternException regexException = null;
					// Unlike the button handlers, this path never moves focus before searching.
					try {
						editor.ActiveView.Searcher.FindNext(this.SearchOptions);
					}
					catch (InvalidRegexPatternException ex) {
						regexException = ex;
					}
					
					if (regexException != null) {
						await EditorSearchView.MessageBoxShowAsync(regexException.Message);
					}
				}
			}
		}
		
		/// <summary>
		/// Called when the <see cref="Mode"/> property changes.
		/// </summary>
		/// <param name="oldValue">The old value of search mode before the change.</param>
		/// <param name="newValue">The new value of the search mode after the change.</param>
		protected virtual void OnModeChanged(EditorSearchMode oldValue, EditorSearchMode newValue) {
			// Listeners are notified before the enabled and visual states are refreshed, so they
			// may observe the old visual state.
			EventHandler ev = this.ModeChanged;
			if (ev != null) 
				ev(this, EventArgs.Empty);
		
			this.UpdateEnabledStates();
			this.UpdateVisualState();
		}

		/// <summary>
		/// Gets or sets the search options used by the control.
		/// </summary>
		/// <value>The search options used by the control.</value>
		public IEditorSearchOptions SearchOptions {
			get { return (IEditorSearchOptions)GetValue(EditorSearchView.SearchOptionsProperty); }
			set { SetValue(EditorSearchView.SearchOptionsProperty, value); }
		}
		
		/// <summary>
		/// Gets a list of all the available search pattern providers.
		/// </summary>
		/// <value>
		/// A list of all the available search pattern providers.
		/// </value>
		public ReadOnlyCollection<ISearchPatternProvider> SearchPatternProviders {
			get { return this.searchPatternProviders; }
		}
		
		/// <summary>
		/// Gets a <see cref="ISearchPatternProviderFactory"/> that generates or provides the list of search providers.
		/// </summary>
		/// <value>
		/// A <see cref="ISearchPatternProviderFactory"/> that generates or provides the list of search providers. The default is a <see cref="DefaultSearchPatternProviderFactory"/> instance.
		/// </value>
		public ISearchPatternProviderFactory SearchPatternProviderFactory {
			get { return (ISearchPatternProviderFactory)GetValue(EditorSearchView.SearchPatternProviderFactoryProperty); }
			set { SetValue(EditorSearchView.SearchPatternProviderFactoryProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the syntax editor to search when the search UI is used.
		/// </summary>
		/// <value>
		/// The <see cref="QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor"/> being searched.
		/// </value>
		public SyntaxEditor SyntaxEditor {
			get { return (SyntaxEditor)GetValue(EditorSearchView.SyntaxEditorProperty); }
			set { SetValue(EditorSearchView.SyntaxEditorProperty, value); }
		}

		#region Static Public Fields

		/// <summary>Identifies the <see cref="IsFindAllButtonVisible"/> dependency property.</summary>
		public static readonly DependencyProperty IsFindAllButtonVisibleProperty = DependencyProperty.Register("IsFindAllButtonVisible", typeof(bool), typeof(EditorSearchView), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the <see cref="IsModeToolBarVisible"/> dependency property.</summary>
		public static readonly DependencyProperty IsModeToolBarVisibleProperty = DependencyProperty.Register("IsModeToolBarVisible", typeof(bool), typeof(EditorSearchView), new FrameworkPropertyMetadata(true, new PropertyChangedCallback(EditorSearchView.OnIsModeToolBarVisiblePropertyChanged)));

		/// <summary>Identifies the <see cref="Mode"/> dependency property.</summary>
		public static readonly DependencyProperty ModeProperty = DependencyProperty.Register("Mode", typeof(EditorSearchMode), typeof(EditorSearchView), new FrameworkPropertyMetadata(EditorSearchMode.Find, new PropertyChangedCallback(EditorSearchView.OnModePropertyChanged)));

		/// <summary>Identifies the <see cref="SearchOptions"/> dependency property.</summary>
		public static readonly DependencyProperty SearchOptionsProperty = DependencyProperty.Register("SearchOptions", typeof(IEditorSearchOptions), typeof(EditorSearchView), new FrameworkPropertyMetadata(new EditorSearchOptions(), new PropertyChangedCallback(EditorSearchView.OnSearchOptionsPropertyChanged)));

		/// <summary>Identifies the <see cref="SearchPatternProviderFactory"/> dependency property.</summary>
		public static readonly DependencyProperty SearchPatternProviderFactoryProperty = DependencyProperty.Register("SearchPatternProviderFactory", typeof(ISearchPatternProviderFactory), typeof(EditorSearchView), new FrameworkPropertyMetadata(new DefaultSearchPatternProviderFactory(), new PropertyChangedCallback(EditorSearchView.OnSearchPatternProviderFactoryPropertyChanged)));

		/// <summary>Identifies the <see cref="SyntaxEditor"/> dependency property.</summary>
		public static readonly DependencyProperty SyntaxEditorProperty = DependencyProperty.Register("SyntaxEditor", typeof(SyntaxEditor), typeof(EditorSearchView), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(EditorSearchView.OnSyntaxEditorPropertyChanged)));
		
		#endregion
	}
}
