#pragma warning disable 1591

namespace QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
		private global::Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
		{
			global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType xamlSystemBaseType = null;
			global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType xamlUserType;
			string text = this._typeNameTable[typeIndex];
			System.Type type = this._typeTable[typeIndex];
			switch (typeIndex)
			{
			case 0:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Object"));
				xamlUserType.Activator = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.Activator(Activate_0_BooleanToVisibilityConverter);
				xamlUserType.AddMemberName("IsInverted");
				xamlSystemBaseType = xamlUserType;
				break;
			case 1:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 2:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 3:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Object"));
				xamlUserType.Activator = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.Activator(Activate_3_ImageSourceProviderConverter);
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 4:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Object"));
				xamlUserType.Activator = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.Activator(Activate_4_SearchPatternProviderDescriptionConverter);
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 5:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 6:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 7:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
				xamlUserType.AddMemberName("Orderings");
				xamlUserType.AddMemberName("Placement");
				xamlUserType.AddMemberName("VisualElement");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 8:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 9:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlSystemBaseType = xamlUserType;
				break;
			case 10:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("System.Enum"));
				xamlUserType.AddEnumValue("ScrollableLeft", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement.ScrollableLeft);
				xamlUserType.AddEnumValue("ScrollableTop", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement.ScrollableTop);
				xamlUserType.AddEnumValue("ScrollableRight", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement.ScrollableRight);
				xamlUserType.AddEnumValue("ScrollableBottom", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement.ScrollableBottom);
				xamlUserType.AddEnumValue("FixedLeft", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement.FixedLeft);
				xamlUserType.AddEnumValue("FixedTop", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement.FixedTop);
				xamlUserType.AddEnumValue("FixedRight", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement.FixedRight);
				xamlUserType.AddEnumValue("FixedBottom", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement.FixedBottom);
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 11:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("System.ValueType"));
				xamlSystemBaseType = xamlUserType;
				break;
			case 12:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Object"));
				xamlSystemBaseType = xamlUserType;
				break;
			case 13:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 14:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextLineNumberMarginBase"));
				xamlUserType.AddMemberName("Orderings");
				xamlUserType.AddMemberName("Placement");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 15:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
				xamlUserType.AddMemberName("VisualElement");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 16:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
				xamlUserType.AddMemberName("CollapsibleRegionBackgroundBrush");
				xamlUserType.AddMemberName("CollapsibleRegionForegroundBrush");
				xamlUserType.AddMemberName("Orderings");
				xamlUserType.AddMemberName("Placement");
				xamlUserType.AddMemberName("SquareBackgroundBrush");
				xamlUserType.AddMemberName("SquareForegroundBrush");
				xamlUserType.AddMemberName("VerticalRuleBrush");
				xamlUserType.AddMemberName("VisualElement");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 17:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 18:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
				xamlUserType.Activator = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.Activator(Activate_18_EditorSearchView);
				xamlUserType.AddMemberName("IsFindAllButtonVisible");
				xamlUserType.AddMemberName("IsModeToolBarVisible");
				xamlUserType.AddMemberName("Mode");
				xamlUserType.AddMemberName("SearchOptions");
				xamlUserType.AddMemberName("SearchPatternProviders");
				xamlUserType.AddMemberName("SearchPatternProviderFactory");
				xamlUserType.AddMemberName("SyntaxEditor");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 19:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("System.Enum"));
				xamlUserType.AddEnumValue("Find", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchMode.Find);
				xamlUserType.AddEnumValue("Replace", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchMode.Replace);
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 20:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 21:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Object"));
				xamlUserType.CollectionAdd = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.AddToCollection(VectorAdd_21_ReadOnlyCollection);
				xamlUserType.SetIsReturnTypeStub();
				xamlSystemBaseType = xamlUserType;
				break;
			case 22:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.AddMemberName("Description");
				xamlUserType.AddMemberName("RequiresCaseSensitivity");
				xamlSystemBaseType = xamlUserType;
				break;
			case 23:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 24:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlSystemBaseType = xamlUserType;
				break;
			case 25:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
				xamlUserType.Activator = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.Activator(Activate_25_SyntaxEditor);
				xamlUserType.SetContentPropertyName("QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.Document");
				xamlUserType.AddMemberName("Document");
				xamlUserType.AddMemberName("IndicatorMarginBackground");
				xamlUserType.AddMemberName("LineNumberMarginFontSize");
				xamlUserType.AddMemberName("LineNumberMarginForeground");
				xamlUserType.AddMemberName("OutliningMarginBackground");
				xamlUserType.AddMemberName("SelectionMarginBackground");
				xamlUserType.AddMemberName("VisibleWhitespaceForeground");
				xamlUserType.AddMemberName("WordWrapGlyphMarginForeground");
				xamlUserType.AddMemberName("AcceptsTab");
				xamlUserType.AddMemberName("AreIndentationGuidesVisible");
				xamlUserType.AddMemberName("AreLineModificationMarksVisible");
				xamlUserType.AddMemberName("AreSelectionGrippersEnabled");
				xamlUserType.AddMemberName("AreWordWrapGlyphsVisible");
				xamlUserType.AddMemberName("CanCutCopyBlankLineWhenNoSelection");
				xamlUserType.AddMemberName("CanCutCopyDragWithHtml");
				xamlUserType.AddMemberName("CanCutCopyDragWithRtf");
				xamlUserType.AddMemberName("CanIncrementalSearchTrimUnmatchedFindText");
				xamlUserType.AddMemberName("CanMoveCaretOnMouseRightClick");
				xamlUserType.AddMemberName("CanMoveCaretToNextLineAtLineEnd");
				xamlUserType.AddMemberName("CanMoveCaretToPreviousLineAtLineStart");
				xamlUserType.AddMemberName("CanScrollPastDocumentEnd");
				xamlUserType.AddMemberName("Caret");
				xamlUserType.AddMemberName("CharacterWidth");
				xamlUserType.AddMemberName("IntelliPrompt");
				xamlUserType.AddMemberName("IsAutoCorrectEnabled");
				xamlUserType.AddMemberName("IsCurrentLineHighlightingEnabled");
				xamlUserType.AddMemberName("IsDefaultContextMenuEnabled");
				xamlUserType.AddMemberName("IsDelimiterAutoCompleteEnabled");
				xamlUserType.AddMemberName("IsDelimiterHighlightingEnabled");
				xamlUserType.AddMemberName("IsIncrementalSearchResultHighlightingEnabled");
				xamlUserType.AddMemberName("IsMouseWheelZoomEnabled");
				xamlUserType.AddMemberName("IsMultiLine");
				xamlUserType.AddMemberName("IsOverwriteModeActive");
				xamlUserType.AddMemberName("IsWordWrapEnabled");
				xamlUserType.AddMemberName("IsWordWrapGlyphMarginVisible");
				xamlUserType.AddMemberName("MacroRecording");
				xamlUserType.AddMemberName("MaxZoomLevel");
				xamlUserType.AddMemberName("MinZoomLevel");
				xamlUserType.AddMemberName("PrintSettings");
				xamlUserType.AddMemberName("ScrollToCaretOnSelectAll");
				xamlUserType.AddMemberName("SelectionCollapsesOnCopy");
				xamlUserType.AddMemberName("SelectionCollapsesToAnchor");
				xamlUserType.AddMemberName("SelectionModesAllowed");
				xamlUserType.AddMemberName("WordWrapMode");
				xamlUserType.AddMemberName("ZoomAnimationDuration");
				xamlUserType.AddMemberName("ZoomLevel");
				xamlUserType.AddMemberName("ZoomLevelAnimated");
				xamlUserType.AddMemberName("IsDocumentReadOnly");
				xamlUserType.AddMemberName("IsTextDataBindingEnabled");
				xamlUserType.AddMemberName("Text");
				xamlUserType.AddMemberName("IsSoftKeyboardEnabled");
				xamlUserType.AddMemberName("ActiveView");
				xamlUserType.AddMemberName("CaretBrush");
				xamlUserType.AddMemberName("HighlightingStyleRegistry");
				xamlUserType.AddMemberName("HorizontalScrollBarVisibility");
				xamlUserType.AddMemberName("IsCollapsibleRegionHighlightingEnabled");
				xamlUserType.AddMemberName("IsIndicatorMarginVisible");
				xamlUserType.AddMemberName("IsLineNumberMarginVisible");
				xamlUserType.AddMemberName("IsOutliningMarginVisible");
				xamlUserType.AddMemberName("IsPointerOver");
				xamlUserType.AddMemberName("IsSelectionMarginVisible");
				xamlUserType.AddMemberName("IsViewLineMeasureEnabled");
				xamlUserType.AddMemberName("IsWhitespaceVisible");
				xamlUserType.AddMemberName("LineNumberMarginBackground");
				xamlUserType.AddMemberName("LineNumberMarginFontFamily");
				xamlUserType.AddMemberName("ScrollBarTrayBottomTemplate");
				xamlUserType.AddMemberName("ScrollBarTrayLeftTemplate");
				xamlUserType.AddMemberName("ScrollBarTrayRightTemplate");
				xamlUserType.AddMemberName("ScrollBarTrayTopTemplate");
				xamlUserType.AddMemberName("SelectionBackgroundActive");
				xamlUserType.AddMemberName("SelectionBackgroundInactive");
				xamlUserType.AddMemberName("VerticalScrollBarVisibility");
				xamlUserType.AddMemberName("ViewMarginFactories");
				xamlUserType.AddMemberName("WordWrapGlyphMarginBackground");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 26:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 27:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
				xamlUserType.AddMemberName("Orderings");
				xamlUserType.AddMemberName("Placement");
				xamlUserType.AddMemberName("SavedChangesMarkBrush");
				xamlUserType.AddMemberName("UnsavedChangesMarkBrush");
				xamlUserType.AddMemberName("VisualElement");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 28:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView"));
				xamlUserType.AddMemberName("AreSelectionEventsSuspended");
				xamlUserType.AddMemberName("CanSplitHorizontally");
				xamlUserType.AddMemberName("CanSplitVertically");
				xamlUserType.AddMemberName("CurrentSnapshotLine");
				xamlUserType.AddMemberName("CurrentViewLine");
				xamlUserType.AddMemberName("HighlightedResultSearchOptions");
				xamlUserType.AddMemberName("HighlightingStyleRegistry");
				xamlUserType.AddMemberName("IntelliPrompt");
				xamlUserType.AddMemberName("IsActive");
				xamlUserType.AddMemberName("IsIncrementalSearchActive");
				xamlUserType.AddMemberName("PositionFinder");
				xamlUserType.AddMemberName("Scroller");
				xamlUserType.AddMemberName("ScrollToCaretOnSelectionChange");
				xamlUserType.AddMemberName("Searcher");
				xamlUserType.AddMemberName("SelectedText");
				xamlUserType.AddMemberName("Selection");
				xamlUserType.AddMemberName("TextChangeActions");
				xamlUserType.AddMemberName("HasFocus");
				xamlUserType.AddMemberName("IsWhitespaceVisible");
				xamlUserType.AddMemberName("WordWrapMode");
				xamlUserType.AddMemberName("TagTypes");
				xamlUserType.AddMemberName("CollapsedRegionManager");
				xamlUserType.AddMemberName("FirstVisiblePosition");
				xamlUserType.AddMemberName("FirstVisibleX");
				xamlUserType.AddMemberName("Margins");
				xamlUserType.AddMemberName("Placement");
				xamlUserType.AddMemberName("TextAreaViewportBounds");
				xamlUserType.AddMemberName("ViewLineFormattingOptions");
				xamlUserType.AddMemberName("VisibleViewLines");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 29:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
				xamlUserType.AddMemberName("CurrentSnapshot");
				xamlUserType.AddMemberName("Properties");
				xamlUserType.AddMemberName("SyntaxEditor");
				xamlUserType.AddMemberName("VisualElement");
				xamlUserType.AddMemberName("IsMouseCaptured");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 30:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlSystemBaseType = xamlUserType;
				break;
			case 31:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.AddMemberName("IsVirtualLine");
				xamlUserType.AddMemberName("NextLine");
				xamlUserType.AddMemberName("PreviousLine");
				xamlUserType.AddMemberName("TabStopLevel");
				xamlUserType.AddMemberName("View");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 32:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlSystemBaseType = xamlUserType;
				break;
			case 33:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 34:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 35:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 36:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 37:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 38:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 39:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 40:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("System.Enum"));
				xamlUserType.AddEnumValue("None", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.WordWrapMode.None);
				xamlUserType.AddEnumValue("Word", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.WordWrapMode.Word);
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 41:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlSystemBaseType = xamlUserType;
				break;
			case 42:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 43:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("System.ValueType"));
				xamlUserType.SetIsReturnTypeStub();
				xamlSystemBaseType = xamlUserType;
				break;
			case 44:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 45:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.CollectionAdd = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.AddToCollection(VectorAdd_45_IEditorViewMarginCollection);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 46:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.AddMemberName("Placement");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 47:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("System.Enum"));
				xamlUserType.AddEnumValue("Default", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditorViewPlacement.Default);
				xamlUserType.AddEnumValue("Lower", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditorViewPlacement.Default);
				xamlUserType.AddEnumValue("Right", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditorViewPlacement.Default);
				xamlUserType.AddEnumValue("LowerRight", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditorViewPlacement.Default);
				xamlUserType.AddEnumValue("Upper", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditorViewPlacement.Upper);
				xamlUserType.AddEnumValue("UpperRight", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditorViewPlacement.Upper);
				xamlUserType.AddEnumValue("Left", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditorViewPlacement.Left);
				xamlUserType.AddEnumValue("LowerLeft", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditorViewPlacement.Left);
				xamlUserType.AddEnumValue("UpperLeft", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditorViewPlacement.UpperLeft);
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 48:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 49:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 50:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.CollectionAdd = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.AddToCollection(VectorAdd_50_IEditorViewLineCollection);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 51:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 52:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlSystemBaseType = xamlUserType;
				break;
			case 53:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Object"));
				xamlUserType.SetIsReturnTypeStub();
				xamlSystemBaseType = xamlUserType;
				break;
			case 54:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
				xamlUserType.Activator = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.Activator(Activate_54_EditorViewSelectionGripper);
				xamlUserType.AddMemberName("IsForSelectionEnd");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 55:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextWordWrapGlyphMarginBase"));
				xamlUserType.AddMemberName("Orderings");
				xamlUserType.AddMemberName("Placement");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 56:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
				xamlUserType.AddMemberName("VisualElement");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 57:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
				xamlUserType.AddMemberName("FilterSeparatorStyle");
				xamlUserType.AddMemberName("FilterTabPanelStyle");
				xamlUserType.AddMemberName("FilterToggleButtonStyle");
				xamlUserType.AddMemberName("ItemListItemContainerStyle");
				xamlUserType.AddMemberName("ItemListItemTemplate");
				xamlUserType.AddMemberName("NoItemsTemplate");
				xamlUserType.AddMemberName("FilteredItems");
				xamlUserType.AddMemberName("FilterElement");
				xamlUserType.AddMemberName("HorizontalOffset");
				xamlUserType.AddMemberName("Session");
				xamlUserType.AddMemberName("IsPartialSelection");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 58:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 59:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 60:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 61:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 62:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 63:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 64:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 65:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
				xamlUserType.AddMemberName("IsSelectionPanelVisible");
				xamlUserType.AddMemberName("Session");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 66:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 67:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
				xamlUserType.AddMemberName("Session");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 68:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 69:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
				xamlUserType.AddMemberName("CurrentInputTextHorizontalOffset");
				xamlUserType.AddMemberName("Session");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 70:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 71:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 72:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
				xamlUserType.Activator = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.Activator(Activate_72_NavigableSymbolSelector);
				xamlUserType.AddMemberName("AreMemberSymbolsSupported");
				xamlUserType.AddMemberName("AreRootSymbolsSupported");
				xamlUserType.AddMemberName("IsInSelectedMemberSymbol");
				xamlUserType.AddMemberName("IsInSelectedRootSymbol");
				xamlUserType.AddMemberName("MemberSymbols");
				xamlUserType.AddMemberName("RootSymbols");
				xamlUserType.AddMemberName("SelectedMemberSymbol");
				xamlUserType.AddMemberName("SelectedRootSymbol");
				xamlUserType.AddMemberName("SyntaxEditor");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 73:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlSystemBaseType = xamlUserType;
				break;
			case 74:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 75:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
				xamlUserType.AddMemberName("DocumentTitle");
				xamlUserType.AddMemberName("Orderings");
				xamlUserType.AddMemberName("Placement");
				xamlUserType.AddMemberName("VisualElement");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 76:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("System.Enum"));
				xamlUserType.AddEnumValue("Left", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.PrinterViewMarginPlacement.Left);
				xamlUserType.AddEnumValue("Top", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.PrinterViewMarginPlacement.Top);
				xamlUserType.AddEnumValue("Right", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.PrinterViewMarginPlacement.Right);
				xamlUserType.AddEnumValue("Bottom", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.PrinterViewMarginPlacement.Bottom);
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 77:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextLineNumberMarginBase"));
				xamlUserType.AddMemberName("Orderings");
				xamlUserType.AddMemberName("Placement");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 78:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
				xamlUserType.AddMemberName("Orderings");
				xamlUserType.AddMemberName("Placement");
				xamlUserType.AddMemberName("VisualElement");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 79:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextWordWrapGlyphMarginBase"));
				xamlUserType.AddMemberName("Orderings");
				xamlUserType.AddMemberName("Placement");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 80:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
				xamlUserType.Activator = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.Activator(Activate_80_ScrollBarBlock);
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 81:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
				xamlUserType.Activator = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.Activator(Activate_81_ScrollBarTray);
				xamlUserType.AddMemberName("Orientation");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 82:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 83:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 84:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 85:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 86:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 87:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("System.Enum"));
				xamlUserType.AddEnumValue("None", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SelectionModes.None);
				xamlUserType.AddEnumValue("ContinuousStream", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SelectionModes.ContinuousStream);
				xamlUserType.AddEnumValue("Block", global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SelectionModes.Block);
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 88:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 89:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 90:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 91:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.CollectionAdd = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.AddToCollection(VectorAdd_91_IEditorViewMarginFactoryCollection);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 92:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 93:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
				xamlUserType.Activator = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.Activator(Activate_93_SyntaxEditorLogo);
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 94:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Panel"));
				xamlUserType.Activator = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.Activator(Activate_94_EditorViewHost);
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 95:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 96:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Object"));
				xamlUserType.Activator = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.Activator(Activate_96_ThicknessConverter);
				xamlUserType.AddMemberName("Multiplier");
				xamlUserType.AddMemberName("AllowNegative");
				xamlSystemBaseType = xamlUserType;
				break;
			case 97:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
				xamlUserType.Activator = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.Activator(Activate_97_ContentProviderPresenter);
				xamlUserType.AddMemberName("ContentProvider");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 98:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, null);
				xamlUserType.SetIsReturnTypeStub();
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 99:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Panel"));
				xamlUserType.Activator = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.Activator(Activate_99_NavigableSymbolSelectorPanel);
				xamlUserType.AddMemberName("SplitSize");
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 100:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ListBox"));
				xamlUserType.Activator = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.Activator(Activate_100_IntelliPromptCompletionListBox);
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 101:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 102:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.StackPanel"));
				xamlUserType.Activator = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.Activator(Activate_102_GrowOnlyVirtualizingStackPanel);
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 103:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			case 104:
				xamlUserType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType(this, text, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ListBoxItem"));
				xamlUserType.Activator = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.Activator(Activate_104_IntelliPromptCompletionListBoxItem);
				xamlUserType.SetIsLocalType();
				xamlSystemBaseType = xamlUserType;
				break;
			case 105:
				xamlSystemBaseType = new global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(text, type);
				break;
			}
			return xamlSystemBaseType;
		}
    }
}

#pragma warning restore 1591
