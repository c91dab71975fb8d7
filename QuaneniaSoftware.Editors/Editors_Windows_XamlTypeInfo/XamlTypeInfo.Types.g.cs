#pragma warning disable 1591

namespace QuaneniaSoftware.Editors_Windows_XamlTypeInfo {
    internal partial class XamlTypeInfoProvider {
        private global::Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex) {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            global::System.Type underlyingType = _typeTable[typeIndex];

            switch (typeIndex) {
            case 0: // <BooleanNotConverter> QuaneniaSoftware.UI.Xaml.Controls.Primitives.BooleanNotConverter
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Object"));
                userType.Activator = Activate_0_BooleanNotConverter;
                xamlType = userType;
                break;
            case 1:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 2: // <BooleanToVisibilityConverter> QuaneniaSoftware.UI.Xaml.Controls.Primitives.BooleanToVisibilityConverter
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Object"));
                userType.Activator = Activate_2_BooleanToVisibilityConverter;
                userType.AddMemberName("IsInverted");
                xamlType = userType;
                break;
            case 3:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 4: // <DateToDecadeStringConverter> QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.DateToDecadeStringConverter
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Object"));
                userType.Activator = Activate_4_DateToDecadeStringConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 5: // <InputScopeConverter> QuaneniaSoftware.UI.Xaml.Controls.Primitives.InputScopeConverter
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Object"));
                userType.Activator = Activate_5_InputScopeConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 6: // <StringFormatConverter> QuaneniaSoftware.UI.Xaml.Controls.Primitives.StringFormatConverter
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Object"));
                userType.Activator = Activate_6_StringFormatConverter;
                userType.AddMemberName("IsNullAllowed");
                xamlType = userType;
                break;
            case 7: // <ThicknessConverter> QuaneniaSoftware.UI.Xaml.Controls.Primitives.ThicknessConverter
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Object"));
                userType.Activator = Activate_7_ThicknessConverter;
                userType.AddMemberName("AllowNegative");
                userType.AddMemberName("Multiplier");
                xamlType = userType;
                break;
            case 8:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 9: // <ColorEditBox> QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorEditBox
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>"));
                userType.Activator = Activate_9_ColorEditBox;
                userType.AddMemberName("IsAlphaEnabled");
                userType.AddMemberName("SwatchBrush");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 10: // <PartEditBoxBase`1> QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("IsArrowKeyPartNavigationEnabled");
                userType.AddMemberName("PopupBackground");
                userType.AddMemberName("PopupBorderBrush");
                userType.AddMemberName("ActivePartIndex");
                userType.AddMemberName("HasClearButton");
                userType.AddMemberName("HasPopup");
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("InputScopeNameValue");
                userType.AddMemberName("IntermediateValue");
                userType.AddMemberName("IsEditable");
                userType.AddMemberName("IsNullAllowed");
                userType.AddMemberName("IsReadOnly");
                userType.AddMemberName("Parts");
                userType.AddMemberName("PlaceholderText");
                userType.AddMemberName("PopupPickerStyle");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 11:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 12:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 13:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 14:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 15:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 16:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 17:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;
            case 18:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, null);
                userType.CollectionAdd = VectorAdd_18_IList;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 19:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, null);
                userType.AddMemberName("IsEditable");
                userType.AddMemberName("IsLiteral");
                userType.AddMemberName("Length");
                userType.AddMemberName("StartOffset");
                userType.AddMemberName("StringValue");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 20:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 21:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 22: // <ColorPicker> QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PickerBase"));
                userType.Activator = Activate_22_ColorPicker;
                userType.AddMemberName("IsAlphaEnabled");
                userType.AddMemberName("Value");
                userType.AddMemberName("A");
                userType.AddMemberName("B");
                userType.AddMemberName("Brightness");
                userType.AddMemberName("G");
                userType.AddMemberName("Hue");
                userType.AddMemberName("R");
                userType.AddMemberName("Saturation");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 23: // <PickerBase> QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PickerBase
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 24:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 25: // <CornerRadiusEditBox> QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>"));
                userType.Activator = Activate_25_CornerRadiusEditBox;
                userType.AddMemberName("Format");
                userType.AddMemberName("LargeChange");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("Minimum");
                userType.AddMemberName("ResolvedFormat");
                userType.AddMemberName("SmallChange");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 26: // <PartEditBoxBase`1> QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("InputScopeNameValue");
                userType.AddMemberName("PopupBackground");
                userType.AddMemberName("PopupBorderBrush");
                userType.AddMemberName("ActivePartIndex");
                userType.AddMemberName("HasClearButton");
                userType.AddMemberName("HasPopup");
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("IntermediateValue");
                userType.AddMemberName("IsArrowKeyPartNavigationEnabled");
                userType.AddMemberName("IsEditable");
                userType.AddMemberName("IsNullAllowed");
                userType.AddMemberName("IsReadOnly");
                userType.AddMemberName("Parts");
                userType.AddMemberName("PlaceholderText");
                userType.AddMemberName("PopupPickerStyle");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 27:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 28:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 29: // <CornerRadiusPicker> QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PickerBase"));
                userType.Activator = Activate_29_CornerRadiusPicker;
                userType.AddMemberName("Minimum");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("SmallChange");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 30: // <DateEditBox> QuaneniaSoftware.UI.Xaml.Controls.Editors.DateEditBox
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox"));
                userType.Activator = Activate_30_DateEditBox;
                userType.AddMemberName("CanRetainTime");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 31: // <DateTimeEditBox> QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>"));
                userType.Activator = Activate_31_DateTimeEditBox;
                userType.AddMemberName("Format");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("Minimum");
                userType.AddMemberName("ResolvedFormat");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 32: // <PartEditBoxBase`1> QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("InputScopeNameValue");
                userType.AddMemberName("PopupBackground");
                userType.AddMemberName("PopupBorderBrush");
                userType.AddMemberName("ActivePartIndex");
                userType.AddMemberName("HasClearButton");
                userType.AddMemberName("HasPopup");
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("IntermediateValue");
                userType.AddMemberName("IsArrowKeyPartNavigationEnabled");
                userType.AddMemberName("IsEditable");
                userType.AddMemberName("IsNullAllowed");
                userType.AddMemberName("IsReadOnly");
                userType.AddMemberName("Parts");
                userType.AddMemberName("PlaceholderText");
                userType.AddMemberName("PopupPickerStyle");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 33:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 34:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 35: // <DatePicker> QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PickerBase"));
                userType.Activator = Activate_35_DatePicker;
                userType.AddMemberName("CanRetainTime");
                userType.AddMemberName("Minimum");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 36: // <DateTimePicker> QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PickerBase"));
                userType.Activator = Activate_36_DateTimePicker;
                userType.AddMemberName("Minimum");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 37: // <DoubleEditBox> QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>"));
                userType.Activator = Activate_37_DoubleEditBox;
                userType.AddMemberName("Format");
                userType.AddMemberName("LargeChange");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("Minimum");
                userType.AddMemberName("ResolvedFormat");
                userType.AddMemberName("SmallChange");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 38: // <PartEditBoxBase`1> QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("InputScopeNameValue");
                userType.AddMemberName("IsArrowKeyPartNavigationEnabled");
                userType.AddMemberName("PopupBackground");
                userType.AddMemberName("PopupBorderBrush");
                userType.AddMemberName("ActivePartIndex");
                userType.AddMemberName("HasClearButton");
                userType.AddMemberName("HasPopup");
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("IntermediateValue");
                userType.AddMemberName("IsEditable");
                userType.AddMemberName("IsNullAllowed");
                userType.AddMemberName("IsReadOnly");
                userType.AddMemberName("Parts");
                userType.AddMemberName("PlaceholderText");
                userType.AddMemberName("PopupPickerStyle");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 39:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 40: // <DoublePicker> QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase"));
                userType.Activator = Activate_40_DoublePicker;
                userType.AddMemberName("Minimum");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("SmallChange");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 41: // <RadialSliderPickerBase> QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PickerBase"));
                userType.AddMemberName("DegreeLargeChange");
                userType.AddMemberName("DegreeMaximum");
                userType.AddMemberName("DegreeMinimum");
                userType.AddMemberName("DegreeSmallChange");
                userType.AddMemberName("DegreeValue");
                userType.AddMemberName("SetValueAndClosePopupCommand");
                userType.AddMemberName("SmallDecrementValueCommand");
                userType.AddMemberName("SmallIncrementValueCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 42:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, null);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 43: // <EditorsLogo> QuaneniaSoftware.UI.Xaml.Controls.Editors.EditorsLogo
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_43_EditorsLogo;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 44: // <EmbeddedRadialSlider> QuaneniaSoftware.UI.Xaml.Controls.Editors.EmbeddedRadialSlider
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RadialSlider"));
                userType.Activator = Activate_44_EmbeddedRadialSlider;
                userType.AddMemberName("TotalEndAngle");
                userType.AddMemberName("TotalStartAngle");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 45: // <RadialSlider> QuaneniaSoftware.UI.Xaml.Controls.RadialSlider
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase"));
                userType.Activator = Activate_45_RadialSlider;
                userType.AddMemberName("Radius");
                userType.AddMemberName("IntermediateValue");
                userType.AddMemberName("ThumbArrowAngle");
                userType.AddMemberName("ThumbBackground");
                userType.AddMemberName("ThumbPressedBackground");
                userType.AddMemberName("ThumbStyle");
                xamlType = userType;
                break;
            case 46: // <RangeBase> QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("Minimum");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("Value");
                userType.AddMemberName("SmallChange");
                userType.AddMemberName("LargeChange");
                xamlType = userType;
                break;
            case 47: // <EmbeddedTextBox> QuaneniaSoftware.UI.Xaml.Controls.Editors.EmbeddedTextBox
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.TextBox"));
                userType.Activator = Activate_47_EmbeddedTextBox;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 48:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 49: // <EnumEditBox> QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>"));
                userType.Activator = Activate_49_EnumEditBox;
                userType.AddMemberName("EnumSortComparer");
                userType.AddMemberName("EnumType");
                userType.AddMemberName("UseDisplayAttributes");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 50: // <PartEditBoxBase`1> QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("IsArrowKeyPartNavigationEnabled");
                userType.AddMemberName("PopupBackground");
                userType.AddMemberName("PopupBorderBrush");
                userType.AddMemberName("ActivePartIndex");
                userType.AddMemberName("HasClearButton");
                userType.AddMemberName("HasPopup");
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("InputScopeNameValue");
                userType.AddMemberName("IntermediateValue");
                userType.AddMemberName("IsEditable");
                userType.AddMemberName("IsNullAllowed");
                userType.AddMemberName("IsReadOnly");
                userType.AddMemberName("Parts");
                userType.AddMemberName("PlaceholderText");
                userType.AddMemberName("PopupPickerStyle");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 51:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, null);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 52:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 53: // <EnumListBox> QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.ListBox"));
                userType.Activator = Activate_53_EnumListBox;
                userType.AddMemberName("EnumType");
                userType.AddMemberName("EnumSortComparer");
                userType.AddMemberName("UseDisplayAttributes");
                userType.AddMemberName("EnumValue");
                userType.AddMemberName("IsFlagsEnum");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 54:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 55:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 56: // <EnumListBoxItem> QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBoxItem
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.ListBoxItem"));
                userType.Activator = Activate_56_EnumListBoxItem;
                userType.AddMemberName("IsGroupStart");
                userType.AddMemberName("IsPartiallySelected");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 57:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 58:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 59: // <EnumPicker> QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PickerBase"));
                userType.Activator = Activate_59_EnumPicker;
                userType.AddMemberName("EnumType");
                userType.AddMemberName("EnumSortComparer");
                userType.AddMemberName("UseDisplayAttributes");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 60: // <GuidEditBox> QuaneniaSoftware.UI.Xaml.Controls.Editors.GuidEditBox
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>"));
                userType.Activator = Activate_60_GuidEditBox;
                userType.AddMemberName("NewGuidCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 61: // <PartEditBoxBase`1> QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("HasPopup");
                userType.AddMemberName("IsArrowKeyPartNavigationEnabled");
                userType.AddMemberName("ActivePartIndex");
                userType.AddMemberName("HasClearButton");
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("InputScopeNameValue");
                userType.AddMemberName("IntermediateValue");
                userType.AddMemberName("IsEditable");
                userType.AddMemberName("IsNullAllowed");
                userType.AddMemberName("IsReadOnly");
                userType.AddMemberName("Parts");
                userType.AddMemberName("PlaceholderText");
                userType.AddMemberName("PopupBackground");
                userType.AddMemberName("PopupBorderBrush");
                userType.AddMemberName("PopupPickerStyle");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 62:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 63: // <HsbColorPicker> QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PickerBase"));
                userType.Activator = Activate_63_HsbColorPicker;
                userType.AddMemberName("A");
                userType.AddMemberName("Hue");
                userType.AddMemberName("Saturation");
                userType.AddMemberName("Brightness");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 64: // <HueRing> QuaneniaSoftware.UI.Xaml.Controls.Editors.HueRing
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_64_HueRing;
                userType.AddMemberName("Length");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 65: // <Int32EditBox> QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>"));
                userType.Activator = Activate_65_Int32EditBox;
                userType.AddMemberName("Minimum");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("Format");
                userType.AddMemberName("LargeChange");
                userType.AddMemberName("ResolvedFormat");
                userType.AddMemberName("SmallChange");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 66: // <PartEditBoxBase`1> QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("Value");
                userType.AddMemberName("InputScopeNameValue");
                userType.AddMemberName("IsArrowKeyPartNavigationEnabled");
                userType.AddMemberName("PopupBackground");
                userType.AddMemberName("PopupBorderBrush");
                userType.AddMemberName("ActivePartIndex");
                userType.AddMemberName("HasClearButton");
                userType.AddMemberName("HasPopup");
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("IntermediateValue");
                userType.AddMemberName("IsEditable");
                userType.AddMemberName("IsNullAllowed");
                userType.AddMemberName("IsReadOnly");
                userType.AddMemberName("Parts");
                userType.AddMemberName("PlaceholderText");
                userType.AddMemberName("PopupPickerStyle");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 67:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 68: // <Int32Picker> QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase"));
                userType.Activator = Activate_68_Int32Picker;
                userType.AddMemberName("Minimum");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("SmallChange");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 69: // <MonthCalendarItem> QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_69_MonthCalendarItem;
                userType.AddMemberName("Command");
                userType.AddMemberName("CommandParameter");
                userType.AddMemberName("ContainsToday");
                userType.AddMemberName("Date");
                userType.AddMemberName("IsInactive");
                userType.AddMemberName("IsSelected");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 70: // <MonthCalendar> QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_70_MonthCalendar;
                userType.AddMemberName("CanRetainTime");
                userType.AddMemberName("Minimum");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("SelectedDate");
                userType.AddMemberName("DayItemsPanelTemplate");
                userType.AddMemberName("DayItemTemplate");
                userType.AddMemberName("DayNameItemContainerStyle");
                userType.AddMemberName("DayNameItemsPanelTemplate");
                userType.AddMemberName("DayNameItemTemplate");
                userType.AddMemberName("DecadeItemsPanelTemplate");
                userType.AddMemberName("DecadeItemTemplate");
                userType.AddMemberName("MonthItemsPanelTemplate");
                userType.AddMemberName("MonthItemTemplate");
                userType.AddMemberName("NavigationButtonStyle");
                userType.AddMemberName("TitleButtonStyle");
                userType.AddMemberName("YearItemsPanelTemplate");
                userType.AddMemberName("YearItemTemplate");
                userType.AddMemberName("ActiveDate");
                userType.AddMemberName("ActiveViewMode");
                userType.AddMemberName("DayOfWeekFormatPattern");
                userType.AddMemberName("GoToNextViewCommand");
                userType.AddMemberName("GoToPreviousViewCommand");
                userType.AddMemberName("SelectDateCommand");
                userType.AddMemberName("SelectTodayCommand");
                userType.AddMemberName("Title");
                userType.AddMemberName("ZoomInCommand");
                userType.AddMemberName("ZoomOutCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 71:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 72: // <MonthCalendarViewMode> QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarViewMode
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Month", global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarViewMode.Month);
                userType.AddEnumValue("Year", global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarViewMode.Year);
                userType.AddEnumValue("Decade", global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarViewMode.Decade);
                userType.AddEnumValue("Century", global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarViewMode.Century);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 73:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("System.ValueType"));
                xamlType = userType;
                break;
            case 74: // <DayOfWeekFormatPattern> QuaneniaSoftware.UI.Xaml.DayOfWeekFormatPattern
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("SingleLetter", global::QuaneniaSoftware.UI.Xaml.DayOfWeekFormatPattern.SingleLetter);
                userType.AddEnumValue("Shortest", global::QuaneniaSoftware.UI.Xaml.DayOfWeekFormatPattern.Shortest);
                userType.AddEnumValue("ShortestUppercase", global::QuaneniaSoftware.UI.Xaml.DayOfWeekFormatPattern.ShortestUppercase);
                userType.AddEnumValue("Abbreviated", global::QuaneniaSoftware.UI.Xaml.DayOfWeekFormatPattern.Abbreviated);
                userType.AddEnumValue("AbbreviatedUppercase", global::QuaneniaSoftware.UI.Xaml.DayOfWeekFormatPattern.AbbreviatedUppercase);
                userType.AddEnumValue("Full", global::QuaneniaSoftware.UI.Xaml.DayOfWeekFormatPattern.Full);
                xamlType = userType;
                break;
            case 75: // <PointEditBox> QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>"));
                userType.Activator = Activate_75_PointEditBox;
                userType.AddMemberName("Format");
                userType.AddMemberName("LargeChange");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("Minimum");
                userType.AddMemberName("ResolvedFormat");
                userType.AddMemberName("SmallChange");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 76: // <PartEditBoxBase`1> QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("InputScopeNameValue");
                userType.AddMemberName("PopupBackground");
                userType.AddMemberName("PopupBorderBrush");
                userType.AddMemberName("ActivePartIndex");
                userType.AddMemberName("HasClearButton");
                userType.AddMemberName("HasPopup");
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("IntermediateValue");
                userType.AddMemberName("IsArrowKeyPartNavigationEnabled");
                userType.AddMemberName("IsEditable");
                userType.AddMemberName("IsNullAllowed");
                userType.AddMemberName("IsReadOnly");
                userType.AddMemberName("Parts");
                userType.AddMemberName("PlaceholderText");
                userType.AddMemberName("PopupPickerStyle");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 77:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 78:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 79: // <PointPicker> QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PickerBase"));
                userType.Activator = Activate_79_PointPicker;
                userType.AddMemberName("Minimum");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("SmallChange");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 80: // <CircularThumb>
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_80_CircularThumb;
                userType.AddMemberName("ArrowAngle");
                userType.AddMemberName("PressedBackground");
                userType.AddMemberName("IsDragging");
                xamlType = userType;
                break;
            case 81: // <RadialHuePicker> QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialHuePicker
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_81_RadialHuePicker;
                userType.AddMemberName("Hue");
                userType.AddMemberName("Radius");
                userType.AddMemberName("SliderRadius");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 82: // <RectEditBox> QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>"));
                userType.Activator = Activate_82_RectEditBox;
                userType.AddMemberName("Format");
                userType.AddMemberName("LargeChange");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("Minimum");
                userType.AddMemberName("ResolvedFormat");
                userType.AddMemberName("SmallChange");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 83: // <PartEditBoxBase`1> QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("InputScopeNameValue");
                userType.AddMemberName("PopupBackground");
                userType.AddMemberName("PopupBorderBrush");
                userType.AddMemberName("ActivePartIndex");
                userType.AddMemberName("HasClearButton");
                userType.AddMemberName("HasPopup");
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("IntermediateValue");
                userType.AddMemberName("IsArrowKeyPartNavigationEnabled");
                userType.AddMemberName("IsEditable");
                userType.AddMemberName("IsNullAllowed");
                userType.AddMemberName("IsReadOnly");
                userType.AddMemberName("Parts");
                userType.AddMemberName("PlaceholderText");
                userType.AddMemberName("PopupPickerStyle");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 84:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 85:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 86: // <RectPicker> QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PickerBase"));
                userType.Activator = Activate_86_RectPicker;
                userType.AddMemberName("Minimum");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("SmallChange");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 87: // <SaturationBrightnessPicker> QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.SaturationBrightnessPicker
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_87_SaturationBrightnessPicker;
                userType.AddMemberName("Hue");
                userType.AddMemberName("Saturation");
                userType.AddMemberName("Brightness");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 88: // <SaturationBrightnessSquare> QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.SaturationBrightnessSquare
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_88_SaturationBrightnessSquare;
                userType.AddMemberName("Hue");
                userType.AddMemberName("BrightnessBrush");
                userType.AddMemberName("SaturationBrush");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 89: // <SizeEditBox> QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>"));
                userType.Activator = Activate_89_SizeEditBox;
                userType.AddMemberName("Format");
                userType.AddMemberName("LargeChange");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("Minimum");
                userType.AddMemberName("ResolvedFormat");
                userType.AddMemberName("SmallChange");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 90: // <PartEditBoxBase`1> QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("InputScopeNameValue");
                userType.AddMemberName("PopupBackground");
                userType.AddMemberName("PopupBorderBrush");
                userType.AddMemberName("ActivePartIndex");
                userType.AddMemberName("HasClearButton");
                userType.AddMemberName("HasPopup");
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("IntermediateValue");
                userType.AddMemberName("IsArrowKeyPartNavigationEnabled");
                userType.AddMemberName("IsEditable");
                userType.AddMemberName("IsNullAllowed");
                userType.AddMemberName("IsReadOnly");
                userType.AddMemberName("Parts");
                userType.AddMemberName("PlaceholderText");
                userType.AddMemberName("PopupPickerStyle");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 91:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 92:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 93: // <SizePicker> QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PickerBase"));
                userType.Activator = Activate_93_SizePicker;
                userType.AddMemberName("Minimum");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("SmallChange");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 94: // <ThicknessEditBox> QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>"));
                userType.Activator = Activate_94_ThicknessEditBox;
                userType.AddMemberName("Format");
                userType.AddMemberName("LargeChange");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("Minimum");
                userType.AddMemberName("ResolvedFormat");
                userType.AddMemberName("SmallChange");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 95: // <PartEditBoxBase`1> QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("InputScopeNameValue");
                userType.AddMemberName("PopupBackground");
                userType.AddMemberName("PopupBorderBrush");
                userType.AddMemberName("ActivePartIndex");
                userType.AddMemberName("HasClearButton");
                userType.AddMemberName("HasPopup");
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("IntermediateValue");
                userType.AddMemberName("IsArrowKeyPartNavigationEnabled");
                userType.AddMemberName("IsEditable");
                userType.AddMemberName("IsNullAllowed");
                userType.AddMemberName("IsReadOnly");
                userType.AddMemberName("Parts");
                userType.AddMemberName("PlaceholderText");
                userType.AddMemberName("PopupPickerStyle");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 96:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 97:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 98: // <ThicknessPicker> QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PickerBase"));
                userType.Activator = Activate_98_ThicknessPicker;
                userType.AddMemberName("Minimum");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("SmallChange");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 99: // <TimeEditBox> QuaneniaSoftware.UI.Xaml.Controls.Editors.TimeEditBox
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox"));
                userType.Activator = Activate_99_TimeEditBox;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 100: // <TimePicker> QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PickerBase"));
                userType.Activator = Activate_100_TimePicker;
                userType.AddMemberName("Minimum");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("Value");
                userType.AddMemberName("Hour");
                userType.AddMemberName("HourDegreeMaximum");
                userType.AddMemberName("HourDegreeMinimum");
                userType.AddMemberName("HourDegreeValue");
                userType.AddMemberName("IsPM");
                userType.AddMemberName("Minute");
                userType.AddMemberName("MinuteDegreeMaximum");
                userType.AddMemberName("MinuteDegreeMinimum");
                userType.AddMemberName("MinuteDegreeValue");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 101: // <RingSlice> QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RingSlice
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Shapes.Path"));
                userType.Activator = Activate_101_RingSlice;
                userType.AddMemberName("Radius");
                userType.AddMemberName("EndAngle");
                userType.AddMemberName("StartAngle");
                userType.AddMemberName("IsRenderedWhenFullCircle");
                xamlType = userType;
                break;
            case 102:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 103: // <HorizontalListBox> QuaneniaSoftware.UI.Xaml.Controls.HorizontalListBox
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.ListBox"));
                userType.Activator = Activate_103_HorizontalListBox;
                xamlType = userType;
                break;
            case 104: // <TransitioningContentPresenter> QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_104_TransitioningContentPresenter;
                userType.SetContentPropertyName("QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter.Content");
                userType.AddMemberName("Content");
                userType.AddMemberName("ContentTemplate");
                userType.AddMemberName("DefaultDirection");
                userType.AddMemberName("DefaultDuration");
                userType.AddMemberName("Transition");
                xamlType = userType;
                break;
            case 105: // <ContentTransitionDirection> QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Default", global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection.Default);
                userType.AddEnumValue("Down", global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection.Down);
                userType.AddEnumValue("Up", global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection.Up);
                userType.AddEnumValue("Forward", global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection.Forward);
                userType.AddEnumValue("Backward", global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection.Backward);
                userType.AddEnumValue("ForwardDown", global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection.ForwardDown);
                userType.AddEnumValue("ForwardUp", global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection.ForwardUp);
                userType.AddEnumValue("BackwardDown", global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection.BackwardDown);
                userType.AddEnumValue("BackwardUp", global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection.BackwardUp);
                xamlType = userType;
                break;
            case 106:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 107:
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, null);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 108: // <UniformGrid> QuaneniaSoftware.UI.Xaml.Controls.UniformGrid
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Panel"));
                userType.Activator = Activate_108_UniformGrid;
                userType.AddMemberName("Rows");
                userType.AddMemberName("Columns");
                userType.AddMemberName("FirstColumn");
                xamlType = userType;
                break;
            case 109:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 110: // <SemanticZoomComboBox> QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("Windows.UI.Xaml.Controls.ComboBox"));
                userType.AddMemberName("DialogStyle");
                userType.AddMemberName("GridItemContainerStyle");
                userType.AddMemberName("ListGroupStyle");
                userType.AddMemberName("ListItemContainerStyle");
                xamlType = userType;
                break;
            case 111:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 112:
                xamlType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlSystemBaseType(typeName, underlyingType);
                break;
            case 113: // <CountryComboBox> QuaneniaSoftware.UI.Xaml.Controls.Editors.CountryComboBox
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox"));
                userType.Activator = Activate_113_CountryComboBox;
                xamlType = userType;
                break;
            case 114: // <CurrencyComboBox> QuaneniaSoftware.UI.Xaml.Controls.Editors.CurrencyComboBox
                userType = new global::QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlUserType(this, typeName, underlyingType, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox"));
                userType.Activator = Activate_114_CurrencyComboBox;
                xamlType = userType;
                break;
            }
            return xamlType;
        }
    }
}

#pragma warning restore 1591
