#pragma warning disable 108
#pragma warning disable 114

namespace QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo
{
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    internal partial class XamlTypeInfoProvider
    {
        private string[] _typeNameTable;
        private global::System.Type[] _typeTable;

        private global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;


        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType;

            if (_xamlTypeCacheByType.TryGetValue(type, out xamlType))
            {
                return xamlType;
            }

            int typeIndex = LookupTypeIndexByType(type);

            if(typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }

            var userType = xamlType as global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType;
            if(xamlType == null || (userType != null && userType.IsReturnTypeStub && userType.IsLocalType == false))
            {
                global::Windows.UI.Xaml.Markup.IXamlType secondaryType = CheckOtherMetadataProvidersForType(type);
                if(secondaryType != null)
                {
                    if (secondaryType.IsConstructible || xamlType == null)
                        xamlType = secondaryType;
                }
            }

            if(xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add((global::System.Type)xamlType.UnderlyingType, xamlType);
            }

            return xamlType;
        }

        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if(string.IsNullOrEmpty(typeName))
                return null;

            global::Windows.UI.Xaml.Markup.IXamlType xamlType;

            if (_xamlTypeCacheByName.TryGetValue(typeName, out xamlType))
            {
                return xamlType;
            }

            int typeIndex = LookupTypeIndexByName(typeName);

            if (typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }

            var userType = xamlType as global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlUserType;
            if (xamlType == null || (userType != null && userType.IsReturnTypeStub && userType.IsLocalType == false))
            {
                global::Windows.UI.Xaml.Markup.IXamlType secondaryType = CheckOtherMetadataProvidersForName(typeName);
                if (secondaryType != null)
                {
                    if (secondaryType.IsConstructible || xamlType == null)
                        xamlType = secondaryType;
                }
            }

            if (xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add((global::System.Type)xamlType.UnderlyingType, xamlType);
            }

