/*
 * Converts untyped property access on the syntax editor's controls into typed member reads and
 * writes, with one private method per property. Each getter casts its object argument to the
 * declaring class or interface and returns the property value as object, so bool, int and double
 * results come back boxed. Each setter casts the instance the same way, then casts the object
 * value to the property's declared type before assigning it. Methods that share a number and
 * member name form a read/write pair for one property; none of them keep any state, so no call
 * order is required. Nothing here checks arguments, so bad input shows up as a cast or
 * null-reference exception.
 */
namespace QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        /// <summary>
        /// Unboxing needs an exact boxed Int32. A boxed 4 is assigned as 4, but a boxed 4L or 4.0
        /// throws InvalidCastException because unboxing does not convert between numeric types. A
        /// null Value throws NullReferenceException instead of assigning 0.
        /// </summary>
        private void set_63_IEditorViewLine_TabStopLevel(object instance, object Value){
            // The cast targets the interface, not a class, so any type that implements
            // IEditorViewLine is accepted; an object that does not implement it throws
            // InvalidCastException before the property is touched.
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine)instance);
            typedInstance.TabStopLevel = (global::System.Int32)Value;
        }

        /// <summary>
        /// The View value is handed back typed only as object. If instance is null, the reference
        /// cast still succeeds and the property read then throws NullReferenceException.
        /// </summary>
        private object get_64_IEditorViewLine_View(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine)instance);
            return typedInstance.View;
        }

        /// <summary>
        /// Each TextView getter from here to IsMouseCaptured reads the property at the moment of
        /// the call and caches nothing, so a caller sees later changes only by calling again.
        /// </summary>
        private object get_65_TextView_CurrentSnapshot(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView)instance);
            return typedInstance.CurrentSnapshot;
        }

        /// <summary>
        /// Properties is returned as a plain object; the caller must already know its declared type
        /// to cast it back and use it.
        /// </summary>
        private object get_66_TextView_Properties(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView)instance);
            return typedInstance.Properties;
        }

        /// <summary>
        /// The instance must be a TextView or a class derived from it; an IEditorViewLine that is
        /// not a TextView throws InvalidCastException here.
        /// </summary>
        private object get_67_TextView_SyntaxEditor(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView)instance);
            return typedInstance.SyntaxEditor;
        }

        private object get_68_TextView_VisualElement(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView)instance);
            return typedInstance.VisualElement;
        }

        /// <summary>
        /// The bool result comes back boxed, so callers should unbox it with (bool)result rather
        /// than compare object references, because two boxed true values are different objects.
        /// </summary>
        private object get_69_TextView_IsMouseCaptured(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextView)instance);
            return typedInstance.IsMouseCaptured;
        }

        /// <summary>
        /// This getter and the setter below with the same number read and write the same bool
        /// property on one EditorViewSelectionGripper.
        /// </summary>
        private object get_70_EditorViewSelectionGripper_IsForSelectionEnd(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorViewSelectionGripper)instance);
            return typedInstance.IsForSelectionEnd;
        }
        /// <summary>
        /// Value must be a boxed bool. A null Value throws NullReferenceException during unboxing
        /// rather than being treated as false, and a boxed int such as 1 throws
        /// InvalidCastException.
        /// </summary>
        private void set_70_EditorViewSelectionGripper_IsForSelectionEnd(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorViewSelectionGripper)instance);
            typedInstance.IsForSelectionEnd = (global::System.Boolean)Value;
        }

        /// <summary>
        /// Orderings and Placement are read through the concrete EditorWordWrapGlyphMargin type, so
        /// an instance of another margin class is rejected with InvalidCastException even if it has
        /// members with the same names.
        /// </summary>
        private object get_71_EditorWordWrapGlyphMargin_Orderings(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorWordWrapGlyphMargin)instance);
            return typedInstance.Orderings;
        }

        private object get_72_EditorWordWrapGlyphMargin_Placement(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorWordWrapGlyphMargin)instance);
            return typedInstance.Placement;
        }

        /// <summary>
        /// Unlike the two getters above, this one casts to TextWordWrapGlyphMarginBase. It
        /// therefore accepts any object that converts to that type, not only one specific margin
        /// class.
        /// </summary>
        private object get_73_TextWordWrapGlyphMarginBase_VisualElement(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.TextWordWrapGlyphMarginBase)instance);
            return typedInstance.VisualElement;
        }

        /// <summary>
        /// The completion-list getters and setters from here to HorizontalOffset all cast to
        /// IntelliPromptCompletionList, so each pair reads and writes the same instance member.
        /// </summary>
        private object get_74_IntelliPromptCompletionList_FilterSeparatorStyle(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance);
            return typedInstance.FilterSeparatorStyle;
        }
        /// <summary>
        /// Style is a reference type, so a null Value passes the cast and is assigned as null. Only
        /// a non-null object of another type throws InvalidCastException.
        /// </summary>
        private void set_74_IntelliPromptCompletionList_FilterSeparatorStyle(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance);
            typedInstance.FilterSeparatorStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        private object get_75_IntelliPromptCompletionList_FilterTabPanelStyle(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance);
            return typedInstance.FilterTabPanelStyle;
        }
        /// <summary>
        /// This setter follows the same rule as the separator style: a null Value is assigned as
        /// is, while a DataTemplate or other non-Style object throws InvalidCastException.
        /// </summary>
        private void set_75_IntelliPromptCompletionList_FilterTabPanelStyle(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance);
            typedInstance.FilterTabPanelStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        private object get_76_IntelliPromptCompletionList_FilterToggleButtonStyle(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance);
            return typedInstance.FilterToggleButtonStyle;
        }
        /// <summary>
        /// The Value is cast to Style, not to a specific target-type style. Whether the style's
        /// target type fits the toggle buttons is not checked at this point.
        /// </summary>
        private void set_76_IntelliPromptCompletionList_FilterToggleButtonStyle(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance);
            typedInstance.FilterToggleButtonStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        private object get_77_IntelliPromptCompletionList_ItemListItemContainerStyle(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance);
            return typedInstance.ItemListItemContainerStyle;
        }
        /// <summary>
        /// A Style instance or null is accepted. Any value is assigned directly, with no merge with
        /// a style that was already set.
        /// </summary>
        private void set_77_IntelliPromptCompletionList_ItemListItemContainerStyle(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance);
            typedInstance.ItemListItemContainerStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        private object get_78_IntelliPromptCompletionList_ItemListItemTemplate(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance);
            return typedInstance.ItemListItemTemplate;
        }
        /// <summary>
        /// Value must be a DataTemplate or null. A Style passed here throws InvalidCastException,
        /// even though both are XAML resource types.
        /// </summary>
        private void set_78_IntelliPromptCompletionList_ItemListItemTemplate(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance);
            typedInstance.ItemListItemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_79_IntelliPromptCompletionList_NoItemsTemplate(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance);
            return typedInstance.NoItemsTemplate;
        }
        /// <summary>
        /// The same DataTemplate rule applies as for the item template: null assigns null, and any
        /// other type throws before the assignment.
        /// </summary>
        private void set_79_IntelliPromptCompletionList_NoItemsTemplate(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance);
            typedInstance.NoItemsTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        /// <summary>
        /// FilteredItems is returned as whatever the property yields, typed only as object; callers
        /// cast it to the collection type they expect.
        /// </summary>
        private object get_80_IntelliPromptCompletionList_FilteredItems(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance);
            return typedInstance.FilteredItems;
        }

        private object get_81_IntelliPromptCompletionList_FilterElement(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance);
            return typedInstance.FilterElement;
        }
        /// <summary>
        /// Any UIElement subclass passes this reference cast, so for example a Grid or a TextBox
        /// instance can be assigned. A non-UIElement object throws InvalidCastException.
        /// </summary>
        private void set_81_IntelliPromptCompletionList_FilterElement(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance);
            typedInstance.FilterElement = (global::Windows.UI.Xaml.UIElement)Value;
        }

        private object get_82_IntelliPromptCompletionList_HorizontalOffset(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance);
            return typedInstance.HorizontalOffset;
        }
        /// <summary>
        /// Unboxing requires a boxed Double. A boxed int such as 10 throws InvalidCastException, so
        /// callers must pass 10.0 or convert the value to double first. No range check happens
        /// here.
        /// </summary>
        private void set_82_IntelliPromptCompletionList_HorizontalOffset(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance);
            typedInstance.HorizontalOffset = (global::System.Double)Value;
        }

        /// <summary>
        /// The Session value is read as is and returned as object. A null session, if the property
        /// yields one, is passed straight through.
        /// </summary>
        private object get_83_IntelliPromptCompletionList_Session(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList)instance);
            return typedInstance.Session;
        }

        /// <summary>
        /// Unlike the other getters, this one reads through the static GetIsPartialSelection
        /// method, which takes a DependencyObject. Any DependencyObject is accepted, not only an
        /// IntelliPromptCompletionList, and an object that is not a DependencyObject throws
        /// InvalidCastException.
        /// </summary>
        private object get_84_IntelliPromptCompletionList_IsPartialSelection(object instance)
        {
            return global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCompletionList.GetIsPartialSelection((global::Windows.UI.Xaml.DependencyObject)instance);
        }

        /// <summary>
        /// The result is a boxed bool, and this getter and the setter below work on the same
        /// IntelliPromptParameterInfo instance.
        /// </summary>
        private object get_85_IntelliPromptParameterInfo_IsSelectionPanelVisible(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptParameterInfo)instance);
            return typedInstance.IsSelectionPanelVisible;
        }
        /// <summary>
        /// Value must be a boxed bool. A null Value throws NullReferenceException while unboxing,
        /// and the string "true" throws InvalidCastException because no parsing is done.
        /// </summary>
        private void set_85_IntelliPromptParameterInfo_IsSelectionPanelVisible(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptParameterInfo)instance);
            typedInstance.IsSelectionPanelVisible = (global::System.Boolean)Value;
        }

        /// <summary>
        /// The Session getters for parameter info, quick info and the snippet selector each cast to
        /// their own class. Passing a completion list to this getter therefore throws
        /// InvalidCastException, even though that class also has a Session.
        /// </summary>
        private object get_86_IntelliPromptParameterInfo_Session(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptParameterInfo)instance);
            return typedInstance.Session;
        }

        private object get_87_IntelliPromptQuickInfo_Session(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptQuickInfo)instance);
            return typedInstance.Session;
        }

        /// <summary>
        /// The result is typed as object whatever the property's declared type is, so a caller must
        /// know that type in order to unbox it.
        /// </summary>
        private object get_88_IntelliPromptCodeSnippetSelector_CurrentInputTextHorizontalOffset(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCodeSnippetSelector)instance);
            return typedInstance.CurrentInputTextHorizontalOffset;
        }

        private object get_89_IntelliPromptCodeSnippetSelector_Session(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.IntelliPromptCodeSnippetSelector)instance);
            return typedInstance.Session;
        }

        /// <summary>
        /// The NavigableSymbolSelector members from here to SyntaxEditor all use the same concrete
        /// cast, so any other control type passed as instance throws InvalidCastException.
        /// </summary>
        private object get_90_NavigableSymbolSelector_AreMemberSymbolsSupported(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance);
            return typedInstance.AreMemberSymbolsSupported;
        }
        /// <summary>
        /// Value must be a boxed bool; null or a boxed integer such as 0 is rejected by the
        /// unboxing cast.
        /// </summary>
        private void set_90_NavigableSymbolSelector_AreMemberSymbolsSupported(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance);
            typedInstance.AreMemberSymbolsSupported = (global::System.Boolean)Value;
        }

        private object get_91_NavigableSymbolSelector_AreRootSymbolsSupported(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance);
            return typedInstance.AreRootSymbolsSupported;
        }
        /// <summary>
        /// The root-symbol flag follows the same unboxing rule as the member-symbol flag above:
        /// only a boxed Boolean is accepted.
        /// </summary>
        private void set_91_NavigableSymbolSelector_AreRootSymbolsSupported(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance);
            typedInstance.AreRootSymbolsSupported = (global::System.Boolean)Value;
        }

        /// <summary>
        /// Both IsInSelected getters return a boxed bool that is read fresh on every call.
        /// </summary>
        private object get_92_NavigableSymbolSelector_IsInSelectedMemberSymbol(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance);
            return typedInstance.IsInSelectedMemberSymbol;
        }

        private object get_93_NavigableSymbolSelector_IsInSelectedRootSymbol(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance);
            return typedInstance.IsInSelectedRootSymbol;
        }

        /// <summary>
        /// MemberSymbols and RootSymbols come back as plain objects; the caller casts them to the
        /// collection type it expects.
        /// </summary>
        private object get_94_NavigableSymbolSelector_MemberSymbols(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance);
            return typedInstance.MemberSymbols;
        }

        private object get_95_NavigableSymbolSelector_RootSymbols(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance);
            return typedInstance.RootSymbols;
        }

        private object get_96_NavigableSymbolSelector_SelectedMemberSymbol(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance);
            return typedInstance.SelectedMemberSymbol;
        }
        /// <summary>
        /// Value must implement INavigableSymbol or be null. Because the cast is to the interface,
        /// any class that implements it is accepted.
        /// </summary>
        private void set_96_NavigableSymbolSelector_SelectedMemberSymbol(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance);
            typedInstance.SelectedMemberSymbol = (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.INavigableSymbol)Value;
        }

        private object get_97_NavigableSymbolSelector_SelectedRootSymbol(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance);
            return typedInstance.SelectedRootSymbol;
        }
        /// <summary>
        /// The same interface rule as the member setter applies: a null Value passes the cast, and
        /// an object that does not implement INavigableSymbol throws InvalidCastException.
        /// </summary>
        private void set_97_NavigableSymbolSelector_SelectedRootSymbol(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance);
            typedInstance.SelectedRootSymbol = (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.INavigableSymbol)Value;
        }

        private object get_98_NavigableSymbolSelector_SyntaxEditor(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance);
            return typedInstance.SyntaxEditor;
        }
        /// <summary>
        /// Value must be a SyntaxEditor, a class derived from it, or null. A TextView or other
        /// control throws InvalidCastException.
        /// </summary>
        private void set_98_NavigableSymbolSelector_SyntaxEditor(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector)instance);
            typedInstance.SyntaxEditor = (global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)Value;
        }

        private object get_99_PrinterDocumentTitleMargin_DocumentTitle(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin)instance);
            return typedInstance.DocumentTitle;
        }
        /// <summary>
        /// A null Value is assigned as null. A non-string value such as a boxed int throws
        /// InvalidCastException, because the cast does not call ToString.
        /// </summary>
        private void set_99_PrinterDocumentTitleMargin_DocumentTitle(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin)instance);
            typedInstance.DocumentTitle = (global::System.String)Value;
        }

        /// <summary>
        /// Each printer margin's Orderings, Placement and VisualElement getters cast to that
        /// margin's own class, so an instance of one printer margin is rejected by another margin's
        /// getter.
        /// </summary>
        private object get_100_PrinterDocumentTitleMargin_Orderings(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin)instance);
            return typedInstance.Orderings;
        }

        private object get_101_PrinterDocumentTitleMargin_Placement(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin)instance);
            return typedInstance.Placement;
        }

        private object get_102_PrinterDocumentTitleMargin_VisualElement(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterDocumentTitleMargin)instance);
            return typedInstance.VisualElement;
        }

        /// <summary>
        /// The line-number margin has only the Orderings and Placement getters in this group, and
        /// both cast to PrinterLineNumberMargin.
        /// </summary>
        private object get_103_PrinterLineNumberMargin_Orderings(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterLineNumberMargin)instance);
            return typedInstance.Orderings;
        }

        private object get_104_PrinterLineNumberMargin_Placement(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterLineNumberMargin)instance);
            return typedInstance.Placement;
        }

        /// <summary>
        /// The page-number margin getters work the same way as the title-margin getters above, but
        /// cast to PrinterPageNumberMargin.
        /// </summary>
        private object get_105_PrinterPageNumberMargin_Orderings(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterPageNumberMargin)instance);
            return typedInstance.Orderings;
        }

        private object get_106_PrinterPageNumberMargin_Placement(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterPageNumberMargin)instance);
            return typedInstance.Placement;
        }

        private object get_107_PrinterPageNumberMargin_VisualElement(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterPageNumberMargin)instance);
            return typedInstance.VisualElement;
        }

        /// <summary>
        /// These getters cast to PrinterWordWrapGlyphMargin. That cast is separate from the
        /// TextWordWrapGlyphMarginBase cast used by the editor's word-wrap margin getter earlier in
        /// this class.
        /// </summary>
        private object get_108_PrinterWordWrapGlyphMargin_Orderings(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterWordWrapGlyphMargin)instance);
            return typedInstance.Orderings;
        }

        private object get_109_PrinterWordWrapGlyphMargin_Placement(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.PrinterWordWrapGlyphMargin)instance);
            return typedInstance.Placement;
        }

        private object get_110_ScrollBarTray_Orientation(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.ScrollBarTray)instance);
            return typedInstance.Orientation;
        }
        /// <summary>
        /// Value must be a boxed Orientation. A boxed value of the enum's underlying integer type
        /// also unboxes, but a string such as "Vertical" throws InvalidCastException because no
        /// parsing is done.
        /// </summary>
        private void set_110_ScrollBarTray_Orientation(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.ScrollBarTray)instance);
            typedInstance.Orientation = (global::Windows.UI.Xaml.Controls.Orientation)Value;
        }

        /// <summary>
        /// The SyntaxEditor pairs from here to the end cast to the SyntaxEditor class itself, so
        /// passing a TextView or a margin throws InvalidCastException.
        /// </summary>
        private object get_111_SyntaxEditor_IndicatorMarginBackground(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance);
            return typedInstance.IndicatorMarginBackground;
        }
        /// <summary>
        /// Any Brush subclass, such as SolidColorBrush, passes the cast. A null Value is assigned
        /// as null, and a Color value throws InvalidCastException because it is not a Brush.
        /// </summary>
        private void set_111_SyntaxEditor_IndicatorMarginBackground(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance);
            typedInstance.IndicatorMarginBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        private object get_112_SyntaxEditor_LineNumberMarginFontSize(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance);
            return typedInstance.LineNumberMarginFontSize;
        }
        /// <summary>
        /// Nothing checks the range here, so 0 or a negative size reaches the property unchanged. A
        /// boxed float such as 12f throws InvalidCastException because unboxing needs an exact
        /// Double.
        /// </summary>
        private void set_112_SyntaxEditor_LineNumberMarginFontSize(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance);
            typedInstance.LineNumberMarginFontSize = (global::System.Double)Value;
        }

        private object get_113_SyntaxEditor_LineNumberMarginForeground(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance);
            return typedInstance.LineNumberMarginForeground;
        }
        /// <summary>
        /// The line-number foreground setter follows the same Brush rule as the indicator
        /// background: subclasses are accepted and null is assigned as is.
        /// </summary>
        private void set_113_SyntaxEditor_LineNumberMarginForeground(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance);
            typedInstance.LineNumberMarginForeground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        private object get_114_SyntaxEditor_OutliningMarginBackground(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance);
            return typedInstance.OutliningMarginBackground;
        }
        /// <summary>
        /// The outlining margin background takes a Brush or null; any other object is rejected
        /// before the assignment.
        /// </summary>
        private void set_114_SyntaxEditor_OutliningMarginBackground(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance);
            typedInstance.OutliningMarginBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        private object get_115_SyntaxEditor_SelectionMarginBackground(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance);
            return typedInstance.SelectionMarginBackground;
        }
        private void set_115_SyntaxEditor_SelectionMarginBackground(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance);
            typedInstance.SelectionMarginBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        private object get_116_SyntaxEditor_VisibleWhitespaceForeground(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance);
            return typedInstance.VisibleWhitespaceForeground;
        }
        /// <summary>
        /// The whitespace foreground setter uses the same reference cast to Brush, so a null Value
        /// is assigned and a non-Brush object throws.
        /// </summary>
        private void set_116_SyntaxEditor_VisibleWhitespaceForeground(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance);
            typedInstance.VisibleWhitespaceForeground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        private object get_117_SyntaxEditor_WordWrapGlyphMarginForeground(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance);
            return typedInstance.WordWrapGlyphMarginForeground;
        }
        /// <summary>
        /// The word-wrap glyph foreground is assigned the same way as the other margin brushes
        /// above.
        /// </summary>
        private void set_117_SyntaxEditor_WordWrapGlyphMarginForeground(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance);
            typedInstance.WordWrapGlyphMarginForeground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        private object get_118_SyntaxEditor_AcceptsTab(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance);
            return typedInstance.AcceptsTab;
        }
        /// <summary>
        /// Value must be a boxed bool. Unboxing a null Value throws NullReferenceException, so it
        /// is never read as false.
        /// </summary>
        private void set_118_SyntaxEditor_AcceptsTab(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance);
            typedInstance.AcceptsTab = (global::System.Boolean)Value;
        }

        private object get_119_SyntaxEditor_AreIndentationGuidesVisible(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance);
            return typedInstance.AreIndentationGuidesVisible;
        }
        /// <summary>
        /// The same bool unboxing rule applies as for AcceptsTab: only a boxed Boolean is accepted.
        /// </summary>
        private void set_119_SyntaxEditor_AreIndentationGuidesVisible(object instance, object Value){
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance);
            typedInstance.AreIndentationGuidesVisible = (global::System.Boolean)Value;
        }

        /// <summary>
        /// The result comes back as a boxed bool read from the SyntaxEditor instance at the time of
        /// the call.
        /// </summary>
        private object get_120_SyntaxEditor_AreLineModificationMarksVisible(object instance) {
            var typedInstance = ((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor)instance);
            return typedInstance.AreLineModificationMarksVisible;
        }
    }
}
