namespace QuaneniaSoftware.Editors_Windows_XamlTypeInfo
{
    using QuaneniaSoftware.UI.Xaml;
    using QuaneniaSoftware.UI.Xaml.Controls;
    using QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions;
    using QuaneniaSoftware.UI.Xaml.Controls.Editors;
    using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;
    using QuaneniaSoftware.UI.Xaml.Controls.Primitives;
    using QuaneniaSoftware.UI.Xaml.Data;
    using QuaneniaSoftware.Products.Editors;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Windows.Input;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Markup;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Shapes;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    partial class XamlTypeInfoProvider
    {
        public IXamlType GetXamlTypeByType(System.Type type)
        {
            IXamlType result;
            if (_xamlTypeCacheByType.TryGetValue(type, out result))
            {
                return result;
            }
            int typeIndex = LookupTypeIndexByType(type);
            if (typeIndex != -1)
            {
                result = CreateXamlType(typeIndex);
            }
            XamlUserType userTypeResult = result as XamlUserType;
            if (result == null || (userTypeResult != null && userTypeResult.IsReturnTypeStub && userTypeResult.IsLocalType == false))
            {
                IXamlType otherProvidersType = CheckOtherMetadataProvidersForType(type);
                if (otherProvidersType != null)
                {
                    if (otherProvidersType.IsConstructible || result == null)
                    {
                        result = otherProvidersType;
                    }
                }
            }
            if (result != null)
            {
                _xamlTypeCacheByName.Add(result.FullName, result);
                _xamlTypeCacheByType.Add((System.Type)result.UnderlyingType, result);
            }
            return result;
        }
        
        public IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
                return null;
            IXamlType result;
            if (_xamlTypeCacheByName.TryGetValue(typeName, out result))
            {
                return result;
            }
            int typeIndex = LookupTypeIndexByName(typeName);
            if (typeIndex != -1)
            {
                result = CreateXamlType(typeIndex);
            }
            XamlUserType userTypeResult = result as XamlUserType;
            if (result == null || (userTypeResult != null && userTypeResult.IsReturnTypeStub && userTypeResult.IsLocalType == false))
            {
                IXamlType otherProvidersType = CheckOtherMetadataProvidersForName(typeName);
                if (otherProvidersType != null)
                {
                    if (otherProvidersType.IsConstructible || result == null)
                    {
                        result = otherProvidersType;
                    }
                }
            }
            if (result != null)
            {
                _xamlTypeCacheByName.Add(result.FullName, result);
                _xamlTypeCacheByType.Add((System.Type)result.UnderlyingType, result);
            }
            return result;
        }
        