            return xamlType;
        }

        public global::Windows.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            if(string.IsNullOrEmpty(longMemberName))
                return null;
            
            global::Windows.UI.Xaml.Markup.IXamlMember xamlMember;

            if (_xamlMembers.TryGetValue(longMemberName, out xamlMember))
            {
                return xamlMember;
            }

            xamlMember = CreateXamlMember(longMemberName);

            if (xamlMember != null)
            {
                _xamlMembers.Add(longMemberName, xamlMember);
            }

            return xamlMember;
        }

        private void InitTypeTables()
        {
            _typeNameTable = new string[106];

            _typeNameTable[0] = "QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter";
            _typeNameTable[1] = "Object";
            _typeNameTable[2] = "Boolean";
            _typeNameTable[3] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.ImageSourceProviderConverter";
            _typeNameTable[4] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.SearchPatternProviderDescriptionConverter";
            _typeNameTable[5] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.CollapsedRegionAdornment";
            _typeNameTable[6] = "Windows.UI.Xaml.Controls.ContentControl";
            _typeNameTable[7] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorIndicatorMargin";
            _typeNameTable[8] = "Windows.UI.Xaml.Controls.Control";
            _typeNameTable[9] = "System.Collections.Generic.IEnumerable`1<QuaneniaSoftware.Text.Utility.Ordering>";
            _typeNameTable[10] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement";
            _typeNameTable[11] = "System.Enum";
            _typeNameTable[12] = "System.ValueType";
            _typeNameTable[13] = "Windows.UI.Xaml.FrameworkElement";
            _typeNameTable[14] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorLineNumberMargin";
            _typeNameTable[15] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextLineNumberMarginBase";
            _typeNameTable[16] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin";
            _typeNameTable[17] = "Windows.UI.Xaml.Media.Brush";
            _typeNameTable[18] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView";
            _typeNameTable[19] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchMode";
            _typeNameTable[20] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorSearchOptions";
            _typeNameTable[21] = "System.Collections.ObjectModel.ReadOnlyCollection`1<QuaneniaSoftware.Text.Searching.ISearchPatternProvider>";
            _typeNameTable[22] = "QuaneniaSoftware.Text.Searching.ISearchPatternProvider";
            _typeNameTable[23] = "String";
            _typeNameTable[24] = "QuaneniaSoftware.Text.Searching.ISearchPatternProviderFactory";
            _typeNameTable[25] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor";
            _typeNameTable[26] = "QuaneniaSoftware.Text.IEditorDocument";
            _typeNameTable[27] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin";
            _typeNameTable[28] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView";
            _typeNameTable[29] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView";
            _typeNameTable[30] = "QuaneniaSoftware.Text.ITextSnapshotLine";
            _typeNameTable[31] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine";
            _typeNameTable[32] = "QuaneniaSoftware.Text.Searching.ISearchOptions";
            _typeNameTable[33] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.IHighlightingStyleRegistry";
            _typeNameTable[34] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewIntelliPrompt";
            _typeNameTable[35] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.ITextPositionFinder";
            _typeNameTable[36] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewScroller";
            _typeNameTable[37] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewSearcher";
            _typeNameTable[38] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewSelection";
            _typeNameTable[39] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewTextChangeActions";
            _typeNameTable[40] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.WordWrapMode";
            _typeNameTable[41] = "System.Collections.Generic.IEnumerable`1<System.Type>";
            _typeNameTable[42] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.ICollapsedRegionManager";
            _typeNameTable[43] = "QuaneniaSoftware.Text.TextPosition";
            _typeNameTable[44] = "Int32";
            _typeNameTable[45] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMarginCollection";
            _typeNameTable[46] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMargin";
            _typeNameTable[47] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditorViewPlacement";
            _typeNameTable[48] = "Windows.Foundation.Rect";
            _typeNameTable[49] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.ITextViewLineFormattingOptions";
            _typeNameTable[50] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLineCollection";
            _typeNameTable[51] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorView";
            _typeNameTable[52] = "QuaneniaSoftware.Text.ITextSnapshot";
            _typeNameTable[53] = "QuaneniaSoftware.Text.Utility.PropertyDictionary";
            _typeNameTable[54] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorViewSelectionGripper";
            _typeNameTable[55] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorWordWrapGlyphMargin";
            _typeNameTable[56] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextWordWrapGlyphMarginBase";
            _typeNameTable[57] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList";
            _typeNameTable[58] = "Windows.UI.Xaml.Style";
            _typeNameTable[59] = "Windows.UI.Xaml.DataTemplate";
            _typeNameTable[60] = "Windows.UI.Xaml.Data.ICollectionView";
            _typeNameTable[61] = "Windows.UI.Xaml.UIElement";
            _typeNameTable[62] = "Double";
            _typeNameTable[63] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.ICompletionSession";
            _typeNameTable[64] = "Windows.UI.Xaml.DependencyObject";
            _typeNameTable[65] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptParameterInfo";
            _typeNameTable[66] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IParameterInfoSession";
            _typeNameTable[67] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptQuickInfo";
            _typeNameTable[68] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IQuickInfoSession";
            _typeNameTable[69] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCodeSnippetSelector";
            _typeNameTable[70] = "Windows.UI.Xaml.Controls.ItemsControl";
            _typeNameTable[71] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.ICodeSnippetSelectionSession";
            _typeNameTable[72] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector";
            _typeNameTable[73] = "System.Collections.Generic.IEnumerable`1<QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.INavigableSymbol>";
            _typeNameTable[74] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.INavigableSymbol";
            _typeNameTable[75] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin";
            _typeNameTable[76] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.PrinterViewMarginPlacement";
            _typeNameTable[77] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterLineNumberMargin";
            _typeNameTable[78] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterPageNumberMargin";
            _typeNameTable[79] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterWordWrapGlyphMargin";
            _typeNameTable[80] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.ScrollBarBlock";
            _typeNameTable[81] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.ScrollBarTray";
            _typeNameTable[82] = "Windows.UI.Xaml.Controls.Orientation";
            _typeNameTable[83] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.ICaret";
            _typeNameTable[84] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IIntelliPromptManager";
            _typeNameTable[85] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IMacroRecording";
            _typeNameTable[86] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IPrintSettings";
            _typeNameTable[87] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SelectionModes";
            _typeNameTable[88] = "Windows.UI.Xaml.Duration";
            _typeNameTable[89] = "Windows.UI.Xaml.Controls.ScrollBarVisibility";
            _typeNameTable[90] = "Windows.UI.Xaml.Media.FontFamily";
            _typeNameTable[91] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMarginFactoryCollection";
            _typeNameTable[92] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMarginFactory";
            _typeNameTable[93] = "QuaneniaSoftware.Products.SyntaxEditor.SyntaxEditorLogo";
            _typeNameTable[94] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorViewHost";
            _typeNameTable[95] = "Windows.UI.Xaml.Controls.Panel";
            _typeNameTable[96] = "QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter";
            _typeNameTable[97] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.ContentProviderPresenter";
            _typeNameTable[98] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IContentProvider";
            _typeNameTable[99] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelectorPanel";
            _typeNameTable[100] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionListBox";
            _typeNameTable[101] = "Windows.UI.Xaml.Controls.ListBox";
            _typeNameTable[102] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.GrowOnlyVirtualizingStackPanel";
            _typeNameTable[103] = "Windows.UI.Xaml.Controls.StackPanel";
            _typeNameTable[104] = "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionListBoxItem";
            _typeNameTable[105] = "Windows.UI.Xaml.Controls.ListBoxItem";

            _typeTable = new global::System.Type[106];

            _typeTable[0] = typeof(global::QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter);
            _typeTable[1] = typeof(global::System.Object);
            _typeTable[2] = typeof(bool);
            _typeTable[3] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.ImageSourceProviderConverter);
            _typeTable[4] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.SearchPatternProviderDescriptionConverter);
            _typeTable[5] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.CollapsedRegionAdornment);
            _typeTable[6] = typeof(global::Windows.UI.Xaml.Controls.ContentControl);
            _typeTable[7] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorIndicatorMargin);
            _typeTable[8] = typeof(global::Windows.UI.Xaml.Controls.Control);
            _typeTable[9] = typeof(global::System.Collections.Generic.IEnumerable<global::QuaneniaSoftware.Text.Utility.Ordering>);
            _typeTable[10] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement);
            _typeTable[11] = typeof(global::System.Enum);
            _typeTable[12] = typeof(global::System.ValueType);
            _typeTable[13] = typeof(global::Windows.UI.Xaml.FrameworkElement);
            _typeTable[14] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorLineNumberMargin);
            _typeTable[15] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextLineNumberMarginBase);
            _typeTable[16] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin);
            _typeTable[17] = typeof(global::Windows.UI.Xaml.Media.Brush);
            _typeTable[18] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView);
            _typeTable[19] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchMode);
            _typeTable[20] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorSearchOptions);
            _typeTable[21] = typeof(global::System.Collections.ObjectModel.ReadOnlyCollection<global::QuaneniaSoftware.Text.Searching.ISearchPatternProvider>);
            _typeTable[22] = typeof(global::QuaneniaSoftware.Text.Searching.ISearchPatternProvider);
            _typeTable[23] = typeof(string);
            _typeTable[24] = typeof(global::QuaneniaSoftware.Text.Searching.ISearchPatternProviderFactory);
            _typeTable[25] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor);
            _typeTable[26] = typeof(global::QuaneniaSoftware.Text.IEditorDocument);
            _typeTable[27] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin);
            _typeTable[28] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView);
            _typeTable[29] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView);
            _typeTable[30] = typeof(global::QuaneniaSoftware.Text.ITextSnapshotLine);
            _typeTable[31] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine);
            _typeTable[32] = typeof(global::QuaneniaSoftware.Text.Searching.ISearchOptions);
            _typeTable[33] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.IHighlightingStyleRegistry);
            _typeTable[34] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewIntelliPrompt);
            _typeTable[35] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.ITextPositionFinder);
            _typeTable[36] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewScroller);
            _typeTable[37] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewSearcher);
            _typeTable[38] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewSelection);
            _typeTable[39] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewTextChangeActions);
            _typeTable[40] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.WordWrapMode);
            _typeTable[41] = typeof(global::System.Collections.Generic.IEnumerable<global::System.Type>);
            _typeTable[42] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.ICollapsedRegionManager);
            _typeTable[43] = typeof(global::QuaneniaSoftware.Text.TextPosition);
            _typeTable[44] = typeof(int);
            _typeTable[45] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMarginCollection);
            _typeTable[46] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMargin);
            _typeTable[47] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditorViewPlacement);
            _typeTable[48] = typeof(global::Windows.Foundation.Rect);
            _typeTable[49] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.ITextViewLineFormattingOptions);
            _typeTable[50] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLineCollection);
            _typeTable[51] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorView);
            _typeTable[52] = typeof(global::QuaneniaSoftware.Text.ITextSnapshot);
            _typeTable[53] = typeof(global::QuaneniaSoftware.Text.Utility.PropertyDictionary);
            _typeTable[54] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorViewSelectionGripper);
            _typeTable[55] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorWordWrapGlyphMargin);
            _typeTable[56] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextWordWrapGlyphMarginBase);
            _typeTable[57] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList);
            _typeTable[58] = typeof(global::Windows.UI.Xaml.Style);
            _typeTable[59] = typeof(global::Windows.UI.Xaml.DataTemplate);
            _typeTable[60] = typeof(global::Windows.UI.Xaml.Data.ICollectionView);
            _typeTable[61] = typeof(global::Windows.UI.Xaml.UIElement);
            _typeTable[62] = typeof(double);
            _typeTable[63] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.ICompletionSession);
            _typeTable[64] = typeof(global::Windows.UI.Xaml.DependencyObject);
            _typeTable[65] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptParameterInfo);
            _typeTable[66] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IParameterInfoSession);
            _typeTable[67] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptQuickInfo);
            _typeTable[68] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IQuickInfoSession);
            _typeTable[69] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCodeSnippetSelector);
            _typeTable[70] = typeof(global::Windows.UI.Xaml.Controls.ItemsControl);
            _typeTable[71] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.ICodeSnippetSelectionSession);
            _typeTable[72] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector);
            _typeTable[73] = typeof(global::System.Collections.Generic.IEnumerable<global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.INavigableSymbol>);
            _typeTable[74] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.INavigableSymbol);
            _typeTable[75] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin);
            _typeTable[76] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.PrinterViewMarginPlacement);
            _typeTable[77] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterLineNumberMargin);
            _typeTable[78] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterPageNumberMargin);
            _typeTable[79] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterWordWrapGlyphMargin);
            _typeTable[80] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.ScrollBarBlock);
            _typeTable[81] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.ScrollBarTray);
            _typeTable[82] = typeof(global::Windows.UI.Xaml.Controls.Orientation);
            _typeTable[83] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.ICaret);
            _typeTable[84] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IIntelliPromptManager);
            _typeTable[85] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IMacroRecording);
            _typeTable[86] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IPrintSettings);
            _typeTable[87] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SelectionModes);
            _typeTable[88] = typeof(global::Windows.UI.Xaml.Duration);
            _typeTable[89] = typeof(global::Windows.UI.Xaml.Controls.ScrollBarVisibility);
            _typeTable[90] = typeof(global::Windows.UI.Xaml.Media.FontFamily);
            _typeTable[91] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMarginFactoryCollection);
            _typeTable[92] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMarginFactory);
            _typeTable[93] = typeof(global::QuaneniaSoftware.Products.SyntaxEditor.SyntaxEditorLogo);
            _typeTable[94] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorViewHost);
            _typeTable[95] = typeof(global::Windows.UI.Xaml.Controls.Panel);
            _typeTable[96] = typeof(global::QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter);
            _typeTable[97] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.ContentProviderPresenter);
            _typeTable[98] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IContentProvider);
            _typeTable[99] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelectorPanel);
            _typeTable[100] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionListBox);
            _typeTable[101] = typeof(global::Windows.UI.Xaml.Controls.ListBox);
            _typeTable[102] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.GrowOnlyVirtualizingStackPanel);
            _typeTable[103] = typeof(global::Windows.UI.Xaml.Controls.StackPanel);
            _typeTable[104] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionListBoxItem);
            _typeTable[105] = typeof(global::Windows.UI.Xaml.Controls.ListBoxItem);
        }

        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
            {
                InitTypeTables();
            }

            for (int i=0; i<_typeNameTable.Length; i++)
            {
                if(0 == string.CompareOrdinal(_typeNameTable[i], typeName))
                {
                    return i;
                }
            }
            return -1;
        }

        private int LookupTypeIndexByType(global::System.Type type)
        {
            if (_typeTable == null)
            {
                InitTypeTables();
            }
            
            for(int i=0; i<_typeTable.Length; i++)
            {
                if(type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }

        #region Activate methods

        private object Activate_0_BooleanToVisibilityConverter()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter();
        }

        private object Activate_3_ImageSourceProviderConverter()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.ImageSourceProviderConverter();
        }

        private object Activate_4_SearchPatternProviderDescriptionConverter()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.SearchPatternProviderDescriptionConverter();
        }

        private object Activate_18_EditorSearchView()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView();
        }

        private object Activate_25_SyntaxEditor()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor();
        }

        private object Activate_53_PropertyDictionary()
        {
            return new global::QuaneniaSoftware.Text.Utility.PropertyDictionary();
        }

        private object Activate_54_EditorViewSelectionGripper()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorViewSelectionGripper();
        }

        private object Activate_72_NavigableSymbolSelector()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector();
        }

        private object Activate_80_ScrollBarBlock()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.ScrollBarBlock();
        }

        private object Activate_81_ScrollBarTray()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.ScrollBarTray();
        }

        private object Activate_93_SyntaxEditorLogo()
        {
            return new global::QuaneniaSoftware.Products.SyntaxEditor.SyntaxEditorLogo();
        }

        private object Activate_94_EditorViewHost()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorViewHost();
        }

        private object Activate_96_ThicknessConverter()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter();
        }

        private object Activate_97_ContentProviderPresenter()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.ContentProviderPresenter();
        }

        private object Activate_99_NavigableSymbolSelectorPanel()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelectorPanel();
        }

        private object Activate_100_IntelliPromptCompletionListBox()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionListBox();
        }

        private object Activate_104_IntelliPromptCompletionListBoxItem()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionListBoxItem();
        }

        #endregion
    }
}
