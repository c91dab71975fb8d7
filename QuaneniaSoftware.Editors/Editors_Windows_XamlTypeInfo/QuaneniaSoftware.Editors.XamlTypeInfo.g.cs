namespace QuaneniaSoftware.Editors_Windows_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
            private void set_137_RadialSlider_ThumbArrowAngle(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider that = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
                that.ThumbArrowAngle = (global::System.Double)Value;
            }
            private object get_138_RadialSlider_ThumbBackground(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider that = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
                return that.ThumbBackground;
            }
            private void set_138_RadialSlider_ThumbBackground(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider that = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
                that.ThumbBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
            }
            private object get_139_RadialSlider_ThumbPressedBackground(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider that = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
                return that.ThumbPressedBackground;
            }
            private void set_139_RadialSlider_ThumbPressedBackground(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider that = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
                that.ThumbPressedBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
            }
            private object get_140_RadialSlider_ThumbStyle(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider that = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
                return that.ThumbStyle;
            }
            private void set_140_RadialSlider_ThumbStyle(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider that = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
                that.ThumbStyle = (global::Windows.UI.Xaml.Style)Value;
            }
            private object get_141_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                return that.IsArrowKeyPartNavigationEnabled;
            }
            private void set_141_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                that.IsArrowKeyPartNavigationEnabled = (global::System.Boolean)Value;
            }
            private object get_142_PartEditBoxBase_PopupBackground(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                return that.PopupBackground;
            }
            private void set_142_PartEditBoxBase_PopupBackground(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                that.PopupBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
            }
            private object get_143_PartEditBoxBase_PopupBorderBrush(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                return that.PopupBorderBrush;
            }
            private void set_143_PartEditBoxBase_PopupBorderBrush(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                that.PopupBorderBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
            }
            private object get_144_EnumEditBox_EnumSortComparer(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox)instance;
                return that.EnumSortComparer;
            }
            private void set_144_EnumEditBox_EnumSortComparer(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox)instance;
                that.EnumSortComparer = (global::System.Collections.Generic.IComparer<global::System.Enum>)Value;
            }
            private object get_145_EnumEditBox_EnumType(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox)instance;
                return that.EnumType;
            }
            private void set_145_EnumEditBox_EnumType(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox)instance;
                that.EnumType = (global::System.Type)Value;
            }
            private object get_146_EnumEditBox_UseDisplayAttributes(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox)instance;
                return that.UseDisplayAttributes;
            }
            private void set_146_EnumEditBox_UseDisplayAttributes(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox)instance;
                that.UseDisplayAttributes = (global::System.Boolean)Value;
            }
            private object get_147_PartEditBoxBase_ActivePartIndex(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                return that.ActivePartIndex;
            }
            private object get_148_PartEditBoxBase_HasClearButton(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                return that.HasClearButton;
            }
            private void set_148_PartEditBoxBase_HasClearButton(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                that.HasClearButton = (global::System.Boolean)Value;
            }
            private object get_149_PartEditBoxBase_HasPopup(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                return that.HasPopup;
            }
            private void set_149_PartEditBoxBase_HasPopup(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                that.HasPopup = (global::System.Boolean)Value;
            }
            private object get_150_PartEditBoxBase_Header(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                return that.Header;
            }
            private void set_150_PartEditBoxBase_Header(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                that.Header = (global::System.Object)Value;
            }
            private object get_151_PartEditBoxBase_HeaderTemplate(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                return that.HeaderTemplate;
            }
            private void set_151_PartEditBoxBase_HeaderTemplate(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
            }
            private object get_152_PartEditBoxBase_InputScopeNameValue(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                return that.InputScopeNameValue;
            }
            private void set_152_PartEditBoxBase_InputScopeNameValue(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                that.InputScopeNameValue = (global::Windows.UI.Xaml.Input.InputScopeNameValue)Value;
            }
            private object get_153_PartEditBoxBase_IntermediateValue(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                return that.IntermediateValue;
            }
            private object get_154_PartEditBoxBase_IsEditable(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                return that.IsEditable;
            }
            private void set_154_PartEditBoxBase_IsEditable(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                that.IsEditable = (global::System.Boolean)Value;
            }
            private object get_155_PartEditBoxBase_IsNullAllowed(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                return that.IsNullAllowed;
            }
            private void set_155_PartEditBoxBase_IsNullAllowed(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                that.IsNullAllowed = (global::System.Boolean)Value;
            }
            private object get_156_PartEditBoxBase_IsReadOnly(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                return that.IsReadOnly;
            }
            private void set_156_PartEditBoxBase_IsReadOnly(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                that.IsReadOnly = (global::System.Boolean)Value;
            }
            private object get_157_PartEditBoxBase_Parts(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                return that.Parts;
            }
            private object get_158_PartEditBoxBase_PlaceholderText(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                return that.PlaceholderText;
            }
            private void set_158_PartEditBoxBase_PlaceholderText(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                that.PlaceholderText = (global::System.String)Value;
            }
            private object get_159_PartEditBoxBase_PopupPickerStyle(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                return that.PopupPickerStyle;
            }
            private void set_159_PartEditBoxBase_PopupPickerStyle(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                that.PopupPickerStyle = (global::Windows.UI.Xaml.Style)Value;
            }
            private object get_160_PartEditBoxBase_Value(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                return that.Value;
            }
            private void set_160_PartEditBoxBase_Value(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Object>)instance;
                that.Value = (global::System.Object)Value;
            }
            private object get_161_EnumListBox_EnumType(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox)instance;
                return that.EnumType;
            }
            private void set_161_EnumListBox_EnumType(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox)instance;
                that.EnumType = (global::System.Type)Value;
            }
            private object get_162_EnumListBox_EnumSortComparer(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox)instance;
                return that.EnumSortComparer;
            }
            private void set_162_EnumListBox_EnumSortComparer(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox)instance;
                that.EnumSortComparer = (global::System.Collections.Generic.IComparer<global::System.Enum>)Value;
            }
            private object get_163_EnumListBox_UseDisplayAttributes(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox)instance;
                return that.UseDisplayAttributes;
            }
            private void set_163_EnumListBox_UseDisplayAttributes(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox)instance;
                that.UseDisplayAttributes = (global::System.Boolean)Value;
            }
            private object get_164_EnumListBox_EnumValue(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox)instance;
                return that.EnumValue;
            }
            private void set_164_EnumListBox_EnumValue(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox)instance;
                that.EnumValue = (global::System.Object)Value;
            }
            private object get_165_EnumListBox_IsFlagsEnum(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox)instance;
                return that.IsFlagsEnum;
            }
            private object get_166_EnumListBoxItem_IsGroupStart(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBoxItem that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBoxItem)instance;
                return that.IsGroupStart;
            }
            private object get_167_EnumListBoxItem_IsPartiallySelected(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBoxItem that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBoxItem)instance;
                return that.IsPartiallySelected;
            }
            private object get_168_EnumPicker_EnumType(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker)instance;
                return that.EnumType;
            }
            private void set_168_EnumPicker_EnumType(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker)instance;
                that.EnumType = (global::System.Type)Value;
            }
            private object get_169_EnumPicker_EnumSortComparer(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker)instance;
                return that.EnumSortComparer;
            }
            private void set_169_EnumPicker_EnumSortComparer(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker)instance;
                that.EnumSortComparer = (global::System.Collections.Generic.IComparer<global::System.Enum>)Value;
            }
            private object get_170_EnumPicker_UseDisplayAttributes(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker)instance;
                return that.UseDisplayAttributes;
            }
            private void set_170_EnumPicker_UseDisplayAttributes(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker)instance;
                that.UseDisplayAttributes = (global::System.Boolean)Value;
            }
            private object get_171_EnumPicker_Value(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker)instance;
                return that.Value;
            }
            private void set_171_EnumPicker_Value(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker)instance;
                that.Value = (global::System.Object)Value;
            }
            private object get_172_PartEditBoxBase_HasPopup(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                return that.HasPopup;
            }
            private void set_172_PartEditBoxBase_HasPopup(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                that.HasPopup = (global::System.Boolean)Value;
            }
            private object get_173_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                return that.IsArrowKeyPartNavigationEnabled;
            }
            private void set_173_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                that.IsArrowKeyPartNavigationEnabled = (global::System.Boolean)Value;
            }
            private object get_174_GuidEditBox_NewGuidCommand(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.GuidEditBox that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.GuidEditBox)instance;
                return that.NewGuidCommand;
            }
            private object get_175_PartEditBoxBase_ActivePartIndex(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                return that.ActivePartIndex;
            }
            private object get_176_PartEditBoxBase_HasClearButton(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                return that.HasClearButton;
            }
            private void set_176_PartEditBoxBase_HasClearButton(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                that.HasClearButton = (global::System.Boolean)Value;
            }
            private object get_177_PartEditBoxBase_Header(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                return that.Header;
            }
            private void set_177_PartEditBoxBase_Header(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                that.Header = (global::System.Object)Value;
            }
            private object get_178_PartEditBoxBase_HeaderTemplate(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                return that.HeaderTemplate;
            }
            private void set_178_PartEditBoxBase_HeaderTemplate(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
            }
            private object get_179_PartEditBoxBase_InputScopeNameValue(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                return that.InputScopeNameValue;
            }
            private void set_179_PartEditBoxBase_InputScopeNameValue(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                that.InputScopeNameValue = (global::Windows.UI.Xaml.Input.InputScopeNameValue)Value;
            }
            private object get_180_PartEditBoxBase_IntermediateValue(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                return that.IntermediateValue;
            }
            private object get_181_PartEditBoxBase_IsEditable(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                return that.IsEditable;
            }
            private void set_181_PartEditBoxBase_IsEditable(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                that.IsEditable = (global::System.Boolean)Value;
            }
            private object get_182_PartEditBoxBase_IsNullAllowed(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                return that.IsNullAllowed;
            }
            private void set_182_PartEditBoxBase_IsNullAllowed(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                that.IsNullAllowed = (global::System.Boolean)Value;
            }
            private object get_183_PartEditBoxBase_IsReadOnly(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                return that.IsReadOnly;
            }
            private void set_183_PartEditBoxBase_IsReadOnly(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                that.IsReadOnly = (global::System.Boolean)Value;
            }
            private object get_184_PartEditBoxBase_Parts(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                return that.Parts;
            }
            private object get_185_PartEditBoxBase_PlaceholderText(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                return that.PlaceholderText;
            }
            private void set_185_PartEditBoxBase_PlaceholderText(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                that.PlaceholderText = (global::System.String)Value;
            }
            private object get_186_PartEditBoxBase_PopupBackground(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                return that.PopupBackground;
            }
            private void set_186_PartEditBoxBase_PopupBackground(object instance, object Value)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                that.PopupBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
            }
            private object get_187_PartEditBoxBase_PopupBorderBrush(object instance)
            {
                global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>> that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
                return that.PopupBorderBrush;
            }
    }
}