        public IXamlMember GetMemberByLongName(string longMemberName)
        {
            if (string.IsNullOrEmpty(longMemberName))
                return null;
            IXamlMember xamlMember;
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
        
        string[] _typeNameTable;
        Type[] _typeTable;

        List<Windows.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;
        
        private void InitTypeTables()
        {
            _typeNameTable = new string[115];
            _typeNameTable[0] = "QuaneniaSoftware.UI.Xaml.Data.BooleanNotConverter";
            _typeNameTable[1] = "Object";
            _typeNameTable[2] = "QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter";
            _typeNameTable[3] = "Boolean";
            _typeNameTable[4] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.DateToDecadeStringConverter";
            _typeNameTable[5] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.InputScopeConverter";
            _typeNameTable[6] = "QuaneniaSoftware.UI.Xaml.Data.StringFormatConverter";
            _typeNameTable[7] = "QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter";
            _typeNameTable[8] = "Double";
            _typeNameTable[9] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorEditBox";
            _typeNameTable[10] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>";
            _typeNameTable[11] = "Windows.UI.Xaml.Controls.Control";
            _typeNameTable[12] = "Windows.UI.Xaml.Media.Brush";
            _typeNameTable[13] = "Int32";
            _typeNameTable[14] = "Windows.UI.Xaml.DataTemplate";
            _typeNameTable[15] = "Windows.UI.Xaml.Input.InputScopeNameValue";
            _typeNameTable[16] = "System.Nullable`1<Windows.UI.Color>";
            _typeNameTable[17] = "System.ValueType";
            _typeNameTable[18] = "System.Collections.Generic.IList`1<QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart>";
            _typeNameTable[19] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart";
            _typeNameTable[20] = "String";
            _typeNameTable[21] = "Windows.UI.Xaml.Style";
            _typeNameTable[22] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker";
            _typeNameTable[23] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PickerBase";
            _typeNameTable[24] = "Windows.UI.Color";
            _typeNameTable[25] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox";
            _typeNameTable[26] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>";
            _typeNameTable[27] = "Windows.UI.Xaml.CornerRadius";
            _typeNameTable[28] = "System.Nullable`1<Windows.UI.Xaml.CornerRadius>";
            _typeNameTable[29] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker";
            _typeNameTable[30] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.DateEditBox";
            _typeNameTable[31] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox";
            _typeNameTable[32] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>";
            _typeNameTable[33] = "System.DateTime";
            _typeNameTable[34] = "System.Nullable`1<System.DateTime>";
            _typeNameTable[35] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker";
            _typeNameTable[36] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker";
            _typeNameTable[37] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox";
            _typeNameTable[38] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>";
            _typeNameTable[39] = "System.Nullable`1<Double>";
            _typeNameTable[40] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker";
            _typeNameTable[41] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase";
            _typeNameTable[42] = "System.Windows.Input.ICommand";
            _typeNameTable[43] = "QuaneniaSoftware.Products.Editors.EditorsLogo";
            _typeNameTable[44] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedRadialSlider";
            _typeNameTable[45] = "QuaneniaSoftware.UI.Xaml.Controls.RadialSlider";
            _typeNameTable[46] = "QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase";
            _typeNameTable[47] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedTextBox";
            _typeNameTable[48] = "Windows.UI.Xaml.Controls.TextBox";
            _typeNameTable[49] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox";
            _typeNameTable[50] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>";
            _typeNameTable[51] = "System.Collections.Generic.IComparer`1<System.Enum>";
            _typeNameTable[52] = "System.Type";
            _typeNameTable[53] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox";
            _typeNameTable[54] = "Windows.UI.Xaml.Controls.ListBox";
            _typeNameTable[55] = "Windows.UI.Xaml.Controls.ItemsControl";
            _typeNameTable[56] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBoxItem";
            _typeNameTable[57] = "Windows.UI.Xaml.Controls.ListBoxItem";
            _typeNameTable[58] = "Windows.UI.Xaml.Controls.ContentControl";
            _typeNameTable[59] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker";
            _typeNameTable[60] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.GuidEditBox";
            _typeNameTable[61] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>";
            _typeNameTable[62] = "System.Nullable`1<Guid>";
            _typeNameTable[63] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker";
            _typeNameTable[64] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.HueRing";
            _typeNameTable[65] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox";
            _typeNameTable[66] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>";
            _typeNameTable[67] = "System.Nullable`1<Int32>";
            _typeNameTable[68] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker";
            _typeNameTable[69] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem";
            _typeNameTable[70] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar";
            _typeNameTable[71] = "Windows.UI.Xaml.Controls.ItemsPanelTemplate";
            _typeNameTable[72] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarViewMode";
            _typeNameTable[73] = "System.Enum";
            _typeNameTable[74] = "QuaneniaSoftware.UI.Xaml.DayOfWeekFormatPattern";
            _typeNameTable[75] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox";
            _typeNameTable[76] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>";
            _typeNameTable[77] = "Windows.Foundation.Point";
            _typeNameTable[78] = "System.Nullable`1<Windows.Foundation.Point>";
            _typeNameTable[79] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker";
            _typeNameTable[80] = "QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb";
            _typeNameTable[81] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.RadialHuePicker";
            _typeNameTable[82] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox";
            _typeNameTable[83] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>";
            _typeNameTable[84] = "Windows.Foundation.Rect";
            _typeNameTable[85] = "System.Nullable`1<Windows.Foundation.Rect>";
            _typeNameTable[86] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker";
            _typeNameTable[87] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.SaturationBrightnessPicker";
            _typeNameTable[88] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.SaturationBrightnessSquare";
            _typeNameTable[89] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox";
            _typeNameTable[90] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>";
            _typeNameTable[91] = "Windows.Foundation.Size";
            _typeNameTable[92] = "System.Nullable`1<Windows.Foundation.Size>";
            _typeNameTable[93] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker";
            _typeNameTable[94] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox";
            _typeNameTable[95] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>";
            _typeNameTable[96] = "Windows.UI.Xaml.Thickness";
            _typeNameTable[97] = "System.Nullable`1<Windows.UI.Xaml.Thickness>";
            _typeNameTable[98] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker";
            _typeNameTable[99] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.TimeEditBox";
            _typeNameTable[100] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker";
            _typeNameTable[101] = "QuaneniaSoftware.UI.Xaml.Controls.RingSlice";
            _typeNameTable[102] = "Windows.UI.Xaml.Shapes.Path";
            _typeNameTable[103] = "QuaneniaSoftware.UI.Xaml.Controls.HorizontalListBox";
            _typeNameTable[104] = "QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter";
            _typeNameTable[105] = "QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection";
            _typeNameTable[106] = "Windows.UI.Xaml.Duration";
            _typeNameTable[107] = "QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.IContentTransition";
            _typeNameTable[108] = "QuaneniaSoftware.UI.Xaml.Controls.UniformGrid";
            _typeNameTable[109] = "Windows.UI.Xaml.Controls.Panel";
            _typeNameTable[110] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox";
            _typeNameTable[111] = "Windows.UI.Xaml.Controls.ComboBox";
            _typeNameTable[112] = "Windows.UI.Xaml.Controls.GroupStyle";
            _typeNameTable[113] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.CountryComboBox";
            _typeNameTable[114] = "QuaneniaSoftware.UI.Xaml.Controls.Editors.CurrencyComboBox";
            
            _typeTable = new Type[115];
            _typeTable[0] = typeof(QuaneniaSoftware.UI.Xaml.Data.BooleanNotConverter);
            _typeTable[1] = typeof(Object);
            _typeTable[2] = typeof(QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter);
            _typeTable[3] = typeof(Boolean);
            _typeTable[4] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.DateToDecadeStringConverter);
            _typeTable[5] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.InputScopeConverter);
            _typeTable[6] = typeof(QuaneniaSoftware.UI.Xaml.Data.StringFormatConverter);
            _typeTable[7] = typeof(QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter);
            _typeTable[8] = typeof(Double);
            _typeTable[9] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorEditBox);
            _typeTable[10] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<System.Nullable<Windows.UI.Color>>);
            _typeTable[11] = typeof(Windows.UI.Xaml.Controls.Control);
            _typeTable[12] = typeof(Windows.UI.Xaml.Media.Brush);
            _typeTable[13] = typeof(Int32);
            _typeTable[14] = typeof(Windows.UI.Xaml.DataTemplate);
            _typeTable[15] = typeof(Windows.UI.Xaml.Input.InputScopeNameValue);
            _typeTable[16] = typeof(System.Nullable<Windows.UI.Color>);
            _typeTable[17] = typeof(System.ValueType);
            _typeTable[18] = typeof(System.Collections.Generic.IList<QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart>);
            _typeTable[19] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart);
            _typeTable[20] = typeof(String);
            _typeTable[21] = typeof(Windows.UI.Xaml.Style);
            _typeTable[22] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker);
            _typeTable[23] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PickerBase);
            _typeTable[24] = typeof(Windows.UI.Color);
            _typeTable[25] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox);
            _typeTable[26] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<System.Nullable<Windows.UI.Xaml.CornerRadius>>);
            _typeTable[27] = typeof(Windows.UI.Xaml.CornerRadius);
            _typeTable[28] = typeof(System.Nullable<Windows.UI.Xaml.CornerRadius>);
            _typeTable[29] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker);
            _typeTable[30] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.DateEditBox);
            _typeTable[31] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox);
            _typeTable[32] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<System.Nullable<System.DateTime>>);
            _typeTable[33] = typeof(System.DateTime);
            _typeTable[34] = typeof(System.Nullable<System.DateTime>);
            _typeTable[35] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker);
            _typeTable[36] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker);
            _typeTable[37] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox);
            _typeTable[38] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<System.Nullable<Double>>);
            _typeTable[39] = typeof(System.Nullable<Double>);
            _typeTable[40] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker);
            _typeTable[41] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase);
            _typeTable[42] = typeof(System.Windows.Input.ICommand);
            _typeTable[43] = typeof(QuaneniaSoftware.Products.Editors.EditorsLogo);
            _typeTable[44] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedRadialSlider);
            _typeTable[45] = typeof(QuaneniaSoftware.UI.Xaml.Controls.RadialSlider);
            _typeTable[46] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase);
            _typeTable[47] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedTextBox);
            _typeTable[48] = typeof(Windows.UI.Xaml.Controls.TextBox);
            _typeTable[49] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox);
            _typeTable[50] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<System.Object>);
            _typeTable[51] = typeof(System.Collections.Generic.IComparer<System.Enum>);
            _typeTable[52] = typeof(System.Type);
            _typeTable[53] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox);
            _typeTable[54] = typeof(Windows.UI.Xaml.Controls.ListBox);
            _typeTable[55] = typeof(Windows.UI.Xaml.Controls.ItemsControl);
            _typeTable[56] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBoxItem);
            _typeTable[57] = typeof(Windows.UI.Xaml.Controls.ListBoxItem);
            _typeTable[58] = typeof(Windows.UI.Xaml.Controls.ContentControl);
            _typeTable[59] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker);
            _typeTable[60] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.GuidEditBox);
            _typeTable[61] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<System.Nullable<System.Guid>>);
            _typeTable[62] = typeof(System.Nullable<System.Guid>);
            _typeTable[63] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker);
            _typeTable[64] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.HueRing);
            _typeTable[65] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox);
            _typeTable[66] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<System.Nullable<Int32>>);
            _typeTable[67] = typeof(System.Nullable<Int32>);
            _typeTable[68] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker);
            _typeTable[69] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem);
            _typeTable[70] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar);
            _typeTable[71] = typeof(Windows.UI.Xaml.Controls.ItemsPanelTemplate);
            _typeTable[72] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarViewMode);
            _typeTable[73] = typeof(System.Enum);
            _typeTable[74] = typeof(QuaneniaSoftware.UI.Xaml.DayOfWeekFormatPattern);
            _typeTable[75] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox);
            _typeTable[76] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<System.Nullable<Windows.Foundation.Point>>);
            _typeTable[77] = typeof(Windows.Foundation.Point);
            _typeTable[78] = typeof(System.Nullable<Windows.Foundation.Point>);
            _typeTable[79] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker);
            _typeTable[80] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb);
            _typeTable[81] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.RadialHuePicker);
            _typeTable[82] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox);
            _typeTable[83] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<System.Nullable<Windows.Foundation.Rect>>);
            _typeTable[84] = typeof(Windows.Foundation.Rect);
            _typeTable[85] = typeof(System.Nullable<Windows.Foundation.Rect>);
            _typeTable[86] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker);
            _typeTable[87] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.SaturationBrightnessPicker);
            _typeTable[88] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.SaturationBrightnessSquare);
            _typeTable[89] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox);
            _typeTable[90] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<System.Nullable<Windows.Foundation.Size>>);
            _typeTable[91] = typeof(Windows.Foundation.Size);
            _typeTable[92] = typeof(System.Nullable<Windows.Foundation.Size>);
            _typeTable[93] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker);
            _typeTable[94] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox);
            _typeTable[95] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<System.Nullable<Windows.UI.Xaml.Thickness>>);
            _typeTable[96] = typeof(Windows.UI.Xaml.Thickness);
            _typeTable[97] = typeof(System.Nullable<Windows.UI.Xaml.Thickness>);
            _typeTable[98] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker);
            _typeTable[99] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.TimeEditBox);
            _typeTable[100] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker);
            _typeTable[101] = typeof(QuaneniaSoftware.UI.Xaml.Controls.RingSlice);
            _typeTable[102] = typeof(Windows.UI.Xaml.Shapes.Path);
            _typeTable[103] = typeof(QuaneniaSoftware.UI.Xaml.Controls.HorizontalListBox);
            _typeTable[104] = typeof(QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter);
            _typeTable[105] = typeof(QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection);
            _typeTable[106] = typeof(Windows.UI.Xaml.Duration);
            _typeTable[107] = typeof(QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.IContentTransition);
            _typeTable[108] = typeof(QuaneniaSoftware.UI.Xaml.Controls.UniformGrid);
            _typeTable[109] = typeof(Windows.UI.Xaml.Controls.Panel);
            _typeTable[110] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox);
            _typeTable[111] = typeof(Windows.UI.Xaml.Controls.ComboBox);
            _typeTable[112] = typeof(Windows.UI.Xaml.Controls.GroupStyle);
            _typeTable[113] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.CountryComboBox);
            _typeTable[114] = typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.CurrencyComboBox);
        }
        
        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
            {
                InitTypeTables();
            }
            for (int i=0; i<_typeNameTable.Length; i++)
            {
                if (0 == string.CompareOrdinal(_typeNameTable[i], typeName))
                {
                    return i;
                }
            }
            return -1;
        }
        
        private int LookupTypeIndexByType(System.Type type)
        {
            if (_typeTable == null)
            {
                InitTypeTables();
            }
            for (int i=0; i<_typeTable.Length; i++)
            {
                if (type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }
        
        private object Activate_0_BooleanNotConverter() { return new QuaneniaSoftware.UI.Xaml.Data.BooleanNotConverter(); }
        private object Activate_2_BooleanToVisibilityConverter() { return new QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter(); }
        private object Activate_4_DateToDecadeStringConverter() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.DateToDecadeStringConverter(); }
        private object Activate_5_InputScopeConverter() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.InputScopeConverter(); }
        private object Activate_6_StringFormatConverter() { return new QuaneniaSoftware.UI.Xaml.Data.StringFormatConverter(); }
        private object Activate_7_ThicknessConverter() { return new QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter(); }
        private object Activate_9_ColorEditBox() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorEditBox(); }
        private object Activate_22_ColorPicker() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker(); }
        private object Activate_25_CornerRadiusEditBox() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox(); }
        private object Activate_29_CornerRadiusPicker() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker(); }
        private object Activate_30_DateEditBox() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.DateEditBox(); }
        private object Activate_31_DateTimeEditBox() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox(); }
        private object Activate_35_DatePicker() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker(); }
        private object Activate_36_DateTimePicker() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker(); }
        private object Activate_37_DoubleEditBox() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox(); }
        private object Activate_40_DoublePicker() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker(); }
        private object Activate_43_EditorsLogo() { return new QuaneniaSoftware.Products.Editors.EditorsLogo(); }
        private object Activate_44_EmbeddedRadialSlider() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedRadialSlider(); }
        private object Activate_45_RadialSlider() { return new QuaneniaSoftware.UI.Xaml.Controls.RadialSlider(); }
        private object Activate_47_EmbeddedTextBox() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedTextBox(); }
        private object Activate_49_EnumEditBox() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox(); }
        private object Activate_53_EnumListBox() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox(); }
        private object Activate_56_EnumListBoxItem() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBoxItem(); }
        private object Activate_59_EnumPicker() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker(); }
        private object Activate_60_GuidEditBox() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.GuidEditBox(); }
        private object Activate_63_HsbColorPicker() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker(); }
        private object Activate_64_HueRing() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.HueRing(); }
        private object Activate_65_Int32EditBox() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox(); }
        private object Activate_68_Int32Picker() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker(); }
        private object Activate_69_MonthCalendarItem() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem(); }
        private object Activate_70_MonthCalendar() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar(); }
        private object Activate_75_PointEditBox() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox(); }
        private object Activate_79_PointPicker() { return new QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker(); }
    }
}
