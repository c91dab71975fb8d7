namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	using QuaneniaSoftware.Compatibility;
	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.Text.Implementation;
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Searching;
	using QuaneniaSoftware.Text.Tagging;
	using QuaneniaSoftware.Text.Tagging.Implementation;
	using QuaneniaSoftware.Text.Utility;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments.Implementation;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.Implementation;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Resources;
	using Windows.Foundation;
	using Windows.System;
	using Windows.UI.Popups;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Automation.Peers;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Input;
	using Windows.UI.Xaml.Markup;
	using Windows.UI.Xaml.Media;
	using Windows.UI.Xaml.Media.Animation;

	/// <summary>
	/// Represents the syntax-highlighting, feature-rich multi-line text editor.
	/// </summary>
	[ContentProperty(Name = "Document")]
	[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	[TemplatePart(Name = EditorViewHostPartName, Type = typeof(EditorViewHost))]
	[TemplateVisualState(GroupName = "CommonStates", Name = "Disabled")]
	[TemplateVisualState(GroupName = "CommonStates", Name = "Focused")]
	[TemplateVisualState(GroupName = "CommonStates", Name = "Normal")]
	[TemplateVisualState(GroupName = "CommonStates", Name = "PointerOver")]
	[TemplateVisualState(GroupName = SyntaxEditor.GroupEditModeStates, Name = StateMultiLine)]
	[TemplateVisualState(GroupName = SyntaxEditor.GroupEditModeStates, Name = StateSingleLine)]
	public class SyntaxEditor : Control {

		// Constants
		private const int UserInterfaceUpdateDelay = 1000;
		private const string GroupEditModeStates = "EditModeStates";
		private const string StateSingleLine = "SingleLine";
		private const string StateMultiLine = "MultiLine";
		private const string EditorViewHostPartName = "PART_EditorViewHost";

		/// <summary>
		/// Identifies the AcceptsTab dependency property.
		/// </summary>
		public static readonly DependencyProperty AcceptsTabProperty = DependencyProperty.Register(
			"AcceptsTab",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true
			)
		);

		/// <summary>
		/// Identifies the AreIndentationGuidesVisible dependency property.
		/// </summary>
		public static readonly DependencyProperty AreIndentationGuidesVisibleProperty = DependencyProperty.Register(
			"AreIndentationGuidesVisible",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				false,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the AreLineModificationMarksVisible dependency property.
		/// </summary>
		public static readonly DependencyProperty AreLineModificationMarksVisibleProperty = DependencyProperty.Register(
			"AreLineModificationMarksVisible",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the AreSelectionGrippersEnabled dependency property.
		/// </summary>
		public static readonly DependencyProperty AreSelectionGrippersEnabledProperty = DependencyProperty.Register(
			"AreSelectionGrippersEnabled",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true
			)
		);

		/// <summary>
		/// Identifies the AreWordWrapGlyphsVisible dependency property.
		/// </summary>
		public static readonly DependencyProperty AreWordWrapGlyphsVisibleProperty = DependencyProperty.Register(
			"AreWordWrapGlyphsVisible",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				false,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the CanCutCopyBlankLineWhenNoSelection dependency property.
		/// </summary>
		public static readonly DependencyProperty CanCutCopyBlankLineWhenNoSelectionProperty = DependencyProperty.Register(
			"CanCutCopyBlankLineWhenNoSelection",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true
			)
		);

		/// <summary>
		/// Identifies the CanCutCopyDragWithHtml dependency property.
		/// </summary>
		public static readonly DependencyProperty CanCutCopyDragWithHtmlProperty = DependencyProperty.Register(
			"CanCutCopyDragWithHtml",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				false
			)
		);

		/// <summary>
		/// Identifies the CanCutCopyDragWithRtf dependency property.
		/// </summary>
		public static readonly DependencyProperty CanCutCopyDragWithRtfProperty = DependencyProperty.Register(
			"CanCutCopyDragWithRtf",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true
			)
		);

		/// <summary>
		/// Identifies the CanIncrementalSearchTrimUnmatchedFindText dependency property.
		/// </summary>
		public static readonly DependencyProperty CanIncrementalSearchTrimUnmatchedFindTextProperty = DependencyProperty.Register(
			"CanIncrementalSearchTrimUnmatchedFindText",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true
			)
		);

		/// <summary>
		/// Identifies the CanMoveCaretOnMouseRightClick dependency property.
		/// </summary>
		public static readonly DependencyProperty CanMoveCaretOnMouseRightClickProperty = DependencyProperty.Register(
			"CanMoveCaretOnMouseRightClick",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true
			)
		);

		/// <summary>
		/// Identifies the CanMoveCaretToNextLineAtLineEnd dependency property.
		/// </summary>
		public static readonly DependencyProperty CanMoveCaretToNextLineAtLineEndProperty = DependencyProperty.Register(
			"CanMoveCaretToNextLineAtLineEnd",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true
			)
		);

		/// <summary>
		/// Identifies the CanMoveCaretToPreviousLineAtLineStart dependency property.
		/// </summary>
		public static readonly DependencyProperty CanMoveCaretToPreviousLineAtLineStartProperty = DependencyProperty.Register(
			"CanMoveCaretToPreviousLineAtLineStart",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true
			)
		);

		/// <summary>
		/// Identifies the CanScrollPastDocumentEnd dependency property.
		/// </summary>
		public static readonly DependencyProperty CanScrollPastDocumentEndProperty = DependencyProperty.Register(
			"CanScrollPastDocumentEnd",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				false,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the IsCurrentLineHighlightingEnabled dependency property.
		/// </summary>
		public static readonly DependencyProperty IsCurrentLineHighlightingEnabledProperty = DependencyProperty.Register(
			"IsCurrentLineHighlightingEnabled",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				false,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the IsAutoCorrectEnabled dependency property.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AutoCorrect")]
		public static readonly DependencyProperty IsAutoCorrectEnabledProperty = DependencyProperty.Register(
			"IsAutoCorrectEnabled",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true
			)
		);

		/// <summary>
		/// Identifies the IsDefaultContextMenuEnabled dependency property.
		/// </summary>
		public static readonly DependencyProperty IsDefaultContextMenuEnabledProperty = DependencyProperty.Register(
			"IsDefaultContextMenuEnabled",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true
			)
		);

		/// <summary>
		/// Identifies the IsDelimiterAutoCompleteEnabled dependency property.
		/// </summary>
		public static readonly DependencyProperty IsDelimiterAutoCompleteEnabledProperty = DependencyProperty.Register(
			"IsDelimiterAutoCompleteEnabled",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true
			)
		);

		/// <summary>
		/// Identifies the IsDelimiterHighlightingEnabled dependency property.
		/// </summary>
		public static readonly DependencyProperty IsDelimiterHighlightingEnabledProperty = DependencyProperty.Register(
			"IsDelimiterHighlightingEnabled",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the IsIncrementalSearchResultHighlightingEnabled dependency property.
		/// </summary>
		public static readonly DependencyProperty IsIncrementalSearchResultHighlightingEnabledProperty = DependencyProperty.Register(
			"IsIncrementalSearchResultHighlightingEnabled",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the IsMouseWheelZoomEnabled dependency property.
		/// </summary>
		public static readonly DependencyProperty IsMouseWheelZoomEnabledProperty = DependencyProperty.Register(
			"IsMouseWheelZoomEnabled",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true
			)
		);

		/// <summary>
		/// Identifies the IsMultiLine dependency property.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Multi")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "MultiLine")]
		public static readonly DependencyProperty IsMultiLineProperty = DependencyProperty.Register(
			"IsMultiLine",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true,
				OnIsMultiLinePropertyChanged
			)
		);

		/// <summary>
		/// Identifies the IsOverwriteModeActive dependency property.
		/// </summary>
		public static readonly DependencyProperty IsOverwriteModeActiveProperty = DependencyProperty.Register(
			"IsOverwriteModeActive",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				false,
				OnIsOverwriteModeActivePropertyChanged
			)
		);

		/// <summary>
		/// Identifies the IsVirtualSpaceAtDocumentEndEnabled dependency property.
		/// </summary>
		internal static readonly DependencyProperty IsVirtualSpaceAtDocumentEndEnabledProperty = DependencyProperty.Register(
			"IsVirtualSpaceAtDocumentEndEnabled",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				false,
				OnIsVirtualSpaceAtDocumentEndEnabledPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the IsVirtualSpaceAtLineEndEnabled dependency property.
		/// </summary>
		internal static readonly DependencyProperty IsVirtualSpaceAtLineEndEnabledProperty = DependencyProperty.Register(
			"IsVirtualSpaceAtLineEndEnabled",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				false,
				OnIsVirtualSpaceAtLineEndEnabledPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the MaxZoomLevel dependency property.
		/// </summary>
		public static readonly DependencyProperty MaxZoomLevelProperty = DependencyProperty.Register(
			"MaxZoomLevel",
			typeof(double),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				3.0
			)
		);

		/// <summary>
		/// Identifies the MinZoomLevel dependency property.
		/// </summary>
		public static readonly DependencyProperty MinZoomLevelProperty = DependencyProperty.Register(
			"MinZoomLevel",
			typeof(double),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				0.5
			)
		);

		/// <summary>
		/// Identifies the PrintSettings dependency property.
		/// </summary>
		public static readonly DependencyProperty PrintSettingsProperty = DependencyProperty.Register(
			"PrintSettings",
			typeof(IPrintSettings),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				null
			)
		);

		/// <summary>
		/// Identifies the ScrollToCaretOnSelectAll dependency property.
		/// </summary>
		public static readonly DependencyProperty ScrollToCaretOnSelectAllProperty = DependencyProperty.Register(
			"ScrollToCaretOnSelectAll",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true
			)
		);

		/// <summary>
		/// Identifies the SelectionCollapsesOnCopy dependency property.
		/// </summary>
		public static readonly DependencyProperty SelectionCollapsesOnCopyProperty = DependencyProperty.Register(
			"SelectionCollapsesOnCopy",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				false
			)
		);

		/// <summary>
		/// Identifies the SelectionCollapsesToAnchor dependency property.
		/// </summary>
		public static readonly DependencyProperty SelectionCollapsesToAnchorProperty = DependencyProperty.Register(
			"SelectionCollapsesToAnchor",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				false
			)
		);

		/// <summary>
		/// Identifies the SelectionModesAllowed dependency property.
		/// </summary>
		public static readonly DependencyProperty SelectionModesAllowedProperty = DependencyProperty.Register(
			"SelectionModesAllowed",
			typeof(SelectionModes),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				SelectionModes.ContinuousStream | SelectionModes.Block
			)
		);

		/// <summary>
		/// Identifies the WordWrapMode dependency property.
		/// </summary>
		public static readonly DependencyProperty WordWrapModeProperty = DependencyProperty.Register(
			"WordWrapMode",
			typeof(WordWrapMode),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				WordWrapMode.None,
				OnWordWrapModePropertyChanged
			)
		);

		/// <summary>
		/// Identifies the ZoomAnimationDuration dependency property.
		/// </summary>
		public static readonly DependencyProperty ZoomAnimationDurationProperty = DependencyProperty.Register(
			"ZoomAnimationDuration",
			typeof(Duration),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				(Duration)TimeSpan.FromMilliseconds(300)
			)
		);

		/// <summary>
		/// Identifies the ZoomLevel dependency property.
		/// </summary>
		public static readonly DependencyProperty ZoomLevelProperty = DependencyProperty.Register("ZoomLevel",
			typeof(double),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				1.0,
				OnZoomLevelPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the ZoomLevelAnimated dependency property.
		/// </summary>
		public static readonly DependencyProperty ZoomLevelAnimatedProperty = DependencyProperty.Register(
			"ZoomLevelAnimated",
			typeof(double),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				1.0
			)
		);

		/// <summary>
		/// Identifies the read-only IsWordWrapEnabled dependency property key.
		/// </summary>
		private static readonly DependencyPropertyKey IsWordWrapEnabledPropertyKey = DependencyPropertyEx.RegisterReadOnly(
			"IsWordWrapEnabled",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				false
			)
		);

		/// <summary>
		/// Identifies the read-only IsWordWrapGlyphMarginVisible dependency property key.
		/// </summary>
		private static readonly DependencyPropertyKey IsWordWrapGlyphMarginVisiblePropertyKey = DependencyPropertyEx.RegisterReadOnly(
			"IsWordWrapGlyphMarginVisible",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				false
			)
		);

		/// <summary>
		/// Identifies the read-only IsWordWrapEnabled dependency property.
		/// </summary>
		public static readonly DependencyProperty IsWordWrapEnabledProperty = IsWordWrapEnabledPropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the read-only IsWordWrapGlyphMarginVisible dependency property.
		/// </summary>
		public static readonly DependencyProperty IsWordWrapGlyphMarginVisibleProperty = IsWordWrapGlyphMarginVisiblePropertyKey.DependencyProperty;

		/// <summary>
		/// Occurs before a standard Edit Cut, Copy, or Drag command is executed.
		/// </summary>
		public event EventHandler<CutCopyDragEventArgs> CutCopyDrag;

		/// <summary>
		/// Occurs when the <see cref="Document"/> has changed.
		/// </summary>
		public event EventHandler<EditorDocumentChangedEventArgs> DocumentChanged;

		/// <summary>
		/// Occurs when the <see cref="IEditorDocument.IsModified"/> property has changed.
		/// </summary>
		public event EventHandler DocumentIsModifiedChanged;

		/// <summary>
		/// Occurs when the <see cref="IEditorDocument.IsReadOnly"/> property has changed.
		/// </summary>
		public event EventHandler DocumentIsReadOnlyChanged;

		/// <summary>
		/// Occurs when the <see cref="IEditorDocument.Language"/> changes.
		/// </summary>
		public event EventHandler<EditorDocumentLanguageChangedEventArgs> DocumentLanguageChanged;

		/// <summary>
		/// Occurs when <see cref="QuaneniaSoftware.Text.Parsing.ParseData"/> has changed.
		/// </summary>
		public event EventHandler DocumentParseDataChanged;

		/// <summary>
		/// Occurs when the text of the document has changed.
		/// </summary>
		public event EventHandler<EditorSnapshotChangedEventArgs> DocumentTextChanged;

		/// <summary>
		/// Occurs when the text of the document has changed.
		/// </summary>
		internal event EventHandler<EditorSnapshotChangedEventArgs> DocumentTextChangedInternal;

		/// <summary>
		/// Occurs when the document text is changing and allows the changes to be canceled.
		/// </summary>
		public event EventHandler<EditorSnapshotChangingEventArgs> DocumentTextChanging;

		/// <summary>
		/// Occurs when the <see cref="IsOverwriteModeActive"/> value has changed.
		/// </summary>
		public event EventHandler<PropertyChangedEventArgs<bool>> IsOverwriteModeActiveChanged;

		/// <summary>
		/// Occurs when the <see cref="IMacroRecording.IsRecording"/> or <see cref="IMacroRecording.IsPaused"/> property has changed.
		/// </summary>
		public event EventHandler MacroRecordingStateChanged;

		/// <summary>
		/// Occurs before a standard Edit Paste command is executed.
		/// </summary>
		public event EventHandler<PasteDragDropEventArgs> PasteDragDrop;

		/// <summary>
		/// Occurs after updating state based on most user actions that aren't bound to an IntelliPrompt event.
		/// </summary>
		public event EventHandler UserInterfaceUpdate;

		/// <summary>
		/// Occurs after an <see cref="IEditorView"/> has been closed.
		/// </summary>
		public event EventHandler<TextViewEventArgs> ViewClosed;

		/// <summary>
		/// Occurs when the <see cref="IIncrementalSearch"/><see cref="IIncrementalSearch.IsActive"/> property has changed.
		/// </summary>
		public event EventHandler<TextViewEventArgs> ViewIsIncrementalSearchActiveChanged;

		/// <summary>
		/// Occurs after an <see cref="IEditorView"/> has been opened.
		/// </summary>
		public event EventHandler<TextViewEventArgs> ViewOpened;

		/// <summary>
		/// Occurs when a search has performed on an <see cref="IEditorView"/>.
		/// </summary>
		public event EventHandler<EditorViewSearchEventArgs> ViewSearch;

		/// <summary>
		/// Occurs when an <see cref="IEditorView"/>'s selection has changed.
		/// </summary>
		public event EventHandler<EditorViewSelectionEventArgs> ViewSelectionChanged;

		// Fields
		private Caret caret;
		private DragDropManager dragDropManager;
		private FlagManager flags;
		private IncrementalSearch incrementalSearch;
		private IntelliPromptManager intelliPromptManager;
		private MacroRecording macroRecording;
		private RenderingCache renderingCache;
		private UniversalTimer universalTimer;
		private EditorViewHost viewHost;
		private static string defaultFontFamilyName;
		private DateTime cachedEditorViewMouseInputEventSinkDateTime;
		private IList<IEditorViewMouseInputEventSink> cachedEditorViewMouseInputEventSinks;
		internal static QuaneniaSoftware.Products.AssemblyLicenseType? licenseType;
		[SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
		private UniversalTimer.TickHandler universalTimerCaretHandler;
		[SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
		private UniversalTimer.TickHandler universalTimerUserInterfaceUpdateHandler;
		private IEditorDocument defaultDocument;
		private WeakEventListener<SyntaxEditor, EventArgs> documentIsModifiedChangedWeakEventListener;
		private WeakEventListener<SyntaxEditor, EventArgs> documentIsReadOnlyChangedWeakEventListener;
		private WeakEventListener<SyntaxEditor, QuaneniaSoftware.Text.SyntaxLanguageChangedEventArgs> documentLanguageChangedWeakEventListener;
		private WeakEventListener<SyntaxEditor, EventArgs> documentParseDataChangedWeakEventListener;
		private WeakEventListener<SyntaxEditor, EventArgs> documentTabSizeChangedWeakEventListener;
		private WeakEventListener<SyntaxEditor, QuaneniaSoftware.Text.TextSnapshotChangedEventArgs> documentTextChangedWeakEventListener;
		private WeakEventListener<SyntaxEditor, QuaneniaSoftware.Text.TextSnapshotChangingEventArgs> documentTextChangingWeakEventListener;
		private List<KeyBinding> inputBindings = new List<KeyBinding>();
		private EditorViewManager viewManager;
		private EditorViewMarginFactoryCollection viewMarginFactories;
		private bool isPointerOver;

		/// <summary>
		/// Initializes a new instance of the <see cref="SyntaxEditor"/> class.
		/// </summary>
		public SyntaxEditor() {
			this.DefaultStyleKey = typeof(SyntaxEditor);

			// The license is checked once per process; the views show the watermark while unlicensed
			if (licenseType == null)
				licenseType = QuaneniaSoftware.Products.QuaneniaLicenseValidator.ValidateLicense(QuaneniaSoftware.Products.SyntaxEditor.AssemblyInfo.Instance, this.GetType());

			flags = new FlagManager();
			renderingCache = new RenderingCache();
			dragDropManager = new DragDropManager();
			viewManager = new EditorViewManager();

			// The timer holds its tick handlers weakly, so the fields keep them alive
			universalTimer = new UniversalTimer();
			caret = new Caret(this);
			caret.IsVisibleChanged += this.OnCaretIsVisibleChanged;
			caret.TimerRestartRequested += this.OnCaretTimerRestartRequested;
			universalTimerCaretHandler = caret.ProcessUniversalTimerTick;
			universalTimer.RegisterHandler(UniversalTimer.Caret, universalTimerCaretHandler);
			universalTimerUserInterfaceUpdateHandler = this.ProcessUniversalTimerUserInterfaceUpdateTick;
			universalTimer.RegisterHandler(UniversalTimer.UserInterfaceUpdate, universalTimerUserInterfaceUpdateHandler);

			viewMarginFactories = new EditorViewMarginFactoryCollection();
			viewMarginFactories.Add(new DefaultEditorViewMarginFactory());
			viewMarginFactories.CollectionChanged += this.OnViewMarginFactoriesCollectionChanged;

			this.InitializeEditingServices();
			this.SyntaxEditorDocumentConstructor();

			// The view is created once the document is set, and the template's view host takes it in OnApplyTemplate
			viewManager.InitializeViews(this);

			this.Loaded += this.OnLoaded;
			this.Unloaded += this.OnUnloaded;
		}

		/// <summary>
		/// Identifies the CaretBrush dependency property.
		/// </summary>
		public static readonly DependencyProperty CaretBrushProperty = DependencyProperty.Register(
			"CaretBrush",
			typeof(Brush),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				null,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the HighlightingStyleRegistry dependency property.
		/// </summary>
		public static readonly DependencyProperty HighlightingStyleRegistryProperty = DependencyProperty.Register(
			"HighlightingStyleRegistry",
			typeof(IHighlightingStyleRegistry),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				(IHighlightingStyleRegistry)null,
				OnHighlightingStyleRegistryPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the HorizontalScrollBarVisibility dependency property.
		/// </summary>
		public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty = DependencyProperty.Register(
			"HorizontalScrollBarVisibility",
			typeof(ScrollBarVisibility),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				ScrollBarVisibility.Visible,
				OnScrollBarUIPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the IndicatorMarginBackground dependency property.
		/// </summary>
		public static readonly DependencyProperty IndicatorMarginBackgroundProperty = DependencyProperty.Register(
			"IndicatorMarginBackground",
			typeof(Brush),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				null,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the IsCollapsibleRegionHighlightingEnabled dependency property.
		/// </summary>
		public static readonly DependencyProperty IsCollapsibleRegionHighlightingEnabledProperty = DependencyProperty.Register(
			"IsCollapsibleRegionHighlightingEnabled",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true
			)
		);

		/// <summary>
		/// Identifies the IsIndicatorMarginVisible dependency property.
		/// </summary>
		public static readonly DependencyProperty IsIndicatorMarginVisibleProperty = DependencyProperty.Register(
			"IsIndicatorMarginVisible",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				false,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the IsLineNumberMarginVisible dependency property.
		/// </summary>
		public static readonly DependencyProperty IsLineNumberMarginVisibleProperty = DependencyProperty.Register(
			"IsLineNumberMarginVisible",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				false,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the IsOutliningMarginVisible dependency property.
		/// </summary>
		public static readonly DependencyProperty IsOutliningMarginVisibleProperty = DependencyProperty.Register(
			"IsOutliningMarginVisible",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the IsSelectionMarginVisible dependency property.
		/// </summary>
		public static readonly DependencyProperty IsSelectionMarginVisibleProperty = DependencyProperty.Register(
			"IsSelectionMarginVisible",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true
			)
		);

		/// <summary>
		/// Identifies the IsViewLineMeasureEnabled dependency property.
		/// </summary>
		public static readonly DependencyProperty IsViewLineMeasureEnabledProperty = DependencyProperty.Register(
			"IsViewLineMeasureEnabled",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				false,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the IsWhitespaceVisible dependency property.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Whitespace")]
		public static readonly DependencyProperty IsWhitespaceVisibleProperty = DependencyProperty.Register(
			"IsWhitespaceVisible",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				false,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the LineNumberMarginBackground dependency property.
		/// </summary>
		public static readonly DependencyProperty LineNumberMarginBackgroundProperty = DependencyProperty.Register(
			"LineNumberMarginBackground",
			typeof(Brush),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				null,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the LineNumberMarginFontFamily dependency property.
		/// </summary>
		public static readonly DependencyProperty LineNumberMarginFontFamilyProperty = DependencyProperty.Register(
			"LineNumberMarginFontFamily",
			typeof(FontFamily),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				new FontFamily(GetDefaultFontFamilyName()),
				OnInvalidateLineNumberMarginsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the LineNumberMarginFontSize dependency property.
		/// </summary>
		public static readonly DependencyProperty LineNumberMarginFontSizeProperty = DependencyProperty.Register(
			"LineNumberMarginFontSize",
			typeof(double),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				12d,
				OnInvalidateLineNumberMarginsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the LineNumberMarginForeground dependency property.
		/// </summary>
		public static readonly DependencyProperty LineNumberMarginForegroundProperty = DependencyProperty.Register(
			"LineNumberMarginForeground",
			typeof(Brush),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				null,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the OutliningMarginBackground dependency property.
		/// </summary>
		public static readonly DependencyProperty OutliningMarginBackgroundProperty = DependencyProperty.Register(
			"OutliningMarginBackground",
			typeof(Brush),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				null,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the ScrollBarTrayBottomTemplate dependency property.
		/// </summary>
		public static readonly DependencyProperty ScrollBarTrayBottomTemplateProperty = DependencyProperty.Register(
			"ScrollBarTrayBottomTemplate",
			typeof(DataTemplate),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				(DataTemplate)null,
				OnScrollBarUIPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the ScrollBarTrayLeftTemplate dependency property.
		/// </summary>
		public static readonly DependencyProperty ScrollBarTrayLeftTemplateProperty = DependencyProperty.Register(
			"ScrollBarTrayLeftTemplate",
			typeof(DataTemplate),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				(DataTemplate)null,
				OnScrollBarUIPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the ScrollBarTrayRightTemplate dependency property.
		/// </summary>
		public static readonly DependencyProperty ScrollBarTrayRightTemplateProperty = DependencyProperty.Register(
			"ScrollBarTrayRightTemplate",
			typeof(DataTemplate),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				(DataTemplate)null,
				OnScrollBarUIPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the ScrollBarTrayTopTemplate dependency property.
		/// </summary>
		public static readonly DependencyProperty ScrollBarTrayTopTemplateProperty = DependencyProperty.Register(
			"ScrollBarTrayTopTemplate",
			typeof(DataTemplate),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				(DataTemplate)null,
				OnScrollBarUIPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the SelectionBackgroundActive dependency property.
		/// </summary>
		public static readonly DependencyProperty SelectionBackgroundActiveProperty = DependencyProperty.Register(
			"SelectionBackgroundActive",
			typeof(Brush),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				null,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the SelectionBackgroundInactive dependency property.
		/// </summary>
		public static readonly DependencyProperty SelectionBackgroundInactiveProperty = DependencyProperty.Register(
			"SelectionBackgroundInactive",
			typeof(Brush),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				null,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the SelectionMarginBackground dependency property.
		/// </summary>
		public static readonly DependencyProperty SelectionMarginBackgroundProperty = DependencyProperty.Register(
			"SelectionMarginBackground",
			typeof(Brush),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				null,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the VerticalScrollBarVisibility dependency property.
		/// </summary>
		public static readonly DependencyProperty VerticalScrollBarVisibilityProperty = DependencyProperty.Register(
			"VerticalScrollBarVisibility",
			typeof(ScrollBarVisibility),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				ScrollBarVisibility.Visible,
				OnScrollBarUIPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the VisibleWhitespaceForeground dependency property.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Whitespace")]
		public static readonly DependencyProperty VisibleWhitespaceForegroundProperty = DependencyProperty.Register(
			"VisibleWhitespaceForeground",
			typeof(Brush),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				null,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the WordWrapGlyphMarginBackground dependency property.
		/// </summary>
		public static readonly DependencyProperty WordWrapGlyphMarginBackgroundProperty = DependencyProperty.Register(
			"WordWrapGlyphMarginBackground",
			typeof(Brush),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				null,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the WordWrapGlyphMarginForeground dependency property.
		/// </summary>
		public static readonly DependencyProperty WordWrapGlyphMarginForegroundProperty = DependencyProperty.Register(
			"WordWrapGlyphMarginForeground",
			typeof(Brush),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				null,
				OnInvalidateViewsForPropertyChanged
			)
		);

		/// <summary>
		/// Coerces a max zoom level dependency property value.
		/// </summary>
		/// <param name="obj">The dependency object to which the dependency property belongs.</param>
		/// <param name="value">The coerced value for the dependency property.</param>
		/// <returns>A coerced <see cref="MaxZoomLevel"/> dependency property value.</returns>
		private static object CoerceMaxZoomLevelPropertyValue(DependencyObject obj, object value) {
			var instance = (SyntaxEditor)obj;
			var newValue = (double)value;
			// If MaxZoomLevel is below MinZoomLevel, the minimum wins, so the effective range
			// never inverts.
			return (newValue >= instance.MinZoomLevel) ? newValue : instance.MinZoomLevel;
		}

		/// <summary>
		/// Coerces a zoom level dependency property value.
		/// </summary>
		/// <param name="obj">The dependency object to which the dependency property belongs.</param>
		/// <param name="value">The coerced value for the dependency property.</param>
		/// <returns>A coerced <see cref="ZoomLevel"/> dependency property value.</returns>
		internal static object CoerceZoomLevelPropertyValue(DependencyObject obj, object value) {
			var instance = (SyntaxEditor)obj;
			var newValue = (double)value;
			// Max is coerced against Min first, so an inverted pair (Min 2, Max 1) still clamps to
			// 2 rather than letting Max win; for Min 0.5, Max 3, a request of 5 becomes 3 and 0.2
			// becomes 0.5.
			var maxZoomLevel = (double)CoerceMaxZoomLevelPropertyValue(instance, instance.MaxZoomLevel);
			return Math.Max(instance.MinZoomLevel, Math.Min(maxZoomLevel, newValue));
		}

		/// <summary>
		/// Gets the drag/drop manager.
		/// </summary>
		internal DragDropManager DragDropManager {
			get {
				return this.dragDropManager;
			}
		}

		/// <summary>
		/// The providers of the indicator taggers (bookmarks, breakpoints, the current statement) that a document's
		/// indicator manager fills; each gives a document one tagger, kept in its properties under the tagger type.
		/// </summary>
		private static readonly ICodeDocumentTaggerProvider[] IndicatorTaggerProviders = new ICodeDocumentTaggerProvider[] {
			new CodeDocumentTaggerProvider<BookmarkIndicatorTagger>(typeof(BookmarkIndicatorTagger)),
			new CodeDocumentTaggerProvider<BreakpointIndicatorTagger>(typeof(BreakpointIndicatorTagger)),
			new CodeDocumentTaggerProvider<CurrentStatementIndicatorTagger>(typeof(CurrentStatementIndicatorTagger))
		};

		/// <summary>
		/// Gets the registered services.
		/// </summary>
		/// <returns>A collection of registered services, in order.</returns>
		internal IList<TService> GetServices<TService>(bool sort) where TService : class {
			QuaneniaSoftware.Text.ISyntaxLanguage language = (Document != null) ? Document.Language : null;
			return GetServices<TService>(sort, null, language);
		}

		/// <summary>
		/// Gets the registered services.
		/// </summary>
		/// <returns>A collection of registered services, in order.</returns>
		internal IList<TService> GetServices<TService>(ITextView view) where TService : class {
			QuaneniaSoftware.Text.ISyntaxLanguage language = (Document != null) ? Document.Language : null;
			return GetServices<TService>(false, view, language);
		}


		/// <summary>
		/// Gets the registered services.
		/// </summary>
		/// <returns>A collection of registered services, in order.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private IList<TService> GetServices<TService>(bool sort, ITextView view, QuaneniaSoftware.Text.ISyntaxLanguage language) where TService : class {
			// Collection order is IncrementalSearch, IntelliPrompt sessions, view, language, then
			// outlining manager, and it decides priority when sort is false.
			IList<TService> services = new List<TService>();

			// Check the services of the IncrementalSearch
			if ((incrementalSearch != null) && (incrementalSearch.IsActive)) {
				TService service = incrementalSearch as TService;
				if ((service != null) && (!services.Contains(service))) {
					services.Add(service);
				}
			}

			// Check the services of IntelliPrompt sessions
			IIntelliPromptSession[] intelliPromptSessions = null;
			if (intelliPromptManager != null) {
				intelliPromptSessions = new IIntelliPromptSession[intelliPromptManager.Sessions.Count];
				intelliPromptManager.Sessions.CopyTo(intelliPromptSessions, 0);
				// Sessions are walked from the last to the first, so the most recently opened
				// session's services come first before sorting.
				for (int sessionIndex = intelliPromptSessions.Length - 1; sessionIndex >= 0; sessionIndex--) {
					IIntelliPromptSession session = intelliPromptSessions[sessionIndex];
					if ((session != null) && (session.IsOpen)) {
						TService service = session.GetService<TService>();
						// The direct GetService result is added without a duplicate check, so the
						// same instance can appear again if it is also found through
						// GetAllServiceTypes.
						if (service != null) {
							services.Add(service);
						}
						foreach (object serviceType in session.GetAllServiceTypes()) {
							service = session.GetService(serviceType) as TService;
							if ((service != null) && (!services.Contains(service))) {
								services.Add(service);
							}
						}
					}
				}
			}

			// Check the services of the view
			if ((view != null) && (typeof(TService) == typeof(ITextViewTaggerProvider))) {
				TService service = view as TService;
				if (service != null) {
					services.Add(service);
				}
			}

			// Check the services of the language
			if (language != null) {
				TService service = language.GetService<TService>();
				if (service != null) {
					services.Add(service);
				}
				foreach (object serviceType in language.GetAllServiceTypes()) {
					service = language.GetService(serviceType) as TService;
					if ((service != null) && (!services.Contains(service))) {
						services.Add(service);
					}
				}
			}

			// Check the services of the outlining manager
			if (Document != null) {
				IOutliningManager manager = Document.OutliningManager;
				if (manager != null) {
					TService service = manager as TService;
					if ((service != null) && (!services.Contains(service))) {
						services.Add(service);
					}
				}
			}

			// Check the indicator taggers, so that the indicator margins show what the document's indicator manager adds
			if ((Document != null) && (typeof(TService) == typeof(ICodeDocumentTaggerProvider))) {
				foreach (ICodeDocumentTaggerProvider provider in IndicatorTaggerProviders)
					services.Add((TService)provider);
			}

			// Sort the items
			if (sort) {
				if ((cachedEditorViewMouseInputEventSinks != null) && (typeof(TService) == typeof(IEditorViewMouseInputEventSink))) {
					// Sorted mouse sinks are reused for half a second from when they were sorted,
					// so a steady stream of pointer events still gets a fresh list after that.
					if (DateTime.Now.Subtract(cachedEditorViewMouseInputEventSinkDateTime).TotalSeconds < 0.5) {
						return (IList<TService>)cachedEditorViewMouseInputEventSinks;
					}
				}
				// Dropping the cache before sorting means a sort that throws leaves no stale list
				// behind.
				cachedEditorViewMouseInputEventSinks = null;

				services = OrderableHelper.Sort(
					services, 
					(TService left, TService right) => {
						// First comparer: IntelliPrompt sessions sort ahead of every other
						// service, and other services are equal to each other.
						var leftIntelliPromptSession = left as IIntelliPromptSession;
						var rightIntelliPromptSession = right as IIntelliPromptSession;
						if (leftIntelliPromptSession != null) {

							// Right must be lower priority, place it before right
							if (rightIntelliPromptSession == null)
								return -1;

							return 0;

						}
						else if (rightIntelliPromptSession != null) {

							// Right is an IIntelliPromptSession and left is not, so left has higher priority
							return 1;

						}
						else {

							// Sibling
							return 0;

						}

					}, 
					(TService left, TService right) => {
						// Sort based on stack position
						if ((intelliPromptSessions != null) && (intelliPromptSessions.Length > 0)) {
							var leftIntelliPromptSession = left as IIntelliPromptSession;
							var rightIntelliPromptSession = right as IIntelliPromptSession;
							if ((leftIntelliPromptSession != null) && (rightIntelliPromptSession != null)) {
								int leftIndex = Array.IndexOf(intelliPromptSessions, leftIntelliPromptSession);
								int rightIndex = Array.IndexOf(intelliPromptSessions, rightIntelliPromptSession);
								// Either session may be missing from the snapshot, and then the
								// pair is left unordered.
								if ((leftIndex != -1) && (rightIndex != -1))
									return rightIndex.CompareTo(leftIndex);
							}
						}

						return 0;
					}
				);

				// Only the mouse-sink list is cached; every other service type is rebuilt on each
				// call.
				if (typeof(TService) == typeof(IEditorViewMouseInputEventSink)) {
					cachedEditorViewMouseInputEventSinkDateTime = DateTime.Now;
					cachedEditorViewMouseInputEventSinks = (IList<IEditorViewMouseInputEventSink>)services;
				}
			}

			return services;
		}

		/// <summary>
		/// Gets a view from the view manager.
		/// </summary>
		/// <returns>The view; otherwise, <see langword="null"/> if there is no view manager.</returns>
		internal IEditorView GetView() {
			if (viewManager == null)
				return null;
			return viewManager.GetView();
		}

		/// <summary>
		/// Gets the incremental search.
		/// </summary>
		internal IncrementalSearch IncrementalSearch {
			get {
				return incrementalSearch;
			}
		}

		// Enumeration of bit-wise instance state flags
		[Flags]
		private enum Flags {
			AttachedToHighlightingStyleRegistry = 1
		}

		// Class used to hold bit-wise instance state flags
		private class FlagManager {
			// Private fields
			private Flags flags;

			internal bool GetFlag(Flags flag) {
				// A flag counts as set only when all of its bits are set, which matters for any
				// future multi-bit value.
				return ((this.flags & flag) == flag);
			}

			internal void SetFlag(Flags flag, bool set) {
				if (set)
					this.flags |= flag;
				else
					this.flags &= ~flag;
			}
		}

		/// <summary>
		/// Gets the default font family name.
		/// </summary>
		/// <returns>The default font family name.</returns>
		internal static string GetDefaultFontFamilyName() {

			// The name is computed once and cached in a static field shared by every editor
			// instance.
			if (SyntaxEditor.defaultFontFamilyName != null)
				return SyntaxEditor.defaultFontFamilyName;

			// Choose the default font family
			SyntaxEditor.defaultFontFamilyName = "Consolas";
			return SyntaxEditor.defaultFontFamilyName;
		}

		/// <summary>
		/// Handles when the owner control caret changes.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void OnCaretIsVisibleChanged(object sender, EventArgs e) {
			// ActiveView is read through viewManager, so this handler assumes viewManager already
			// exists.
			if ((caret != null) && (ActiveView != null))
				viewManager.ActiveView.UpdateCaretVisibility();
		}

		/// <summary>
		/// Handles when the owner control caret timer should be restarted.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void OnCaretTimerRestartRequested(object sender, EventArgs e) {
			// Timer slot 0 drives caret blinking; it runs only while focus is inside the control
			// and the blink interval is positive, and otherwise it is stopped.
			if ((caret != null) && (caret.BlinkInterval > 0) && CompatibilityHelper.IsKeyboardFocusWithin(this))
				universalTimer.Start(0, caret.BlinkInterval);
			else
				universalTimer.Stop(0);
		}

		protected override void OnGotFocus(RoutedEventArgs e) {
			base.OnGotFocus(e);

			// Focus landing on the control itself is passed on to the active view's visual, so
			// keyboard input reaches the text area rather than the outer control.
			if ((CompatibilityHelper.GetFocusedElement() == this) && (ActiveView != null) && (ActiveView.VisualElement != null)) {
				var visualElement = ActiveView.VisualElement as Control;
				if (visualElement != null)
					CompatibilityHelper.Focus(visualElement);
			}
		}

		/// <summary>
		/// Handles when the <see cref="IsMultiLine"/> property value changes.
		/// </summary>
		/// <param name="obj">The dependency object to which the dependency property belongs.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnIsMultiLinePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			SyntaxEditor instance = (SyntaxEditor)obj;

			// Switching to single-line trims the text before the margins and tab behavior change,
			// so the views never show more than one line in single-line mode.
			if (!instance.IsMultiLine)
				instance.TrimDocumentToSingleLine();

			// These writes overwrite any values set earlier by the caller, so toggling IsMultiLine
			// resets AcceptsTab and both margins.
			instance.AcceptsTab = instance.IsMultiLine;
			instance.IsOutliningMarginVisible = instance.IsMultiLine;
			instance.IsSelectionMarginVisible = instance.IsMultiLine;
			instance.viewManager.ProcessWordWrapModeChange();
			instance.UpdateVisualState();
		}

		/// <summary>
		/// Handles when the <see cref="IsOverwriteModeActive"/> property value changes.
		/// </summary>
		/// <param name="obj">The dependency object to which the dependency property belongs.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnIsOverwriteModeActivePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			SyntaxEditor instance = (SyntaxEditor)obj;

			// Check whether the timer is running
			bool wasTimerRunning = instance.universalTimer.IsEnabled(0);

			// Suspend caret blinking if it is visible
			if (instance.caret.IsVisible)
				instance.caret.SuspendBlinking(false);

			// Update the views
			instance.viewManager.ProcessIsOverwriteModeActiveChange();

			// Ensure the caret is visible
			instance.caret.IsVisible = true;

			// Resume caret blinking
			if (wasTimerRunning)
				instance.caret.ResumeBlinking();

			// Raise the changed event
			instance.RaiseIsOverwriteModeActiveChangedEvent((bool)e.OldValue, (bool)e.NewValue);
		}

		/// <summary>
		/// Handles when the <see cref="IsVirtualSpaceAtDocumentEndEnabled"/> property value changes.
		/// </summary>
		/// <param name="obj">The dependency object to which the dependency property belongs.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnIsVirtualSpaceAtDocumentEndEnabledPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			SyntaxEditor instance = (SyntaxEditor)obj;
			// Virtual space and word wrap exclude each other: turning virtual space on turns
			// wrapping off.
			if (true.Equals(e.NewValue) && (instance.WordWrapMode != WordWrapMode.None))
				instance.WordWrapMode = WordWrapMode.None;
		}

		/// <summary>
		/// Handles when the <see cref="IsVirtualSpaceAtLineEndEnabled"/> property value changes.
		/// </summary>
		/// <param name="obj">The dependency object to which the dependency property belongs.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnIsVirtualSpaceAtLineEndEnabledPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			SyntaxEditor instance = (SyntaxEditor)obj;
			if (true.Equals(e.NewValue) && (instance.WordWrapMode != WordWrapMode.None))
				instance.WordWrapMode = WordWrapMode.None;
		}

		/// <summary>
		/// Handles when the control is loaded.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void OnLoaded(object sender, RoutedEventArgs e) {
			// Passing null as the old registry always attaches the resolved registry on load.
			AttachDetachHighlightingStyleRegistry(null, this.HighlightingStyleRegistryResolved);

			if (viewManager != null)
				viewManager.ProcessScrollBarUIChange();

			var editorView = ActiveView as EditorView;
			if ((editorView != null) && editorView.IsViewLineMeasureEnabledResolved)
				editorView.VisualElement.InvalidateMeasure();

			this.InvalidateViews();

			// On load, the document text is pushed into the Text property, so the document wins
			// over any bound value already present.
			if (IsTextDataBindingEnabled)
				EnsureDataBoundTextPropertySynced(true);
		}

		/// <summary>
		/// Handles when the control is unloaded.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void OnUnloaded(object sender, RoutedEventArgs e) {
			// Sessions are closed on unload so no popup outlives the control's place in the visual
			// tree.
			if (intelliPromptManager != null)
				intelliPromptManager.CloseAllSessions();
		}

		/// <summary>
		/// Handles when the <see cref="WordWrapMode"/> property value changes.
		/// </summary>
		/// <param name="obj">The dependency object to which the dependency property belongs.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnWordWrapModePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			SyntaxEditor instance = (SyntaxEditor)obj;

			// Any wrap mode other than None turns off both virtual-space options, which keeps the
			// opposite rule from the virtual-space handlers.
			if (!WordWrapMode.None.Equals(e.NewValue)) {
				if (instance.IsVirtualSpaceAtLineEndEnabled)
					instance.IsVirtualSpaceAtLineEndEnabled = false;
				if (instance.IsVirtualSpaceAtDocumentEndEnabled)
					instance.IsVirtualSpaceAtDocumentEndEnabled = false;
			}

			// Derived values are updated before the views rebuild, so the views read the new
			// glyph-margin state.
			instance.IsWordWrapEnabled = (instance.WordWrapMode != WordWrapMode.None);
			instance.UpdateIsWordWrapGlyphMarginVisible();
			instance.viewManager.ProcessWordWrapModeChange();
		}

		/// <summary>
		/// Handles when the <see cref="ZoomLevel"/> property value changes.
		/// </summary>
		/// <param name="obj">The dependency object to which the dependency property belongs.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnZoomLevelPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			SyntaxEditor instance = (SyntaxEditor)obj;
			// A duration with no time span (Automatic or Forever) or one of zero or less becomes a
			// zero-length animation, which jumps straight to the target.
			Duration d = instance.ZoomAnimationDuration;
			if ((!d.HasTimeSpan) || (d.TimeSpan.TotalMilliseconds <= 0))
				d = (Duration)TimeSpan.FromMilliseconds(0);
			// ZoomLevel is not used directly for drawing; a storyboard animates ZoomLevelAnimated
			// toward it, and HoldEnd keeps the final value after the animation ends.
			Storyboard storyboard = new Storyboard();
			DoubleAnimation anim = new DoubleAnimation();
			anim.To = instance.ZoomLevel;
			anim.Duration = d;
			anim.FillBehavior = FillBehavior.HoldEnd;
			// This setting is needed, or the runtime skips animating a custom dependency property.
			anim.EnableDependentAnimation = true;
			Storyboard.SetTargetProperty(anim, "ZoomLevelAnimated");
			storyboard.Children.Add(anim);
			Storyboard.SetTarget(storyboard, instance);
			storyboard.Begin();
		}

		/// <summary>
		/// Gets the print host container for printing.
		/// </summary>
		internal Panel PrintHost {
			get {
				return (viewHost != null ? viewHost.PrintHost : null);
			}
		}

		/// <summary>
		/// Processes when the <see cref="universalTimer"/> user interface update timer ticks.
		/// </summary>
		/// <param name="timer">The timer.</param>
		private void ProcessUniversalTimerUserInterfaceUpdateTick(UniversalTimer timer) {
			this.RaiseUserInterfaceUpdateEvent();
		}

		#region Properties

		/// <summary>
		/// Gets a rendering resource cache.
		/// </summary>
		internal RenderingCache RenderingCache {
			get {
				return renderingCache;
			}
		}

		/// <summary>
		/// Gets the width in DIPs of a space character.
		/// </summary>
		/// <value>The width of a space character; otherwise, <b>0</b>, if there is no active view.</value>
		internal double SpaceWidth {
			get {
				if (this.ActiveView != null)
					return renderingCache[this.ActiveView].DefaultTextRunProperties.SpaceSize.Width;
				return 0;
			}
		}

		/// <summary>
		/// Gets the universal timer.
		/// </summary>
		/// <value>The universal timer.</value>
		internal UniversalTimer UniversalTimer {
			get {
				return universalTimer;
			}
		}

		/// <summary>
		/// Updates the value of the IsWordWrapGlyphMarginVisible property.
		/// </summary>
		private void UpdateIsWordWrapGlyphMarginVisible() {
			// The glyph margin shows only when wrapping is on and glyphs are requested; either one
			// false hides it.
			this.IsWordWrapGlyphMarginVisible = ((this.WordWrapMode != WordWrapMode.None) && (this.AreWordWrapGlyphsVisible));
		}

		/// <summary>
		/// Updates the visual state.
		/// </summary>
		internal void UpdateVisualState() {

			// Common states...
			if (!this.IsEnabled)
				VisualStateManager.GoToState(this, "Disabled", true);
			else if (this.ActiveView != null && this.ActiveView.HasFocus)
				VisualStateManager.GoToState(this, "Focused", true);
			else if (this.IsPointerOver)
				VisualStateManager.GoToState(this, "PointerOver", true);
			else
				VisualStateManager.GoToState(this, "Normal", true);

			// Edit mode states
			if (this.IsMultiLine)
				VisualStateManager.GoToState(this, StateMultiLine, false);
			else
				VisualStateManager.GoToState(this, StateSingleLine, false);

		}

		#endregion
		#region AcceptsTab Property

		/// <summary>
		/// Gets or sets whether the Tab key is accepted for input or is used for focus navigation.s
		/// </summary>
		/// <value><see langword="true"/> if the editor control will accept Tab characters when the Tab key is pressed; otherwise <see langword="false"/> and the focus will be navigated when the Tab key is pressed. The default is <see langword="true"/> if the text editor is multi-line; otherwise <see langword="false"/>.</value>
		public bool AcceptsTab {
			get {
				return (bool)this.GetValue(AcceptsTabProperty);
			}
			set {
				this.SetValue(AcceptsTabProperty, value);
			}
		}

		#endregion
		#region AllowDrag Property

		/// <summary>
		/// Gets whether drag operations are allowed from within the editor control.
		/// </summary>
		/// <value><see langword="true"/> if drag operations are allowed from within the editor control; otherwise <see langword="false"/>.</value>
		internal bool AllowDrag {
			get {
				// Dragging out of the editor is always turned off on this platform.
				return false;
			}
		}

		#endregion
		#region AreIndentationGuidesVisible Property

		/// <summary>
		/// Gets or sets whether indentation guides are visible.
		/// </summary>
		/// <value><see langword="true"/> if indentation guides are visible; otherwise <see langword="false"/>.</value>
		public bool AreIndentationGuidesVisible {
			get {
				return (bool)this.GetValue(AreIndentationGuidesVisibleProperty);
			}
			set {
				this.SetValue(AreIndentationGuidesVisibleProperty, value);
			}
		}

		#endregion
		#region AreLineModificationMarksVisible Property

		/// <summary>
		/// Gets or sets whether line modification marks are visible in the views' left margins.
		/// </summary>
		/// <value><see langword="true"/> if line modification marks are visible; otherwise <see langword="false"/>.</value>
		public bool AreLineModificationMarksVisible {
			get {
				return (bool)this.GetValue(AreLineModificationMarksVisibleProperty);
			}
			set {
				this.SetValue(AreLineModificationMarksVisibleProperty, value);
			}
		}

		#endregion
		#region AreSelectionGrippersEnabled Property

		/// <summary>
		/// Gets or sets whether selection grippers are enabled.
		/// </summary>
		/// <value><see langword="true"/> if selection grippers are enabled; otherwise <see langword="false"/>.</value>
		public bool AreSelectionGrippersEnabled {
			get {
				return (bool)this.GetValue(AreSelectionGrippersEnabledProperty);
			}
			set {
				this.SetValue(AreSelectionGrippersEnabledProperty, value);
			}
		}

		#endregion
		#region AreWordWrapGlyphsVisible Property

		/// <summary>
		/// Gets or sets whether word wrap glyphs are visible in the word wrap glyph margins.
		/// </summary>
		/// <value><see langword="true"/> if word wrap glyphs are visible; otherwise <see langword="false"/>.</value>
		public bool AreWordWrapGlyphsVisible {
			get {
				return (bool)this.GetValue(AreWordWrapGlyphsVisibleProperty);
			}
			set {
				this.SetValue(AreWordWrapGlyphsVisibleProperty, value);
			}
		}

		#endregion
		#region CanCutCopyBlankLineWhenNoSelection Property

		/// <summary>
		/// Gets or sets whether a cut or copy command also cuts or copies a blank line if the active view doesn't have a selection.
		/// </summary>
		/// <value><see langword="true"/> if a cut or copy command also cuts or copies a blank line if the active view doesn't have a selection; otherwise <see langword="false"/>.</value>
		public bool CanCutCopyBlankLineWhenNoSelection {
			get {
				return (bool)this.GetValue(CanCutCopyBlankLineWhenNoSelectionProperty);
			}
			set {
				this.SetValue(CanCutCopyBlankLineWhenNoSelectionProperty, value);
			}
		}

		#endregion
		#region CanCutCopyDragWithHtml Property

		/// <summary>
		/// Gets or sets whether cut, copy, and drag operations include HTML in the data object.
		/// </summary>
		/// <value>
		///   <para>
		/// 	<see langword="true"/> if cut, copy, and drag operations include HTML text in the data objects stored on the clipboard or in a drag operations; otherwise <see langword="false"/>.
		///   </para>
		///   <para>
		/// 	The default is <see langword="false"/>.
		///   </para>
		/// </value>
		public bool CanCutCopyDragWithHtml {
			get {
				return (bool)this.GetValue(CanCutCopyDragWithHtmlProperty);
			}
			set {
				this.SetValue(CanCutCopyDragWithHtmlProperty, value);
			}
		}

		#endregion
		#region CanCutCopyDragWithRtf Property

		/// <summary>
		/// Gets or sets whether cut, copy, and drag operations include RTF in the data object.
		/// </summary>
		/// <value>
		///   <para>
		/// 	<see langword="true"/> if cut, copy, and drag operations include RTF text in the data objects stored on the clipboard or in a drag operations; otherwise <see langword="false"/>.
		///   </para>
		///   <para>
		/// 	The default is <see langword="true"/>.
		///   </para>
		/// </value>
		public bool CanCutCopyDragWithRtf {
			get {
				return (bool)this.GetValue(CanCutCopyDragWithRtfProperty);
			}
			set {
				this.SetValue(CanCutCopyDragWithRtfProperty, value);
			}
		}

		#endregion
		#region CanIncrementalSearchTrimUnmatchedFindText Property

		/// <summary>
		/// Gets or sets whether all text beyond the point where the find text matches the document text is automatically removed during an incremental search.
		/// </summary>
		/// <value><see langword="true"/> if all text beyond the point where the find text matches the document text is automatically removed; otherwise <see langword="false"/>.</value>
		public bool CanIncrementalSearchTrimUnmatchedFindText {
			get {
				return (bool)this.GetValue(CanIncrementalSearchTrimUnmatchedFindTextProperty);
			}
			set {
				this.SetValue(CanIncrementalSearchTrimUnmatchedFindTextProperty, value);
			}
		}

		#endregion
		#region CanMoveCaretOnMouseRightClick Property

		/// <summary>
		/// Gets or sets whether the caret moves when the mouse is right clicked.
		/// </summary>
		/// <value><see langword="true"/> if the caret moves when the mouse is right clicked; otherwise <see langword="false"/>.</value>
		public bool CanMoveCaretOnMouseRightClick {
			get {
				return (bool)this.GetValue(CanMoveCaretOnMouseRightClickProperty);
			}
			set {
				this.SetValue(CanMoveCaretOnMouseRightClickProperty, value);
			}
		}

		#endregion
		#region CanMoveCaretToNextLineAtLineEnd Property

		/// <summary>
		/// Gets or sets whether the caret is allowed to move to the next line when at a line's end.
		/// </summary>
		/// <value><see langword="true"/> if the caret is allowed to move to the next line when at a line's end; otherwise <see langword="false"/>.</value>
		public bool CanMoveCaretToNextLineAtLineEnd {
			get {
				return (bool)this.GetValue(CanMoveCaretToNextLineAtLineEndProperty);
			}
			set {
				this.SetValue(CanMoveCaretToNextLineAtLineEndProperty, value);
			}
		}

		#endregion
		#region CanMoveCaretToPreviousLineAtLineStart Property

		/// <summary>
		/// Gets or sets whether the caret is allowed to move to the previous line when at a line's start.
		/// </summary>
		/// <value><see langword="true"/> if the caret is allowed to move to the previous line when at a line's start; otherwise <see langword="false"/>.</value>
		public bool CanMoveCaretToPreviousLineAtLineStart {
			get {
				return (bool)this.GetValue(CanMoveCaretToPreviousLineAtLineStartProperty);
			}
			set {
				this.SetValue(CanMoveCaretToPreviousLineAtLineStartProperty, value);
			}
		}

		#endregion
		#region CanScrollPastDocumentEnd Property

		/// <summary>
		/// Gets or sets whether the control allows scrolling past the end of the document.
		/// </summary>
		/// <value><see langword="true"/> if the control allows scrolling past the end of the document; otherwise <see langword="false"/>.</value>
		public bool CanScrollPastDocumentEnd {
			get {
				return (bool)this.GetValue(CanScrollPastDocumentEndProperty);
			}
			set {
				this.SetValue(CanScrollPastDocumentEndProperty, value);
			}
		}

		#endregion
		#region Caret Property

		/// <summary>
		/// Gets the control's caret.
		/// </summary>
		/// <value>The control's <see cref="ICaret"/>.</value>
		public ICaret Caret {
			get { 
				return caret; 
			}
		}

		#endregion
		#region CharacterWidth Property

		/// <summary>
		/// Gets the width in DIPs of a character representing the width of a monospaced font.
		/// </summary>
		/// <value>The width of the indent size; otherwise, <b>0</b>, if there is no active view.</value>
		public double CharacterWidth {
			get {
				if (this.ActiveView != null)
					return renderingCache[this.ActiveView].DefaultTextRunProperties.CharacterSize.Width;
				return 0;
			}
		}

		#endregion
		#region IntelliPrompt Property

		/// <summary>
		/// Gets the <see cref="IIntelliPromptManager"/> used to display IntelliPrompt features.
		/// </summary>
		/// <value>The <see cref="IIntelliPromptManager"/> used to display IntelliPrompt features.</value>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Intelli")]
		public IIntelliPromptManager IntelliPrompt { 
			get { 
				return intelliPromptManager;
			}
		}

		#endregion
		#region IsAutoCorrectEnabled Property

		/// <summary>
		/// Gets or sets whether the AutoCorrect feature is enabled.
		/// </summary>
		/// <value><see langword="true"/> if the AutoCorrect feature is enabled; otherwise <see langword="false"/>.</value>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AutoCorrect")]
		public bool IsAutoCorrectEnabled {
			get {
				return (bool)this.GetValue(IsAutoCorrectEnabledProperty);
			}
			set {
				this.SetValue(IsAutoCorrectEnabledProperty, value);
			}
		}

		#endregion
		#region IsCurrentLineHighlightingEnabled Property

		/// <summary>
		/// Gets or sets whether the current line is highlighted.
		/// </summary>
		/// <value><see langword="true"/> if the current line is highlighted; otherwise <see langword="false"/>.</value>
		public bool IsCurrentLineHighlightingEnabled {
			get {
				return (bool)this.GetValue(IsCurrentLineHighlightingEnabledProperty);
			}
			set {
				this.SetValue(IsCurrentLineHighlightingEnabledProperty, value);
			}
		}

		#endregion
		#region IsDefaultContextMenuEnabled Property

		/// <summary>
		/// Gets or sets whether the default context menu is enabled.
		/// </summary>
		/// <value><see langword="true"/> if the default context menu is enabled; otherwise <see langword="false"/>.</value>
		public bool IsDefaultContextMenuEnabled {
			get {
				return (bool)this.GetValue(IsDefaultContextMenuEnabledProperty);
			}
			set {
				this.SetValue(IsDefaultContextMenuEnabledProperty, value);
			}
		}

		#endregion
		#region IsDelimiterAutoCompleteEnabled Property

		/// <summary>
		/// Gets or sets whether the closing delimiter is automatically inserted after the caret when an opening delimiter is inserted.
		/// </summary>
		/// <value><see langword="true"/> if delimiter auto-completion is enabled; otherwise <see langword="false"/>.</value>
		public bool IsDelimiterAutoCompleteEnabled {
			get {
				return (bool)this.GetValue(IsDelimiterAutoCompleteEnabledProperty);
			}
			set {
				this.SetValue(IsDelimiterAutoCompleteEnabledProperty, value);
			}
		}

		#endregion
		#region IsDelimiterHighlightingEnabled Property

		/// <summary>
		/// Gets or sets whether delimiter highlighting is enabled.
		/// </summary>
		/// <value><see langword="true"/> if delimiter highlighting is enabled; otherwise <see langword="false"/>.</value>
		public bool IsDelimiterHighlightingEnabled {
			get {
				return (bool)this.GetValue(IsDelimiterHighlightingEnabledProperty);
			}
			set {
				this.SetValue(IsDelimiterHighlightingEnabledProperty, value);
			}
		}

		#endregion
		#region IsIncrementalSearchResultHighlightingEnabled Property

		/// <summary>
		/// Gets or sets whether incremental search results are highlighted.
		/// </summary>
		/// <value><see langword="true"/> if incremental search results are highlighted; otherwise <see langword="false"/>.</value>
		public bool IsIncrementalSearchResultHighlightingEnabled {
			get {
				return (bool)this.GetValue(IsIncrementalSearchResultHighlightingEnabledProperty);
			}
			set {
				this.SetValue(IsIncrementalSearchResultHighlightingEnabledProperty, value);
			}
		}

		#endregion

		#region IsMouseWheelZoomEnabled Property

		/// <summary>
		/// Gets or sets whether the control can be zoomed in/out when the mouse wheel is rotated.
		/// </summary>
		/// <value><see langword="true"/> if the control will zoom in/out when the mouse wheel is rotated; otherwise <see langword="false"/>.</value>
		public bool IsMouseWheelZoomEnabled {
			get {
				return (bool)this.GetValue(IsMouseWheelZoomEnabledProperty);
			}
			set {
				this.SetValue(IsMouseWheelZoomEnabledProperty, value);
			}
		}

		#endregion
		#region IsMultiLine Property

		/// <summary>
		/// Gets or sets whether the text is allowed to contain multiple lines.
		/// </summary>
		/// <value><see langword="true"/> if the text can contain multiple lines; otherwise <see langword="false"/>.</value>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Multi")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "MultiLine")]
		public bool IsMultiLine {
			get {
				return (bool)this.GetValue(IsMultiLineProperty);
			}
			set {
				this.SetValue(IsMultiLineProperty, value);
			}
		}

		#endregion
		#region IsOverwriteModeActive Property

		/// <summary>
		/// Gets or sets whether overwrite mode is active.  Otherwise, insert mode is active.
		/// </summary>
		/// <value><see langword="true"/> if overwrite mode is active; otherwise <see langword="false"/> to indicate insert mode.</value>
		public bool IsOverwriteModeActive {
			get {
				return (bool)this.GetValue(IsOverwriteModeActiveProperty);
			}
			set {
				this.SetValue(IsOverwriteModeActiveProperty, value);
			}
		}

		#endregion
		#region IsSelectionModeAllowed Method

		/// <summary>
		/// Determines whether a selection mode is enabled.
		/// </summary>
		/// <param name="mode">A <see cref="SelectionModes"/>.</param>
		/// <returns><see langword="true"/> if the selection mode is allowed; otherwise <see langword="false"/>.</returns>
		public bool IsSelectionModeAllowed(SelectionModes mode) {
			// Every bit of the mode must be allowed; a combined mode fails if any single part is
			// not allowed.
			if ((this.SelectionModesAllowed & mode) != mode)
				return false;
			return true;
		}

		#endregion
		#region IsVirtualSpaceAtDocumentEndEnabled Property

		/// <summary>
		/// Gets or sets whether there exists additional space at document end in which the caret can be placed.
		/// </summary>
		/// <value><see langword="true"/> if the caret can be placed beyond the end of the document; otherwise <see langword="false"/>.</value>
		internal bool IsVirtualSpaceAtDocumentEndEnabled {
			get {
				return (bool)this.GetValue(IsVirtualSpaceAtDocumentEndEnabledProperty);
			}
			set {
				this.SetValue(IsVirtualSpaceAtDocumentEndEnabledProperty, value);
			}
		}

		#endregion
		#region IsVirtualSpaceAtLineEndEnabled Property

		/// <summary>
		/// Gets or sets whether there exists additional empty space at the end of each line in which the caret can be placed.
		/// </summary>
		/// <value><see langword="true"/> if the caret can be placed beyond the end of the line; otherwise <see langword="false"/>.</value>
		internal bool IsVirtualSpaceAtLineEndEnabled {
			get {
				return (bool)this.GetValue(IsVirtualSpaceAtLineEndEnabledProperty);
			}
			set {
				this.SetValue(IsVirtualSpaceAtLineEndEnabledProperty, value);
			}
		}

		#endregion
		#region IsWordWrapEnabled Property

		/// <summary>
		/// Gets whether word wrap is enabled.
		/// </summary>
		/// <value><see langword="true"/> if word wrap is enabled; otherwise <see langword="false"/>.</value>
		public bool IsWordWrapEnabled {
			get {
				return (bool)this.GetValue(IsWordWrapEnabledProperty);
			}
			private set {
				DependencyPropertyEx.SetValue(this, SyntaxEditor.IsWordWrapEnabledPropertyKey, value);
			}
		}

		#endregion
		#region IsWordWrapGlyphMarginVisible Property

		/// <summary>
		/// Gets whether a word wrap glyph margin is visible in the views.
		/// </summary>
		/// <value><see langword="true"/> if a word wrap glyph margin is visible; otherwise <see langword="false"/>.</value>
		public bool IsWordWrapGlyphMarginVisible {
			get {
				return (bool)this.GetValue(IsWordWrapGlyphMarginVisibleProperty);
			}
			private set {
				DependencyPropertyEx.SetValue(this, SyntaxEditor.IsWordWrapGlyphMarginVisiblePropertyKey, value);
			}
		}

		#endregion
		#region MacroRecording Property

		/// <summary>
		/// Gets the <see cref="IMacroRecording"/> used by the editor to manage macros.
		/// </summary>
		/// <value>The <see cref="IMacroRecording"/> used by the editor to manage macros.</value>
		public IMacroRecording MacroRecording {
			get {
				return macroRecording;
			}
		}

		#endregion
		#region MaxZoomLevel Property

		/// <summary>
		/// Gets or sets the maximum allowable value for <see cref="ZoomLevel"/>.
		/// </summary>
		/// <value>The maximum allowable value for <see cref="ZoomLevel"/>.  The default is <b>3</b>.</value>
		public double MaxZoomLevel {
			get {
				return (double)this.GetValue(MaxZoomLevelProperty);
			}
			set {
				this.SetValue(MaxZoomLevelProperty, value);
			}
		}

		#endregion
		#region MinZoomLevel Property

		/// <summary>
		/// Gets or sets the minimum allowable value for <see cref="ZoomLevel"/>.
		/// </summary>
		/// <value>The minimum allowable value for <see cref="ZoomLevel"/>.  The default is <b>0.5</b>.</value>
		public double MinZoomLevel {
			get {
				return (double)this.GetValue(MinZoomLevelProperty);
			}
			set {
				this.SetValue(MinZoomLevelProperty, value);
			}
		}

		#endregion

		#region OnApplyTemplate Method

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.FrameworkElement.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();

			// The old host releases the view visuals before the new template part takes them, so a
			// visual is never parented twice.
			if (viewHost != null)
				viewHost.UpdateViewVisualChildren(true);
			viewHost = GetTemplateChild(EditorViewHostPartName) as EditorViewHost;
			if (viewHost != null)
				viewHost.UpdateViewVisualChildren(false);

			this.UpdateVisualState();
		}

		#endregion
		#region OnCreateAutomationPeer Method

		/// <summary>
		/// When overridden in a derived class, returns class-specific subclasses of <see cref="T:System.Windows.Automation.Peers.AutomationPeer"/> for the <see cref="T:QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor"/> type.
		/// </summary>
		/// <returns>
		/// The class-specific subclass of <see cref="T:System.Windows.Automation.Peers.AutomationPeer"/>.
		/// </returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Automation.Peers.SyntaxEditorAutomationPeer(this);
		}

		#endregion
		#region PrintSettings Property

		/// <summary>
		/// Gets or sets the <see cref="IPrintSettings"/> used for printing.
		/// </summary>
		/// <value>The <see cref="IPrintSettings"/> used for printing.</value>
		public IPrintSettings PrintSettings {
			get {
				return (IPrintSettings)this.GetValue(PrintSettingsProperty);
			}
			set {
				this.SetValue(PrintSettingsProperty, value);
			}
		}

		#endregion
		#region ScrollToCaretOnSelectAll Property

		/// <summary>
		/// Gets or sets whether the view is scrolled to the caret position when SelectAll is performed.
		/// </summary>
		/// <value><see langword="true"/> if the view is scrolled to the caret position when SelectAll is performed; otherwise <see langword="false"/>.</value>
		public bool ScrollToCaretOnSelectAll {
			get {
				return (bool)this.GetValue(ScrollToCaretOnSelectAllProperty);
			}
			set {
				this.SetValue(ScrollToCaretOnSelectAllProperty, value);
			}
		}
		#endregion
		#region SelectionCollapsesOnCopy Property

		/// <summary>
		/// Gets or sets whether selections collapse when copying/cutting.
		/// </summary>
		/// <value><see langword="true"/> if selections collapse when copying/cutting; otherwise <see langword="false"/>.</value>
		/// <remarks>If <see cref="SelectionCollapsesToAnchor"/> is also <see langword="true"/>, the collapsed selection position will be the more anchored position between the anchor and active line.  Otherwise, the collapsed selection position will be the active position.</remarks>
		public bool SelectionCollapsesOnCopy {
			get {
				return (bool)this.GetValue(SelectionCollapsesOnCopyProperty);
			}
			set {
				this.SetValue(SelectionCollapsesOnCopyProperty, value);
			}
		}

		#endregion
		#region SelectionCollapsesToAnchor Property

		/// <summary>
		/// Gets or sets whether selections collapse to the anchor position instead of the active position.
		/// </summary>
		/// <value><see langword="true"/> if the selections collapse to the anchor position; otherwise <see langword="false"/>.</value>
		public bool SelectionCollapsesToAnchor {
			get {
				return (bool)this.GetValue(SelectionCollapsesToAnchorProperty);
			}
			set {
				this.SetValue(SelectionCollapsesToAnchorProperty, value);
			}
		}

		#endregion
		#region SelectionModesAllowed Property

		/// <summary>
		/// Gets or sets the allowed selection modes.
		/// </summary>
		/// <value>The allowed selection modes.</value>
		public SelectionModes SelectionModesAllowed {
			get {
				return (SelectionModes)this.GetValue(SelectionModesAllowedProperty);
			}
			set {
				this.SetValue(SelectionModesAllowedProperty, value);
			}
		}

		#endregion
		#region WordWrapMode Property

		/// <summary>
		/// Gets or sets how text should be wrapped.
		/// </summary>
		/// <value>The <see cref="WordWrapMode"/> that should be applied to text.</value>
		public WordWrapMode WordWrapMode {
			get {
				return (WordWrapMode)this.GetValue(WordWrapModeProperty);
			}
			set {
				this.SetValue(WordWrapModeProperty, value);
			}
		}

		#endregion
		#region ZoomAnimationDuration Property

		/// <summary>
		/// Gets or sets the duration of zoom level animations.
		/// </summary>
		/// <value>The duration of zoom level animations.  The default is 300 milliseconds.</value>
		public Duration ZoomAnimationDuration {
			get {
				return (Duration)this.GetValue(ZoomAnimationDurationProperty);
			}
			set {
				this.SetValue(ZoomAnimationDurationProperty, value);
			}
		}

		#endregion
		#region ZoomLevel Property

		/// <summary>
		/// Gets or sets the zoom percentage used for displaying all of the views within the control.
		/// </summary>
		/// <value>The zoom percentage used for displaying all of the views within the control.</value>
		public double ZoomLevel {
			get {
				return (double)this.GetValue(ZoomLevelProperty);
			}
			set {
				this.SetValue(ZoomLevelProperty, value);
			}
		}

		#endregion
		#region ZoomLevelAnimated Property

		/// <summary>
		/// Gets or sets the animated zoom percentage used for displaying all of the views within the control.
		/// </summary>
		/// <value>The animated zoom percentage used for displaying all of the views within the control.</value>
		/// <remarks>This property is only used for animating changes to <see cref="ZoomLevel"/>.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public double ZoomLevelAnimated {
			get {
				return (double)this.GetValue(ZoomLevelAnimatedProperty);
			}
			set {
				this.SetValue(ZoomLevelAnimatedProperty, value);
			}
		}

		#endregion
		#region SyntaxEditorDocumentConstructor Method

		/// <summary>
		/// Called during construction of a new instance.
		/// </summary>
		private void SyntaxEditorDocumentConstructor() {
			// Setting Document runs the coercion and change handlers, which attach the listeners
			// for this document.
			this.Document = new EditorDocument();
		}

		#endregion
		#region CoerceDocumentPropertyValue Method

		/// <summary>
		/// Coerces a document dependency property value.
		/// </summary>
		/// <param name="obj">The dependency object to which the dependency property belongs.</param>
		/// <param name="value">The coerced value for the dependency property.</param>
		/// <returns>A coerced document dependency property value.</returns>
		private static object CoerceDocumentPropertyValue(DependencyObject obj, object value) {
			var instance = (SyntaxEditor)obj;
			// Assigning a different non-null document drops the fallback document, so the next
			// null gets a new empty one.
			if (value != null) {
				if ((instance.defaultDocument != null) && (instance.defaultDocument != value))
					instance.defaultDocument = null;
			}
			else {
				// Null is never stored: a lazily created empty document is used in its place and
				// reused across later null assignments.
				if (instance.defaultDocument == null)
					instance.defaultDocument = new QuaneniaSoftware.Text.Implementation.EditorDocument();
				value = instance.defaultDocument;
			}
			return value;
		}
		#endregion

		#region EnsureDataBoundTextPropertySynced Method
		/// <summary>
		/// Ensures the data bound text property of the editor and underlying document are in sync.
		/// </summary>
		private void EnsureDataBoundTextPropertySynced(bool pushSnapshotToText) {

			// Get the document
			var document = this.Document;
			if (document != null) {
				// Get values to compare
				var textPropertyText = (string)this.GetValue(TextProperty);
				var documentText = document.CurrentSnapshot.Text;

				// See if they match
				if (textPropertyText != documentText) {

					// Push to dependency property
					if (pushSnapshotToText)
						this.SetValue(TextProperty, documentText);

					// Push to document
					else
						document.SetText(textPropertyText);

				}
			}

		}
		#endregion
		#region OnDocumentChangedEvent Method
		/// <summary>
		/// Occurs when the <see cref="Document"/> has changed.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EditorDocumentChangedEventArgs"/> instance containing the event data.</param>
		private static void OnDocumentChangedEvent(object sender, EditorDocumentChangedEventArgs e) {
			SyntaxEditor instance = (SyntaxEditor)sender;

			// A new document can bring different text settings, so the cached text run properties
			// are dropped first.
			if (instance.renderingCache != null)
				instance.renderingCache.InvalidateTextRunProperties();

			instance.OnDocumentChanged(e);

			// Resync the document and "Text" data-bound property
			if ((instance.IsTextDataBindingEnabled) && (e.NewValue != null))
				instance.EnsureDataBoundTextPropertySynced(true);
		}
		#endregion
		#region OnDocumentIsModifiedChanged Method
		/// <summary>
		/// Handles when <see cref="IEditorDocument.IsModified"/> property value changes.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void OnDocumentIsModifiedChanged(object sender, EventArgs e) {
			this.RaiseDocumentIsModifiedChangedEvent();
			// Views are redrawn so anything that depends on IsModified, such as modification
			// marks, refreshes.
			viewManager.InvalidateViews();
		}
		#endregion
		#region OnDocumentIsReadOnlyChanged Method
		/// <summary>
		/// Handles when <see cref="IEditorDocument.IsReadOnly"/> property value changes.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void OnDocumentIsReadOnlyChanged(object sender, EventArgs e) {
			this.ProcessPossibleDocumentIsReadOnlyChange(this.Document);
		}
		#endregion
		#region OnDocumentLanguageChanged Method
		/// <summary>
		/// Handles when <see cref="IEditorDocument.Language"/> changes.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void OnDocumentLanguageChanged(object sender, QuaneniaSoftware.Text.SyntaxLanguageChangedEventArgs e) {
			// The cached mouse sinks came from the old language's services, so they are dropped.
			this.cachedEditorViewMouseInputEventSinks = null;

			// Notify text view lifecycle services of the view detach
			if (e.OldLanguage != null) {
				// Detach is sent to the old language's services before the event is raised, and
				// attach to the new language's services after it, so handlers see a clean switch.
				IList<ITextViewLifecycleEventSink> textViewLifecycleEventSinks = this.GetServices<ITextViewLifecycleEventSink>(false, null, e.OldLanguage);
				foreach (IEditorView view in viewManager.Views) {
					foreach (ITextViewLifecycleEventSink textViewLifecycleEventSink in textViewLifecycleEventSinks) {
						textViewLifecycleEventSink.NotifyViewDetached(view);
					}
				}
			}

			this.RaiseDocumentLanguageChangedEvent(e.OldLanguage, e.NewLanguage);

			if (e.NewLanguage != null) {
				IList<IAdornmentManagerProvider> adornmentManagerProviders = this.GetServices<IAdornmentManagerProvider>(false, null, e.NewLanguage);
				IList<ITextViewLifecycleEventSink> textViewLifecycleEventSinks = this.GetServices<ITextViewLifecycleEventSink>(false, null, e.NewLanguage);
				foreach (IEditorView view in viewManager.Views) {
					foreach (IAdornmentManagerProvider adornmentManagerProvider in adornmentManagerProviders)
						adornmentManagerProvider.GetAdornmentManager(view);

					// Notify text view lifecycle services of the view attach
					foreach (ITextViewLifecycleEventSink textViewLifecycleEventSink in textViewLifecycleEventSinks)
						textViewLifecycleEventSink.NotifyViewAttached(view);
				}
			}

			viewManager.InvalidateViews();
		}
		#endregion
		#region OnDocumentParseDataChanged Method
		/// <summary>
		/// Handles when <see cref="QuaneniaSoftware.Text.Parsing.ParseData"/> has changed.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void OnDocumentParseDataChanged(object sender, EventArgs e) {

			// Parse data can change off the UI thread, so the event and the timer start are queued
			// onto the dispatcher.
			CompatibilityHelper.BeginInvoke<object>(this, o => {
				this.RaiseDocumentParseDataChangedEvent();

				// Ensure the control is updated
				if (universalTimer != null)
					universalTimer.Start(4, UserInterfaceUpdateDelay);
			}, null);
		}
		#endregion
		#region OnDocumentPropertyChanged Method
		/// <summary>
		/// Handles when the <see cref="Document"/> property value changes.
		/// </summary>
		/// <param name="obj">The dependency object to which the dependency property belongs.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static void OnDocumentPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			var instance = (SyntaxEditor)obj;
			var oldDocument = e.OldValue as IEditorDocument;
			var newDocument = e.NewValue as IEditorDocument;

			// Return with no changes
			if (oldDocument == newDocument)
				return;

			// Close any IntelliPrompt sessions
			if (instance.IntelliPrompt != null)
				instance.IntelliPrompt.CloseAllSessions();

			// Cached sinks may belong to the old document's language.
			instance.cachedEditorViewMouseInputEventSinks = null;

			if (oldDocument != null) {

				// Detach event handlers
				if (instance.documentIsModifiedChangedWeakEventListener != null) {
					instance.documentIsModifiedChangedWeakEventListener.Detach();
					instance.documentIsModifiedChangedWeakEventListener = null;
				}
				if (instance.documentIsReadOnlyChangedWeakEventListener != null) {
					instance.documentIsReadOnlyChangedWeakEventListener.Detach();
					instance.documentIsReadOnlyChangedWeakEventListener = null;
				}
				if (instance.documentLanguageChangedWeakEventListener != null) {
					instance.documentLanguageChangedWeakEventListener.Detach();
					instance.documentLanguageChangedWeakEventListener = null;
				}
				if (instance.documentParseDataChangedWeakEventListener != null) {
					instance.documentParseDataChangedWeakEventListener.Detach();
					instance.documentParseDataChangedWeakEventListener = null;
				}
				if (instance.documentTabSizeChangedWeakEventListener != null) {
					instance.documentTabSizeChangedWeakEventListener.Detach();
					instance.documentTabSizeChangedWeakEventListener = null;
				}
				if (instance.documentTextChangedWeakEventListener != null) {
					instance.documentTextChangedWeakEventListener.Detach();
					instance.documentTextChangedWeakEventListener = null;
				}
				if (instance.documentTextChangingWeakEventListener != null) {
					instance.documentTextChangingWeakEventListener.Detach();
					instance.documentTextChangingWeakEventListener = null;
				}

				// Notify any text view lifecycle services of the view detach
				if (instance.viewManager != null) {
					// Old-language services are notified while the old document is still known;
					// they are not notified after the switch.
					IList<ITextViewLifecycleEventSink> textViewLifecycleEventSinks = instance.GetServices<ITextViewLifecycleEventSink>(false, null, oldDocument.Language);
					foreach (IEditorView view in instance.viewManager.Views) {
						foreach (ITextViewLifecycleEventSink textViewLifecycleEventSink in textViewLifecycleEventSinks)
							textViewLifecycleEventSink.NotifyViewDetached(view);
					}
				}
				
			}
			
			if (newDocument != null) {

				// Notify the view manager of the new text
				if (instance.viewManager != null) {
					// A change with no old snapshot tells the views to treat the whole new text as
					// fresh.
					instance.viewManager.NotifyDocumentTextChanged(new QuaneniaSoftware.Text.TextSnapshotChangedEventArgs(null, newDocument.CurrentSnapshot, null));
				}

				// Check IsReadOnly status
				instance.ProcessPossibleDocumentIsReadOnlyChange(newDocument);

				// Attach event handlers
				instance.documentIsModifiedChangedWeakEventListener = new WeakEventListener<SyntaxEditor, EventArgs>(instance, (editor, source, eventArgs) => editor.OnDocumentIsModifiedChanged(source, eventArgs), weakEventListener => newDocument.IsModifiedChanged -= weakEventListener.OnEvent);
				newDocument.IsModifiedChanged += instance.documentIsModifiedChangedWeakEventListener.OnEvent;

				instance.documentIsReadOnlyChangedWeakEventListener = new WeakEventListener<SyntaxEditor, EventArgs>(instance, (editor, source, eventArgs) => editor.OnDocumentIsReadOnlyChanged(source, eventArgs), weakEventListener => newDocument.IsReadOnlyChanged -= weakEventListener.OnEvent);
				newDocument.IsReadOnlyChanged += instance.documentIsReadOnlyChangedWeakEventListener.OnEvent;

				instance.documentLanguageChangedWeakEventListener = new WeakEventListener<SyntaxEditor, QuaneniaSoftware.Text.SyntaxLanguageChangedEventArgs>(instance, (editor, source, eventArgs) => editor.OnDocumentLanguageChanged(source, eventArgs), weakEventListener => newDocument.LanguageChanged -= weakEventListener.OnEvent);
				newDocument.LanguageChanged += instance.documentLanguageChangedWeakEventListener.OnEvent;

				instance.documentParseDataChangedWeakEventListener = new WeakEventListener<SyntaxEditor, EventArgs>(instance, (editor, source, eventArgs) => editor.OnDocumentParseDataChanged(source, eventArgs), weakEventListener => newDocument.ParseDataChanged -= weakEventListener.OnEvent);
				newDocument.ParseDataChanged += instance.documentParseDataChangedWeakEventListener.OnEvent;

				instance.documentTabSizeChangedWeakEventListener = new WeakEventListener<SyntaxEditor, EventArgs>(instance, (editor, source, eventArgs) => editor.OnGenericInvalidateViews(source, eventArgs), weakEventListener => newDocument.TabSizeChanged -= weakEventListener.OnEvent);
				newDocument.TabSizeChanged += instance.documentTabSizeChangedWeakEventListener.OnEvent;

				instance.documentTextChangedWeakEventListener = new WeakEventListener<SyntaxEditor, QuaneniaSoftware.Text.TextSnapshotChangedEventArgs>(instance, (editor, source, eventArgs) => editor.OnDocumentTextChanged(source, eventArgs), weakEventListener => newDocument.RemoveTextChangedEventHandler(weakEventListener.OnEvent));
				newDocument.AddTextChangedEventHandler(instance.documentTextChangedWeakEventListener.OnEvent);

				instance.documentTextChangingWeakEventListener = new WeakEventListener<SyntaxEditor, QuaneniaSoftware.Text.TextSnapshotChangingEventArgs>(instance, (editor, source, eventArgs) => editor.OnDocumentTextChanging(source, eventArgs), weakEventListener => newDocument.RemoveTextChangingEventHandler(weakEventListener.OnEvent));
				newDocument.AddTextChangingEventHandler(instance.documentTextChangingWeakEventListener.OnEvent);

			}
			else {
				// A null document counts as read-only.
				instance.ProcessPossibleDocumentIsReadOnlyChange(null);
			}

			// Attach notifications come after DocumentChanged is raised, so subscribers see the
			// new document before language services attach.
			instance.RaiseDocumentChangedEvent(oldDocument, newDocument);

			if (newDocument != null) {
				if (instance.viewManager != null) {
					IList<IAdornmentManagerProvider> adornmentManagerProviders = instance.GetServices<IAdornmentManagerProvider>(false, null, newDocument.Language);
					IList<ITextViewLifecycleEventSink> textViewLifecycleEventSinks = instance.GetServices<ITextViewLifecycleEventSink>(false, null, newDocument.Language);
					foreach (IEditorView view in instance.viewManager.Views) {
						foreach (IAdornmentManagerProvider adornmentManagerProvider in adornmentManagerProviders)
							adornmentManagerProvider.GetAdornmentManager(view);

						// Notify text view lifecycle services of the view attach
						foreach (ITextViewLifecycleEventSink textViewLifecycleEventSink in textViewLifecycleEventSinks)
							textViewLifecycleEventSink.NotifyViewAttached(view);
					}
				}
			}

			// A document assigned while in single-line mode is trimmed to its first line.
			if (!instance.IsMultiLine)
				instance.TrimDocumentToSingleLine();

			instance.InvalidateViews();
		}
		#endregion
		#region OnDocumentTextChanged Method
		/// <summary>
		/// Handles when the text of the document has changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="QuaneniaSoftware.Text.TextSnapshotChangedEventArgs"/> instance containing the event data.</param>
		private void OnDocumentTextChanged(object sender, QuaneniaSoftware.Text.TextSnapshotChangedEventArgs e) {

			// Update information about what was changed
			if (viewManager != null)
				viewManager.NotifyDocumentTextChanged(e);

			// The internal event fires before the public one, so internal listeners react first.
			this.RaiseDocumentTextChangedInternalEvent(e.OldSnapshot, e.NewSnapshot, e.TextChange);
			this.RaiseDocumentTextChangedEvent(e.OldSnapshot, e.NewSnapshot, e.TextChange);

			// Resync the document and "Text" data-bound property
			if (this.IsTextDataBindingEnabled)
				this.EnsureDataBoundTextPropertySynced(true);

			// Ensure the control is updated
			if (universalTimer != null)
				universalTimer.Start(4, UserInterfaceUpdateDelay);

			// Undo and redo state is refreshed later on the dispatcher, after the change has
			// finished.
			CompatibilityHelper.BeginInvoke<object>(this, o => {

				// Update the command states for undo/redo
				EditorCommands.Redo.RaiseCanExecuteChanged();
				EditorCommands.Undo.RaiseCanExecuteChanged();

			}, null);
		}
		#endregion
		#region OnDocumentTextChanging Method
		/// <summary>
		/// Handles when the document text is changing.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="QuaneniaSoftware.Text.TextSnapshotChangingEventArgs"/> instance containing the event data.</param>
		private void OnDocumentTextChanging(object sender, QuaneniaSoftware.Text.TextSnapshotChangingEventArgs e) {
			if (!this.IsMultiLine) {
				// In single-line mode, any change that would leave more than one line is cancelled
				// before handlers or sinks see it.
				if ((e.NewSnapshot != null) && (e.NewSnapshot.Lines.Count > 1)) {
					e.Cancel = true;
					return;
				}
			}
			// The OR keeps a cancellation already set on the arguments, even if handlers report no
			// cancel.
			e.Cancel |= this.RaiseDocumentTextChangingEvent(e.OldSnapshot, e.NewSnapshot, e.TextChange);

			// Preserve the current selection
			if ((!e.Cancel) && (!e.TextChange.IsUndo) && (!e.TextChange.IsRedo)) {
				var editorView = e.TextChange.Source as IEditorView;
				if ((editorView != null) && (editorView.SyntaxEditor == this))
					e.TextChange.SelectionPositionRange = editorView.Selection.PositionRange;
			}
		}
		#endregion
		#region OnGenericInvalidateViews Method
		/// <summary>
		/// Invalidates all the views.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void OnGenericInvalidateViews(object sender, EventArgs e) {
			this.InvalidateViews();
		}
		#endregion
		#region OnIsTextDataBindingEnabledPropertyChanged signature
		/// <summary>
		/// Handles when the <see cref="IsTextDataBindingEnabled"/> property value changes.
		/// </summary>
		/// <param name="obj">The dependency object to which the dependency property belongs.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnIsTextDataBindingEnabledPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			var instance = (SyntaxEditor)obj;

			// Always resync the document and "Text" data-bound property (push the document to the property)
			if ((bool)e.NewValue)
				instance.EnsureDataBoundTextPropertySynced(true);

			// Disable data-binding
			else
				instance.ClearValue(SyntaxEditor.TextProperty);
		}
		#endregion
		#region OnTextPropertyChanged signature
		/// <summary>
		/// Handles when the editor text property value changes.
		/// </summary>
		/// <param name="obj">The dependency object to which the dependency property belongs.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnTextPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			var instance = (SyntaxEditor)obj;

			// If data-bound, resync the document and "Text" data-bound property (push property value to the document)
			IEditorDocument doc = instance.Document;
			if ((doc != null) && (instance.IsTextDataBindingEnabled)) {
				// A null Text is treated as empty.
				string text = (string)e.NewValue ?? string.Empty;
				// Equal text ends the push here, which stops a resync loop with the document.
				if (doc.CurrentSnapshot.Text == text)
					return;

				// These lines assume an active view; selection events are held back so the
				// full-text replace does not raise a stream of selection changes.
				instance.ActiveView.SuspendSelectionEvents();
				// The old selection end is used as the new caret position after replace; if the
				// text becomes shorter, that offset may point past its end.
				int offset = instance.ActiveView.Selection.EndOffset;
				try {
					doc.SetText(text);
					instance.ActiveView.Selection.StartOffset = offset;
				}
				finally {
					instance.ActiveView.ResumeSelectionEvents(false);
				}
			}
		}
		#endregion

		#region ProcessPossibleDocumentIsReadOnlyChange Method

		/// <summary>
		/// Checks for and processes any change in the IsReadOnly property of the specified document.
		/// </summary>
		/// <param name="document">The document to check.</param>
		private void ProcessPossibleDocumentIsReadOnlyChange(QuaneniaSoftware.Text.IEditorDocument document) {
			bool oldValue = this.IsDocumentReadOnly;
			// A null document reads as read-only, so editing commands are disabled while there is
			// no document.
			bool newValue = (document != null ? document.IsReadOnly : true);
			if (newValue == oldValue)
				return;

			this.IsDocumentReadOnly = newValue;

			// Must push read-only properties on all text change commands
			EditorCommands.RaiseCanExecuteChangedForAllTextChangeCommands();

			this.RaiseDocumentIsReadOnlyChangedEvent();
		}

		#endregion
		#region TrimDocumentToSingleLine Method

		/// <summary>
		/// Trims the <see cref="Document"/> down to a first a single line.
		/// </summary>
		private void TrimDocumentToSingleLine() {
			var document = this.Document;
			if (document != null) {
				var snapshot = document.CurrentSnapshot;
				if (snapshot.Lines.Count > 0) {
					// Only the first line's text is kept, without its line break; a Custom change
					// type is used, and clearing undo stops the removed lines from coming back.
					document.SetText(TextChangeTypes.Custom, snapshot.Lines[0].Text);
					document.UndoHistory.Clear();
				}
			}
		}

		#endregion
		#region Document Property

		/// <summary>
		/// Gets or sets an <see cref="IEditorDocument"/> representing the current document to support IntelliPrompt features, syntax highlighting, rendering, and printing.
		/// </summary>
		/// <value><see langword="null"/> if there is no current document; otherwise, an <see cref="IEditorDocument"/> representing the current document.</value>
		public IEditorDocument Document {
			get { 
				return (IEditorDocument)this.GetValue(SyntaxEditor.DocumentProperty);
			}
			set {
				// The dependency property has no coercion here, so null is replaced by the default document as it is set
				this.SetValue(SyntaxEditor.DocumentProperty, CoerceDocumentPropertyValue(this, value));
			}
		}

		#endregion
		#region IsDocumentReadOnly Property

		/// <summary>
		/// Gets whether the document is read-only.
		/// </summary>
		public bool IsDocumentReadOnly {
			get {
				return (bool)this.GetValue(IsDocumentReadOnlyProperty);
			}
			private set {
				DependencyPropertyEx.SetValue(this, SyntaxEditor.IsDocumentReadOnlyPropertyKey, value);
			}
		}

		#endregion
		#region IsTextDataBindingEnabled Property

		/// <summary>
		/// Gets or sets whether tow-way data-binding to the editor's text via the <see cref="Text"/> property is enabled.
		/// </summary>
		/// <value><see langword="true"/> if tow-way data-binding is enabled; otherwise <see langword="false"/>.</value>
		public bool IsTextDataBindingEnabled {
			get {
				return (bool)GetValue(IsTextDataBindingEnabledProperty);
			}
			set {
				SetValue(IsTextDataBindingEnabledProperty, value);
			}
		}

		#endregion
		#region Text Property

		/// <summary>
		/// Gets or sets the text displayed in the editor control.
		/// </summary>
		/// <value>The text displayed in the editor control.</value>
		public string Text {
			get {
				// While bound, Text reads the property value instead of the document; the two
				// match only after a sync.
				if (this.IsTextDataBindingEnabled)
					return (string)this.GetValue(TextProperty);
				var document = this.Document;
				if (document != null)
					return document.CurrentSnapshot.Text;
				return string.Empty;
			}
			set {

				// If data-bound, push through to dependency property
				if (this.IsTextDataBindingEnabled)
					this.SetValue(TextProperty, value);

				// If not data-bound, push through to document
				else {
					var document = this.Document;
					if (document != null)
						document.SetText(value);
				}
			}
		}

		#endregion

		/// <summary>
		/// Identifies the Document dependency property.
		/// </summary>
		public static readonly DependencyProperty DocumentProperty = DependencyProperty.Register(
			"Document",
			typeof(IEditorDocument),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				null,
				OnDocumentPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the read-only IsDocumentReadOnly dependency property key.
		/// </summary>
		private static readonly DependencyPropertyKey IsDocumentReadOnlyPropertyKey = DependencyPropertyEx.RegisterReadOnly(
			"IsDocumentReadOnly",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				false
			)
		);

		/// <summary>
		/// Identifies the IsDocumentReadOnly dependency property.
		/// </summary>
		public static readonly DependencyProperty IsDocumentReadOnlyProperty = IsDocumentReadOnlyPropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the IsTextDataBindingEnabled dependency property.
		/// </summary>
		public static readonly DependencyProperty IsTextDataBindingEnabledProperty = DependencyProperty.Register(
			"IsTextDataBindingEnabled",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				false,
				OnIsTextDataBindingEnabledPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the Text dependency property.
		/// </summary>
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
			"Text",
			typeof(string),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				string.Empty,
				OnTextPropertyChanged
			)
		);

		/// <summary>
		/// Occurs before a standard Edit Cut, Copy, or Drag operation is executed.
		/// </summary>
		internal void RaiseCutCopyDragEvent(CutCopyDragEventArgs e) {
			this.OnCutCopyDrag(e);

			// Raise the event
			EventHandler<CutCopyDragEventArgs> temp = this.CutCopyDrag;
			if (temp != null)
				temp(this, e);
		}

		/// <summary>
		/// Raises the <see cref="DocumentChanged"/> event.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		internal void RaiseDocumentChangedEvent(QuaneniaSoftware.Text.IEditorDocument oldValue, QuaneniaSoftware.Text.IEditorDocument newValue) {

			// Raise the event
			EditorDocumentChangedEventArgs e = new EditorDocumentChangedEventArgs(oldValue, newValue);
			EventHandler<EditorDocumentChangedEventArgs> temp = this.DocumentChanged;
			if (temp != null)
				temp(this, e);
		}

		/// <summary>
		/// Raises the <see cref="DocumentIsModifiedChanged"/> event.
		/// </summary>
		internal void RaiseDocumentIsModifiedChangedEvent() {

			// Raise the event
			EventArgs e = EventArgs.Empty;
			EventHandler temp = this.DocumentIsModifiedChanged;
			if (temp != null)
				temp(this, e);
		}

		/// <summary>
		/// Raises the <see cref="DocumentIsReadOnlyChanged"/> event.
		/// </summary>
		internal void RaiseDocumentIsReadOnlyChangedEvent() {

			// Raise the event
			EventArgs e = EventArgs.Empty;
			EventHandler temp = this.DocumentIsReadOnlyChanged;
			if (temp != null)
				temp(this, e);
		}

		/// <summary>
		/// Raises the <see cref="DocumentLanguageChanged"/> event.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		internal void RaiseDocumentLanguageChangedEvent(QuaneniaSoftware.Text.ISyntaxLanguage oldValue, QuaneniaSoftware.Text.ISyntaxLanguage newValue) {

			// Raise the event
			EditorDocumentLanguageChangedEventArgs e = new EditorDocumentLanguageChangedEventArgs(oldValue, newValue);
			EventHandler<EditorDocumentLanguageChangedEventArgs> temp = this.DocumentLanguageChanged;
			if (temp != null)
				temp(this, e);
		}

		/// <summary>
		/// Raises the <see cref="DocumentParseDataChanged"/> event.
		/// </summary>
		internal void RaiseDocumentParseDataChangedEvent() {

			// Raise the event
			EventArgs e = EventArgs.Empty;
			EventHandler temp = this.DocumentParseDataChanged;
			if (temp != null)
				temp(this, e);
		}

		/// <summary>
		/// Raises the <see cref="DocumentTextChanged"/> event.
		/// </summary>
		/// <param name="oldSnapshot">The old snapshot.</param>
		/// <param name="newSnapshot">The new snapshot.</param>
		/// <param name="textChange">The text change.</param>
		internal void RaiseDocumentTextChangedEvent(QuaneniaSoftware.Text.ITextSnapshot oldSnapshot,	QuaneniaSoftware.Text.ITextSnapshot newSnapshot, QuaneniaSoftware.Text.ITextChange textChange) {

			// Raise the event
			EditorSnapshotChangedEventArgs e = new EditorSnapshotChangedEventArgs(oldSnapshot, newSnapshot, textChange);
			// The arguments are new, so Handled is always false here; any sink can stop the rest
			// by setting it.
			if (!e.Handled) {
				// The sinks are sorted, so IntelliPrompt sessions get the change before language
				// services.
				IList<IEditorDocumentTextChangeEventSink> textChangeEventSinks = this.GetServices<IEditorDocumentTextChangeEventSink>(true);
				foreach (IEditorDocumentTextChangeEventSink textChangeEventSink in textChangeEventSinks) {
					textChangeEventSink.NotifyDocumentTextChanged(this, e);
					if (e.Handled)
						break;
				}
			}

			// Raise the event
			EventHandler<EditorSnapshotChangedEventArgs> temp = this.DocumentTextChanged;
			if (temp != null)
				temp(this, e);
		}

		/// <summary>
		/// Raises the <see cref="DocumentTextChangedInternal"/> event.
		/// </summary>
		/// <param name="oldSnapshot">The old snapshot.</param>
		/// <param name="newSnapshot">The new snapshot.</param>
		/// <param name="textChange">The text change.</param>
		internal void RaiseDocumentTextChangedInternalEvent(QuaneniaSoftware.Text.ITextSnapshot oldSnapshot, QuaneniaSoftware.Text.ITextSnapshot newSnapshot, QuaneniaSoftware.Text.ITextChange textChange) {

			// Raise the event
			EditorSnapshotChangedEventArgs e = new EditorSnapshotChangedEventArgs(oldSnapshot, newSnapshot, textChange);
			EventHandler<EditorSnapshotChangedEventArgs> temp = this.DocumentTextChangedInternal;
			if (temp != null)
				temp(this, e);
		}

		/// <summary>
		/// Raises the <see cref="DocumentTextChanging"/> event.
		/// </summary>
		/// <param name="oldSnapshot">The old snapshot.</param>
		/// <param name="newSnapshot">The new snapshot.</param>
		/// <param name="textChange">The text change.</param>
		/// <returns><see langword="true"/> if the change is cancelled; otherwise <see langword="false"/>.</returns>
		internal bool RaiseDocumentTextChangingEvent(QuaneniaSoftware.Text.ITextSnapshot oldSnapshot, QuaneniaSoftware.Text.ITextSnapshot newSnapshot, QuaneniaSoftware.Text.ITextChange textChange) {

			// Raise the event
			EditorSnapshotChangingEventArgs e = new EditorSnapshotChangingEventArgs(oldSnapshot, newSnapshot, textChange);
			// Public handlers run before the service sinks, and a handled event keeps the sinks
			// from running.
			EventHandler<EditorSnapshotChangingEventArgs> temp = this.DocumentTextChanging;
			if (temp != null)
				temp(this, e);

			// Allow external services to cancel document text change
			if (!e.Handled) {
				IList<IEditorDocumentTextChangeEventSink> textChangeEventSinks = this.GetServices<IEditorDocumentTextChangeEventSink>(true);
				foreach (IEditorDocumentTextChangeEventSink textChangeEventSink in textChangeEventSinks) {
					textChangeEventSink.NotifyDocumentTextChanging(this, e);
					if (e.Handled)
						break;
				}
			}

			return e.Cancel;
		}

		/// <summary>
		/// Raises the <see cref="IsOverwriteModeActiveChanged"/> event.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		internal void RaiseIsOverwriteModeActiveChangedEvent(bool oldValue, bool newValue) {

			// Raise the event
			PropertyChangedEventArgs<bool> e = new PropertyChangedEventArgs<bool>(oldValue, newValue);
			this.OnIsOverwriteModeActiveChanged(e);
			EventHandler<PropertyChangedEventArgs<bool>> temp = this.IsOverwriteModeActiveChanged;
			if (temp != null)
				temp(this, e);
		}

		/// <summary>
		/// Raises the <see cref="MacroRecordingStateChanged"/> event.
		/// </summary>
		internal void RaiseMacroRecordingStateChangedEvent() {

			// Raise the event
			EventArgs e = EventArgs.Empty;
			this.OnMacroRecordingStateChanged(e);
			EventHandler temp = this.MacroRecordingStateChanged;
			if (temp != null)
				temp(this, e);
		}

		/// <summary>
		/// Raises the <see cref="QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.PasteDragDrop"/> event.
		/// </summary>
		internal void RaisePasteDragDropEvent(PasteDragDropEventArgs e) {
			this.OnPasteDragDrop(e);

			// Raise the event
			EventHandler<PasteDragDropEventArgs> temp = this.PasteDragDrop;
			if (temp != null)
				temp(this, e);
		}

		/// <summary>
		/// Raises the <see cref="UserInterfaceUpdate"/> event.
		/// </summary>
		internal void RaiseUserInterfaceUpdateEvent() {

			// Raise the event
			EventArgs e = EventArgs.Empty;
			this.OnUserInterfaceUpdate(e);
			EventHandler temp = this.UserInterfaceUpdate;
			if (temp != null)
				temp(this, e);
		}

		/// <summary>
		/// Raises the <see cref="ViewClosed"/> event.
		/// </summary>
		/// <param name="view">The <see cref="ITextView"/> that was closed.</param>
		internal void RaiseViewClosedEvent(ITextView view) {

			// Raise the event
			TextViewEventArgs e = new TextViewEventArgs(view);
			// Lifecycle detach runs first, and the virtual hook is skipped if a sink marks the
			// event handled.
			OnViewClosedEvent(this, e);
			EventHandler<TextViewEventArgs> temp = this.ViewClosed;
			if (temp != null)
				temp(this, e);
		}

		/// <summary>
		/// Raises the <see cref="ViewIsIncrementalSearchActiveChanged"/> event.
		/// </summary>
		/// <param name="view">The <see cref="ITextView"/> whose incremental search state changed.</param>
		internal void RaiseViewIsIncrementalSearchActiveChangedEvent(ITextView view) {

			// Raise the event
			TextViewEventArgs e = new TextViewEventArgs(view);
			this.OnViewIsIncrementalSearchActiveChanged(e);
			EventHandler<TextViewEventArgs> temp = this.ViewIsIncrementalSearchActiveChanged;
			if (temp != null)
				temp(this, e);
		}

		/// <summary>
		/// Raises the <see cref="ViewOpened"/> event.
		/// </summary>
		/// <param name="view">The <see cref="ITextView"/> that was opened.</param>
		internal void RaiseViewOpenedEvent(ITextView view) {

			// Raise the event
			TextViewEventArgs e = new TextViewEventArgs(view);
			OnViewOpenedEvent(this, e);
			EventHandler<TextViewEventArgs> temp = this.ViewOpened;
			if (temp != null)
				temp(this, e);
		}

		/// <summary>
		/// Raises the <see cref="ViewSearch"/> event.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> that is the source of the event.</param>
		/// <param name="resultSet">The <see cref="QuaneniaSoftware.Text.Searching.ISearchResultSet"/> that was found by the search.</param>
		internal void RaiseViewSearchEvent(IEditorView view, QuaneniaSoftware.Text.Searching.ISearchResultSet resultSet) {

			// Raise the event
			EditorViewSearchEventArgs e = new EditorViewSearchEventArgs(view, resultSet);
			this.OnViewSearch(e);
			EventHandler<EditorViewSearchEventArgs> temp = this.ViewSearch;
			if (temp != null)
				temp(this, e);
		}

		/// <summary>
		/// Raises the <see cref="ViewSelectionChanged"/> event.
		/// </summary>
		internal void RaiseViewSelectionChangedEvent(EditorViewSelectionEventArgs sourceEventArgs) {

			// Raise the event
			EditorViewSelectionEventArgs e = new EditorViewSelectionEventArgs(sourceEventArgs);
			OnViewSelectionChangedEvent(this, e);
			EventHandler<EditorViewSelectionEventArgs> temp = this.ViewSelectionChanged;
			if (temp != null)
				temp(this, e);
		}

		/// <summary>
		/// Occurs before a standard Edit Cut, Copy, or Drag operation is executed.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="CutCopyDragEventArgs"/> that contains the event data.</param>
		private static void OnCutCopyDragEvent(object sender, CutCopyDragEventArgs e) {
			var instance = (SyntaxEditor)sender;
			instance.OnCutCopyDrag(e);
		}

		/// <summary>
		/// Occurs when the <see cref="IsOverwriteModeActive"/> value has changed.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="QuaneniaSoftware.Text.Utility.PropertyChangedEventArgs"/> that contains the event data.</param>
		private static void OnIsOverwriteModeActiveChangedEvent(object sender, PropertyChangedEventArgs<bool> e) {
			SyntaxEditor instance = (SyntaxEditor)sender;
			instance.OnIsOverwriteModeActiveChanged(e);
		}

		/// <summary>
		/// Occurs when the <see cref="IMacroRecording.IsRecording"/> or <see cref="IMacroRecording.IsPaused"/> property has changed.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		private static void OnMacroRecordingStateChangedEvent(object sender, EventArgs e) {
			SyntaxEditor instance = (SyntaxEditor)sender;
			instance.OnMacroRecordingStateChanged(e);
		}

		/// <summary>
		/// Occurs before a standard Edit Paste command is executed.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="PasteDragDropEventArgs"/> that contains the event data.</param>
		private static void OnPasteDragDropEvent(object sender, PasteDragDropEventArgs e) {
			SyntaxEditor instance = (SyntaxEditor)sender;
			instance.OnPasteDragDrop(e);
		}

		/// <summary>
		/// Occurs after updating state based on most user actions that aren't bound to an IntelliPrompt event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		private static void OnUserInterfaceUpdateEvent(object sender, EventArgs e) {
			SyntaxEditor instance = (SyntaxEditor)sender;
			instance.OnUserInterfaceUpdate(e);
		}

		/// <summary>
		/// Occurs after a <see cref="IEditorView"/> has been closed.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="TextViewEventArgs"/> that contains the event data.</param>
		private static void OnViewClosedEvent(object sender, TextViewEventArgs e) {
			SyntaxEditor instance = (SyntaxEditor)sender;

			// Notify text view lifecycle services of the view detach
			IList<ITextViewLifecycleEventSink> textViewLifecycleEventSinks = instance.GetServices<ITextViewLifecycleEventSink>(false);
			foreach (ITextViewLifecycleEventSink textViewLifecycleEventSink in textViewLifecycleEventSinks) {
				textViewLifecycleEventSink.NotifyViewDetached(e.View);
			}

			if (!e.Handled)
				instance.OnViewClosed(e);
		}

		/// <summary>
		/// Occurs when the <see cref="IIncrementalSearch"/><see cref="IIncrementalSearch.IsActive"/> property has changed.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="TextViewEventArgs"/> that contains the event data.</param>
		private static void OnViewIsIncrementalSearchActiveChangedEvent(object sender, TextViewEventArgs e) {
			SyntaxEditor instance = (SyntaxEditor)sender;
			instance.OnViewIsIncrementalSearchActiveChanged(e);
		}

		/// <summary>
		/// Occurs after a <see cref="IEditorView"/> has been opened.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="TextViewEventArgs"/> that contains the event data.</param>
		private static void OnViewOpenedEvent(object sender, TextViewEventArgs e) {
			SyntaxEditor instance = (SyntaxEditor)sender;

			// Attach squiggle adornment manager
			SquiggleAdornmentManager.AttachToView(e.View);

			// Attach collapsed region adornment manager
			CollapsedRegionAdornmentManager.AttachToView(e.View);

			// Attach EditorView adornment managers
			IEditorView editorView = e.View as IEditorView;
			if (editorView != null) {
				CurrentLineHighlightManager.AttachToView(editorView);
				DelimiterHighlightManager.AttachToView(editorView);
				IndentationGuideAdornmentManager.AttachToView(editorView);
			}

			// Attach attached adornment managers
			IList<QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments.IAdornmentManagerProvider> adornmentManagerProviders = instance.GetServices<IAdornmentManagerProvider>(false);
			foreach (QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments.IAdornmentManagerProvider adornmentManagerProvider in adornmentManagerProviders)
				adornmentManagerProvider.GetAdornmentManager(e.View);

			// Notify text view lifecycle services of the view attach
			IList<ITextViewLifecycleEventSink> textViewLifecycleEventSinks = instance.GetServices<ITextViewLifecycleEventSink>(false);
			foreach (ITextViewLifecycleEventSink textViewLifecycleEventSink in textViewLifecycleEventSinks) {
				textViewLifecycleEventSink.NotifyViewAttached(e.View);
			}

			// A lifecycle sink that sets Handled stops the virtual OnViewOpened.
			if (!e.Handled)
				instance.OnViewOpened(e);
		}

		/// <summary>
		/// Occurs when a search has performed on an <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="EditorViewSearchEventArgs"/> that contains the event data.</param>
		private static void OnViewSearchEvent(object sender, EditorViewSearchEventArgs e) {
			SyntaxEditor instance = (SyntaxEditor)sender;
			instance.OnViewSearch(e);
		}

		/// <summary>
		/// Occurs when an <see cref="IEditorView"/>'s selection has changed.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="EditorViewSelectionEventArgs"/> that contains the event data.</param>
		private static void OnViewSelectionChangedEvent(object sender, EditorViewSelectionEventArgs e) {
			SyntaxEditor instance = (SyntaxEditor)sender;
			instance.OnViewSelectionChanged(e);

			// Ensure the control is updated
			if (instance.universalTimer != null)
				instance.universalTimer.Start(4, UserInterfaceUpdateDelay);
		}

		/// <summary>
		/// Occurs before a standard Edit Cut, Copy, or Drag operation is executed.
		/// </summary>
		/// <param name="e">A <see cref="CutCopyDragEventArgs"/> that contains the event data.</param>
		protected virtual void OnCutCopyDrag(CutCopyDragEventArgs e) {}

		/// <summary>
		/// Occurs when the <see cref="Document"/> has changed.
		/// </summary>
		/// <param name="e">A <see cref="EditorDocumentChangedEventArgs"/> that contains the event data.</param>
		protected virtual void OnDocumentChanged(EditorDocumentChangedEventArgs e) {}

		/// <summary>
		/// Occurs when the <see cref="IsOverwriteModeActive"/> value has changed.
		/// </summary>
		/// <param name="e">A <see cref="QuaneniaSoftware.Text.Utility.PropertyChangedEventArgs"/> that contains the event data.</param>
		protected virtual void OnIsOverwriteModeActiveChanged(PropertyChangedEventArgs<bool> e) {}

		/// <summary>
		/// Occurs when the <see cref="IMacroRecording.IsRecording"/> or <see cref="IMacroRecording.IsPaused"/> property has changed.
		/// </summary>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		protected virtual void OnMacroRecordingStateChanged(EventArgs e) {}

		/// <summary>
		/// Occurs before a standard Edit Paste command is executed.
		/// </summary>
		/// <param name="e">A <see cref="PasteDragDropEventArgs"/> that contains the event data.</param>
		protected virtual void OnPasteDragDrop(PasteDragDropEventArgs e) {}

		/// <summary>
		/// Occurs after updating state based on most user actions that aren't bound to an IntelliPrompt event.
		/// </summary>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		protected virtual void OnUserInterfaceUpdate(EventArgs e) {}

		/// <summary>
		/// Occurs after a <see cref="IEditorView"/> has been closed.
		/// </summary>
		/// <param name="e">A <see cref="TextViewEventArgs"/> that contains the event data.</param>
		protected virtual void OnViewClosed(TextViewEventArgs e) {}

		/// <summary>
		/// Occurs when the <see cref="IIncrementalSearch"/><see cref="IIncrementalSearch.IsActive"/> property has changed.
		/// </summary>
		/// <param name="e">A <see cref="TextViewEventArgs"/> that contains the event data.</param>
		protected virtual void OnViewIsIncrementalSearchActiveChanged(TextViewEventArgs e) {}

		/// <summary>
		/// Occurs after a <see cref="IEditorView"/> has been opened.
		/// </summary>
		/// <param name="e">A <see cref="TextViewEventArgs"/> that contains the event data.</param>
		protected virtual void OnViewOpened(TextViewEventArgs e) {}

		/// <summary>
		/// Occurs when a search has performed on an <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="e">A <see cref="EditorViewSearchEventArgs"/> that contains the event data.</param>
		protected virtual void OnViewSearch(EditorViewSearchEventArgs e) {}

		/// <summary>
		/// Occurs when an <see cref="IEditorView"/>'s selection has changed.
		/// </summary>
		/// <param name="e">A <see cref="EditorViewSelectionEventArgs"/> that contains the event data.</param>
		protected virtual void OnViewSelectionChanged(EditorViewSelectionEventArgs e) {}

		#region CheckForKeyBinding Method

		/// <summary>
		/// Checks if there is a key binding for the specified key event args.
		/// </summary>
		/// <returns><see langword="true"/> if there is a key binding for the specified event args and the event was handled successfully; otherwise <see langword="false"/>.</returns>
		private bool CheckForKeyBinding(KeyRoutedEventArgs e) {

			// Check if the pressed key matches any known key bindings
			var modifiers = CompatibilityHelper.ModifierKeys;
			// Bindings are searched from the last added to the first, so a later binding for the
			// same keys overrides an earlier one.
			for (int bindingIndex = inputBindings.Count - 1; bindingIndex >= 0; bindingIndex--) {
				KeyBinding binding = inputBindings[bindingIndex];
				// Modifiers must match exactly; Ctrl+Shift+Z does not match the Ctrl+Z binding.
				if ((binding.Key == e.Key) && (binding.Modifiers == modifiers) && (binding.EditAction != null)) {
					// When the first match cannot run, the search stops and lower bindings for the
					// same keys are not tried.
					if (!binding.EditAction.CanExecute(this.ActiveView))
						break;
					// Executed through the view so that a macro being recorded records it.
					this.ActiveView.ExecuteEditAction(binding.EditAction);
					return true;
				}
			}

			return false;
		}

		#endregion
		#region KeyDown Event
		protected override void OnKeyDown(KeyRoutedEventArgs e) {
			if (e == null)
				throw new ArgumentNullException("e");

			// A key already handled elsewhere never reaches the bindings.
			if (!e.Handled) {
				// Process a possible key binding
				e.Handled = CheckForKeyBinding(e);
			}

			base.OnKeyDown(e);
		}
		#endregion

		#region ResetInputBindings Methods

		/// <summary>
		/// Resets the key bindings collection.
		/// </summary>
		private void ResetInputBindingsCore() {

			// The list is cleared first, so calling this again does not add duplicate bindings.
			inputBindings.Clear();

			// Ctrl+C
			inputBindings.Add(new KeyBinding(EditorCommands.CopyToClipboard, VirtualKey.C, VirtualKeyModifiers.Control));

			// Ctrl+Insert
			inputBindings.Add(new KeyBinding(EditorCommands.CopyToClipboard, VirtualKey.Insert, VirtualKeyModifiers.Control));

			// Ctrl+X
			inputBindings.Add(new KeyBinding(EditorCommands.CutToClipboard, VirtualKey.X, VirtualKeyModifiers.Control));

			// Shift+Del
			inputBindings.Add(new KeyBinding(EditorCommands.CutToClipboard, VirtualKey.Delete, VirtualKeyModifiers.Shift));

			// Ctrl+L
			inputBindings.Add(new KeyBinding(EditorCommands.CutLineToClipboard, VirtualKey.L, VirtualKeyModifiers.Control));

			// Ctrl+V
			inputBindings.Add(new KeyBinding(EditorCommands.PasteFromClipboard, VirtualKey.V, VirtualKeyModifiers.Control));

			// Shift+Ins
			inputBindings.Add(new KeyBinding(EditorCommands.PasteFromClipboard, VirtualKey.Insert, VirtualKeyModifiers.Shift));

			// Ctrl+Y
			inputBindings.Add(new KeyBinding(EditorCommands.Redo, VirtualKey.Y, VirtualKeyModifiers.Control));

			// Ctrl+Shift+Z
			inputBindings.Add(new KeyBinding(EditorCommands.Redo, VirtualKey.Z, VirtualKeyModifiers.Control | VirtualKeyModifiers.Shift));

			// Ctrl+Z
			inputBindings.Add(new KeyBinding(EditorCommands.Undo, VirtualKey.Z, VirtualKeyModifiers.Control));

			// Backspace
			inputBindings.Add(new KeyBinding(EditorCommands.Backspace, VirtualKey.Back, VirtualKeyModifiers.None));

			// Shift+Backspace
			inputBindings.Add(new KeyBinding(EditorCommands.Backspace, VirtualKey.Back, VirtualKeyModifiers.Shift));

			// Ctrl+Backspace
			inputBindings.Add(new KeyBinding(EditorCommands.BackspaceToPreviousWord, VirtualKey.Back, VirtualKeyModifiers.Control));

			// Del
			inputBindings.Add(new KeyBinding(EditorCommands.Delete, VirtualKey.Delete, VirtualKeyModifiers.None));

			// Ctrl+Shift+L
			inputBindings.Add(new KeyBinding(EditorCommands.DeleteLine, VirtualKey.L, VirtualKeyModifiers.Control | VirtualKeyModifiers.Shift));

			// Ctrl+Del
			inputBindings.Add(new KeyBinding(EditorCommands.DeleteToNextWord, VirtualKey.Delete, VirtualKeyModifiers.Control));
			
			// Enter
			inputBindings.Add(new KeyBinding(EditorCommands.InsertLineBreak, VirtualKey.Enter, VirtualKeyModifiers.None));

			// Shift+Enter
			inputBindings.Add(new KeyBinding(EditorCommands.InsertLineBreak, VirtualKey.Enter, VirtualKeyModifiers.Shift));

			// Ctrl+Enter
			inputBindings.Add(new KeyBinding(EditorCommands.OpenLineAbove, VirtualKey.Enter, VirtualKeyModifiers.Control));

			// Ctrl+Shift+Enter
			inputBindings.Add(new KeyBinding(EditorCommands.OpenLineBelow, VirtualKey.Enter, VirtualKeyModifiers.Control | VirtualKeyModifiers.Shift));

			// Ctrl+Space
			inputBindings.Add(new KeyBinding(EditorCommands.RequestIntelliPromptAutoComplete, VirtualKey.Space, VirtualKeyModifiers.Control));

			// Ctrl+Shift+Space
			inputBindings.Add(new KeyBinding(EditorCommands.RequestIntelliPromptParameterInfoSession, VirtualKey.Space, VirtualKeyModifiers.Control | VirtualKeyModifiers.Shift));

			// Ctrl+I
			inputBindings.Add(new KeyBinding(EditorCommands.IncrementalSearch, VirtualKey.I, VirtualKeyModifiers.Control));

			// Tab
			inputBindings.Add(new KeyBinding(EditorCommands.InsertTabStopOrIndent, VirtualKey.Tab, VirtualKeyModifiers.None));

			// Ctrl+U
			inputBindings.Add(new KeyBinding(EditorCommands.MakeLowercase, VirtualKey.U, VirtualKeyModifiers.Control));

			// Ctrl+Shift+U
			inputBindings.Add(new KeyBinding(EditorCommands.MakeUppercase, VirtualKey.U, VirtualKeyModifiers.Control | VirtualKeyModifiers.Shift));

			// Alt+Down
			inputBindings.Add(new KeyBinding(EditorCommands.MoveSelectedLinesDown, VirtualKey.Down, VirtualKeyModifiers.Menu));

			// Alt+Up
			inputBindings.Add(new KeyBinding(EditorCommands.MoveSelectedLinesUp, VirtualKey.Up, VirtualKeyModifiers.Menu));

			// Shift+Tab
			inputBindings.Add(new KeyBinding(EditorCommands.RemoveTabStopOrOutdent, VirtualKey.Tab, VirtualKeyModifiers.Shift));

			// Ctrl+Shift+I
			inputBindings.Add(new KeyBinding(EditorCommands.ReverseIncrementalSearch, VirtualKey.I, VirtualKeyModifiers.Control | VirtualKeyModifiers.Shift));

			// Ins
			inputBindings.Add(new KeyBinding(EditorCommands.ToggleOverwriteMode, VirtualKey.Insert, VirtualKeyModifiers.None));

			// Ctrl+T
			inputBindings.Add(new KeyBinding(EditorCommands.TransposeCharacters, VirtualKey.T, VirtualKeyModifiers.Control));

			// Shift+Alt+T
			inputBindings.Add(new KeyBinding(EditorCommands.TransposeLines, VirtualKey.T, VirtualKeyModifiers.Shift | VirtualKeyModifiers.Menu));

			// Ctrl+Shift+T
			inputBindings.Add(new KeyBinding(EditorCommands.TransposeWords, VirtualKey.T, VirtualKeyModifiers.Control | VirtualKeyModifiers.Shift));

			// Down
			inputBindings.Add(new KeyBinding(EditorCommands.MoveDown, VirtualKey.Down, VirtualKeyModifiers.None));

			// Left
			inputBindings.Add(new KeyBinding(EditorCommands.MoveLeft, VirtualKey.Left, VirtualKeyModifiers.None));

			// PageDown
			inputBindings.Add(new KeyBinding(EditorCommands.MovePageDown, VirtualKey.PageDown, VirtualKeyModifiers.None));

			// PageUp
			inputBindings.Add(new KeyBinding(EditorCommands.MovePageUp, VirtualKey.PageUp, VirtualKeyModifiers.None));

			// Right
			inputBindings.Add(new KeyBinding(EditorCommands.MoveRight, VirtualKey.Right, VirtualKeyModifiers.None));

			// Ctrl+End
			inputBindings.Add(new KeyBinding(EditorCommands.MoveToDocumentEnd, VirtualKey.End, VirtualKeyModifiers.Control));

			// Ctrl+Home
			inputBindings.Add(new KeyBinding(EditorCommands.MoveToDocumentStart, VirtualKey.Home, VirtualKeyModifiers.Control));

			// End
			inputBindings.Add(new KeyBinding(EditorCommands.MoveToLineEnd, VirtualKey.End, VirtualKeyModifiers.None));

			// Home
			inputBindings.Add(new KeyBinding(EditorCommands.MoveToLineStart, VirtualKey.Home, VirtualKeyModifiers.None));

			// Ctrl+Right Square Bracket
			inputBindings.Add(new KeyBinding(EditorCommands.MoveToMatchingBracket, (VirtualKey)221, VirtualKeyModifiers.Control));

			// Ctrl+Right
			inputBindings.Add(new KeyBinding(EditorCommands.MoveToNextWord, VirtualKey.Right, VirtualKeyModifiers.Control));

			// Ctrl+Left
			inputBindings.Add(new KeyBinding(EditorCommands.MoveToPreviousWord, VirtualKey.Left, VirtualKeyModifiers.Control));

			// Ctrl+PageDown
			inputBindings.Add(new KeyBinding(EditorCommands.MoveToVisibleBottom, VirtualKey.PageDown, VirtualKeyModifiers.Control));

			// Ctrl+PageUp
			inputBindings.Add(new KeyBinding(EditorCommands.MoveToVisibleTop, VirtualKey.PageUp, VirtualKeyModifiers.Control));

			// Up
			inputBindings.Add(new KeyBinding(EditorCommands.MoveUp, VirtualKey.Up, VirtualKeyModifiers.None));

			// Ctrl+Down
			inputBindings.Add(new KeyBinding(EditorCommands.ScrollDown, VirtualKey.Down, VirtualKeyModifiers.Control));

			// Ctrl+Up
			inputBindings.Add(new KeyBinding(EditorCommands.ScrollUp, VirtualKey.Up, VirtualKeyModifiers.Control));

			// Ctrl+-
			inputBindings.Add(new KeyBinding(EditorCommands.CodeBlockSelectionContract, (VirtualKey)189, VirtualKeyModifiers.Control));

			// Ctrl+=
			inputBindings.Add(new KeyBinding(EditorCommands.CodeBlockSelectionExpand, (VirtualKey)187, VirtualKeyModifiers.Control));

			// Keypad -
			inputBindings.Add(new KeyBinding(EditorCommands.CodeBlockSelectionContract, VirtualKey.Subtract, VirtualKeyModifiers.Control));

			// Keypad +
			inputBindings.Add(new KeyBinding(EditorCommands.CodeBlockSelectionExpand, VirtualKey.Add, VirtualKeyModifiers.Control));

			// Esc
			inputBindings.Add(new KeyBinding(EditorCommands.CollapseSelection, VirtualKey.Escape, VirtualKeyModifiers.None));

			// Ctrl+A
			inputBindings.Add(new KeyBinding(EditorCommands.SelectAll, VirtualKey.A, VirtualKeyModifiers.Control));

			// Shift+Alt+Down
			inputBindings.Add(new KeyBinding(EditorCommands.SelectBlockDown, VirtualKey.Down, VirtualKeyModifiers.Shift | VirtualKeyModifiers.Menu));

			// Shift+Alt+Left
			inputBindings.Add(new KeyBinding(EditorCommands.SelectBlockLeft, VirtualKey.Left, VirtualKeyModifiers.Shift | VirtualKeyModifiers.Menu));

			// Shift+Alt+Right
			inputBindings.Add(new KeyBinding(EditorCommands.SelectBlockRight, VirtualKey.Right, VirtualKeyModifiers.Shift | VirtualKeyModifiers.Menu));

			// Ctrl+Shift+Alt+Right
			inputBindings.Add(new KeyBinding(EditorCommands.SelectBlockToNextWord, VirtualKey.Right, VirtualKeyModifiers.Shift | VirtualKeyModifiers.Control | VirtualKeyModifiers.Menu));
			
			// Ctrl+Shift+Alt+Left
			inputBindings.Add(new KeyBinding(EditorCommands.SelectBlockToPreviousWord, VirtualKey.Left, VirtualKeyModifiers.Shift | VirtualKeyModifiers.Control | VirtualKeyModifiers.Menu));

			// Shift+Alt+Up
			inputBindings.Add(new KeyBinding(EditorCommands.SelectBlockUp, VirtualKey.Up, VirtualKeyModifiers.Shift | VirtualKeyModifiers.Menu));

			// Shift+Down
			inputBindings.Add(new KeyBinding(EditorCommands.SelectDown, VirtualKey.Down, VirtualKeyModifiers.Shift));

			// Shift+Left
			inputBindings.Add(new KeyBinding(EditorCommands.SelectLeft, VirtualKey.Left, VirtualKeyModifiers.Shift));

			// Shift+PageDown
			inputBindings.Add(new KeyBinding(EditorCommands.SelectPageDown, VirtualKey.PageDown, VirtualKeyModifiers.Shift));

			// Shift+PageUp
			inputBindings.Add(new KeyBinding(EditorCommands.SelectPageUp, VirtualKey.PageUp, VirtualKeyModifiers.Shift));

			// Shift+Right
			inputBindings.Add(new KeyBinding(EditorCommands.SelectRight, VirtualKey.Right, VirtualKeyModifiers.Shift));

			// Ctrl+Shift+End
			inputBindings.Add(new KeyBinding(EditorCommands.SelectToDocumentEnd, VirtualKey.End, VirtualKeyModifiers.Control | VirtualKeyModifiers.Shift));

			// Ctrl+Shift+Home
			inputBindings.Add(new KeyBinding(EditorCommands.SelectToDocumentStart, VirtualKey.Home, VirtualKeyModifiers.Control | VirtualKeyModifiers.Shift));

			// Shift+End
			inputBindings.Add(new KeyBinding(EditorCommands.SelectToLineEnd, VirtualKey.End, VirtualKeyModifiers.Shift));

			// Shift+Home
			inputBindings.Add(new KeyBinding(EditorCommands.SelectToLineStart, VirtualKey.Home, VirtualKeyModifiers.Shift));

			// Ctrl+Shift+}
			inputBindings.Add(new KeyBinding(EditorCommands.SelectToMatchingBracket, (VirtualKey)221, VirtualKeyModifiers.Control | VirtualKeyModifiers.Shift));

			// Ctrl+Shift+Right
			inputBindings.Add(new KeyBinding(EditorCommands.SelectToNextWord, VirtualKey.Right, VirtualKeyModifiers.Control | VirtualKeyModifiers.Shift));

			// Ctrl+Shift+Left
			inputBindings.Add(new KeyBinding(EditorCommands.SelectToPreviousWord, VirtualKey.Left, VirtualKeyModifiers.Control | VirtualKeyModifiers.Shift));

			// Ctrl+Shift+PageDown
			inputBindings.Add(new KeyBinding(EditorCommands.SelectToVisibleBottom, VirtualKey.PageDown, VirtualKeyModifiers.Control | VirtualKeyModifiers.Shift));

			// Ctrl+Shift+PageUp
			inputBindings.Add(new KeyBinding(EditorCommands.SelectToVisibleTop, VirtualKey.PageUp, VirtualKeyModifiers.Control | VirtualKeyModifiers.Shift));

			// Shift+Up
			inputBindings.Add(new KeyBinding(EditorCommands.SelectUp, VirtualKey.Up, VirtualKeyModifiers.Shift));
			
			// Ctrl+Shift+W
			inputBindings.Add(new KeyBinding(EditorCommands.SelectWord, VirtualKey.W, VirtualKeyModifiers.Control | VirtualKeyModifiers.Shift));
		}

		#endregion
		#region InitializeEditingServices Method

		/// <summary>
		/// Creates the IntelliPrompt manager, the macro recording and the incremental search of the editor, and sets up the default key bindings.
		/// Called during construction of a new instance.
		/// </summary>
		private void InitializeEditingServices() {
			intelliPromptManager = new IntelliPromptManager();
			macroRecording = new MacroRecording();
			macroRecording.StateChanged += (sender, e) => this.RaiseMacroRecordingStateChangedEvent();
			incrementalSearch = new IncrementalSearch(this);
			this.ResetInputBindingsCore();
		}

		#endregion

		/// <summary>
		/// Identifies the soft keyboard enabled state dependency property.
		/// </summary>
		public static readonly DependencyProperty IsSoftKeyboardEnabledProperty = DependencyProperty.Register(
			"IsSoftKeyboardEnabled",
			typeof(bool),
			typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(
				true
			)
		);

		/// <summary>
		/// Gets or sets whether the soft keyboard is enabled if applicable on the current platform.
		/// </summary>
		public bool IsSoftKeyboardEnabled {
			get {
				return (bool)GetValue(IsSoftKeyboardEnabledProperty);
			}
			set {
				SetValue(IsSoftKeyboardEnabledProperty, value);
			}
		}

		/// <summary>
		/// Activates the specified <see cref="IEditorView"/> as the active view.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to activate.</param>
		internal void ActivateView(EditorView view) {
			if (viewManager != null) {
				IEditorView oldView = viewManager.ActiveView;
				// Activating the view that is already active does nothing, so no change
				// notification is raised.
				if (view == oldView)
					return;

				viewManager.ActiveView = view;
			}
		}

		/// <summary>
		/// Attaches and detaches the <see cref="IHighlightingStyleRegistry"/> event handlers.
		/// </summary>
		/// <param name="oldRegistry">The old <see cref="IHighlightingStyleRegistry"/> instance.</param>
		/// <param name="newRegistry">The new <see cref="IHighlightingStyleRegistry"/> instance.</param>
		/// <remarks>This method must only be called from the control's main UI thread.</remarks>
		private void AttachDetachHighlightingStyleRegistry(IHighlightingStyleRegistry oldRegistry, IHighlightingStyleRegistry newRegistry) {
			// Quick refrence equality
			if (oldRegistry == newRegistry)
				return;

			// If the registry is already attached, detach it
			if ((oldRegistry != null) && (this.flags.GetFlag(Flags.AttachedToHighlightingStyleRegistry))) {
				this.flags.SetFlag(Flags.AttachedToHighlightingStyleRegistry, false);
			}

			// Attach the registry
			if ((newRegistry != null) && (!this.flags.GetFlag(Flags.AttachedToHighlightingStyleRegistry))) {
				this.flags.SetFlag(Flags.AttachedToHighlightingStyleRegistry, true);
			}
		}

		/// <summary>
		/// Gets the resolved <see cref="IHighlightingStyleRegistry"/> for use.
		/// </summary>
		/// <remarks>Returns <see cref="HighlightingStyleRegistry"/> if it has a value; otherwise, <see cref="AmbientHighlightingStyleRegistry.Instance"/>.</remarks>
		internal IHighlightingStyleRegistry HighlightingStyleRegistryResolved {
			get {
				// With no registry set, the shared ambient instance is used, so styles come from a
				// global source.
				return (this.HighlightingStyleRegistry ?? AmbientHighlightingStyleRegistry.Instance);
			}
		}

		/// <summary>
		/// Invalidates the specified <see cref="QuaneniaSoftware.Text.TextSnapshotRange"/> from all open views.
		/// </summary>
		/// <param name="snapshotRange">The <see cref="QuaneniaSoftware.Text.TextSnapshotRange"/> to invalidate.</param>
		internal void InvalidateTextRange(TextSnapshotRange snapshotRange) {
			if (viewManager != null)
				viewManager.InvalidateTextRange(snapshotRange);
		}

		/// <summary>
		/// Called when the <see cref="HighlightingStyleRegistry"/> dependency property value has changed.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> the property changed for.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/>.</param>
		private static void OnHighlightingStyleRegistryPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			var instance = (SyntaxEditor)obj;

			// Null on either side resolves to the ambient instance, so changing between null and
			// the ambient registry is a no-op attach.
			IHighlightingStyleRegistry oldRegistry = (e.OldValue as IHighlightingStyleRegistry) ?? AmbientHighlightingStyleRegistry.Instance;
			IHighlightingStyleRegistry newRegistry = (e.NewValue as IHighlightingStyleRegistry) ?? AmbientHighlightingStyleRegistry.Instance;

			// Attach/detach change handler on the highlighting style registry
			instance.AttachDetachHighlightingStyleRegistry(oldRegistry, newRegistry);

			// Invalidate the views
			instance.InvalidateViews();
		}

		/// <summary>
		/// Called when a dependency property that invalidates the views has changed.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> the property changed for.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/>.</param>
		private static void OnInvalidateViewsForPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			var instance = (SyntaxEditor)obj;
			// Glyph visibility is recomputed on every view-affecting change, because
			// AreWordWrapGlyphsVisible uses this same handler.
			instance.UpdateIsWordWrapGlyphMarginVisible();
			instance.InvalidateViews();
		}

		/// <summary>
		/// Called when a dependency property that invalidates the line number margins has changed.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> the property changed for.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/>.</param>
		private static void OnInvalidateLineNumberMarginsForPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			var instance = (SyntaxEditor)obj;
			// Margin width depends on font, so invalidation alone is not enough and a new measure
			// is forced.
			instance.InvalidateViews();

			// Force line number margins to be re-measured
			if (instance.viewManager != null)
				instance.viewManager.InvalidateLineNumberMarginMeasure();
		}

		/// <summary>
		/// Called when a dependency property that triggers UI updates in the scrollbar tray or scrollbars has changed.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> the property changed for.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/>.</param>
		private static void OnScrollBarUIPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			var instance = (SyntaxEditor)obj;
			// This assumes viewManager exists, including when the property is set during
			// construction.
			instance.viewManager.ProcessScrollBarUIChange();
		}

		/// <summary>
		/// Handles when the <see cref="ViewMarginFactories"/> collection changed.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void OnViewMarginFactoriesCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			// Update margins in the views
			viewManager.ProcessViewMarginFactoryChange();
		}

		/// <summary>
		/// Resumes all of the views' selection event notifications.
		/// </summary>
		internal void ResumeEditorViewSelectionEvents() {
			if (viewManager != null) {
				// A selection the edit changed scrolls the caret into view and raises ViewSelectionChanged
				foreach (EditorView view in viewManager.Views)
					view.ResumeSelectionEvents(true);
			}
		}

		/// <summary>
		/// Suspends all of the views' selection event notifications.
		/// </summary>
		internal void SuspendEditorViewSelectionEvents() {
			if (viewManager != null) {
				foreach (EditorView view in viewManager.Views)
					view.SuspendSelectionEvents();
			}
		}

		/// <summary>
		/// Gets a copy of the views (including split windows).
		/// </summary>
		/// <value>A read-only copy of the views (including split windows).</value>
		internal ICollection<EditorView> Views {
			get {
				return ((viewManager != null) ? viewManager.Views : null);
			}
		}
		#region ActiveView Property

		/// <summary>
		/// Gets the key to the active view at the cursor position.
		/// </summary>
		/// <value>The key to the active view at the cursor position.</value>
		public IEditorView ActiveView {
			get {
				// There is no null check; this throws if viewManager has not been created.
				return viewManager.ActiveView;
			}
		}

		#endregion
		#region CaretBrush Property

		/// <summary>
		/// Gets or sets the <see cref="Brush"/> used for painting the caret.
		/// </summary>
		/// <value>The <see cref="Brush"/> that is used for painting the caret.</value>
		public Brush CaretBrush {
			get {
				return (Brush)this.GetValue(CaretBrushProperty);
			}
			set {
				this.SetValue(CaretBrushProperty, value);
			}
		}

		#endregion
		#region CreateDefaultContextMenu Method

		/// <summary>
		/// Creates the default context menu.
		/// </summary>
		/// <returns>The default context menu.</returns>
		protected internal virtual PopupMenu CreateDefaultContextMenu() {
			var menu = new PopupMenu();
			// The base menu is empty, so OnRightTapped shows nothing unless a subclass adds
			// commands.
			return menu;
		}
		#endregion
		#region HighlightingStyleRegistry Property

		/// <summary>
		/// Gets or sets the <see cref="IHighlightingStyleRegistry"/> which provides properties for styling highlighting information applied via <see cref="ITagger{T}"/> instances.
		/// </summary>
		/// <value>The <see cref="IHighlightingStyleRegistry"/> which provides properties for styling highlighting information applied via <see cref="ITagger{T}"/> instances.</value>
		public IHighlightingStyleRegistry HighlightingStyleRegistry {
			get {
				return (IHighlightingStyleRegistry)this.GetValue(HighlightingStyleRegistryProperty);
			}
			set {
				this.SetValue(HighlightingStyleRegistryProperty, value);
			}
		}

		#endregion
		#region HitTest Method

		/// <summary>
		/// Tests a position in the control to determine what <see cref="IEditorView"/> is at or near the position.
		/// </summary>
		/// <param name="point">A <see cref="Point"/> that specifies a position in the control to check what <see cref="IEditorView"/> is at or near the control.</param>
		/// <returns>An <see cref="IHitTestResult"/> based on the results from the test.</returns>
		public IHitTestResult HitTest(Point point) {
			IHitTestResult result = new QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation.HitTestResult(this, point);
			return result;
		}
		#endregion
		#region HorizontalScrollBarVisibility Property

		/// <summary>
		/// Gets or sets the horizontal scroll bar visibility.
		/// </summary>
		/// <value>The horizontal scroll bar visibility.</value>
		public ScrollBarVisibility HorizontalScrollBarVisibility {
			get {
				return (ScrollBarVisibility)this.GetValue(HorizontalScrollBarVisibilityProperty);
			}
			set {
				this.SetValue(HorizontalScrollBarVisibilityProperty, value);
			}
		}

		#endregion
		#region IndicatorMarginBackground Property

		/// <summary>
		/// Gets or sets the <see cref="Brush"/> used for painting the background of the indicator margins.
		/// </summary>
		/// <value>The <see cref="Brush"/> that is used for painting the background of the indicator margins.</value>
		public Brush IndicatorMarginBackground {
			get {
				return (Brush)this.GetValue(IndicatorMarginBackgroundProperty);
			}
			set {
				this.SetValue(IndicatorMarginBackgroundProperty, value);
			}
		}

		#endregion
		#region InvalidateViews Method

		/// <summary>
		/// Invalidates all the views.
		/// </summary>
		public void InvalidateViews() {

			// Invalidate rendering cache assets
			if (renderingCache != null) {
				// Assets and text-run properties are dropped before the views redraw, so the
				// redraw builds from new values.
				renderingCache.InvalidateAssets();
				renderingCache.InvalidateTextRunProperties();
			}

			if (viewManager != null)
				viewManager.InvalidateViews();
		}
		#endregion
		#region IsCollapsibleRegionHighlightingEnabled Property

		/// <summary>
		/// Gets or sets whether hovering the mouse over a collapsed region highlights the collapsed region.
		/// </summary>
		/// <value><see langword="true"/> if hovering the mouse over a collapsed region highlights the collapsed region; otherwise <see langword="false"/>.</value>
		public bool IsCollapsibleRegionHighlightingEnabled {
			get {
				return (bool)this.GetValue(IsCollapsibleRegionHighlightingEnabledProperty);
			}
			set {
				this.SetValue(IsCollapsibleRegionHighlightingEnabledProperty, value);
			}
		}

		#endregion
		#region IsIndicatorMarginVisible Property

		/// <summary>
		/// Gets or sets whether the indicator margins are visible.
		/// </summary>
		/// <value><see langword="true"/> if the indicator margins are visible; otherwise <see langword="false"/>.</value>
		public bool IsIndicatorMarginVisible {
			get {
				return (bool)this.GetValue(IsIndicatorMarginVisibleProperty);
			}
			set {
				this.SetValue(IsIndicatorMarginVisibleProperty, value);
			}
		}

		#endregion
		#region IsLineNumberMarginVisible Property

		/// <summary>
		/// Gets or sets whether line number margins are visible.
		/// </summary>
		/// <value><see langword="true"/> if line number margins are visible; otherwise <see langword="false"/>.</value>
		public bool IsLineNumberMarginVisible {
			get {
				return (bool)this.GetValue(IsLineNumberMarginVisibleProperty);
			}
			set {
				this.SetValue(IsLineNumberMarginVisibleProperty, value);
			}
		}

		#endregion
		#region IsOutliningMarginVisible Property

		/// <summary>
		/// Gets or sets whether outlining margins are visible.
		/// </summary>
		/// <value><see langword="true"/> if outlining margins are visible; otherwise <see langword="false"/>.</value>
		public bool IsOutliningMarginVisible {
			get {
				return (bool)this.GetValue(IsOutliningMarginVisibleProperty);
			}
			set {
				this.SetValue(IsOutliningMarginVisibleProperty, value);
			}
		}

		#endregion
		#region IsPointerOver Property

		/// <summary>
		/// Gets whether the mouse is over the element.
		/// </summary>
		/// <value><see langword="true"/> if the mouse is over the element;otherwise<see langword="false"/>.</value>
		public bool IsPointerOver {
			get {
				return isPointerOver;
			}
			set {
				// Setting the same value does not change the visual state again.
				if (isPointerOver == value)
					return;

				isPointerOver = value;
				UpdateVisualState();
			}
		}

		#endregion
		#region IsSelectionMarginVisible Property

		/// <summary>
		/// Gets or sets whether selection margins are visible.
		/// </summary>
		/// <value><see langword="true"/> if selection margins are visible; otherwise <see langword="false"/>.</value>
		public bool IsSelectionMarginVisible {
			get {
				return (bool)this.GetValue(IsSelectionMarginVisibleProperty);
			}
			set {
				this.SetValue(IsSelectionMarginVisibleProperty, value);
			}
		}

		#endregion
		#region IsViewLineMeasureEnabled Property

		/// <summary>
		/// Gets or sets whether the view lines are measured when calculating the extent.
		/// </summary>
		/// <value>
		///   <para>
		/// <see langword="true"/> to have the view lines measured when calculating the extent; otherwise <see langword="false"/>.
		///   </para>
		///   <para>
		/// The default is <see langword="false"/>.
		///   </para>
		/// </value>
		public bool IsViewLineMeasureEnabled {
			get {
				return (bool)this.GetValue(IsViewLineMeasureEnabledProperty);
			}
			set {
				this.SetValue(IsViewLineMeasureEnabledProperty, value);
			}
		}

		#endregion
		#region IsWhitespaceVisible Property

		/// <summary>
		/// Gets or sets whether whitespace is visible.
		/// </summary>
		/// <value><see langword="true"/> if whitespace is visible; otherwise <see langword="false"/>.</value>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Whitespace")]
		public bool IsWhitespaceVisible {
			get {
				return (bool)this.GetValue(IsWhitespaceVisibleProperty);
			}
			set {
				this.SetValue(IsWhitespaceVisibleProperty, value);
			}
		}

		#endregion
		#region LineNumberMarginBackground Property

		/// <summary>
		/// Gets or sets the <see cref="Brush"/> used for painting the background of the line number margins.
		/// </summary>
		/// <value>The <see cref="Brush"/> that is used for painting the background of the line number margins.</value>
		public Brush LineNumberMarginBackground {
			get {
				return (Brush)this.GetValue(LineNumberMarginBackgroundProperty);
			}
			set {
				this.SetValue(LineNumberMarginBackgroundProperty, value);
			}
		}

		#endregion
		#region LineNumberMarginFontFamily Property

		/// <summary>
		/// Gets or sets the font family used to display line numbers in the visible line number margins.
		/// </summary>
		/// <value>The font family used to display line numbers in the visible line number margins.</value>
		public FontFamily LineNumberMarginFontFamily {
			get {
				return (FontFamily)this.GetValue(LineNumberMarginFontFamilyProperty);
			}
			set {
				this.SetValue(LineNumberMarginFontFamilyProperty, value);
			}
		}

		#endregion
		#region LineNumberMarginFontSize Property

		/// <summary>
		/// Gets or sets the font size (in points) used to display line numbers in the visible line number margins.
		/// </summary>
		/// <value>The font size (in points) used to display line numbers in the visible line number margins.</value>
		public double LineNumberMarginFontSize {
			get {
				return (double)this.GetValue(LineNumberMarginFontSizeProperty);
			}
			set {
				this.SetValue(LineNumberMarginFontSizeProperty, value);
			}
		}

		#endregion
		#region LineNumberMarginForeground Property

		/// <summary>
		/// Gets or sets the <see cref="Brush"/> used for painting line numbers in the visible line number margins.
		/// </summary>
		/// <value>The <see cref="Brush"/> that is used for painting line numbers in the visible line number margins.</value>
		public Brush LineNumberMarginForeground {
			get {
				return (Brush)this.GetValue(LineNumberMarginForegroundProperty);
			}
			set {
				this.SetValue(LineNumberMarginForegroundProperty, value);
			}
		}

		#endregion
		#region OnPointerEntered Method

		/// <summary>
		/// Invoked before the <see cref="E:Windows.UI.Xaml.UIElement.PointerEntered" /> event occurs.
		/// </summary>
		/// <param name="e">Event data for the event.</param>
		protected override void OnPointerEntered(PointerRoutedEventArgs e) {
			base.OnPointerEntered(e);
			IsPointerOver = true;
		}

		#endregion
		#region OnPointerExited Method

		/// <summary>
		/// Invoked before the <see cref="E:Windows.UI.Xaml.UIElement.PointerExited" /> event occurs.
		/// </summary>
		/// <param name="e">Event data for the event.</param>
		protected override void OnPointerExited(PointerRoutedEventArgs e) {
			base.OnPointerExited(e);
			IsPointerOver = false;
		}

		#endregion

		#region OnRightTapped Method

		/// <summary>
		/// Called before the <see cref="RightTapped" /> event occurs. 
		/// </summary>
		/// <param name="e">The event data for the event.</param>
		protected override async void OnRightTapped(RightTappedRoutedEventArgs e) {
			base.OnRightTapped(e);

			// Show a default context menu
			if (e != null && e.Handled == false && this.IsDefaultContextMenuEnabled) {

				IHitTestResult hitTestResult = this.HitTest(e.GetPosition(this));
				if (hitTestResult != null) {
					switch (hitTestResult.Type) {

						case HitTestResultType.ViewTextAreaOverCharacter:
						case HitTestResultType.ViewTextAreaOverIntraTextSpacer:
						case HitTestResultType.ViewTextAreaOverLine:
						case HitTestResultType.ViewTextArea:

							// Quick info is tried first; if a session opens, the menu is skipped
							// so the two popups do not compete.
							if (hitTestResult.View != null) {
								// Request quick info
								hitTestResult.View.ExecuteEditAction(new RequestIntelliPromptQuickInfoSessionAction() { TargetOffset = hitTestResult.Offset });

								// Check if a quick info session was opened
								if (this.IntelliPrompt.Sessions[IntelliPromptSessionTypes.QuickInfo] != null)
									break;
							}

							// Create a context menu
							var contextMenu = this.CreateDefaultContextMenu();
							if ((contextMenu != null) && (contextMenu.Commands.Count > 0)) {

								// Stop processing
								e.Handled = true;

								// Scroll to the caret
								this.ActiveView.Scroller.ScrollToCaret();

								var rect = CompatibilityHelper.GetElementScreenRect(this);
								await contextMenu.ShowForSelectionAsync(new Rect(rect.X + hitTestResult.Location.X, rect.Y + hitTestResult.Location.Y, 0.0, 0.0), Placement.Below);

							}

							break;

						default:

							// Margins and other hit areas get no default menu.
							break;

					}
				}
			}
		}

		#endregion

		#region OutliningMarginBackground Property

		/// <summary>
		/// Gets or sets the <see cref="Brush"/> used for painting the background of the outlining margins.
		/// </summary>
		/// <value>The <see cref="Brush"/> that is used for painting the background of the outlining margins.</value>
		public Brush OutliningMarginBackground {
			get {
				return (Brush)this.GetValue(OutliningMarginBackgroundProperty);
			}
			set {
				this.SetValue(OutliningMarginBackgroundProperty, value);
			}
		}

		#endregion
		#region ResetViews Method

		/// <summary>
		/// Resets the views.
		/// </summary>
		public void ResetViews() {
			viewManager.ResetViews(this);
		}
		#endregion
		#region ScrollBarTrayBottomTemplate Property

		/// <summary>
		/// Gets or sets the <see cref="DataTemplate"/> used to display the scroll bar tray below the control.
		/// </summary>
		/// <value>The <see cref="DataTemplate"/> used to display the scroll bar tray below the control.</value>
		public DataTemplate ScrollBarTrayBottomTemplate {
			get {
				return (DataTemplate)this.GetValue(ScrollBarTrayBottomTemplateProperty);
			}
			set {
				this.SetValue(ScrollBarTrayBottomTemplateProperty, value);
			}
		}

		#endregion
		#region ScrollBarTrayLeftTemplate Property

		/// <summary>
		/// Gets or sets the <see cref="DataTemplate"/> used to display the scroll bar tray to the left of the control.
		/// </summary>
		/// <value>The <see cref="DataTemplate"/> used to display the scroll bar tray to the left of the control.</value>
		public DataTemplate ScrollBarTrayLeftTemplate {
			get {
				return (DataTemplate)this.GetValue(ScrollBarTrayLeftTemplateProperty);
			}
			set {
				this.SetValue(ScrollBarTrayLeftTemplateProperty, value);
			}
		}

		#endregion
		#region ScrollBarTrayRightTemplate Property

		/// <summary>
		/// Gets or sets the <see cref="DataTemplate"/> used to display the scroll bar tray to the right of the control.
		/// </summary>
		/// <value>The <see cref="DataTemplate"/> used to display the scroll bar tray to the right of the control.</value>
		public DataTemplate ScrollBarTrayRightTemplate {
			get {
				return (DataTemplate)this.GetValue(ScrollBarTrayRightTemplateProperty);
			}
			set {
				this.SetValue(ScrollBarTrayRightTemplateProperty, value);
			}
		}

		#endregion
		#region ScrollBarTrayTopTemplate Property

		/// <summary>
		/// Gets or sets the <see cref="DataTemplate"/> used to display the scroll bar tray above the control.
		/// </summary>
		/// <value>The <see cref="DataTemplate"/> used to display the scroll bar tray above the control.</value>
		public DataTemplate ScrollBarTrayTopTemplate {
			get {
				return (DataTemplate)this.GetValue(ScrollBarTrayTopTemplateProperty);
			}
			set {
				this.SetValue(ScrollBarTrayTopTemplateProperty, value);
			}
		}

		#endregion
		#region SelectionBackgroundActive Property

		/// <summary>
		/// Gets or sets the selection background color used when the editor control has focus.
		/// </summary>
		/// <value>The selection background color used when the editor control has focus.</value>
		public Brush SelectionBackgroundActive {
			get {
				return (Brush)this.GetValue(SelectionBackgroundActiveProperty);
			}
			set {
				this.SetValue(SelectionBackgroundActiveProperty, value);
			}
		}

		#endregion
		#region SelectionBackgroundInactive Property

		/// <summary>
		/// Gets or sets the selection background color used when the editor control doesn't have focus.
		/// </summary>
		/// <value>The selection background color used when the editor control doesn't have focus.</value>
		public Brush SelectionBackgroundInactive {
			get {
				return (Brush)this.GetValue(SelectionBackgroundInactiveProperty);
			}
			set {
				this.SetValue(SelectionBackgroundInactiveProperty, value);
			}
		}

		#endregion
		#region SelectionMarginBackground Property

		/// <summary>
		/// Gets or sets the background <see cref="Brush"/> of selection margins.
		/// </summary>
		/// <value>The background <see cref="Brush"/> of selection margins.</value>
		public Brush SelectionMarginBackground {
			get {
				return (Brush)this.GetValue(SelectionMarginBackgroundProperty);
			}
			set {
				this.SetValue(SelectionMarginBackgroundProperty, value);
			}
		}

		#endregion
		#region VerticalScrollBarVisibility Property

		/// <summary>
		/// Gets or sets the vertical scroll bar visibility.
		/// </summary>
		/// <value>The vertical scroll bar visibility.</value>
		public ScrollBarVisibility VerticalScrollBarVisibility {
			get {
				return (ScrollBarVisibility)this.GetValue(VerticalScrollBarVisibilityProperty);
			}
			set {
				this.SetValue(VerticalScrollBarVisibilityProperty, value);
			}
		}

		#endregion
		#region ViewMarginFactories Property

		/// <summary>
		/// Gets the collection of created <see cref="IEditorViewMarginFactory"/> instances.
		/// </summary>
		/// <value>The collection of created <see cref="IEditorViewMarginFactory"/> instances.</value>
		public IEditorViewMarginFactoryCollection ViewMarginFactories {
			get {
				return viewMarginFactories;
			}
		}

		#endregion
		#region VisibleWhitespaceForeground Property

		/// <summary>
		/// Gets or sets the foreground brush for painting visible whitespace.
		/// </summary>
		/// <value>The <see cref="Brush"/> that is used for painting visible whitespace.</value>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Whitespace")]
		public Brush VisibleWhitespaceForeground {
			get {
				return (Brush)this.GetValue(VisibleWhitespaceForegroundProperty);
			}
			set {
				this.SetValue(VisibleWhitespaceForegroundProperty, value);
			}
		}

		#endregion
		#region WordWrapGlyphMarginBackground Property

		/// <summary>
		/// Gets or sets the background <see cref="Brush"/> of word wrap glyph margins.
		/// </summary>
		/// <value>The background <see cref="Brush"/> of word wrap glyph margins.</value>
		public Brush WordWrapGlyphMarginBackground {
			get {
				return (Brush)this.GetValue(WordWrapGlyphMarginBackgroundProperty);
			}
			set {
				this.SetValue(WordWrapGlyphMarginBackgroundProperty, value);
			}
		}

		#endregion
		#region WordWrapGlyphMarginForeground Property

		/// <summary>
		/// Gets or sets the foreground <see cref="Brush"/> of word wrap glyphs.
		/// </summary>
		/// <value>The foreground <see cref="Brush"/> of word wrap glyphs.</value>
		public Brush WordWrapGlyphMarginForeground {
			get {
				return (Brush)this.GetValue(WordWrapGlyphMarginForegroundProperty);
			}
			set {
				this.SetValue(WordWrapGlyphMarginForegroundProperty, value);
			}
		}
		#endregion
	}
}
