namespace QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo
{
  using System; 

  internal partial class XamlTypeInfoProvider
  {
#region IXamlMetadataProvider
    private global::Windows.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
    {
      XamlMember xamlMember = null;
      switch (longMemberName)
      {
      case @"QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter.IsInverted":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Data_BooleanToVisibilityConverter = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter");
        xamlMember = new XamlMember(this, "IsInverted", "Boolean");
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter)instance).IsInverted; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter)instance).IsInverted = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorIndicatorMargin.Orderings":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorIndicatorMargin = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorIndicatorMargin");
        xamlMember = new XamlMember(this, "Orderings", "System.Collections.Generic.IEnumerable`1<QuaneniaSoftware.Text.Utility.Ordering>");
        xamlMember.Getter = delegate(object instance) { return (global::System.Collections.Generic.IEnumerable<global::QuaneniaSoftware.Text.Utility.Ordering>)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorIndicatorMargin)instance).Orderings; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorIndicatorMargin.Placement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorIndicatorMargin1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorIndicatorMargin");
        xamlMember = new XamlMember(this, "Placement", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorIndicatorMargin)instance).Placement; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorIndicatorMargin.VisualElement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorIndicatorMargin2 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorIndicatorMargin");
        xamlMember = new XamlMember(this, "VisualElement", "Windows.UI.Xaml.FrameworkElement");
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.FrameworkElement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorIndicatorMargin)instance).VisualElement; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorLineNumberMargin.Orderings":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorLineNumberMargin = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorLineNumberMargin");
        xamlMember = new XamlMember(this, "Orderings", "System.Collections.Generic.IEnumerable`1<QuaneniaSoftware.Text.Utility.Ordering>");
        xamlMember.Getter = delegate(object instance) { return (global::System.Collections.Generic.IEnumerable<global::QuaneniaSoftware.Text.Utility.Ordering>)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorLineNumberMargin)instance).Orderings; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorLineNumberMargin.Placement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorLineNumberMargin1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorLineNumberMargin");
        xamlMember = new XamlMember(this, "Placement", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorLineNumberMargin)instance).Placement; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextLineNumberMarginBase.VisualElement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_TextLineNumberMarginBase = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextLineNumberMarginBase");
        xamlMember = new XamlMember(this, "VisualElement", "Windows.UI.Xaml.FrameworkElement");
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.FrameworkElement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextLineNumberMarginBase)instance).VisualElement; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin.CollapsibleRegionBackgroundBrush":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorOutliningMargin = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin");
        xamlMember = new XamlMember(this, "CollapsibleRegionBackgroundBrush", "Windows.UI.Xaml.Media.Brush");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Media.Brush)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin)instance).CollapsibleRegionBackgroundBrush; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin)instance).CollapsibleRegionBackgroundBrush = (global::Windows.UI.Xaml.Media.Brush)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin.CollapsibleRegionForegroundBrush":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorOutliningMargin1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin");
        xamlMember = new XamlMember(this, "CollapsibleRegionForegroundBrush", "Windows.UI.Xaml.Media.Brush");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Media.Brush)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin)instance).CollapsibleRegionForegroundBrush; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin)instance).CollapsibleRegionForegroundBrush = (global::Windows.UI.Xaml.Media.Brush)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin.Orderings":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorOutliningMargin2 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin");
        xamlMember = new XamlMember(this, "Orderings", "System.Collections.Generic.IEnumerable`1<QuaneniaSoftware.Text.Utility.Ordering>");
        xamlMember.Getter = delegate(object instance) { return (global::System.Collections.Generic.IEnumerable<global::QuaneniaSoftware.Text.Utility.Ordering>)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin)instance).Orderings; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin.Placement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorOutliningMargin3 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin");
        xamlMember = new XamlMember(this, "Placement", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin)instance).Placement; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin.SquareBackgroundBrush":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorOutliningMargin4 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin");
        xamlMember = new XamlMember(this, "SquareBackgroundBrush", "Windows.UI.Xaml.Media.Brush");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Media.Brush)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin)instance).SquareBackgroundBrush; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin)instance).SquareBackgroundBrush = (global::Windows.UI.Xaml.Media.Brush)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin.SquareForegroundBrush":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorOutliningMargin5 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin");
        xamlMember = new XamlMember(this, "SquareForegroundBrush", "Windows.UI.Xaml.Media.Brush");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Media.Brush)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin)instance).SquareForegroundBrush; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin)instance).SquareForegroundBrush = (global::Windows.UI.Xaml.Media.Brush)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin.VerticalRuleBrush":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorOutliningMargin6 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin");
        xamlMember = new XamlMember(this, "VerticalRuleBrush", "Windows.UI.Xaml.Media.Brush");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Media.Brush)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin)instance).VerticalRuleBrush; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin)instance).VerticalRuleBrush = (global::Windows.UI.Xaml.Media.Brush)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin.VisualElement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorOutliningMargin7 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin");
        xamlMember = new XamlMember(this, "VisualElement", "Windows.UI.Xaml.FrameworkElement");
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.FrameworkElement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorOutliningMargin)instance).VisualElement; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView.IsFindAllButtonVisible":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorSearchView = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView");
        xamlMember = new XamlMember(this, "IsFindAllButtonVisible", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView)instance).IsFindAllButtonVisible; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView)instance).IsFindAllButtonVisible = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView.IsModeToolBarVisible":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorSearchView1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView");
        xamlMember = new XamlMember(this, "IsModeToolBarVisible", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView)instance).IsModeToolBarVisible; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView)instance).IsModeToolBarVisible = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView.Mode":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorSearchView2 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView");
        xamlMember = new XamlMember(this, "Mode", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchMode");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchMode)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView)instance).Mode; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView)instance).Mode = (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchMode)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView.SearchOptions":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorSearchView3 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView");
        xamlMember = new XamlMember(this, "SearchOptions", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorSearchOptions");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorSearchOptions)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView)instance).SearchOptions; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView)instance).SearchOptions = (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorSearchOptions)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView.SearchPatternProviders":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorSearchView4 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView");
        xamlMember = new XamlMember(this, "SearchPatternProviders", "System.Collections.ObjectModel.ReadOnlyCollection`1<QuaneniaSoftware.Text.Searching.ISearchPatternProvider>");
        xamlMember.Getter = delegate(object instance) { return (global::System.Collections.ObjectModel.ReadOnlyCollection<global::QuaneniaSoftware.Text.Searching.ISearchPatternProvider>)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView)instance).SearchPatternProviders; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.Text.Searching.ISearchPatternProvider.Description":
        XamlUserType xutQuaneniaSoftware_Text_Searching_ISearchPatternProvider = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.Text.Searching.ISearchPatternProvider");
        xamlMember = new XamlMember(this, "Description", "String");
        xamlMember.Getter = delegate(object instance) { return (string)((global::QuaneniaSoftware.Text.Searching.ISearchPatternProvider)instance).Description; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.Text.Searching.ISearchPatternProvider.RequiresCaseSensitivity":
        XamlUserType xutQuaneniaSoftware_Text_Searching_ISearchPatternProvider1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.Text.Searching.ISearchPatternProvider");
        xamlMember = new XamlMember(this, "RequiresCaseSensitivity", "Boolean");
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.Text.Searching.ISearchPatternProvider)instance).RequiresCaseSensitivity; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView.SearchPatternProviderFactory":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorSearchView5 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView");
        xamlMember = new XamlMember(this, "SearchPatternProviderFactory", "QuaneniaSoftware.Text.Searching.ISearchPatternProviderFactory");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.Text.Searching.ISearchPatternProviderFactory)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView)instance).SearchPatternProviderFactory; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView)instance).SearchPatternProviderFactory = (global::QuaneniaSoftware.Text.Searching.ISearchPatternProviderFactory)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView.SyntaxEditor":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorSearchView6 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView");
        xamlMember = new XamlMember(this, "SyntaxEditor", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView)instance).SyntaxEditor; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView)instance).SyntaxEditor = (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.Document":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "Document", "QuaneniaSoftware.Text.IEditorDocument");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.Text.IEditorDocument)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).Document; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).Document = (global::QuaneniaSoftware.Text.IEditorDocument)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin.Orderings":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorSelectionMargin = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin");
        xamlMember = new XamlMember(this, "Orderings", "System.Collections.Generic.IEnumerable`1<QuaneniaSoftware.Text.Utility.Ordering>");
        xamlMember.Getter = delegate(object instance) { return (global::System.Collections.Generic.IEnumerable<global::QuaneniaSoftware.Text.Utility.Ordering>)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin)instance).Orderings; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin.Placement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorSelectionMargin1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin");
        xamlMember = new XamlMember(this, "Placement", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin)instance).Placement; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin.SavedChangesMarkBrush":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorSelectionMargin2 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin");
        xamlMember = new XamlMember(this, "SavedChangesMarkBrush", "Windows.UI.Xaml.Media.Brush");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Media.Brush)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin)instance).SavedChangesMarkBrush; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin)instance).SavedChangesMarkBrush = (global::Windows.UI.Xaml.Media.Brush)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin.UnsavedChangesMarkBrush":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorSelectionMargin3 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin");
        xamlMember = new XamlMember(this, "UnsavedChangesMarkBrush", "Windows.UI.Xaml.Media.Brush");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Media.Brush)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin)instance).UnsavedChangesMarkBrush; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin)instance).UnsavedChangesMarkBrush = (global::Windows.UI.Xaml.Media.Brush)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin.VisualElement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorSelectionMargin4 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin");
        xamlMember = new XamlMember(this, "VisualElement", "Windows.UI.Xaml.FrameworkElement");
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.FrameworkElement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin)instance).VisualElement; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.AreSelectionEventsSuspended":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "AreSelectionEventsSuspended", "Boolean");
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).AreSelectionEventsSuspended; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.CanSplitHorizontally":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "CanSplitHorizontally", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).CanSplitHorizontally; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.CanSplitVertically":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView2 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "CanSplitVertically", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).CanSplitVertically; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.CurrentSnapshotLine":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView3 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "CurrentSnapshotLine", "QuaneniaSoftware.Text.ITextSnapshotLine");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.Text.ITextSnapshotLine)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).CurrentSnapshotLine; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.CurrentViewLine":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView4 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "CurrentViewLine", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).CurrentViewLine; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.HighlightedResultSearchOptions":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView5 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "HighlightedResultSearchOptions", "QuaneniaSoftware.Text.Searching.ISearchOptions");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.Text.Searching.ISearchOptions)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).HighlightedResultSearchOptions; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).HighlightedResultSearchOptions = (global::QuaneniaSoftware.Text.Searching.ISearchOptions)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.HighlightingStyleRegistry":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView6 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "HighlightingStyleRegistry", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.IHighlightingStyleRegistry");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.IHighlightingStyleRegistry)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).HighlightingStyleRegistry; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.IntelliPrompt":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView7 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "IntelliPrompt", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewIntelliPrompt");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewIntelliPrompt)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).IntelliPrompt; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.IsActive":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView8 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "IsActive", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).IsActive; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.IsIncrementalSearchActive":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView9 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "IsIncrementalSearchActive", "Boolean");
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).IsIncrementalSearchActive; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).IsIncrementalSearchActive = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.PositionFinder":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView10 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "PositionFinder", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.ITextPositionFinder");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.ITextPositionFinder)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).PositionFinder; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.Scroller":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView11 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "Scroller", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewScroller");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewScroller)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).Scroller; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.ScrollToCaretOnSelectionChange":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView12 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "ScrollToCaretOnSelectionChange", "Boolean");
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).ScrollToCaretOnSelectionChange; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).ScrollToCaretOnSelectionChange = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.Searcher":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView13 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "Searcher", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewSearcher");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewSearcher)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).Searcher; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.SelectedText":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView14 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "SelectedText", "String");
        xamlMember.Getter = delegate(object instance) { return (string)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).SelectedText; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).SelectedText = (string)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.Selection":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView15 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "Selection", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewSelection");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewSelection)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).Selection; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.TextChangeActions":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView16 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "TextChangeActions", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewTextChangeActions");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewTextChangeActions)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).TextChangeActions; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.HasFocus":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView17 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "HasFocus", "Boolean");
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).HasFocus; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.IsWhitespaceVisible":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView18 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "IsWhitespaceVisible", "Boolean");
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).IsWhitespaceVisible; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.WordWrapMode":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView19 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "WordWrapMode", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.WordWrapMode");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.WordWrapMode)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).WordWrapMode; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.TagTypes":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView20 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "TagTypes", "System.Collections.Generic.IEnumerable`1<System.Type>");
        xamlMember.Getter = delegate(object instance) { return (global::System.Collections.Generic.IEnumerable<global::System.Type>)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).TagTypes; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.CollapsedRegionManager":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView21 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "CollapsedRegionManager", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.ICollapsedRegionManager");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.ICollapsedRegionManager)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).CollapsedRegionManager; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.FirstVisiblePosition":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView22 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "FirstVisiblePosition", "QuaneniaSoftware.Text.TextPosition");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.Text.TextPosition)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).FirstVisiblePosition; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).FirstVisiblePosition = (global::QuaneniaSoftware.Text.TextPosition)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.FirstVisibleX":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView23 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "FirstVisibleX", "Int32");
        xamlMember.Getter = delegate(object instance) { return (int)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).FirstVisibleX; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).FirstVisibleX = (int)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.Margins":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView24 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "Margins", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMarginCollection");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMarginCollection)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).Margins; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMargin.Placement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Margins_IEditorViewMargin = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMargin");
        xamlMember = new XamlMember(this, "Placement", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMargin)instance).Placement; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.Placement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView25 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "Placement", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditorViewPlacement");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditorViewPlacement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).Placement; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.TextAreaViewportBounds":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView26 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "TextAreaViewportBounds", "Windows.Foundation.Rect");
        xamlMember.Getter = delegate(object instance) { return (global::Windows.Foundation.Rect)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).TextAreaViewportBounds; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.ViewLineFormattingOptions":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView27 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "ViewLineFormattingOptions", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.ITextViewLineFormattingOptions");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.ITextViewLineFormattingOptions)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).ViewLineFormattingOptions; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView.VisibleViewLines":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorView28 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView");
        xamlMember = new XamlMember(this, "VisibleViewLines", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLineCollection");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLineCollection)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorView)instance).VisibleViewLines; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine.IsVirtualLine":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_IEditorViewLine = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine");
        xamlMember = new XamlMember(this, "IsVirtualLine", "Boolean");
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine)instance).IsVirtualLine; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine.NextLine":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_IEditorViewLine1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine");
        xamlMember = new XamlMember(this, "NextLine", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine)instance).NextLine; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine.PreviousLine":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_IEditorViewLine2 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine");
        xamlMember = new XamlMember(this, "PreviousLine", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine)instance).PreviousLine; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine.TabStopLevel":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_IEditorViewLine3 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine");
        xamlMember = new XamlMember(this, "TabStopLevel", "Int32");
        xamlMember.Getter = delegate(object instance) { return (int)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine)instance).TabStopLevel; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine)instance).TabStopLevel = (int)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine.View":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_IEditorViewLine4 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine");
        xamlMember = new XamlMember(this, "View", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorView");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorView)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine)instance).View; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView.CurrentSnapshot":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_TextView = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView");
        xamlMember = new XamlMember(this, "CurrentSnapshot", "QuaneniaSoftware.Text.ITextSnapshot");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.Text.ITextSnapshot)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView)instance).CurrentSnapshot; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView.Properties":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_TextView1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView");
        xamlMember = new XamlMember(this, "Properties", "QuaneniaSoftware.Text.Utility.PropertyDictionary");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.Text.Utility.PropertyDictionary)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView)instance).Properties; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView.SyntaxEditor":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_TextView2 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView");
        xamlMember = new XamlMember(this, "SyntaxEditor", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView)instance).SyntaxEditor; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView.VisualElement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_TextView3 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView");
        xamlMember = new XamlMember(this, "VisualElement", "Windows.UI.Xaml.FrameworkElement");
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.FrameworkElement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView)instance).VisualElement; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView.IsMouseCaptured":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_TextView4 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView");
        xamlMember = new XamlMember(this, "IsMouseCaptured", "Boolean");
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView)instance).IsMouseCaptured; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorViewSelectionGripper.IsForSelectionEnd":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorViewSelectionGripper = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorViewSelectionGripper");
        xamlMember = new XamlMember(this, "IsForSelectionEnd", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorViewSelectionGripper)instance).IsForSelectionEnd; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorViewSelectionGripper)instance).IsForSelectionEnd = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorWordWrapGlyphMargin.Orderings":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorWordWrapGlyphMargin = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorWordWrapGlyphMargin");
        xamlMember = new XamlMember(this, "Orderings", "System.Collections.Generic.IEnumerable`1<QuaneniaSoftware.Text.Utility.Ordering>");
        xamlMember.Getter = delegate(object instance) { return (global::System.Collections.Generic.IEnumerable<global::QuaneniaSoftware.Text.Utility.Ordering>)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorWordWrapGlyphMargin)instance).Orderings; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorWordWrapGlyphMargin.Placement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_EditorWordWrapGlyphMargin1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorWordWrapGlyphMargin");
        xamlMember = new XamlMember(this, "Placement", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorWordWrapGlyphMargin)instance).Placement; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextWordWrapGlyphMarginBase.VisualElement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_TextWordWrapGlyphMarginBase = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextWordWrapGlyphMarginBase");
        xamlMember = new XamlMember(this, "VisualElement", "Windows.UI.Xaml.FrameworkElement");
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.FrameworkElement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextWordWrapGlyphMarginBase)instance).VisualElement; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList.FilterSeparatorStyle":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_IntelliPromptCompletionList = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList");
        xamlMember = new XamlMember(this, "FilterSeparatorStyle", "Windows.UI.Xaml.Style");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Style)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance).FilterSeparatorStyle; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance).FilterSeparatorStyle = (global::Windows.UI.Xaml.Style)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList.FilterTabPanelStyle":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_IntelliPromptCompletionList1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList");
        xamlMember = new XamlMember(this, "FilterTabPanelStyle", "Windows.UI.Xaml.Style");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Style)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance).FilterTabPanelStyle; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance).FilterTabPanelStyle = (global::Windows.UI.Xaml.Style)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList.FilterToggleButtonStyle":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_IntelliPromptCompletionList2 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList");
        xamlMember = new XamlMember(this, "FilterToggleButtonStyle", "Windows.UI.Xaml.Style");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Style)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance).FilterToggleButtonStyle; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance).FilterToggleButtonStyle = (global::Windows.UI.Xaml.Style)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList.ItemListItemContainerStyle":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_IntelliPromptCompletionList3 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList");
        xamlMember = new XamlMember(this, "ItemListItemContainerStyle", "Windows.UI.Xaml.Style");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Style)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance).ItemListItemContainerStyle; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance).ItemListItemContainerStyle = (global::Windows.UI.Xaml.Style)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList.ItemListItemTemplate":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_IntelliPromptCompletionList4 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList");
        xamlMember = new XamlMember(this, "ItemListItemTemplate", "Windows.UI.Xaml.DataTemplate");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.DataTemplate)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance).ItemListItemTemplate; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance).ItemListItemTemplate = (global::Windows.UI.Xaml.DataTemplate)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList.NoItemsTemplate":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_IntelliPromptCompletionList5 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList");
        xamlMember = new XamlMember(this, "NoItemsTemplate", "Windows.UI.Xaml.DataTemplate");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.DataTemplate)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance).NoItemsTemplate; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance).NoItemsTemplate = (global::Windows.UI.Xaml.DataTemplate)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList.FilteredItems":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_IntelliPromptCompletionList6 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList");
        xamlMember = new XamlMember(this, "FilteredItems", "Windows.UI.Xaml.Data.ICollectionView");
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Data.ICollectionView)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance).FilteredItems; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList.FilterElement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_IntelliPromptCompletionList7 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList");
        xamlMember = new XamlMember(this, "FilterElement", "Windows.UI.Xaml.UIElement");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.UIElement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance).FilterElement; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance).FilterElement = (global::Windows.UI.Xaml.UIElement)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList.HorizontalOffset":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_IntelliPromptCompletionList8 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList");
        xamlMember = new XamlMember(this, "HorizontalOffset", "Double");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (double)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance).HorizontalOffset; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance).HorizontalOffset = (double)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList.Session":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_IntelliPromptCompletionList9 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList");
        xamlMember = new XamlMember(this, "Session", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.ICompletionSession");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.ICompletionSession)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance).Session; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList.IsPartialSelection":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_IntelliPromptCompletionList10 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList");
        xamlMember = new XamlMember(this, "IsPartialSelection", "Boolean");
        xamlMember.SetTargetTypeName(@"Windows.UI.Xaml.DependencyObject");
        xamlMember.SetIsDependencyProperty();
        xamlMember.SetIsAttachable();
        xamlMember.Getter = delegate(object instance) { return (bool)global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList.GetIsPartialSelection((global::Windows.UI.Xaml.DependencyObject)instance); };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptParameterInfo.IsSelectionPanelVisible":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_IntelliPromptParameterInfo = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptParameterInfo");
        xamlMember = new XamlMember(this, "IsSelectionPanelVisible", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptParameterInfo)instance).IsSelectionPanelVisible; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptParameterInfo)instance).IsSelectionPanelVisible = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptParameterInfo.Session":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_IntelliPromptParameterInfo1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptParameterInfo");
        xamlMember = new XamlMember(this, "Session", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IParameterInfoSession");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IParameterInfoSession)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptParameterInfo)instance).Session; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptQuickInfo.Session":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_IntelliPromptQuickInfo = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptQuickInfo");
        xamlMember = new XamlMember(this, "Session", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IQuickInfoSession");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IQuickInfoSession)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptQuickInfo)instance).Session; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCodeSnippetSelector.CurrentInputTextHorizontalOffset":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_IntelliPromptCodeSnippetSelector = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCodeSnippetSelector");
        xamlMember = new XamlMember(this, "CurrentInputTextHorizontalOffset", "Double");
        xamlMember.Getter = delegate(object instance) { return (double)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCodeSnippetSelector)instance).CurrentInputTextHorizontalOffset; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCodeSnippetSelector.Session":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_IntelliPromptCodeSnippetSelector1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCodeSnippetSelector");
        xamlMember = new XamlMember(this, "Session", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.ICodeSnippetSelectionSession");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.ICodeSnippetSelectionSession)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCodeSnippetSelector)instance).Session; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector.AreMemberSymbolsSupported":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_NavigableSymbolSelector = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector");
        xamlMember = new XamlMember(this, "AreMemberSymbolsSupported", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance).AreMemberSymbolsSupported; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance).AreMemberSymbolsSupported = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector.AreRootSymbolsSupported":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_NavigableSymbolSelector1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector");
        xamlMember = new XamlMember(this, "AreRootSymbolsSupported", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance).AreRootSymbolsSupported; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance).AreRootSymbolsSupported = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector.IsInSelectedMemberSymbol":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_NavigableSymbolSelector2 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector");
        xamlMember = new XamlMember(this, "IsInSelectedMemberSymbol", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance).IsInSelectedMemberSymbol; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector.IsInSelectedRootSymbol":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_NavigableSymbolSelector3 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector");
        xamlMember = new XamlMember(this, "IsInSelectedRootSymbol", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance).IsInSelectedRootSymbol; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector.MemberSymbols":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_NavigableSymbolSelector4 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector");
        xamlMember = new XamlMember(this, "MemberSymbols", "System.Collections.Generic.IEnumerable`1<QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.INavigableSymbol>");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::System.Collections.Generic.IEnumerable<global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.INavigableSymbol>)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance).MemberSymbols; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector.RootSymbols":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_NavigableSymbolSelector5 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector");
        xamlMember = new XamlMember(this, "RootSymbols", "System.Collections.Generic.IEnumerable`1<QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.INavigableSymbol>");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::System.Collections.Generic.IEnumerable<global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.INavigableSymbol>)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance).RootSymbols; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector.SelectedMemberSymbol":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_NavigableSymbolSelector6 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector");
        xamlMember = new XamlMember(this, "SelectedMemberSymbol", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.INavigableSymbol");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.INavigableSymbol)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance).SelectedMemberSymbol; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance).SelectedMemberSymbol = (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.INavigableSymbol)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector.SelectedRootSymbol":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_NavigableSymbolSelector7 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector");
        xamlMember = new XamlMember(this, "SelectedRootSymbol", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.INavigableSymbol");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.INavigableSymbol)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance).SelectedRootSymbol; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance).SelectedRootSymbol = (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.INavigableSymbol)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector.SyntaxEditor":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_NavigableSymbolSelector8 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector");
        xamlMember = new XamlMember(this, "SyntaxEditor", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance).SyntaxEditor; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance).SyntaxEditor = (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin.DocumentTitle":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_PrinterDocumentTitleMargin = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin");
        xamlMember = new XamlMember(this, "DocumentTitle", "String");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (string)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin)instance).DocumentTitle; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin)instance).DocumentTitle = (string)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin.Orderings":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_PrinterDocumentTitleMargin1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin");
        xamlMember = new XamlMember(this, "Orderings", "System.Collections.Generic.IEnumerable`1<QuaneniaSoftware.Text.Utility.Ordering>");
        xamlMember.Getter = delegate(object instance) { return (global::System.Collections.Generic.IEnumerable<global::QuaneniaSoftware.Text.Utility.Ordering>)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin)instance).Orderings; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin.Placement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_PrinterDocumentTitleMargin2 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin");
        xamlMember = new XamlMember(this, "Placement", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.PrinterViewMarginPlacement");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.PrinterViewMarginPlacement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin)instance).Placement; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin.VisualElement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_PrinterDocumentTitleMargin3 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin");
        xamlMember = new XamlMember(this, "VisualElement", "Windows.UI.Xaml.FrameworkElement");
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.FrameworkElement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin)instance).VisualElement; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterLineNumberMargin.Orderings":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_PrinterLineNumberMargin = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterLineNumberMargin");
        xamlMember = new XamlMember(this, "Orderings", "System.Collections.Generic.IEnumerable`1<QuaneniaSoftware.Text.Utility.Ordering>");
        xamlMember.Getter = delegate(object instance) { return (global::System.Collections.Generic.IEnumerable<global::QuaneniaSoftware.Text.Utility.Ordering>)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterLineNumberMargin)instance).Orderings; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterLineNumberMargin.Placement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_PrinterLineNumberMargin1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterLineNumberMargin");
        xamlMember = new XamlMember(this, "Placement", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.PrinterViewMarginPlacement");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.PrinterViewMarginPlacement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterLineNumberMargin)instance).Placement; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterPageNumberMargin.Orderings":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_PrinterPageNumberMargin = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterPageNumberMargin");
        xamlMember = new XamlMember(this, "Orderings", "System.Collections.Generic.IEnumerable`1<QuaneniaSoftware.Text.Utility.Ordering>");
        xamlMember.Getter = delegate(object instance) { return (global::System.Collections.Generic.IEnumerable<global::QuaneniaSoftware.Text.Utility.Ordering>)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterPageNumberMargin)instance).Orderings; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterPageNumberMargin.Placement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_PrinterPageNumberMargin1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterPageNumberMargin");
        xamlMember = new XamlMember(this, "Placement", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.PrinterViewMarginPlacement");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.PrinterViewMarginPlacement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterPageNumberMargin)instance).Placement; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterPageNumberMargin.VisualElement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_PrinterPageNumberMargin2 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterPageNumberMargin");
        xamlMember = new XamlMember(this, "VisualElement", "Windows.UI.Xaml.FrameworkElement");
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.FrameworkElement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterPageNumberMargin)instance).VisualElement; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterWordWrapGlyphMargin.Orderings":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_PrinterWordWrapGlyphMargin = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterWordWrapGlyphMargin");
        xamlMember = new XamlMember(this, "Orderings", "System.Collections.Generic.IEnumerable`1<QuaneniaSoftware.Text.Utility.Ordering>");
        xamlMember.Getter = delegate(object instance) { return (global::System.Collections.Generic.IEnumerable<global::QuaneniaSoftware.Text.Utility.Ordering>)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterWordWrapGlyphMargin)instance).Orderings; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterWordWrapGlyphMargin.Placement":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_PrinterWordWrapGlyphMargin1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterWordWrapGlyphMargin");
        xamlMember = new XamlMember(this, "Placement", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.PrinterViewMarginPlacement");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.PrinterViewMarginPlacement)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterWordWrapGlyphMargin)instance).Placement; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.ScrollBarTray.Orientation":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_ScrollBarTray = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.ScrollBarTray");
        xamlMember = new XamlMember(this, "Orientation", "Windows.UI.Xaml.Controls.Orientation");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Controls.Orientation)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.ScrollBarTray)instance).Orientation; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.ScrollBarTray)instance).Orientation = (global::Windows.UI.Xaml.Controls.Orientation)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IndicatorMarginBackground":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IndicatorMarginBackground", "Windows.UI.Xaml.Media.Brush");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Media.Brush)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IndicatorMarginBackground; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IndicatorMarginBackground = (global::Windows.UI.Xaml.Media.Brush)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.LineNumberMarginFontSize":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor2 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "LineNumberMarginFontSize", "Double");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (double)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).LineNumberMarginFontSize; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).LineNumberMarginFontSize = (double)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.LineNumberMarginForeground":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor3 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "LineNumberMarginForeground", "Windows.UI.Xaml.Media.Brush");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Media.Brush)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).LineNumberMarginForeground; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).LineNumberMarginForeground = (global::Windows.UI.Xaml.Media.Brush)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.OutliningMarginBackground":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor4 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "OutliningMarginBackground", "Windows.UI.Xaml.Media.Brush");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Media.Brush)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).OutliningMarginBackground; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).OutliningMarginBackground = (global::Windows.UI.Xaml.Media.Brush)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.SelectionMarginBackground":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor5 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "SelectionMarginBackground", "Windows.UI.Xaml.Media.Brush");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Media.Brush)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).SelectionMarginBackground; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).SelectionMarginBackground = (global::Windows.UI.Xaml.Media.Brush)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.VisibleWhitespaceForeground":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor6 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "VisibleWhitespaceForeground", "Windows.UI.Xaml.Media.Brush");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Media.Brush)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).VisibleWhitespaceForeground; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).VisibleWhitespaceForeground = (global::Windows.UI.Xaml.Media.Brush)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.WordWrapGlyphMarginForeground":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor7 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "WordWrapGlyphMarginForeground", "Windows.UI.Xaml.Media.Brush");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Media.Brush)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).WordWrapGlyphMarginForeground; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).WordWrapGlyphMarginForeground = (global::Windows.UI.Xaml.Media.Brush)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.AcceptsTab":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor8 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "AcceptsTab", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).AcceptsTab; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).AcceptsTab = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.AreIndentationGuidesVisible":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor9 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "AreIndentationGuidesVisible", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).AreIndentationGuidesVisible; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).AreIndentationGuidesVisible = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.AreLineModificationMarksVisible":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor10 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "AreLineModificationMarksVisible", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).AreLineModificationMarksVisible; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).AreLineModificationMarksVisible = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.AreSelectionGrippersEnabled":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor11 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "AreSelectionGrippersEnabled", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).AreSelectionGrippersEnabled; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).AreSelectionGrippersEnabled = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.AreWordWrapGlyphsVisible":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor12 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "AreWordWrapGlyphsVisible", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).AreWordWrapGlyphsVisible; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).AreWordWrapGlyphsVisible = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.CanCutCopyBlankLineWhenNoSelection":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor13 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "CanCutCopyBlankLineWhenNoSelection", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).CanCutCopyBlankLineWhenNoSelection; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).CanCutCopyBlankLineWhenNoSelection = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.CanCutCopyDragWithHtml":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor14 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "CanCutCopyDragWithHtml", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).CanCutCopyDragWithHtml; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).CanCutCopyDragWithHtml = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.CanCutCopyDragWithRtf":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor15 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "CanCutCopyDragWithRtf", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).CanCutCopyDragWithRtf; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).CanCutCopyDragWithRtf = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.CanIncrementalSearchTrimUnmatchedFindText":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor16 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "CanIncrementalSearchTrimUnmatchedFindText", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).CanIncrementalSearchTrimUnmatchedFindText; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).CanIncrementalSearchTrimUnmatchedFindText = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.CanMoveCaretOnMouseRightClick":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor17 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "CanMoveCaretOnMouseRightClick", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).CanMoveCaretOnMouseRightClick; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).CanMoveCaretOnMouseRightClick = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.CanMoveCaretToNextLineAtLineEnd":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor18 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "CanMoveCaretToNextLineAtLineEnd", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).CanMoveCaretToNextLineAtLineEnd; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).CanMoveCaretToNextLineAtLineEnd = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.CanMoveCaretToPreviousLineAtLineStart":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor19 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "CanMoveCaretToPreviousLineAtLineStart", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).CanMoveCaretToPreviousLineAtLineStart; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).CanMoveCaretToPreviousLineAtLineStart = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.CanScrollPastDocumentEnd":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor20 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "CanScrollPastDocumentEnd", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).CanScrollPastDocumentEnd; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).CanScrollPastDocumentEnd = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.Caret":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor21 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "Caret", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.ICaret");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.ICaret)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).Caret; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.CharacterWidth":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor22 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "CharacterWidth", "Double");
        xamlMember.Getter = delegate(object instance) { return (double)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).CharacterWidth; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IntelliPrompt":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor23 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IntelliPrompt", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IIntelliPromptManager");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IIntelliPromptManager)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IntelliPrompt; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsAutoCorrectEnabled":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor24 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsAutoCorrectEnabled", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsAutoCorrectEnabled; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsAutoCorrectEnabled = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsCurrentLineHighlightingEnabled":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor25 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsCurrentLineHighlightingEnabled", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsCurrentLineHighlightingEnabled; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsCurrentLineHighlightingEnabled = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsDefaultContextMenuEnabled":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor26 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsDefaultContextMenuEnabled", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsDefaultContextMenuEnabled; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsDefaultContextMenuEnabled = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsDelimiterAutoCompleteEnabled":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor27 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsDelimiterAutoCompleteEnabled", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsDelimiterAutoCompleteEnabled; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsDelimiterAutoCompleteEnabled = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsDelimiterHighlightingEnabled":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor28 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsDelimiterHighlightingEnabled", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsDelimiterHighlightingEnabled; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsDelimiterHighlightingEnabled = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsIncrementalSearchResultHighlightingEnabled":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor29 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsIncrementalSearchResultHighlightingEnabled", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsIncrementalSearchResultHighlightingEnabled; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsIncrementalSearchResultHighlightingEnabled = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsMouseWheelZoomEnabled":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor30 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsMouseWheelZoomEnabled", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsMouseWheelZoomEnabled; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsMouseWheelZoomEnabled = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsMultiLine":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor31 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsMultiLine", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsMultiLine; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsMultiLine = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsOverwriteModeActive":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor32 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsOverwriteModeActive", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsOverwriteModeActive; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsOverwriteModeActive = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsWordWrapEnabled":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor33 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsWordWrapEnabled", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsWordWrapEnabled; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsWordWrapGlyphMarginVisible":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor34 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsWordWrapGlyphMarginVisible", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsWordWrapGlyphMarginVisible; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.MacroRecording":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor35 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "MacroRecording", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IMacroRecording");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IMacroRecording)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).MacroRecording; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.MaxZoomLevel":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor36 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "MaxZoomLevel", "Double");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (double)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).MaxZoomLevel; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).MaxZoomLevel = (double)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.MinZoomLevel":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor37 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "MinZoomLevel", "Double");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (double)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).MinZoomLevel; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).MinZoomLevel = (double)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.PrintSettings":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor38 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "PrintSettings", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IPrintSettings");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IPrintSettings)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).PrintSettings; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).PrintSettings = (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IPrintSettings)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.ScrollToCaretOnSelectAll":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor39 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "ScrollToCaretOnSelectAll", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).ScrollToCaretOnSelectAll; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).ScrollToCaretOnSelectAll = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.SelectionCollapsesOnCopy":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor40 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "SelectionCollapsesOnCopy", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).SelectionCollapsesOnCopy; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).SelectionCollapsesOnCopy = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.SelectionCollapsesToAnchor":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor41 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "SelectionCollapsesToAnchor", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).SelectionCollapsesToAnchor; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).SelectionCollapsesToAnchor = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.SelectionModesAllowed":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor42 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "SelectionModesAllowed", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SelectionModes");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SelectionModes)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).SelectionModesAllowed; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).SelectionModesAllowed = (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SelectionModes)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.WordWrapMode":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor43 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "WordWrapMode", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.WordWrapMode");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.WordWrapMode)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).WordWrapMode; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).WordWrapMode = (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.WordWrapMode)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.ZoomAnimationDuration":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor44 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "ZoomAnimationDuration", "Windows.UI.Xaml.Duration");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Duration)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).ZoomAnimationDuration; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).ZoomAnimationDuration = (global::Windows.UI.Xaml.Duration)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.ZoomLevel":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor45 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "ZoomLevel", "Double");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (double)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).ZoomLevel; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).ZoomLevel = (double)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.ZoomLevelAnimated":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor46 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "ZoomLevelAnimated", "Double");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (double)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).ZoomLevelAnimated; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).ZoomLevelAnimated = (double)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsDocumentReadOnly":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor47 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsDocumentReadOnly", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsDocumentReadOnly; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsTextDataBindingEnabled":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor48 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsTextDataBindingEnabled", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsTextDataBindingEnabled; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsTextDataBindingEnabled = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.Text":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor49 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "Text", "String");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (string)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).Text; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).Text = (string)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsSoftKeyboardEnabled":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor50 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsSoftKeyboardEnabled", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsSoftKeyboardEnabled; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsSoftKeyboardEnabled = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.ActiveView":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor51 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "ActiveView", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorView");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorView)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).ActiveView; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.CaretBrush":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor52 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "CaretBrush", "Windows.UI.Xaml.Media.Brush");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Media.Brush)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).CaretBrush; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).CaretBrush = (global::Windows.UI.Xaml.Media.Brush)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.HighlightingStyleRegistry":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor53 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "HighlightingStyleRegistry", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.IHighlightingStyleRegistry");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.IHighlightingStyleRegistry)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).HighlightingStyleRegistry; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).HighlightingStyleRegistry = (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.IHighlightingStyleRegistry)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.HorizontalScrollBarVisibility":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor54 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "HorizontalScrollBarVisibility", "Windows.UI.Xaml.Controls.ScrollBarVisibility");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Controls.ScrollBarVisibility)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).HorizontalScrollBarVisibility; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).HorizontalScrollBarVisibility = (global::Windows.UI.Xaml.Controls.ScrollBarVisibility)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsCollapsibleRegionHighlightingEnabled":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor55 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsCollapsibleRegionHighlightingEnabled", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsCollapsibleRegionHighlightingEnabled; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsCollapsibleRegionHighlightingEnabled = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsIndicatorMarginVisible":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor56 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsIndicatorMarginVisible", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsIndicatorMarginVisible; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsIndicatorMarginVisible = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsLineNumberMarginVisible":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor57 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsLineNumberMarginVisible", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsLineNumberMarginVisible; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsLineNumberMarginVisible = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsOutliningMarginVisible":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor58 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsOutliningMarginVisible", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsOutliningMarginVisible; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsOutliningMarginVisible = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsPointerOver":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor59 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsPointerOver", "Boolean");
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsPointerOver; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsPointerOver = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsSelectionMarginVisible":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor60 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsSelectionMarginVisible", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsSelectionMarginVisible; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsSelectionMarginVisible = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsViewLineMeasureEnabled":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor61 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsViewLineMeasureEnabled", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsViewLineMeasureEnabled; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsViewLineMeasureEnabled = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.IsWhitespaceVisible":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor62 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "IsWhitespaceVisible", "Boolean");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsWhitespaceVisible; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).IsWhitespaceVisible = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.LineNumberMarginBackground":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor63 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "LineNumberMarginBackground", "Windows.UI.Xaml.Media.Brush");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Media.Brush)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).LineNumberMarginBackground; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).LineNumberMarginBackground = (global::Windows.UI.Xaml.Media.Brush)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.LineNumberMarginFontFamily":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor64 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "LineNumberMarginFontFamily", "Windows.UI.Xaml.Media.FontFamily");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Media.FontFamily)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).LineNumberMarginFontFamily; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).LineNumberMarginFontFamily = (global::Windows.UI.Xaml.Media.FontFamily)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.ScrollBarTrayBottomTemplate":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor65 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "ScrollBarTrayBottomTemplate", "Windows.UI.Xaml.DataTemplate");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.DataTemplate)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).ScrollBarTrayBottomTemplate; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).ScrollBarTrayBottomTemplate = (global::Windows.UI.Xaml.DataTemplate)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.ScrollBarTrayLeftTemplate":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor66 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "ScrollBarTrayLeftTemplate", "Windows.UI.Xaml.DataTemplate");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.DataTemplate)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).ScrollBarTrayLeftTemplate; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).ScrollBarTrayLeftTemplate = (global::Windows.UI.Xaml.DataTemplate)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.ScrollBarTrayRightTemplate":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor67 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "ScrollBarTrayRightTemplate", "Windows.UI.Xaml.DataTemplate");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.DataTemplate)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).ScrollBarTrayRightTemplate; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).ScrollBarTrayRightTemplate = (global::Windows.UI.Xaml.DataTemplate)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.ScrollBarTrayTopTemplate":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor68 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "ScrollBarTrayTopTemplate", "Windows.UI.Xaml.DataTemplate");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.DataTemplate)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).ScrollBarTrayTopTemplate; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).ScrollBarTrayTopTemplate = (global::Windows.UI.Xaml.DataTemplate)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.SelectionBackgroundActive":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor69 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "SelectionBackgroundActive", "Windows.UI.Xaml.Media.Brush");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Media.Brush)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).SelectionBackgroundActive; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).SelectionBackgroundActive = (global::Windows.UI.Xaml.Media.Brush)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.SelectionBackgroundInactive":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor70 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "SelectionBackgroundInactive", "Windows.UI.Xaml.Media.Brush");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Media.Brush)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).SelectionBackgroundInactive; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).SelectionBackgroundInactive = (global::Windows.UI.Xaml.Media.Brush)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.VerticalScrollBarVisibility":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor71 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "VerticalScrollBarVisibility", "Windows.UI.Xaml.Controls.ScrollBarVisibility");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Controls.ScrollBarVisibility)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).VerticalScrollBarVisibility; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).VerticalScrollBarVisibility = (global::Windows.UI.Xaml.Controls.ScrollBarVisibility)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.ViewMarginFactories":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor72 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "ViewMarginFactories", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMarginFactoryCollection");
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMarginFactoryCollection)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).ViewMarginFactories; };
        xamlMember.SetIsReadOnly();
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor.WordWrapGlyphMarginBackground":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_SyntaxEditor73 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor");
        xamlMember = new XamlMember(this, "WordWrapGlyphMarginBackground", "Windows.UI.Xaml.Media.Brush");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::Windows.UI.Xaml.Media.Brush)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).WordWrapGlyphMarginBackground; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance).WordWrapGlyphMarginBackground = (global::Windows.UI.Xaml.Media.Brush)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter.Multiplier":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Data_ThicknessConverter = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter");
        xamlMember = new XamlMember(this, "Multiplier", "Double");
        xamlMember.Getter = delegate(object instance) { return (double)((global::QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter)instance).Multiplier; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter)instance).Multiplier = (double)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter.AllowNegative":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Data_ThicknessConverter1 = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter");
        xamlMember = new XamlMember(this, "AllowNegative", "Boolean");
        xamlMember.Getter = delegate(object instance) { return (bool)((global::QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter)instance).AllowNegative; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter)instance).AllowNegative = (bool)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.ContentProviderPresenter.ContentProvider":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_ContentProviderPresenter = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.ContentProviderPresenter");
        xamlMember = new XamlMember(this, "ContentProvider", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IContentProvider");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IContentProvider)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.ContentProviderPresenter)instance).ContentProvider; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.ContentProviderPresenter)instance).ContentProvider = (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IContentProvider)value; };
        break;
      case @"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelectorPanel.SplitSize":
        XamlUserType xutQuaneniaSoftware_UI_Xaml_Controls_SyntaxEditor_Primitives_NavigableSymbolSelectorPanel = (XamlUserType)this.GetXamlTypeByName(@"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelectorPanel");
        xamlMember = new XamlMember(this, "SplitSize", "Double");
        xamlMember.SetIsDependencyProperty();
        xamlMember.Getter = delegate(object instance) { return (double)((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelectorPanel)instance).SplitSize; };
        xamlMember.Setter = delegate(object instance, object value) { ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelectorPanel)instance).SplitSize = (double)value; };
        break;
      }
      return xamlMember;
    }
#endregion IXamlMetadataProvider
  }
}
