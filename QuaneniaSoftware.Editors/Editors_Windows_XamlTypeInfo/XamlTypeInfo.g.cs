namespace QuaneniaSoftware.Editors_Windows_XamlTypeInfo
{
    using System;
    using System.Windows;
    using System.Windows.Input;

    internal partial class XamlTypeInfoProvider
    {
        private object get_88_DatePicker_Maximum(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker)instance;
            return typedInstance.Maximum;
        }

        private void set_88_DatePicker_Maximum(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker)instance;
            typedInstance.Maximum = (global::System.DateTime)Value;
        }

        private object get_89_DatePicker_Value(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker)instance;
            return typedInstance.Value;
        }

        private void set_89_DatePicker_Value(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker)instance;
            typedInstance.Value = (global::System.DateTime)Value;
        }

        private object get_90_DateTimePicker_Minimum(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker)instance;
            return typedInstance.Minimum;
        }

        private void set_90_DateTimePicker_Minimum(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker)instance;
            typedInstance.Minimum = (global::System.DateTime)Value;
        }

        private object get_91_DateTimePicker_Maximum(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker)instance;
            return typedInstance.Maximum;
        }

        private void set_91_DateTimePicker_Maximum(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker)instance;
            typedInstance.Maximum = (global::System.DateTime)Value;
        }

        private object get_92_DateTimePicker_Value(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker)instance;
            return typedInstance.Value;
        }

        private void set_92_DateTimePicker_Value(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker)instance;
            typedInstance.Value = (global::System.DateTime)Value;
        }

        private object get_93_PartEditBoxBase_InputScopeNameValue(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            return typedInstance.InputScopeNameValue;
        }

        private void set_93_PartEditBoxBase_InputScopeNameValue(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            typedInstance.InputScopeNameValue = (global::Windows.UI.Xaml.Input.InputScopeNameValue)Value;
        }

        private object get_94_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            return typedInstance.IsArrowKeyPartNavigationEnabled;
        }

        private void set_94_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            typedInstance.IsArrowKeyPartNavigationEnabled = (global::System.Boolean)Value;
        }

        private object get_95_PartEditBoxBase_PopupBackground(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            return typedInstance.PopupBackground;
        }

        private void set_95_PartEditBoxBase_PopupBackground(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            typedInstance.PopupBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        private object get_96_PartEditBoxBase_PopupBorderBrush(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            return typedInstance.PopupBorderBrush;
        }

        private void set_96_PartEditBoxBase_PopupBorderBrush(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            typedInstance.PopupBorderBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        private object get_97_DoubleEditBox_Format(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox)instance;
            return typedInstance.Format;
        }

        private void set_97_DoubleEditBox_Format(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox)instance;
            typedInstance.Format = (global::System.String)Value;
        }

        private object get_98_DoubleEditBox_LargeChange(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox)instance;
            return typedInstance.LargeChange;
        }

        private void set_98_DoubleEditBox_LargeChange(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox)instance;
            typedInstance.LargeChange = (global::System.Double)Value;
        }

        private object get_99_DoubleEditBox_Maximum(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox)instance;
            return typedInstance.Maximum;
        }

        private void set_99_DoubleEditBox_Maximum(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox)instance;
            typedInstance.Maximum = (global::System.Double)Value;
        }

        private object get_100_DoubleEditBox_Minimum(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox)instance;
            return typedInstance.Minimum;
        }

        private void set_100_DoubleEditBox_Minimum(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox)instance;
            typedInstance.Minimum = (global::System.Double)Value;
        }

        private object get_101_DoubleEditBox_ResolvedFormat(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox)instance;
            return typedInstance.ResolvedFormat;
        }

        private object get_102_DoubleEditBox_SmallChange(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox)instance;
            return typedInstance.SmallChange;
        }

        private void set_102_DoubleEditBox_SmallChange(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox)instance;
            typedInstance.SmallChange = (global::System.Double)Value;
        }

        private object get_103_PartEditBoxBase_ActivePartIndex(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            return typedInstance.ActivePartIndex;
        }

        private object get_104_PartEditBoxBase_HasClearButton(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            return typedInstance.HasClearButton;
        }

        private void set_104_PartEditBoxBase_HasClearButton(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            typedInstance.HasClearButton = (global::System.Boolean)Value;
        }

        private object get_105_PartEditBoxBase_HasPopup(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            return typedInstance.HasPopup;
        }

        private void set_105_PartEditBoxBase_HasPopup(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            typedInstance.HasPopup = (global::System.Boolean)Value;
        }

        private object get_106_PartEditBoxBase_Header(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            return typedInstance.Header;
        }

        private void set_106_PartEditBoxBase_Header(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            typedInstance.Header = (global::System.Object)Value;
        }

        private object get_107_PartEditBoxBase_HeaderTemplate(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            return typedInstance.HeaderTemplate;
        }

        private void set_107_PartEditBoxBase_HeaderTemplate(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            typedInstance.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_108_PartEditBoxBase_IntermediateValue(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            return typedInstance.IntermediateValue;
        }

        private object get_109_PartEditBoxBase_IsEditable(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            return typedInstance.IsEditable;
        }

        private void set_109_PartEditBoxBase_IsEditable(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            typedInstance.IsEditable = (global::System.Boolean)Value;
        }

        private object get_110_PartEditBoxBase_IsNullAllowed(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            return typedInstance.IsNullAllowed;
        }

        private void set_110_PartEditBoxBase_IsNullAllowed(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            typedInstance.IsNullAllowed = (global::System.Boolean)Value;
        }

        private object get_111_PartEditBoxBase_IsReadOnly(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            return typedInstance.IsReadOnly;
        }

        private void set_111_PartEditBoxBase_IsReadOnly(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            typedInstance.IsReadOnly = (global::System.Boolean)Value;
        }

        private object get_112_PartEditBoxBase_Parts(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            return typedInstance.Parts;
        }

        private object get_113_PartEditBoxBase_PlaceholderText(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            return typedInstance.PlaceholderText;
        }

        private void set_113_PartEditBoxBase_PlaceholderText(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            typedInstance.PlaceholderText = (global::System.String)Value;
        }

        private object get_114_PartEditBoxBase_PopupPickerStyle(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            return typedInstance.PopupPickerStyle;
        }

        private void set_114_PartEditBoxBase_PopupPickerStyle(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            typedInstance.PopupPickerStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        private object get_115_PartEditBoxBase_Value(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            return typedInstance.Value;
        }

        private void set_115_PartEditBoxBase_Value(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?> typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<double?>)instance;
            typedInstance.Value = (global::System.Nullable<global::System.Double>)Value;
        }

        private object get_116_DoublePicker_Minimum(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker)instance;
            return typedInstance.Minimum;
        }

        private void set_116_DoublePicker_Minimum(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker)instance;
            typedInstance.Minimum = (global::System.Double)Value;
        }

        private object get_117_DoublePicker_Maximum(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker)instance;
            return typedInstance.Maximum;
        }

        private void set_117_DoublePicker_Maximum(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker)instance;
            typedInstance.Maximum = (global::System.Double)Value;
        }

        private object get_118_DoublePicker_SmallChange(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker)instance;
            return typedInstance.SmallChange;
        }

        private void set_118_DoublePicker_SmallChange(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker)instance;
            typedInstance.SmallChange = (global::System.Double)Value;
        }

        private object get_119_DoublePicker_Value(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker)instance;
            return typedInstance.Value;
        }

        private void set_119_DoublePicker_Value(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker)instance;
            typedInstance.Value = (global::System.Double)Value;
        }

        private object get_120_RadialSliderPickerBase_DegreeLargeChange(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase)instance;
            return typedInstance.DegreeLargeChange;
        }

        private void set_120_RadialSliderPickerBase_DegreeLargeChange(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase)instance;
            typedInstance.DegreeLargeChange = (global::System.Double)Value;
        }

        private object get_121_RadialSliderPickerBase_DegreeMaximum(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase)instance;
            return typedInstance.DegreeMaximum;
        }

        private void set_121_RadialSliderPickerBase_DegreeMaximum(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase)instance;
            typedInstance.DegreeMaximum = (global::System.Double)Value;
        }

        private object get_122_RadialSliderPickerBase_DegreeMinimum(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase)instance;
            return typedInstance.DegreeMinimum;
        }

        private void set_122_RadialSliderPickerBase_DegreeMinimum(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase)instance;
            typedInstance.DegreeMinimum = (global::System.Double)Value;
        }

        private object get_123_RadialSliderPickerBase_DegreeSmallChange(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase)instance;
            return typedInstance.DegreeSmallChange;
        }

        private void set_123_RadialSliderPickerBase_DegreeSmallChange(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase)instance;
            typedInstance.DegreeSmallChange = (global::System.Double)Value;
        }

        private object get_124_RadialSliderPickerBase_DegreeValue(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase)instance;
            return typedInstance.DegreeValue;
        }

        private void set_124_RadialSliderPickerBase_DegreeValue(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase)instance;
            typedInstance.DegreeValue = (global::System.Double)Value;
        }

        private object get_125_RadialSliderPickerBase_SetValueAndClosePopupCommand(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase)instance;
            return typedInstance.SetValueAndClosePopupCommand;
        }

        private void set_125_RadialSliderPickerBase_SetValueAndClosePopupCommand(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase)instance;
            typedInstance.SetValueAndClosePopupCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_126_RadialSliderPickerBase_SmallDecrementValueCommand(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase)instance;
            return typedInstance.SmallDecrementValueCommand;
        }

        private void set_126_RadialSliderPickerBase_SmallDecrementValueCommand(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase)instance;
            typedInstance.SmallDecrementValueCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_127_RadialSliderPickerBase_SmallIncrementValueCommand(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase)instance;
            return typedInstance.SmallIncrementValueCommand;
        }

        private void set_127_RadialSliderPickerBase_SmallIncrementValueCommand(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase)instance;
            typedInstance.SmallIncrementValueCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_128_RangeBase_Minimum(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            return typedInstance.Minimum;
        }

        private void set_128_RangeBase_Minimum(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            typedInstance.Minimum = (global::System.Double)Value;
        }

        private object get_129_RangeBase_Maximum(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            return typedInstance.Maximum;
        }

        private void set_129_RangeBase_Maximum(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            typedInstance.Maximum = (global::System.Double)Value;
        }

        private object get_130_RangeBase_Value(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            return typedInstance.Value;
        }

        private void set_130_RangeBase_Value(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            typedInstance.Value = (global::System.Double)Value;
        }

        private object get_131_RangeBase_SmallChange(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            return typedInstance.SmallChange;
        }

        private void set_131_RangeBase_SmallChange(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            typedInstance.SmallChange = (global::System.Double)Value;
        }

        private object get_132_RangeBase_LargeChange(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            return typedInstance.LargeChange;
        }

        private void set_132_RangeBase_LargeChange(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            typedInstance.LargeChange = (global::System.Double)Value;
        }

        private object get_133_RadialSlider_Radius(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
            return typedInstance.Radius;
        }

        private void set_133_RadialSlider_Radius(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
            typedInstance.Radius = (global::System.Double)Value;
        }

        private object get_134_EmbeddedRadialSlider_TotalEndAngle(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedRadialSlider typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedRadialSlider)instance;
            return typedInstance.TotalEndAngle;
        }

        private void set_134_EmbeddedRadialSlider_TotalEndAngle(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedRadialSlider typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedRadialSlider)instance;
            typedInstance.TotalEndAngle = (global::System.Double)Value;
        }

        private object get_135_EmbeddedRadialSlider_TotalStartAngle(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedRadialSlider typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedRadialSlider)instance;
            return typedInstance.TotalStartAngle;
        }

        private void set_135_EmbeddedRadialSlider_TotalStartAngle(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedRadialSlider typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedRadialSlider)instance;
            typedInstance.TotalStartAngle = (global::System.Double)Value;
        }

        private object get_136_RadialSlider_IntermediateValue(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
            return typedInstance.IntermediateValue;
        }

        private void set_136_RadialSlider_IntermediateValue(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
            typedInstance.IntermediateValue = (global::System.Double)Value;
        }

        private object get_137_RadialSlider_ThumbArrowAngle(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider typedInstance = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
            return typedInstance.ThumbArrowAngle;
        }
    }
}
