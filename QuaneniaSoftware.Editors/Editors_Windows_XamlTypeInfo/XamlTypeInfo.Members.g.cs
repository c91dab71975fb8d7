#pragma warning disable 1591

namespace QuaneniaSoftware.Editors_Windows_XamlTypeInfo
{
    partial class XamlTypeInfoProvider
    {
        private global::Windows.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            XamlMember xamlMember = null;
            XamlUserType userType;

            switch (longMemberName)
            {
            case "QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter.IsInverted":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter");
                xamlMember = new XamlMember(this, "IsInverted", "Boolean");
                xamlMember.Getter = get_0_BooleanToVisibilityConverter_IsInverted;
                xamlMember.Setter = set_0_BooleanToVisibilityConverter_IsInverted;
                break;
            case "QuaneniaSoftware.UI.Xaml.Data.StringFormatConverter.IsNullAllowed":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Data.StringFormatConverter");
                xamlMember = new XamlMember(this, "IsNullAllowed", "Boolean");
                xamlMember.Getter = get_1_StringFormatConverter_IsNullAllowed;
                xamlMember.Setter = set_1_StringFormatConverter_IsNullAllowed;
                break;
            case "QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter.AllowNegative":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter");
                xamlMember = new XamlMember(this, "AllowNegative", "Boolean");
                xamlMember.Getter = get_2_ThicknessConverter_AllowNegative;
                xamlMember.Setter = set_2_ThicknessConverter_AllowNegative;
                break;
            case "QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter.Multiplier":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter");
                xamlMember = new XamlMember(this, "Multiplier", "Double");
                xamlMember.Getter = get_3_ThicknessConverter_Multiplier;
                xamlMember.Setter = set_3_ThicknessConverter_Multiplier;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorEditBox.IsAlphaEnabled":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorEditBox");
                xamlMember = new XamlMember(this, "IsAlphaEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_4_ColorEditBox_IsAlphaEnabled;
                xamlMember.Setter = set_4_ColorEditBox_IsAlphaEnabled;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorEditBox.SwatchBrush":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorEditBox");
                xamlMember = new XamlMember(this, "SwatchBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_5_ColorEditBox_SwatchBrush;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>.IsArrowKeyPartNavigationEnabled":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>");
                xamlMember = new XamlMember(this, "IsArrowKeyPartNavigationEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_6_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                xamlMember.Setter = set_6_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>.PopupBackground":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>");
                xamlMember = new XamlMember(this, "PopupBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_7_PartEditBoxBase_PopupBackground;
                xamlMember.Setter = set_7_PartEditBoxBase_PopupBackground;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>.PopupBorderBrush":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>");
                xamlMember = new XamlMember(this, "PopupBorderBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_8_PartEditBoxBase_PopupBorderBrush;
                xamlMember.Setter = set_8_PartEditBoxBase_PopupBorderBrush;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>.ActivePartIndex":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>");
                xamlMember = new XamlMember(this, "ActivePartIndex", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_9_PartEditBoxBase_ActivePartIndex;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>.HasClearButton":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>");
                xamlMember = new XamlMember(this, "HasClearButton", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_10_PartEditBoxBase_HasClearButton;
                xamlMember.Setter = set_10_PartEditBoxBase_HasClearButton;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>.HasPopup":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>");
                xamlMember = new XamlMember(this, "HasPopup", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_11_PartEditBoxBase_HasPopup;
                xamlMember.Setter = set_11_PartEditBoxBase_HasPopup;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>.Header":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>");
                xamlMember = new XamlMember(this, "Header", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_12_PartEditBoxBase_Header;
                xamlMember.Setter = set_12_PartEditBoxBase_Header;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>");
                xamlMember = new XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_13_PartEditBoxBase_HeaderTemplate;
                xamlMember.Setter = set_13_PartEditBoxBase_HeaderTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>.InputScopeNameValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>");
                xamlMember = new XamlMember(this, "InputScopeNameValue", "Windows.UI.Xaml.Input.InputScopeNameValue");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_14_PartEditBoxBase_InputScopeNameValue;
                xamlMember.Setter = set_14_PartEditBoxBase_InputScopeNameValue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>.IntermediateValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>");
                xamlMember = new XamlMember(this, "IntermediateValue", "System.Nullable`1<Windows.UI.Color>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_15_PartEditBoxBase_IntermediateValue;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>.IsEditable":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>");
                xamlMember = new XamlMember(this, "IsEditable", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_16_PartEditBoxBase_IsEditable;
                xamlMember.Setter = set_16_PartEditBoxBase_IsEditable;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>.IsNullAllowed":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>");
                xamlMember = new XamlMember(this, "IsNullAllowed", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_17_PartEditBoxBase_IsNullAllowed;
                xamlMember.Setter = set_17_PartEditBoxBase_IsNullAllowed;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>.IsReadOnly":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>");
                xamlMember = new XamlMember(this, "IsReadOnly", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_18_PartEditBoxBase_IsReadOnly;
                xamlMember.Setter = set_18_PartEditBoxBase_IsReadOnly;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>.Parts":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>");
                xamlMember = new XamlMember(this, "Parts", "System.Collections.Generic.IList`1<QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart>");
                xamlMember.Getter = get_19_PartEditBoxBase_Parts;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>.PlaceholderText":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>");
                xamlMember = new XamlMember(this, "PlaceholderText", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_20_PartEditBoxBase_PlaceholderText;
                xamlMember.Setter = set_20_PartEditBoxBase_PlaceholderText;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>.PopupPickerStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>");
                xamlMember = new XamlMember(this, "PopupPickerStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_21_PartEditBoxBase_PopupPickerStyle;
                xamlMember.Setter = set_21_PartEditBoxBase_PopupPickerStyle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Color>>");
                xamlMember = new XamlMember(this, "Value", "System.Nullable`1<Windows.UI.Color>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_22_PartEditBoxBase_Value;
                xamlMember.Setter = set_22_PartEditBoxBase_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart.IsEditable":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart");
                xamlMember = new XamlMember(this, "IsEditable", "Boolean");
                xamlMember.Getter = get_23_IPart_IsEditable;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart.IsLiteral":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart");
                xamlMember = new XamlMember(this, "IsLiteral", "Boolean");
                xamlMember.Getter = get_24_IPart_IsLiteral;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart.Length":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart");
                xamlMember = new XamlMember(this, "Length", "Int32");
                xamlMember.Getter = get_25_IPart_Length;
                xamlMember.Setter = set_25_IPart_Length;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart.StartOffset":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart");
                xamlMember = new XamlMember(this, "StartOffset", "Int32");
                xamlMember.Getter = get_26_IPart_StartOffset;
                xamlMember.Setter = set_26_IPart_StartOffset;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart.StringValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart");
                xamlMember = new XamlMember(this, "StringValue", "String");
                xamlMember.Getter = get_27_IPart_StringValue;
                xamlMember.Setter = set_27_IPart_StringValue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker.IsAlphaEnabled":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker");
                xamlMember = new XamlMember(this, "IsAlphaEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_28_ColorPicker_IsAlphaEnabled;
                xamlMember.Setter = set_28_ColorPicker_IsAlphaEnabled;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker");
                xamlMember = new XamlMember(this, "Value", "Windows.UI.Color");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_29_ColorPicker_Value;
                xamlMember.Setter = set_29_ColorPicker_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker.A":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker");
                xamlMember = new XamlMember(this, "A", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_30_ColorPicker_A;
                xamlMember.Setter = set_30_ColorPicker_A;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker.B":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker");
                xamlMember = new XamlMember(this, "B", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_31_ColorPicker_B;
                xamlMember.Setter = set_31_ColorPicker_B;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker.Brightness":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker");
                xamlMember = new XamlMember(this, "Brightness", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_32_ColorPicker_Brightness;
                xamlMember.Setter = set_32_ColorPicker_Brightness;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker.G":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker");
                xamlMember = new XamlMember(this, "G", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_33_ColorPicker_G;
                xamlMember.Setter = set_33_ColorPicker_G;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker.Hue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker");
                xamlMember = new XamlMember(this, "Hue", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_34_ColorPicker_Hue;
                xamlMember.Setter = set_34_ColorPicker_Hue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker.R":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker");
                xamlMember = new XamlMember(this, "R", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_35_ColorPicker_R;
                xamlMember.Setter = set_35_ColorPicker_R;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker.Saturation":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker");
                xamlMember = new XamlMember(this, "Saturation", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_36_ColorPicker_Saturation;
                xamlMember.Setter = set_36_ColorPicker_Saturation;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox.Format":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox");
                xamlMember = new XamlMember(this, "Format", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_37_CornerRadiusEditBox_Format;
                xamlMember.Setter = set_37_CornerRadiusEditBox_Format;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox.LargeChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox");
                xamlMember = new XamlMember(this, "LargeChange", "Windows.UI.Xaml.CornerRadius");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_38_CornerRadiusEditBox_LargeChange;
                xamlMember.Setter = set_38_CornerRadiusEditBox_LargeChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox");
                xamlMember = new XamlMember(this, "Maximum", "Windows.UI.Xaml.CornerRadius");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_39_CornerRadiusEditBox_Maximum;
                xamlMember.Setter = set_39_CornerRadiusEditBox_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox");
                xamlMember = new XamlMember(this, "Minimum", "Windows.UI.Xaml.CornerRadius");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_40_CornerRadiusEditBox_Minimum;
                xamlMember.Setter = set_40_CornerRadiusEditBox_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox.ResolvedFormat":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox");
                xamlMember = new XamlMember(this, "ResolvedFormat", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_41_CornerRadiusEditBox_ResolvedFormat;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox.SmallChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox");
                xamlMember = new XamlMember(this, "SmallChange", "Windows.UI.Xaml.CornerRadius");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_42_CornerRadiusEditBox_SmallChange;
                xamlMember.Setter = set_42_CornerRadiusEditBox_SmallChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>.InputScopeNameValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>");
                xamlMember = new XamlMember(this, "InputScopeNameValue", "Windows.UI.Xaml.Input.InputScopeNameValue");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_43_PartEditBoxBase_InputScopeNameValue;
                xamlMember.Setter = set_43_PartEditBoxBase_InputScopeNameValue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>.PopupBackground":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>");
                xamlMember = new XamlMember(this, "PopupBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_44_PartEditBoxBase_PopupBackground;
                xamlMember.Setter = set_44_PartEditBoxBase_PopupBackground;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>.PopupBorderBrush":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>");
                xamlMember = new XamlMember(this, "PopupBorderBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_45_PartEditBoxBase_PopupBorderBrush;
                xamlMember.Setter = set_45_PartEditBoxBase_PopupBorderBrush;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>.ActivePartIndex":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>");
                xamlMember = new XamlMember(this, "ActivePartIndex", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_46_PartEditBoxBase_ActivePartIndex;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>.HasClearButton":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>");
                xamlMember = new XamlMember(this, "HasClearButton", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_47_PartEditBoxBase_HasClearButton;
                xamlMember.Setter = set_47_PartEditBoxBase_HasClearButton;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>.HasPopup":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>");
                xamlMember = new XamlMember(this, "HasPopup", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_48_PartEditBoxBase_HasPopup;
                xamlMember.Setter = set_48_PartEditBoxBase_HasPopup;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>.Header":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>");
                xamlMember = new XamlMember(this, "Header", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_49_PartEditBoxBase_Header;
                xamlMember.Setter = set_49_PartEditBoxBase_Header;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>");
                xamlMember = new XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_50_PartEditBoxBase_HeaderTemplate;
                xamlMember.Setter = set_50_PartEditBoxBase_HeaderTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>.IntermediateValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>");
                xamlMember = new XamlMember(this, "IntermediateValue", "System.Nullable`1<Windows.UI.Xaml.CornerRadius>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_51_PartEditBoxBase_IntermediateValue;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>.IsArrowKeyPartNavigationEnabled":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>");
                xamlMember = new XamlMember(this, "IsArrowKeyPartNavigationEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_52_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                xamlMember.Setter = set_52_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>.IsEditable":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>");
                xamlMember = new XamlMember(this, "IsEditable", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_53_PartEditBoxBase_IsEditable;
                xamlMember.Setter = set_53_PartEditBoxBase_IsEditable;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>.IsNullAllowed":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>");
                xamlMember = new XamlMember(this, "IsNullAllowed", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_54_PartEditBoxBase_IsNullAllowed;
                xamlMember.Setter = set_54_PartEditBoxBase_IsNullAllowed;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>.IsReadOnly":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>");
                xamlMember = new XamlMember(this, "IsReadOnly", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_55_PartEditBoxBase_IsReadOnly;
                xamlMember.Setter = set_55_PartEditBoxBase_IsReadOnly;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>.Parts":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>");
                xamlMember = new XamlMember(this, "Parts", "System.Collections.Generic.IList`1<QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart>");
                xamlMember.Getter = get_56_PartEditBoxBase_Parts;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>.PlaceholderText":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>");
                xamlMember = new XamlMember(this, "PlaceholderText", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_57_PartEditBoxBase_PlaceholderText;
                xamlMember.Setter = set_57_PartEditBoxBase_PlaceholderText;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>.PopupPickerStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>");
                xamlMember = new XamlMember(this, "PopupPickerStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_58_PartEditBoxBase_PopupPickerStyle;
                xamlMember.Setter = set_58_PartEditBoxBase_PopupPickerStyle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.CornerRadius>>");
                xamlMember = new XamlMember(this, "Value", "System.Nullable`1<Windows.UI.Xaml.CornerRadius>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_59_PartEditBoxBase_Value;
                xamlMember.Setter = set_59_PartEditBoxBase_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker");
                xamlMember = new XamlMember(this, "Minimum", "Windows.UI.Xaml.CornerRadius");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_60_CornerRadiusPicker_Minimum;
                xamlMember.Setter = set_60_CornerRadiusPicker_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker");
                xamlMember = new XamlMember(this, "Maximum", "Windows.UI.Xaml.CornerRadius");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_61_CornerRadiusPicker_Maximum;
                xamlMember.Setter = set_61_CornerRadiusPicker_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker.SmallChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker");
                xamlMember = new XamlMember(this, "SmallChange", "Windows.UI.Xaml.CornerRadius");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_62_CornerRadiusPicker_SmallChange;
                xamlMember.Setter = set_62_CornerRadiusPicker_SmallChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker");
                xamlMember = new XamlMember(this, "Value", "Windows.UI.Xaml.CornerRadius");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_63_CornerRadiusPicker_Value;
                xamlMember.Setter = set_63_CornerRadiusPicker_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DateEditBox.CanRetainTime":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DateEditBox");
                xamlMember = new XamlMember(this, "CanRetainTime", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_64_DateEditBox_CanRetainTime;
                xamlMember.Setter = set_64_DateEditBox_CanRetainTime;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox.Format":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox");
                xamlMember = new XamlMember(this, "Format", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_65_DateTimeEditBox_Format;
                xamlMember.Setter = set_65_DateTimeEditBox_Format;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox");
                xamlMember = new XamlMember(this, "Maximum", "System.DateTime");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_66_DateTimeEditBox_Maximum;
                xamlMember.Setter = set_66_DateTimeEditBox_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox");
                xamlMember = new XamlMember(this, "Minimum", "System.DateTime");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_67_DateTimeEditBox_Minimum;
                xamlMember.Setter = set_67_DateTimeEditBox_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox.ResolvedFormat":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox");
                xamlMember = new XamlMember(this, "ResolvedFormat", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_68_DateTimeEditBox_ResolvedFormat;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>.InputScopeNameValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>");
                xamlMember = new XamlMember(this, "InputScopeNameValue", "Windows.UI.Xaml.Input.InputScopeNameValue");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_69_PartEditBoxBase_InputScopeNameValue;
                xamlMember.Setter = set_69_PartEditBoxBase_InputScopeNameValue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>.PopupBackground":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>");
                xamlMember = new XamlMember(this, "PopupBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_70_PartEditBoxBase_PopupBackground;
                xamlMember.Setter = set_70_PartEditBoxBase_PopupBackground;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>.PopupBorderBrush":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>");
                xamlMember = new XamlMember(this, "PopupBorderBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_71_PartEditBoxBase_PopupBorderBrush;
                xamlMember.Setter = set_71_PartEditBoxBase_PopupBorderBrush;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>.ActivePartIndex":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>");
                xamlMember = new XamlMember(this, "ActivePartIndex", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_72_PartEditBoxBase_ActivePartIndex;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>.HasClearButton":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>");
                xamlMember = new XamlMember(this, "HasClearButton", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_73_PartEditBoxBase_HasClearButton;
                xamlMember.Setter = set_73_PartEditBoxBase_HasClearButton;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>.HasPopup":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>");
                xamlMember = new XamlMember(this, "HasPopup", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_74_PartEditBoxBase_HasPopup;
                xamlMember.Setter = set_74_PartEditBoxBase_HasPopup;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>.Header":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>");
                xamlMember = new XamlMember(this, "Header", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_75_PartEditBoxBase_Header;
                xamlMember.Setter = set_75_PartEditBoxBase_Header;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>");
                xamlMember = new XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_76_PartEditBoxBase_HeaderTemplate;
                xamlMember.Setter = set_76_PartEditBoxBase_HeaderTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>.IntermediateValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>");
                xamlMember = new XamlMember(this, "IntermediateValue", "System.Nullable`1<System.DateTime>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_77_PartEditBoxBase_IntermediateValue;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>.IsArrowKeyPartNavigationEnabled":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>");
                xamlMember = new XamlMember(this, "IsArrowKeyPartNavigationEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_78_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                xamlMember.Setter = set_78_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>.IsEditable":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>");
                xamlMember = new XamlMember(this, "IsEditable", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_79_PartEditBoxBase_IsEditable;
                xamlMember.Setter = set_79_PartEditBoxBase_IsEditable;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>.IsNullAllowed":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>");
                xamlMember = new XamlMember(this, "IsNullAllowed", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_80_PartEditBoxBase_IsNullAllowed;
                xamlMember.Setter = set_80_PartEditBoxBase_IsNullAllowed;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>.IsReadOnly":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>");
                xamlMember = new XamlMember(this, "IsReadOnly", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_81_PartEditBoxBase_IsReadOnly;
                xamlMember.Setter = set_81_PartEditBoxBase_IsReadOnly;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>.Parts":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>");
                xamlMember = new XamlMember(this, "Parts", "System.Collections.Generic.IList`1<QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart>");
                xamlMember.Getter = get_82_PartEditBoxBase_Parts;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>.PlaceholderText":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>");
                xamlMember = new XamlMember(this, "PlaceholderText", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_83_PartEditBoxBase_PlaceholderText;
                xamlMember.Setter = set_83_PartEditBoxBase_PlaceholderText;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>.PopupPickerStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>");
                xamlMember = new XamlMember(this, "PopupPickerStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_84_PartEditBoxBase_PopupPickerStyle;
                xamlMember.Setter = set_84_PartEditBoxBase_PopupPickerStyle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<System.DateTime>>");
                xamlMember = new XamlMember(this, "Value", "System.Nullable`1<System.DateTime>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_85_PartEditBoxBase_Value;
                xamlMember.Setter = set_85_PartEditBoxBase_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker.CanRetainTime":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker");
                xamlMember = new XamlMember(this, "CanRetainTime", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_86_DatePicker_CanRetainTime;
                xamlMember.Setter = set_86_DatePicker_CanRetainTime;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker");
                xamlMember = new XamlMember(this, "Minimum", "System.DateTime");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_87_DatePicker_Minimum;
                xamlMember.Setter = set_87_DatePicker_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker");
                xamlMember = new XamlMember(this, "Maximum", "System.DateTime");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_88_DatePicker_Maximum;
                xamlMember.Setter = set_88_DatePicker_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker");
                xamlMember = new XamlMember(this, "Value", "System.DateTime");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_89_DatePicker_Value;
                xamlMember.Setter = set_89_DatePicker_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker");
                xamlMember = new XamlMember(this, "Minimum", "System.DateTime");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_90_DateTimePicker_Minimum;
                xamlMember.Setter = set_90_DateTimePicker_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker");
                xamlMember = new XamlMember(this, "Maximum", "System.DateTime");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_91_DateTimePicker_Maximum;
                xamlMember.Setter = set_91_DateTimePicker_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker");
                xamlMember = new XamlMember(this, "Value", "System.DateTime");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_92_DateTimePicker_Value;
                xamlMember.Setter = set_92_DateTimePicker_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox.Format":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox");
                xamlMember = new XamlMember(this, "Format", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_97_DoubleEditBox_Format;
                xamlMember.Setter = set_97_DoubleEditBox_Format;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox.LargeChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox");
                xamlMember = new XamlMember(this, "LargeChange", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_98_DoubleEditBox_LargeChange;
                xamlMember.Setter = set_98_DoubleEditBox_LargeChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox");
                xamlMember = new XamlMember(this, "Maximum", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_99_DoubleEditBox_Maximum;
                xamlMember.Setter = set_99_DoubleEditBox_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox");
                xamlMember = new XamlMember(this, "Minimum", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_100_DoubleEditBox_Minimum;
                xamlMember.Setter = set_100_DoubleEditBox_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox.ResolvedFormat":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox");
                xamlMember = new XamlMember(this, "ResolvedFormat", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_101_DoubleEditBox_ResolvedFormat;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox.SmallChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox");
                xamlMember = new XamlMember(this, "SmallChange", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_102_DoubleEditBox_SmallChange;
                xamlMember.Setter = set_102_DoubleEditBox_SmallChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>.InputScopeNameValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>");
                xamlMember = new XamlMember(this, "InputScopeNameValue", "Windows.UI.Xaml.Input.InputScopeNameValue");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_93_PartEditBoxBase_InputScopeNameValue;
                xamlMember.Setter = set_93_PartEditBoxBase_InputScopeNameValue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>.IsArrowKeyPartNavigationEnabled":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>");
                xamlMember = new XamlMember(this, "IsArrowKeyPartNavigationEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_94_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                xamlMember.Setter = set_94_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>.PopupBackground":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>");
                xamlMember = new XamlMember(this, "PopupBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_95_PartEditBoxBase_PopupBackground;
                xamlMember.Setter = set_95_PartEditBoxBase_PopupBackground;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>.PopupBorderBrush":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>");
                xamlMember = new XamlMember(this, "PopupBorderBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_96_PartEditBoxBase_PopupBorderBrush;
                xamlMember.Setter = set_96_PartEditBoxBase_PopupBorderBrush;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>.ActivePartIndex":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>");
                xamlMember = new XamlMember(this, "ActivePartIndex", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_103_PartEditBoxBase_ActivePartIndex;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>.HasClearButton":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>");
                xamlMember = new XamlMember(this, "HasClearButton", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_104_PartEditBoxBase_HasClearButton;
                xamlMember.Setter = set_104_PartEditBoxBase_HasClearButton;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>.HasPopup":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>");
                xamlMember = new XamlMember(this, "HasPopup", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_105_PartEditBoxBase_HasPopup;
                xamlMember.Setter = set_105_PartEditBoxBase_HasPopup;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>.Header":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>");
                xamlMember = new XamlMember(this, "Header", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_106_PartEditBoxBase_Header;
                xamlMember.Setter = set_106_PartEditBoxBase_Header;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>");
                xamlMember = new XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_107_PartEditBoxBase_HeaderTemplate;
                xamlMember.Setter = set_107_PartEditBoxBase_HeaderTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>.IntermediateValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>");
                xamlMember = new XamlMember(this, "IntermediateValue", "System.Nullable`1<Double>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_108_PartEditBoxBase_IntermediateValue;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>.IsEditable":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>");
                xamlMember = new XamlMember(this, "IsEditable", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_109_PartEditBoxBase_IsEditable;
                xamlMember.Setter = set_109_PartEditBoxBase_IsEditable;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>.IsNullAllowed":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>");
                xamlMember = new XamlMember(this, "IsNullAllowed", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_110_PartEditBoxBase_IsNullAllowed;
                xamlMember.Setter = set_110_PartEditBoxBase_IsNullAllowed;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>.IsReadOnly":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>");
                xamlMember = new XamlMember(this, "IsReadOnly", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_111_PartEditBoxBase_IsReadOnly;
                xamlMember.Setter = set_111_PartEditBoxBase_IsReadOnly;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>.Parts":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>");
                xamlMember = new XamlMember(this, "Parts", "System.Collections.Generic.IList`1<QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart>");
                xamlMember.Getter = get_112_PartEditBoxBase_Parts;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>.PlaceholderText":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>");
                xamlMember = new XamlMember(this, "PlaceholderText", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_113_PartEditBoxBase_PlaceholderText;
                xamlMember.Setter = set_113_PartEditBoxBase_PlaceholderText;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>.PopupPickerStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>");
                xamlMember = new XamlMember(this, "PopupPickerStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_114_PartEditBoxBase_PopupPickerStyle;
                xamlMember.Setter = set_114_PartEditBoxBase_PopupPickerStyle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Double>>");
                xamlMember = new XamlMember(this, "Value", "System.Nullable`1<Double>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_115_PartEditBoxBase_Value;
                xamlMember.Setter = set_115_PartEditBoxBase_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker");
                xamlMember = new XamlMember(this, "Minimum", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_116_DoublePicker_Minimum;
                xamlMember.Setter = set_116_DoublePicker_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker");
                xamlMember = new XamlMember(this, "Maximum", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_117_DoublePicker_Maximum;
                xamlMember.Setter = set_117_DoublePicker_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker.SmallChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker");
                xamlMember = new XamlMember(this, "SmallChange", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_118_DoublePicker_SmallChange;
                xamlMember.Setter = set_118_DoublePicker_SmallChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker");
                xamlMember = new XamlMember(this, "Value", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_119_DoublePicker_Value;
                xamlMember.Setter = set_119_DoublePicker_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase.DegreeLargeChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase");
                xamlMember = new XamlMember(this, "DegreeLargeChange", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_120_RadialSliderPickerBase_DegreeLargeChange;
                xamlMember.Setter = set_120_RadialSliderPickerBase_DegreeLargeChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase.DegreeMaximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase");
                xamlMember = new XamlMember(this, "DegreeMaximum", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_121_RadialSliderPickerBase_DegreeMaximum;
                xamlMember.Setter = set_121_RadialSliderPickerBase_DegreeMaximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase.DegreeMinimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase");
                xamlMember = new XamlMember(this, "DegreeMinimum", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_122_RadialSliderPickerBase_DegreeMinimum;
                xamlMember.Setter = set_122_RadialSliderPickerBase_DegreeMinimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase.DegreeSmallChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase");
                xamlMember = new XamlMember(this, "DegreeSmallChange", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_123_RadialSliderPickerBase_DegreeSmallChange;
                xamlMember.Setter = set_123_RadialSliderPickerBase_DegreeSmallChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase.DegreeValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase");
                xamlMember = new XamlMember(this, "DegreeValue", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_124_RadialSliderPickerBase_DegreeValue;
                xamlMember.Setter = set_124_RadialSliderPickerBase_DegreeValue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase.SetValueAndClosePopupCommand":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase");
                xamlMember = new XamlMember(this, "SetValueAndClosePopupCommand", "System.Windows.Input.ICommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_125_RadialSliderPickerBase_SetValueAndClosePopupCommand;
                xamlMember.Setter = set_125_RadialSliderPickerBase_SetValueAndClosePopupCommand;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase.SmallDecrementValueCommand":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase");
                xamlMember = new XamlMember(this, "SmallDecrementValueCommand", "System.Windows.Input.ICommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_126_RadialSliderPickerBase_SmallDecrementValueCommand;
                xamlMember.Setter = set_126_RadialSliderPickerBase_SmallDecrementValueCommand;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase.SmallIncrementValueCommand":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase");
                xamlMember = new XamlMember(this, "SmallIncrementValueCommand", "System.Windows.Input.ICommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_127_RadialSliderPickerBase_SmallIncrementValueCommand;
                xamlMember.Setter = set_127_RadialSliderPickerBase_SmallIncrementValueCommand;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedRadialSlider.TotalEndAngle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedRadialSlider");
                xamlMember = new XamlMember(this, "TotalEndAngle", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_134_EmbeddedRadialSlider_TotalEndAngle;
                xamlMember.Setter = set_134_EmbeddedRadialSlider_TotalEndAngle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedRadialSlider.TotalStartAngle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedRadialSlider");
                xamlMember = new XamlMember(this, "TotalStartAngle", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_135_EmbeddedRadialSlider_TotalStartAngle;
                xamlMember.Setter = set_135_EmbeddedRadialSlider_TotalStartAngle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RadialSlider.Radius":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RadialSlider");
                xamlMember = new XamlMember(this, "Radius", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_133_RadialSlider_Radius;
                xamlMember.Setter = set_133_RadialSlider_Radius;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RadialSlider.IntermediateValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RadialSlider");
                xamlMember = new XamlMember(this, "IntermediateValue", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_136_RadialSlider_IntermediateValue;
                xamlMember.Setter = set_136_RadialSlider_IntermediateValue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RadialSlider.ThumbArrowAngle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RadialSlider");
                xamlMember = new XamlMember(this, "ThumbArrowAngle", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_137_RadialSlider_ThumbArrowAngle;
                xamlMember.Setter = set_137_RadialSlider_ThumbArrowAngle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RadialSlider.ThumbBackground":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RadialSlider");
                xamlMember = new XamlMember(this, "ThumbBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_138_RadialSlider_ThumbBackground;
                xamlMember.Setter = set_138_RadialSlider_ThumbBackground;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RadialSlider.ThumbPressedBackground":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RadialSlider");
                xamlMember = new XamlMember(this, "ThumbPressedBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_139_RadialSlider_ThumbPressedBackground;
                xamlMember.Setter = set_139_RadialSlider_ThumbPressedBackground;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RadialSlider.ThumbStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RadialSlider");
                xamlMember = new XamlMember(this, "ThumbStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_140_RadialSlider_ThumbStyle;
                xamlMember.Setter = set_140_RadialSlider_ThumbStyle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase");
                xamlMember = new XamlMember(this, "Minimum", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_128_RangeBase_Minimum;
                xamlMember.Setter = set_128_RangeBase_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase");
                xamlMember = new XamlMember(this, "Maximum", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_129_RangeBase_Maximum;
                xamlMember.Setter = set_129_RangeBase_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase");
                xamlMember = new XamlMember(this, "Value", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_130_RangeBase_Value;
                xamlMember.Setter = set_130_RangeBase_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase.SmallChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase");
                xamlMember = new XamlMember(this, "SmallChange", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_131_RangeBase_SmallChange;
                xamlMember.Setter = set_131_RangeBase_SmallChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase.LargeChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase");
                xamlMember = new XamlMember(this, "LargeChange", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_132_RangeBase_LargeChange;
                xamlMember.Setter = set_132_RangeBase_LargeChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox.EnumSortComparer":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox");
                xamlMember = new XamlMember(this, "EnumSortComparer", "System.Collections.Generic.IComparer`1<System.Enum>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_144_EnumEditBox_EnumSortComparer;
                xamlMember.Setter = set_144_EnumEditBox_EnumSortComparer;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox.EnumType":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox");
                xamlMember = new XamlMember(this, "EnumType", "System.Type");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_145_EnumEditBox_EnumType;
                xamlMember.Setter = set_145_EnumEditBox_EnumType;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox.UseDisplayAttributes":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox");
                xamlMember = new XamlMember(this, "UseDisplayAttributes", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_146_EnumEditBox_UseDisplayAttributes;
                xamlMember.Setter = set_146_EnumEditBox_UseDisplayAttributes;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>.IsArrowKeyPartNavigationEnabled":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>");
                xamlMember = new XamlMember(this, "IsArrowKeyPartNavigationEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_141_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                xamlMember.Setter = set_141_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>.PopupBackground":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>");
                xamlMember = new XamlMember(this, "PopupBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_142_PartEditBoxBase_PopupBackground;
                xamlMember.Setter = set_142_PartEditBoxBase_PopupBackground;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>.PopupBorderBrush":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>");
                xamlMember = new XamlMember(this, "PopupBorderBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_143_PartEditBoxBase_PopupBorderBrush;
                xamlMember.Setter = set_143_PartEditBoxBase_PopupBorderBrush;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>.ActivePartIndex":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>");
                xamlMember = new XamlMember(this, "ActivePartIndex", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_147_PartEditBoxBase_ActivePartIndex;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>.HasClearButton":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>");
                xamlMember = new XamlMember(this, "HasClearButton", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_148_PartEditBoxBase_HasClearButton;
                xamlMember.Setter = set_148_PartEditBoxBase_HasClearButton;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>.HasPopup":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>");
                xamlMember = new XamlMember(this, "HasPopup", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_149_PartEditBoxBase_HasPopup;
                xamlMember.Setter = set_149_PartEditBoxBase_HasPopup;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>.Header":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>");
                xamlMember = new XamlMember(this, "Header", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_150_PartEditBoxBase_Header;
                xamlMember.Setter = set_150_PartEditBoxBase_Header;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>");
                xamlMember = new XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_151_PartEditBoxBase_HeaderTemplate;
                xamlMember.Setter = set_151_PartEditBoxBase_HeaderTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>.InputScopeNameValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>");
                xamlMember = new XamlMember(this, "InputScopeNameValue", "Windows.UI.Xaml.Input.InputScopeNameValue");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_152_PartEditBoxBase_InputScopeNameValue;
                xamlMember.Setter = set_152_PartEditBoxBase_InputScopeNameValue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>.IntermediateValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>");
                xamlMember = new XamlMember(this, "IntermediateValue", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_153_PartEditBoxBase_IntermediateValue;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>.IsEditable":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>");
                xamlMember = new XamlMember(this, "IsEditable", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_154_PartEditBoxBase_IsEditable;
                xamlMember.Setter = set_154_PartEditBoxBase_IsEditable;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>.IsNullAllowed":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>");
                xamlMember = new XamlMember(this, "IsNullAllowed", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_155_PartEditBoxBase_IsNullAllowed;
                xamlMember.Setter = set_155_PartEditBoxBase_IsNullAllowed;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>.IsReadOnly":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>");
                xamlMember = new XamlMember(this, "IsReadOnly", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_156_PartEditBoxBase_IsReadOnly;
                xamlMember.Setter = set_156_PartEditBoxBase_IsReadOnly;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>.Parts":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>");
                xamlMember = new XamlMember(this, "Parts", "System.Collections.Generic.IList`1<QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart>");
                xamlMember.Getter = get_157_PartEditBoxBase_Parts;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>.PlaceholderText":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>");
                xamlMember = new XamlMember(this, "PlaceholderText", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_158_PartEditBoxBase_PlaceholderText;
                xamlMember.Setter = set_158_PartEditBoxBase_PlaceholderText;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>.PopupPickerStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>");
                xamlMember = new XamlMember(this, "PopupPickerStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_159_PartEditBoxBase_PopupPickerStyle;
                xamlMember.Setter = set_159_PartEditBoxBase_PopupPickerStyle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<Object>");
                xamlMember = new XamlMember(this, "Value", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_160_PartEditBoxBase_Value;
                xamlMember.Setter = set_160_PartEditBoxBase_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox.EnumType":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox");
                xamlMember = new XamlMember(this, "EnumType", "System.Type");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_161_EnumListBox_EnumType;
                xamlMember.Setter = set_161_EnumListBox_EnumType;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox.EnumSortComparer":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox");
                xamlMember = new XamlMember(this, "EnumSortComparer", "System.Collections.Generic.IComparer`1<System.Enum>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_162_EnumListBox_EnumSortComparer;
                xamlMember.Setter = set_162_EnumListBox_EnumSortComparer;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox.UseDisplayAttributes":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox");
                xamlMember = new XamlMember(this, "UseDisplayAttributes", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_163_EnumListBox_UseDisplayAttributes;
                xamlMember.Setter = set_163_EnumListBox_UseDisplayAttributes;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox.EnumValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox");
                xamlMember = new XamlMember(this, "EnumValue", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_164_EnumListBox_EnumValue;
                xamlMember.Setter = set_164_EnumListBox_EnumValue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox.IsFlagsEnum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox");
                xamlMember = new XamlMember(this, "IsFlagsEnum", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_165_EnumListBox_IsFlagsEnum;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBoxItem.IsGroupStart":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBoxItem");
                xamlMember = new XamlMember(this, "IsGroupStart", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_166_EnumListBoxItem_IsGroupStart;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBoxItem.IsPartiallySelected":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBoxItem");
                xamlMember = new XamlMember(this, "IsPartiallySelected", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_167_EnumListBoxItem_IsPartiallySelected;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker.EnumType":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker");
                xamlMember = new XamlMember(this, "EnumType", "System.Type");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_168_EnumPicker_EnumType;
                xamlMember.Setter = set_168_EnumPicker_EnumType;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker.EnumSortComparer":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker");
                xamlMember = new XamlMember(this, "EnumSortComparer", "System.Collections.Generic.IComparer`1<System.Enum>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_169_EnumPicker_EnumSortComparer;
                xamlMember.Setter = set_169_EnumPicker_EnumSortComparer;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker.UseDisplayAttributes":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker");
                xamlMember = new XamlMember(this, "UseDisplayAttributes", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_170_EnumPicker_UseDisplayAttributes;
                xamlMember.Setter = set_170_EnumPicker_UseDisplayAttributes;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker");
                xamlMember = new XamlMember(this, "Value", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_171_EnumPicker_Value;
                xamlMember.Setter = set_171_EnumPicker_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.GuidEditBox.NewGuidCommand":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.GuidEditBox");
                xamlMember = new XamlMember(this, "NewGuidCommand", "System.Windows.Input.ICommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_174_GuidEditBox_NewGuidCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>.HasPopup":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>");
                xamlMember = new XamlMember(this, "HasPopup", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_172_PartEditBoxBase_HasPopup;
                xamlMember.Setter = set_172_PartEditBoxBase_HasPopup;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>.IsArrowKeyPartNavigationEnabled":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>");
                xamlMember = new XamlMember(this, "IsArrowKeyPartNavigationEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_173_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                xamlMember.Setter = set_173_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>.ActivePartIndex":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>");
                xamlMember = new XamlMember(this, "ActivePartIndex", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_175_PartEditBoxBase_ActivePartIndex;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>.HasClearButton":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>");
                xamlMember = new XamlMember(this, "HasClearButton", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_176_PartEditBoxBase_HasClearButton;
                xamlMember.Setter = set_176_PartEditBoxBase_HasClearButton;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>.Header":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>");
                xamlMember = new XamlMember(this, "Header", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_177_PartEditBoxBase_Header;
                xamlMember.Setter = set_177_PartEditBoxBase_Header;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>");
                xamlMember = new XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_178_PartEditBoxBase_HeaderTemplate;
                xamlMember.Setter = set_178_PartEditBoxBase_HeaderTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>.InputScopeNameValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>");
                xamlMember = new XamlMember(this, "InputScopeNameValue", "Windows.UI.Xaml.Input.InputScopeNameValue");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_179_PartEditBoxBase_InputScopeNameValue;
                xamlMember.Setter = set_179_PartEditBoxBase_InputScopeNameValue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>.IntermediateValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>");
                xamlMember = new XamlMember(this, "IntermediateValue", "System.Nullable`1<Guid>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_180_PartEditBoxBase_IntermediateValue;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>.IsEditable":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>");
                xamlMember = new XamlMember(this, "IsEditable", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_181_PartEditBoxBase_IsEditable;
                xamlMember.Setter = set_181_PartEditBoxBase_IsEditable;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>.IsNullAllowed":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>");
                xamlMember = new XamlMember(this, "IsNullAllowed", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_182_PartEditBoxBase_IsNullAllowed;
                xamlMember.Setter = set_182_PartEditBoxBase_IsNullAllowed;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>.IsReadOnly":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>");
                xamlMember = new XamlMember(this, "IsReadOnly", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_183_PartEditBoxBase_IsReadOnly;
                xamlMember.Setter = set_183_PartEditBoxBase_IsReadOnly;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>.Parts":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>");
                xamlMember = new XamlMember(this, "Parts", "System.Collections.Generic.IList`1<QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart>");
                xamlMember.Getter = get_184_PartEditBoxBase_Parts;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>.PlaceholderText":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>");
                xamlMember = new XamlMember(this, "PlaceholderText", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_185_PartEditBoxBase_PlaceholderText;
                xamlMember.Setter = set_185_PartEditBoxBase_PlaceholderText;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>.PopupBackground":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>");
                xamlMember = new XamlMember(this, "PopupBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_186_PartEditBoxBase_PopupBackground;
                xamlMember.Setter = set_186_PartEditBoxBase_PopupBackground;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>.PopupBorderBrush":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>");
                xamlMember = new XamlMember(this, "PopupBorderBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_187_PartEditBoxBase_PopupBorderBrush;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>.PopupPickerStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>");
                xamlMember = new XamlMember(this, "PopupPickerStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_188_PartEditBoxBase_PopupPickerStyle;
                xamlMember.Setter = set_188_PartEditBoxBase_PopupPickerStyle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Guid>>");
                xamlMember = new XamlMember(this, "Value", "System.Nullable`1<Guid>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_189_PartEditBoxBase_Value;
                xamlMember.Setter = set_189_PartEditBoxBase_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker.A":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker");
                xamlMember = new XamlMember(this, "A", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_190_HsbColorPicker_A;
                xamlMember.Setter = set_190_HsbColorPicker_A;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker.Hue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker");
                xamlMember = new XamlMember(this, "Hue", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_191_HsbColorPicker_Hue;
                xamlMember.Setter = set_191_HsbColorPicker_Hue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker.Saturation":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker");
                xamlMember = new XamlMember(this, "Saturation", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_192_HsbColorPicker_Saturation;
                xamlMember.Setter = set_192_HsbColorPicker_Saturation;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker.Brightness":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker");
                xamlMember = new XamlMember(this, "Brightness", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_193_HsbColorPicker_Brightness;
                xamlMember.Setter = set_193_HsbColorPicker_Brightness;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.HueRing.Length":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.HueRing");
                xamlMember = new XamlMember(this, "Length", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_194_HueRing_Length;
                xamlMember.Setter = set_194_HueRing_Length;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox");
                xamlMember = new XamlMember(this, "Minimum", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_195_Int32EditBox_Minimum;
                xamlMember.Setter = set_195_Int32EditBox_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox");
                xamlMember = new XamlMember(this, "Maximum", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_196_Int32EditBox_Maximum;
                xamlMember.Setter = set_196_Int32EditBox_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox.Format":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox");
                xamlMember = new XamlMember(this, "Format", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_197_Int32EditBox_Format;
                xamlMember.Setter = set_197_Int32EditBox_Format;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox.LargeChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox");
                xamlMember = new XamlMember(this, "LargeChange", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_198_Int32EditBox_LargeChange;
                xamlMember.Setter = set_198_Int32EditBox_LargeChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox.ResolvedFormat":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox");
                xamlMember = new XamlMember(this, "ResolvedFormat", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_199_Int32EditBox_ResolvedFormat;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox.SmallChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox");
                xamlMember = new XamlMember(this, "SmallChange", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_200_Int32EditBox_SmallChange;
                xamlMember.Setter = set_200_Int32EditBox_SmallChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>");
                xamlMember = new XamlMember(this, "Value", "System.Nullable`1<Int32>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_201_PartEditBoxBase_Value;
                xamlMember.Setter = set_201_PartEditBoxBase_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>.InputScopeNameValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>");
                xamlMember = new XamlMember(this, "InputScopeNameValue", "Windows.UI.Xaml.Input.InputScopeNameValue");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_202_PartEditBoxBase_InputScopeNameValue;
                xamlMember.Setter = set_202_PartEditBoxBase_InputScopeNameValue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>.IsArrowKeyPartNavigationEnabled":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>");
                xamlMember = new XamlMember(this, "IsArrowKeyPartNavigationEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_203_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                xamlMember.Setter = set_203_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>.PopupBackground":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>");
                xamlMember = new XamlMember(this, "PopupBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_204_PartEditBoxBase_PopupBackground;
                xamlMember.Setter = set_204_PartEditBoxBase_PopupBackground;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>.PopupBorderBrush":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>");
                xamlMember = new XamlMember(this, "PopupBorderBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_205_PartEditBoxBase_PopupBorderBrush;
                xamlMember.Setter = set_205_PartEditBoxBase_PopupBorderBrush;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>.ActivePartIndex":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>");
                xamlMember = new XamlMember(this, "ActivePartIndex", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_206_PartEditBoxBase_ActivePartIndex;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>.HasClearButton":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>");
                xamlMember = new XamlMember(this, "HasClearButton", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_207_PartEditBoxBase_HasClearButton;
                xamlMember.Setter = set_207_PartEditBoxBase_HasClearButton;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>.HasPopup":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>");
                xamlMember = new XamlMember(this, "HasPopup", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_208_PartEditBoxBase_HasPopup;
                xamlMember.Setter = set_208_PartEditBoxBase_HasPopup;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>.Header":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>");
                xamlMember = new XamlMember(this, "Header", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_209_PartEditBoxBase_Header;
                xamlMember.Setter = set_209_PartEditBoxBase_Header;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>");
                xamlMember = new XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_210_PartEditBoxBase_HeaderTemplate;
                xamlMember.Setter = set_210_PartEditBoxBase_HeaderTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>.IntermediateValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>");
                xamlMember = new XamlMember(this, "IntermediateValue", "System.Nullable`1<Int32>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_211_PartEditBoxBase_IntermediateValue;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>.IsEditable":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>");
                xamlMember = new XamlMember(this, "IsEditable", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_212_PartEditBoxBase_IsEditable;
                xamlMember.Setter = set_212_PartEditBoxBase_IsEditable;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>.IsNullAllowed":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>");
                xamlMember = new XamlMember(this, "IsNullAllowed", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_213_PartEditBoxBase_IsNullAllowed;
                xamlMember.Setter = set_213_PartEditBoxBase_IsNullAllowed;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>.IsReadOnly":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>");
                xamlMember = new XamlMember(this, "IsReadOnly", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_214_PartEditBoxBase_IsReadOnly;
                xamlMember.Setter = set_214_PartEditBoxBase_IsReadOnly;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>.Parts":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>");
                xamlMember = new XamlMember(this, "Parts", "System.Collections.Generic.IList`1<QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart>");
                xamlMember.Getter = get_215_PartEditBoxBase_Parts;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>.PlaceholderText":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>");
                xamlMember = new XamlMember(this, "PlaceholderText", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_216_PartEditBoxBase_PlaceholderText;
                xamlMember.Setter = set_216_PartEditBoxBase_PlaceholderText;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>.PopupPickerStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Int32>>");
                xamlMember = new XamlMember(this, "PopupPickerStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_217_PartEditBoxBase_PopupPickerStyle;
                xamlMember.Setter = set_217_PartEditBoxBase_PopupPickerStyle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker");
                xamlMember = new XamlMember(this, "Minimum", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_218_Int32Picker_Minimum;
                xamlMember.Setter = set_218_Int32Picker_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker");
                xamlMember = new XamlMember(this, "Maximum", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_219_Int32Picker_Maximum;
                xamlMember.Setter = set_219_Int32Picker_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker.SmallChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker");
                xamlMember = new XamlMember(this, "SmallChange", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_220_Int32Picker_SmallChange;
                xamlMember.Setter = set_220_Int32Picker_SmallChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker");
                xamlMember = new XamlMember(this, "Value", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_221_Int32Picker_Value;
                xamlMember.Setter = set_221_Int32Picker_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem.Command":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem");
                xamlMember = new XamlMember(this, "Command", "System.Windows.Input.ICommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_222_MonthCalendarItem_Command;
                xamlMember.Setter = set_222_MonthCalendarItem_Command;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem.CommandParameter":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem");
                xamlMember = new XamlMember(this, "CommandParameter", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_223_MonthCalendarItem_CommandParameter;
                xamlMember.Setter = set_223_MonthCalendarItem_CommandParameter;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem.ContainsToday":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem");
                xamlMember = new XamlMember(this, "ContainsToday", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_224_MonthCalendarItem_ContainsToday;
                xamlMember.Setter = set_224_MonthCalendarItem_ContainsToday;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem.Date":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem");
                xamlMember = new XamlMember(this, "Date", "System.DateTime");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_225_MonthCalendarItem_Date;
                xamlMember.Setter = set_225_MonthCalendarItem_Date;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem.IsInactive":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem");
                xamlMember = new XamlMember(this, "IsInactive", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_226_MonthCalendarItem_IsInactive;
                xamlMember.Setter = set_226_MonthCalendarItem_IsInactive;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem.IsSelected":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem");
                xamlMember = new XamlMember(this, "IsSelected", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_227_MonthCalendarItem_IsSelected;
                xamlMember.Setter = set_227_MonthCalendarItem_IsSelected;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.CanRetainTime":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "CanRetainTime", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_228_MonthCalendar_CanRetainTime;
                xamlMember.Setter = set_228_MonthCalendar_CanRetainTime;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "Minimum", "System.DateTime");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_229_MonthCalendar_Minimum;
                xamlMember.Setter = set_229_MonthCalendar_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "Maximum", "System.DateTime");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_230_MonthCalendar_Maximum;
                xamlMember.Setter = set_230_MonthCalendar_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.SelectedDate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "SelectedDate", "System.Nullable`1<System.DateTime>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_231_MonthCalendar_SelectedDate;
                xamlMember.Setter = set_231_MonthCalendar_SelectedDate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.DayItemsPanelTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "DayItemsPanelTemplate", "Windows.UI.Xaml.Controls.ItemsPanelTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_232_MonthCalendar_DayItemsPanelTemplate;
                xamlMember.Setter = set_232_MonthCalendar_DayItemsPanelTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.DayItemTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "DayItemTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_233_MonthCalendar_DayItemTemplate;
                xamlMember.Setter = set_233_MonthCalendar_DayItemTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.DayNameItemContainerStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "DayNameItemContainerStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_234_MonthCalendar_DayNameItemContainerStyle;
                xamlMember.Setter = set_234_MonthCalendar_DayNameItemContainerStyle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.DayNameItemsPanelTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "DayNameItemsPanelTemplate", "Windows.UI.Xaml.Controls.ItemsPanelTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_235_MonthCalendar_DayNameItemsPanelTemplate;
                xamlMember.Setter = set_235_MonthCalendar_DayNameItemsPanelTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.DayNameItemTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "DayNameItemTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_236_MonthCalendar_DayNameItemTemplate;
                xamlMember.Setter = set_236_MonthCalendar_DayNameItemTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.DecadeItemsPanelTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "DecadeItemsPanelTemplate", "Windows.UI.Xaml.Controls.ItemsPanelTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_237_MonthCalendar_DecadeItemsPanelTemplate;
                xamlMember.Setter = set_237_MonthCalendar_DecadeItemsPanelTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.DecadeItemTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "DecadeItemTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_238_MonthCalendar_DecadeItemTemplate;
                xamlMember.Setter = set_238_MonthCalendar_DecadeItemTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.MonthItemsPanelTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "MonthItemsPanelTemplate", "Windows.UI.Xaml.Controls.ItemsPanelTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_239_MonthCalendar_MonthItemsPanelTemplate;
                xamlMember.Setter = set_239_MonthCalendar_MonthItemsPanelTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.MonthItemTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "MonthItemTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_240_MonthCalendar_MonthItemTemplate;
                xamlMember.Setter = set_240_MonthCalendar_MonthItemTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.NavigationButtonStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "NavigationButtonStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_241_MonthCalendar_NavigationButtonStyle;
                xamlMember.Setter = set_241_MonthCalendar_NavigationButtonStyle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.TitleButtonStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "TitleButtonStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_242_MonthCalendar_TitleButtonStyle;
                xamlMember.Setter = set_242_MonthCalendar_TitleButtonStyle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.YearItemsPanelTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "YearItemsPanelTemplate", "Windows.UI.Xaml.Controls.ItemsPanelTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_243_MonthCalendar_YearItemsPanelTemplate;
                xamlMember.Setter = set_243_MonthCalendar_YearItemsPanelTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.YearItemTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "YearItemTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_244_MonthCalendar_YearItemTemplate;
                xamlMember.Setter = set_244_MonthCalendar_YearItemTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.ActiveDate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "ActiveDate", "System.DateTime");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_245_MonthCalendar_ActiveDate;
                xamlMember.Setter = set_245_MonthCalendar_ActiveDate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.ActiveViewMode":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "ActiveViewMode", "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarViewMode");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_246_MonthCalendar_ActiveViewMode;
                xamlMember.Setter = set_246_MonthCalendar_ActiveViewMode;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.DayOfWeekFormatPattern":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "DayOfWeekFormatPattern", "QuaneniaSoftware.UI.Xaml.DayOfWeekFormatPattern");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_247_MonthCalendar_DayOfWeekFormatPattern;
                xamlMember.Setter = set_247_MonthCalendar_DayOfWeekFormatPattern;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.GoToNextViewCommand":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "GoToNextViewCommand", "System.Windows.Input.ICommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_248_MonthCalendar_GoToNextViewCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.GoToPreviousViewCommand":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "GoToPreviousViewCommand", "System.Windows.Input.ICommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_249_MonthCalendar_GoToPreviousViewCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.SelectDateCommand":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "SelectDateCommand", "System.Windows.Input.ICommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_250_MonthCalendar_SelectDateCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.SelectTodayCommand":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "SelectTodayCommand", "System.Windows.Input.ICommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_251_MonthCalendar_SelectTodayCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.Title":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "Title", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_252_MonthCalendar_Title;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.ZoomInCommand":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "ZoomInCommand", "System.Windows.Input.ICommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_253_MonthCalendar_ZoomInCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar.ZoomOutCommand":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar");
                xamlMember = new XamlMember(this, "ZoomOutCommand", "System.Windows.Input.ICommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_254_MonthCalendar_ZoomOutCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox.Format":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox");
                xamlMember = new XamlMember(this, "Format", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_255_PointEditBox_Format;
                xamlMember.Setter = set_255_PointEditBox_Format;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox.LargeChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox");
                xamlMember = new XamlMember(this, "LargeChange", "Windows.Foundation.Point");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_256_PointEditBox_LargeChange;
                xamlMember.Setter = set_256_PointEditBox_LargeChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox");
                xamlMember = new XamlMember(this, "Maximum", "Windows.Foundation.Point");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_257_PointEditBox_Maximum;
                xamlMember.Setter = set_257_PointEditBox_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox");
                xamlMember = new XamlMember(this, "Minimum", "Windows.Foundation.Point");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_258_PointEditBox_Minimum;
                xamlMember.Setter = set_258_PointEditBox_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox.ResolvedFormat":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox");
                xamlMember = new XamlMember(this, "ResolvedFormat", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_259_PointEditBox_ResolvedFormat;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox.SmallChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox");
                xamlMember = new XamlMember(this, "SmallChange", "Windows.Foundation.Point");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_260_PointEditBox_SmallChange;
                xamlMember.Setter = set_260_PointEditBox_SmallChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>.InputScopeNameValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>");
                xamlMember = new XamlMember(this, "InputScopeNameValue", "Windows.UI.Xaml.Input.InputScopeNameValue");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_261_PartEditBoxBase_InputScopeNameValue;
                xamlMember.Setter = set_261_PartEditBoxBase_InputScopeNameValue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>.PopupBackground":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>");
                xamlMember = new XamlMember(this, "PopupBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_262_PartEditBoxBase_PopupBackground;
                xamlMember.Setter = set_262_PartEditBoxBase_PopupBackground;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>.PopupBorderBrush":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>");
                xamlMember = new XamlMember(this, "PopupBorderBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_263_PartEditBoxBase_PopupBorderBrush;
                xamlMember.Setter = set_263_PartEditBoxBase_PopupBorderBrush;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>.ActivePartIndex":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>");
                xamlMember = new XamlMember(this, "ActivePartIndex", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_264_PartEditBoxBase_ActivePartIndex;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>.HasClearButton":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>");
                xamlMember = new XamlMember(this, "HasClearButton", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_265_PartEditBoxBase_HasClearButton;
                xamlMember.Setter = set_265_PartEditBoxBase_HasClearButton;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>.HasPopup":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>");
                xamlMember = new XamlMember(this, "HasPopup", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_266_PartEditBoxBase_HasPopup;
                xamlMember.Setter = set_266_PartEditBoxBase_HasPopup;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>.Header":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>");
                xamlMember = new XamlMember(this, "Header", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_267_PartEditBoxBase_Header;
                xamlMember.Setter = set_267_PartEditBoxBase_Header;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>");
                xamlMember = new XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_268_PartEditBoxBase_HeaderTemplate;
                xamlMember.Setter = set_268_PartEditBoxBase_HeaderTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>.IntermediateValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>");
                xamlMember = new XamlMember(this, "IntermediateValue", "System.Nullable`1<Windows.Foundation.Point>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_269_PartEditBoxBase_IntermediateValue;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>.IsArrowKeyPartNavigationEnabled":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>");
                xamlMember = new XamlMember(this, "IsArrowKeyPartNavigationEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_270_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                xamlMember.Setter = set_270_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>.IsEditable":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>");
                xamlMember = new XamlMember(this, "IsEditable", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_271_PartEditBoxBase_IsEditable;
                xamlMember.Setter = set_271_PartEditBoxBase_IsEditable;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>.IsNullAllowed":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>");
                xamlMember = new XamlMember(this, "IsNullAllowed", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_272_PartEditBoxBase_IsNullAllowed;
                xamlMember.Setter = set_272_PartEditBoxBase_IsNullAllowed;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>.IsReadOnly":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>");
                xamlMember = new XamlMember(this, "IsReadOnly", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_273_PartEditBoxBase_IsReadOnly;
                xamlMember.Setter = set_273_PartEditBoxBase_IsReadOnly;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>.Parts":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>");
                xamlMember = new XamlMember(this, "Parts", "System.Collections.Generic.IList`1<QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart>");
                xamlMember.Getter = get_274_PartEditBoxBase_Parts;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>.PlaceholderText":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>");
                xamlMember = new XamlMember(this, "PlaceholderText", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_275_PartEditBoxBase_PlaceholderText;
                xamlMember.Setter = set_275_PartEditBoxBase_PlaceholderText;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>.PopupPickerStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>");
                xamlMember = new XamlMember(this, "PopupPickerStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_276_PartEditBoxBase_PopupPickerStyle;
                xamlMember.Setter = set_276_PartEditBoxBase_PopupPickerStyle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Point>>");
                xamlMember = new XamlMember(this, "Value", "System.Nullable`1<Windows.Foundation.Point>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_277_PartEditBoxBase_Value;
                xamlMember.Setter = set_277_PartEditBoxBase_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker");
                xamlMember = new XamlMember(this, "Minimum", "Windows.Foundation.Point");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_278_PointPicker_Minimum;
                xamlMember.Setter = set_278_PointPicker_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker");
                xamlMember = new XamlMember(this, "Maximum", "Windows.Foundation.Point");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_279_PointPicker_Maximum;
                xamlMember.Setter = set_279_PointPicker_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker.SmallChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker");
                xamlMember = new XamlMember(this, "SmallChange", "Windows.Foundation.Point");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_280_PointPicker_SmallChange;
                xamlMember.Setter = set_280_PointPicker_SmallChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker");
                xamlMember = new XamlMember(this, "Value", "Windows.Foundation.Point");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_281_PointPicker_Value;
                xamlMember.Setter = set_281_PointPicker_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb.ArrowAngle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb");
                xamlMember = new XamlMember(this, "ArrowAngle", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_282_CircularThumb_ArrowAngle;
                xamlMember.Setter = set_282_CircularThumb_ArrowAngle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb.PressedBackground":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb");
                xamlMember = new XamlMember(this, "PressedBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_283_CircularThumb_PressedBackground;
                xamlMember.Setter = set_283_CircularThumb_PressedBackground;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb.IsDragging":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb");
                xamlMember = new XamlMember(this, "IsDragging", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_284_CircularThumb_IsDragging;
                xamlMember.Setter = set_284_CircularThumb_IsDragging;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.RadialHuePicker.Hue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.RadialHuePicker");
                xamlMember = new XamlMember(this, "Hue", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_285_RadialHuePicker_Hue;
                xamlMember.Setter = set_285_RadialHuePicker_Hue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.RadialHuePicker.Radius":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.RadialHuePicker");
                xamlMember = new XamlMember(this, "Radius", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_286_RadialHuePicker_Radius;
                xamlMember.Setter = set_286_RadialHuePicker_Radius;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.RadialHuePicker.SliderRadius":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.RadialHuePicker");
                xamlMember = new XamlMember(this, "SliderRadius", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_287_RadialHuePicker_SliderRadius;
                xamlMember.Setter = set_287_RadialHuePicker_SliderRadius;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox.Format":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox");
                xamlMember = new XamlMember(this, "Format", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_288_RectEditBox_Format;
                xamlMember.Setter = set_288_RectEditBox_Format;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox.LargeChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox");
                xamlMember = new XamlMember(this, "LargeChange", "Windows.Foundation.Rect");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_289_RectEditBox_LargeChange;
                xamlMember.Setter = set_289_RectEditBox_LargeChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox");
                xamlMember = new XamlMember(this, "Maximum", "Windows.Foundation.Rect");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_290_RectEditBox_Maximum;
                xamlMember.Setter = set_290_RectEditBox_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox");
                xamlMember = new XamlMember(this, "Minimum", "Windows.Foundation.Rect");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_291_RectEditBox_Minimum;
                xamlMember.Setter = set_291_RectEditBox_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox.ResolvedFormat":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox");
                xamlMember = new XamlMember(this, "ResolvedFormat", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_292_RectEditBox_ResolvedFormat;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox.SmallChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox");
                xamlMember = new XamlMember(this, "SmallChange", "Windows.Foundation.Rect");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_293_RectEditBox_SmallChange;
                xamlMember.Setter = set_293_RectEditBox_SmallChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>.InputScopeNameValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>");
                xamlMember = new XamlMember(this, "InputScopeNameValue", "Windows.UI.Xaml.Input.InputScopeNameValue");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_294_PartEditBoxBase_InputScopeNameValue;
                xamlMember.Setter = set_294_PartEditBoxBase_InputScopeNameValue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>.PopupBackground":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>");
                xamlMember = new XamlMember(this, "PopupBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_295_PartEditBoxBase_PopupBackground;
                xamlMember.Setter = set_295_PartEditBoxBase_PopupBackground;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>.PopupBorderBrush":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>");
                xamlMember = new XamlMember(this, "PopupBorderBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_296_PartEditBoxBase_PopupBorderBrush;
                xamlMember.Setter = set_296_PartEditBoxBase_PopupBorderBrush;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>.ActivePartIndex":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>");
                xamlMember = new XamlMember(this, "ActivePartIndex", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_297_PartEditBoxBase_ActivePartIndex;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>.HasClearButton":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>");
                xamlMember = new XamlMember(this, "HasClearButton", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_298_PartEditBoxBase_HasClearButton;
                xamlMember.Setter = set_298_PartEditBoxBase_HasClearButton;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>.HasPopup":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>");
                xamlMember = new XamlMember(this, "HasPopup", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_299_PartEditBoxBase_HasPopup;
                xamlMember.Setter = set_299_PartEditBoxBase_HasPopup;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>.Header":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>");
                xamlMember = new XamlMember(this, "Header", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_300_PartEditBoxBase_Header;
                xamlMember.Setter = set_300_PartEditBoxBase_Header;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>");
                xamlMember = new XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_301_PartEditBoxBase_HeaderTemplate;
                xamlMember.Setter = set_301_PartEditBoxBase_HeaderTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>.IntermediateValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>");
                xamlMember = new XamlMember(this, "IntermediateValue", "System.Nullable`1<Windows.Foundation.Rect>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_302_PartEditBoxBase_IntermediateValue;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>.IsArrowKeyPartNavigationEnabled":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>");
                xamlMember = new XamlMember(this, "IsArrowKeyPartNavigationEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_303_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                xamlMember.Setter = set_303_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>.IsEditable":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>");
                xamlMember = new XamlMember(this, "IsEditable", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_304_PartEditBoxBase_IsEditable;
                xamlMember.Setter = set_304_PartEditBoxBase_IsEditable;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>.IsNullAllowed":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>");
                xamlMember = new XamlMember(this, "IsNullAllowed", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_305_PartEditBoxBase_IsNullAllowed;
                xamlMember.Setter = set_305_PartEditBoxBase_IsNullAllowed;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>.IsReadOnly":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>");
                xamlMember = new XamlMember(this, "IsReadOnly", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_306_PartEditBoxBase_IsReadOnly;
                xamlMember.Setter = set_306_PartEditBoxBase_IsReadOnly;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>.Parts":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>");
                xamlMember = new XamlMember(this, "Parts", "System.Collections.Generic.IList`1<QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart>");
                xamlMember.Getter = get_307_PartEditBoxBase_Parts;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>.PlaceholderText":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>");
                xamlMember = new XamlMember(this, "PlaceholderText", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_308_PartEditBoxBase_PlaceholderText;
                xamlMember.Setter = set_308_PartEditBoxBase_PlaceholderText;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>.PopupPickerStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>");
                xamlMember = new XamlMember(this, "PopupPickerStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_309_PartEditBoxBase_PopupPickerStyle;
                xamlMember.Setter = set_309_PartEditBoxBase_PopupPickerStyle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Rect>>");
                xamlMember = new XamlMember(this, "Value", "System.Nullable`1<Windows.Foundation.Rect>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_310_PartEditBoxBase_Value;
                xamlMember.Setter = set_310_PartEditBoxBase_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker");
                xamlMember = new XamlMember(this, "Minimum", "Windows.Foundation.Rect");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_311_RectPicker_Minimum;
                xamlMember.Setter = set_311_RectPicker_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker");
                xamlMember = new XamlMember(this, "Maximum", "Windows.Foundation.Rect");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_312_RectPicker_Maximum;
                xamlMember.Setter = set_312_RectPicker_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker.SmallChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker");
                xamlMember = new XamlMember(this, "SmallChange", "Windows.Foundation.Rect");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_313_RectPicker_SmallChange;
                xamlMember.Setter = set_313_RectPicker_SmallChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker");
                xamlMember = new XamlMember(this, "Value", "Windows.Foundation.Rect");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_314_RectPicker_Value;
                xamlMember.Setter = set_314_RectPicker_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.SaturationBrightnessPicker.Hue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.SaturationBrightnessPicker");
                xamlMember = new XamlMember(this, "Hue", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_315_SaturationBrightnessPicker_Hue;
                xamlMember.Setter = set_315_SaturationBrightnessPicker_Hue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.SaturationBrightnessPicker.Saturation":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.SaturationBrightnessPicker");
                xamlMember = new XamlMember(this, "Saturation", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_316_SaturationBrightnessPicker_Saturation;
                xamlMember.Setter = set_316_SaturationBrightnessPicker_Saturation;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.SaturationBrightnessPicker.Brightness":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.SaturationBrightnessPicker");
                xamlMember = new XamlMember(this, "Brightness", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_317_SaturationBrightnessPicker_Brightness;
                xamlMember.Setter = set_317_SaturationBrightnessPicker_Brightness;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.SaturationBrightnessSquare.Hue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.SaturationBrightnessSquare");
                xamlMember = new XamlMember(this, "Hue", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_318_SaturationBrightnessSquare_Hue;
                xamlMember.Setter = set_318_SaturationBrightnessSquare_Hue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.SaturationBrightnessSquare.BrightnessBrush":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.SaturationBrightnessSquare");
                xamlMember = new XamlMember(this, "BrightnessBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_319_SaturationBrightnessSquare_BrightnessBrush;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.SaturationBrightnessSquare.SaturationBrush":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.SaturationBrightnessSquare");
                xamlMember = new XamlMember(this, "SaturationBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_320_SaturationBrightnessSquare_SaturationBrush;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox.Format":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox");
                xamlMember = new XamlMember(this, "Format", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_321_SizeEditBox_Format;
                xamlMember.Setter = set_321_SizeEditBox_Format;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox.LargeChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox");
                xamlMember = new XamlMember(this, "LargeChange", "Windows.Foundation.Size");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_322_SizeEditBox_LargeChange;
                xamlMember.Setter = set_322_SizeEditBox_LargeChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox");
                xamlMember = new XamlMember(this, "Maximum", "Windows.Foundation.Size");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_323_SizeEditBox_Maximum;
                xamlMember.Setter = set_323_SizeEditBox_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox");
                xamlMember = new XamlMember(this, "Minimum", "Windows.Foundation.Size");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_324_SizeEditBox_Minimum;
                xamlMember.Setter = set_324_SizeEditBox_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox.ResolvedFormat":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox");
                xamlMember = new XamlMember(this, "ResolvedFormat", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_325_SizeEditBox_ResolvedFormat;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox.SmallChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox");
                xamlMember = new XamlMember(this, "SmallChange", "Windows.Foundation.Size");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_326_SizeEditBox_SmallChange;
                xamlMember.Setter = set_326_SizeEditBox_SmallChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>.InputScopeNameValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>");
                xamlMember = new XamlMember(this, "InputScopeNameValue", "Windows.UI.Xaml.Input.InputScopeNameValue");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_327_PartEditBoxBase_InputScopeNameValue;
                xamlMember.Setter = set_327_PartEditBoxBase_InputScopeNameValue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>.PopupBackground":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>");
                xamlMember = new XamlMember(this, "PopupBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_328_PartEditBoxBase_PopupBackground;
                xamlMember.Setter = set_328_PartEditBoxBase_PopupBackground;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>.PopupBorderBrush":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>");
                xamlMember = new XamlMember(this, "PopupBorderBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_329_PartEditBoxBase_PopupBorderBrush;
                xamlMember.Setter = set_329_PartEditBoxBase_PopupBorderBrush;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>.ActivePartIndex":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>");
                xamlMember = new XamlMember(this, "ActivePartIndex", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_330_PartEditBoxBase_ActivePartIndex;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>.HasClearButton":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>");
                xamlMember = new XamlMember(this, "HasClearButton", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_331_PartEditBoxBase_HasClearButton;
                xamlMember.Setter = set_331_PartEditBoxBase_HasClearButton;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>.HasPopup":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>");
                xamlMember = new XamlMember(this, "HasPopup", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_332_PartEditBoxBase_HasPopup;
                xamlMember.Setter = set_332_PartEditBoxBase_HasPopup;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>.Header":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>");
                xamlMember = new XamlMember(this, "Header", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_333_PartEditBoxBase_Header;
                xamlMember.Setter = set_333_PartEditBoxBase_Header;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>");
                xamlMember = new XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_334_PartEditBoxBase_HeaderTemplate;
                xamlMember.Setter = set_334_PartEditBoxBase_HeaderTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>.IntermediateValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>");
                xamlMember = new XamlMember(this, "IntermediateValue", "System.Nullable`1<Windows.Foundation.Size>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_335_PartEditBoxBase_IntermediateValue;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>.IsArrowKeyPartNavigationEnabled":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>");
                xamlMember = new XamlMember(this, "IsArrowKeyPartNavigationEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_336_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                xamlMember.Setter = set_336_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>.IsEditable":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>");
                xamlMember = new XamlMember(this, "IsEditable", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_337_PartEditBoxBase_IsEditable;
                xamlMember.Setter = set_337_PartEditBoxBase_IsEditable;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>.IsNullAllowed":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>");
                xamlMember = new XamlMember(this, "IsNullAllowed", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_338_PartEditBoxBase_IsNullAllowed;
                xamlMember.Setter = set_338_PartEditBoxBase_IsNullAllowed;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>.IsReadOnly":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>");
                xamlMember = new XamlMember(this, "IsReadOnly", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_339_PartEditBoxBase_IsReadOnly;
                xamlMember.Setter = set_339_PartEditBoxBase_IsReadOnly;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>.Parts":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>");
                xamlMember = new XamlMember(this, "Parts", "System.Collections.Generic.IList`1<QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart>");
                xamlMember.Getter = get_340_PartEditBoxBase_Parts;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>.PlaceholderText":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>");
                xamlMember = new XamlMember(this, "PlaceholderText", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_341_PartEditBoxBase_PlaceholderText;
                xamlMember.Setter = set_341_PartEditBoxBase_PlaceholderText;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>.PopupPickerStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>");
                xamlMember = new XamlMember(this, "PopupPickerStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_342_PartEditBoxBase_PopupPickerStyle;
                xamlMember.Setter = set_342_PartEditBoxBase_PopupPickerStyle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.Foundation.Size>>");
                xamlMember = new XamlMember(this, "Value", "System.Nullable`1<Windows.Foundation.Size>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_343_PartEditBoxBase_Value;
                xamlMember.Setter = set_343_PartEditBoxBase_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker");
                xamlMember = new XamlMember(this, "Minimum", "Windows.Foundation.Size");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_344_SizePicker_Minimum;
                xamlMember.Setter = set_344_SizePicker_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker");
                xamlMember = new XamlMember(this, "Maximum", "Windows.Foundation.Size");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_345_SizePicker_Maximum;
                xamlMember.Setter = set_345_SizePicker_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker.SmallChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker");
                xamlMember = new XamlMember(this, "SmallChange", "Windows.Foundation.Size");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_346_SizePicker_SmallChange;
                xamlMember.Setter = set_346_SizePicker_SmallChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker");
                xamlMember = new XamlMember(this, "Value", "Windows.Foundation.Size");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_347_SizePicker_Value;
                xamlMember.Setter = set_347_SizePicker_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox.Format":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox");
                xamlMember = new XamlMember(this, "Format", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_348_ThicknessEditBox_Format;
                xamlMember.Setter = set_348_ThicknessEditBox_Format;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox.LargeChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox");
                xamlMember = new XamlMember(this, "LargeChange", "Windows.UI.Xaml.Thickness");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_349_ThicknessEditBox_LargeChange;
                xamlMember.Setter = set_349_ThicknessEditBox_LargeChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox");
                xamlMember = new XamlMember(this, "Maximum", "Windows.UI.Xaml.Thickness");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_350_ThicknessEditBox_Maximum;
                xamlMember.Setter = set_350_ThicknessEditBox_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox");
                xamlMember = new XamlMember(this, "Minimum", "Windows.UI.Xaml.Thickness");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_351_ThicknessEditBox_Minimum;
                xamlMember.Setter = set_351_ThicknessEditBox_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox.ResolvedFormat":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox");
                xamlMember = new XamlMember(this, "ResolvedFormat", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_352_ThicknessEditBox_ResolvedFormat;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox.SmallChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox");
                xamlMember = new XamlMember(this, "SmallChange", "Windows.UI.Xaml.Thickness");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_353_ThicknessEditBox_SmallChange;
                xamlMember.Setter = set_353_ThicknessEditBox_SmallChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>.InputScopeNameValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>");
                xamlMember = new XamlMember(this, "InputScopeNameValue", "Windows.UI.Xaml.Input.InputScopeNameValue");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_354_PartEditBoxBase_InputScopeNameValue;
                xamlMember.Setter = set_354_PartEditBoxBase_InputScopeNameValue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>.PopupBackground":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>");
                xamlMember = new XamlMember(this, "PopupBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_355_PartEditBoxBase_PopupBackground;
                xamlMember.Setter = set_355_PartEditBoxBase_PopupBackground;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>.PopupBorderBrush":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>");
                xamlMember = new XamlMember(this, "PopupBorderBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_356_PartEditBoxBase_PopupBorderBrush;
                xamlMember.Setter = set_356_PartEditBoxBase_PopupBorderBrush;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>.ActivePartIndex":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>");
                xamlMember = new XamlMember(this, "ActivePartIndex", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_357_PartEditBoxBase_ActivePartIndex;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>.HasClearButton":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>");
                xamlMember = new XamlMember(this, "HasClearButton", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_358_PartEditBoxBase_HasClearButton;
                xamlMember.Setter = set_358_PartEditBoxBase_HasClearButton;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>.HasPopup":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>");
                xamlMember = new XamlMember(this, "HasPopup", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_359_PartEditBoxBase_HasPopup;
                xamlMember.Setter = set_359_PartEditBoxBase_HasPopup;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>.Header":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>");
                xamlMember = new XamlMember(this, "Header", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_360_PartEditBoxBase_Header;
                xamlMember.Setter = set_360_PartEditBoxBase_Header;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>");
                xamlMember = new XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_361_PartEditBoxBase_HeaderTemplate;
                xamlMember.Setter = set_361_PartEditBoxBase_HeaderTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>.IntermediateValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>");
                xamlMember = new XamlMember(this, "IntermediateValue", "System.Nullable`1<Windows.UI.Xaml.Thickness>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_362_PartEditBoxBase_IntermediateValue;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>.IsArrowKeyPartNavigationEnabled":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>");
                xamlMember = new XamlMember(this, "IsArrowKeyPartNavigationEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_363_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                xamlMember.Setter = set_363_PartEditBoxBase_IsArrowKeyPartNavigationEnabled;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>.IsEditable":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>");
                xamlMember = new XamlMember(this, "IsEditable", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_364_PartEditBoxBase_IsEditable;
                xamlMember.Setter = set_364_PartEditBoxBase_IsEditable;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>.IsNullAllowed":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>");
                xamlMember = new XamlMember(this, "IsNullAllowed", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_365_PartEditBoxBase_IsNullAllowed;
                xamlMember.Setter = set_365_PartEditBoxBase_IsNullAllowed;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>.IsReadOnly":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>");
                xamlMember = new XamlMember(this, "IsReadOnly", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_366_PartEditBoxBase_IsReadOnly;
                xamlMember.Setter = set_366_PartEditBoxBase_IsReadOnly;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>.Parts":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>");
                xamlMember = new XamlMember(this, "Parts", "System.Collections.Generic.IList`1<QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart>");
                xamlMember.Getter = get_367_PartEditBoxBase_Parts;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>.PlaceholderText":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>");
                xamlMember = new XamlMember(this, "PlaceholderText", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_368_PartEditBoxBase_PlaceholderText;
                xamlMember.Setter = set_368_PartEditBoxBase_PlaceholderText;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>.PopupPickerStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>");
                xamlMember = new XamlMember(this, "PopupPickerStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_369_PartEditBoxBase_PopupPickerStyle;
                xamlMember.Setter = set_369_PartEditBoxBase_PopupPickerStyle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase`1<System.Nullable`1<Windows.UI.Xaml.Thickness>>");
                xamlMember = new XamlMember(this, "Value", "System.Nullable`1<Windows.UI.Xaml.Thickness>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_370_PartEditBoxBase_Value;
                xamlMember.Setter = set_370_PartEditBoxBase_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker");
                xamlMember = new XamlMember(this, "Minimum", "Windows.UI.Xaml.Thickness");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_371_ThicknessPicker_Minimum;
                xamlMember.Setter = set_371_ThicknessPicker_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker");
                xamlMember = new XamlMember(this, "Maximum", "Windows.UI.Xaml.Thickness");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_372_ThicknessPicker_Maximum;
                xamlMember.Setter = set_372_ThicknessPicker_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker.SmallChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker");
                xamlMember = new XamlMember(this, "SmallChange", "Windows.UI.Xaml.Thickness");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_373_ThicknessPicker_SmallChange;
                xamlMember.Setter = set_373_ThicknessPicker_SmallChange;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker");
                xamlMember = new XamlMember(this, "Value", "Windows.UI.Xaml.Thickness");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_374_ThicknessPicker_Value;
                xamlMember.Setter = set_374_ThicknessPicker_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker");
                xamlMember = new XamlMember(this, "Minimum", "System.DateTime");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_375_TimePicker_Minimum;
                xamlMember.Setter = set_375_TimePicker_Minimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker");
                xamlMember = new XamlMember(this, "Maximum", "System.DateTime");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_376_TimePicker_Maximum;
                xamlMember.Setter = set_376_TimePicker_Maximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker");
                xamlMember = new XamlMember(this, "Value", "System.DateTime");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_377_TimePicker_Value;
                xamlMember.Setter = set_377_TimePicker_Value;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker.Hour":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker");
                xamlMember = new XamlMember(this, "Hour", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_378_TimePicker_Hour;
                xamlMember.Setter = set_378_TimePicker_Hour;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker.HourDegreeMaximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker");
                xamlMember = new XamlMember(this, "HourDegreeMaximum", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_379_TimePicker_HourDegreeMaximum;
                xamlMember.Setter = set_379_TimePicker_HourDegreeMaximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker.HourDegreeMinimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker");
                xamlMember = new XamlMember(this, "HourDegreeMinimum", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_380_TimePicker_HourDegreeMinimum;
                xamlMember.Setter = set_380_TimePicker_HourDegreeMinimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker.HourDegreeValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker");
                xamlMember = new XamlMember(this, "HourDegreeValue", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_381_TimePicker_HourDegreeValue;
                xamlMember.Setter = set_381_TimePicker_HourDegreeValue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker.IsPM":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker");
                xamlMember = new XamlMember(this, "IsPM", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_382_TimePicker_IsPM;
                xamlMember.Setter = set_382_TimePicker_IsPM;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker.Minute":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker");
                xamlMember = new XamlMember(this, "Minute", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_383_TimePicker_Minute;
                xamlMember.Setter = set_383_TimePicker_Minute;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker.MinuteDegreeMaximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker");
                xamlMember = new XamlMember(this, "MinuteDegreeMaximum", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_384_TimePicker_MinuteDegreeMaximum;
                xamlMember.Setter = set_384_TimePicker_MinuteDegreeMaximum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker.MinuteDegreeMinimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker");
                xamlMember = new XamlMember(this, "MinuteDegreeMinimum", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_385_TimePicker_MinuteDegreeMinimum;
                xamlMember.Setter = set_385_TimePicker_MinuteDegreeMinimum;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker.MinuteDegreeValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker");
                xamlMember = new XamlMember(this, "MinuteDegreeValue", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_386_TimePicker_MinuteDegreeValue;
                xamlMember.Setter = set_386_TimePicker_MinuteDegreeValue;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RingSlice.Radius":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RingSlice");
                xamlMember = new XamlMember(this, "Radius", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_387_RingSlice_Radius;
                xamlMember.Setter = set_387_RingSlice_Radius;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RingSlice.EndAngle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RingSlice");
                xamlMember = new XamlMember(this, "EndAngle", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_388_RingSlice_EndAngle;
                xamlMember.Setter = set_388_RingSlice_EndAngle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RingSlice.StartAngle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RingSlice");
                xamlMember = new XamlMember(this, "StartAngle", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_389_RingSlice_StartAngle;
                xamlMember.Setter = set_389_RingSlice_StartAngle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RingSlice.IsRenderedWhenFullCircle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RingSlice");
                xamlMember = new XamlMember(this, "IsRenderedWhenFullCircle", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_390_RingSlice_IsRenderedWhenFullCircle;
                xamlMember.Setter = set_390_RingSlice_IsRenderedWhenFullCircle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter.Content":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter");
                xamlMember = new XamlMember(this, "Content", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_391_TransitioningContentPresenter_Content;
                xamlMember.Setter = set_391_TransitioningContentPresenter_Content;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter.ContentTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter");
                xamlMember = new XamlMember(this, "ContentTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_392_TransitioningContentPresenter_ContentTemplate;
                xamlMember.Setter = set_392_TransitioningContentPresenter_ContentTemplate;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter.DefaultDirection":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter");
                xamlMember = new XamlMember(this, "DefaultDirection", "QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_393_TransitioningContentPresenter_DefaultDirection;
                xamlMember.Setter = set_393_TransitioningContentPresenter_DefaultDirection;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter.DefaultDuration":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter");
                xamlMember = new XamlMember(this, "DefaultDuration", "Windows.UI.Xaml.Duration");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_394_TransitioningContentPresenter_DefaultDuration;
                xamlMember.Setter = set_394_TransitioningContentPresenter_DefaultDuration;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter.Transition":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter");
                xamlMember = new XamlMember(this, "Transition", "QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.IContentTransition");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_395_TransitioningContentPresenter_Transition;
                xamlMember.Setter = set_395_TransitioningContentPresenter_Transition;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.UniformGrid.Rows":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.UniformGrid");
                xamlMember = new XamlMember(this, "Rows", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_396_UniformGrid_Rows;
                xamlMember.Setter = set_396_UniformGrid_Rows;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.UniformGrid.Columns":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.UniformGrid");
                xamlMember = new XamlMember(this, "Columns", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_397_UniformGrid_Columns;
                xamlMember.Setter = set_397_UniformGrid_Columns;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.UniformGrid.FirstColumn":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.UniformGrid");
                xamlMember = new XamlMember(this, "FirstColumn", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_398_UniformGrid_FirstColumn;
                xamlMember.Setter = set_398_UniformGrid_FirstColumn;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox.DialogStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox");
                xamlMember = new XamlMember(this, "DialogStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_399_SemanticZoomComboBox_DialogStyle;
                xamlMember.Setter = set_399_SemanticZoomComboBox_DialogStyle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox.GridItemContainerStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox");
                xamlMember = new XamlMember(this, "GridItemContainerStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_400_SemanticZoomComboBox_GridItemContainerStyle;
                xamlMember.Setter = set_400_SemanticZoomComboBox_GridItemContainerStyle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox.ListGroupStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox");
                xamlMember = new XamlMember(this, "ListGroupStyle", "Windows.UI.Xaml.Controls.GroupStyle");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_401_SemanticZoomComboBox_ListGroupStyle;
                xamlMember.Setter = set_401_SemanticZoomComboBox_ListGroupStyle;
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox.ListItemContainerStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox");
                xamlMember = new XamlMember(this, "ListItemContainerStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_402_SemanticZoomComboBox_ListItemContainerStyle;
                xamlMember.Setter = set_402_SemanticZoomComboBox_ListItemContainerStyle;
                break;
            }
            return xamlMember;
        }

        private object get_0_BooleanToVisibilityConverter_IsInverted(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter)instance;
            return that.IsInverted;
        }

        private void set_0_BooleanToVisibilityConverter_IsInverted(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter)instance;
            that.IsInverted = (bool)value;
        }

        private object get_1_StringFormatConverter_IsNullAllowed(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Data.StringFormatConverter)instance;
            return that.IsNullAllowed;
        }

        private void set_1_StringFormatConverter_IsNullAllowed(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Data.StringFormatConverter)instance;
            that.IsNullAllowed = (bool)value;
        }

        private object get_2_ThicknessConverter_AllowNegative(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter)instance;
            return that.AllowNegative;
        }

        private void set_2_ThicknessConverter_AllowNegative(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter)instance;
            that.AllowNegative = (bool)value;
        }

        private object get_3_ThicknessConverter_Multiplier(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter)instance;
            return that.Multiplier;
        }

        private void set_3_ThicknessConverter_Multiplier(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter)instance;
            that.Multiplier = (double)value;
        }

        private object get_4_ColorEditBox_IsAlphaEnabled(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorEditBox)instance;
            return that.IsAlphaEnabled;
        }

        private void set_4_ColorEditBox_IsAlphaEnabled(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorEditBox)instance;
            that.IsAlphaEnabled = (bool)value;
        }

        private object get_5_ColorEditBox_SwatchBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorEditBox)instance;
            return that.SwatchBrush;
        }

        private object get_6_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            return that.IsArrowKeyPartNavigationEnabled;
        }

        private void set_6_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            that.IsArrowKeyPartNavigationEnabled = (bool)value;
        }

        private object get_7_PartEditBoxBase_PopupBackground(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            return that.PopupBackground;
        }

        private void set_7_PartEditBoxBase_PopupBackground(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            that.PopupBackground = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_8_PartEditBoxBase_PopupBorderBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            return that.PopupBorderBrush;
        }

        private void set_8_PartEditBoxBase_PopupBorderBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            that.PopupBorderBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_9_PartEditBoxBase_ActivePartIndex(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            return that.ActivePartIndex;
        }

        private object get_10_PartEditBoxBase_HasClearButton(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            return that.HasClearButton;
        }

        private void set_10_PartEditBoxBase_HasClearButton(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            that.HasClearButton = (bool)value;
        }

        private object get_11_PartEditBoxBase_HasPopup(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            return that.HasPopup;
        }

        private void set_11_PartEditBoxBase_HasPopup(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            that.HasPopup = (bool)value;
        }

        private object get_12_PartEditBoxBase_Header(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            return that.Header;
        }

        private void set_12_PartEditBoxBase_Header(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            that.Header = (object)value;
        }

        private object get_13_PartEditBoxBase_HeaderTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            return that.HeaderTemplate;
        }

        private void set_13_PartEditBoxBase_HeaderTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }

        private object get_14_PartEditBoxBase_InputScopeNameValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            return that.InputScopeNameValue;
        }

        private void set_14_PartEditBoxBase_InputScopeNameValue(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            that.InputScopeNameValue = (global::Windows.UI.Xaml.Input.InputScopeNameValue)value;
        }

        private object get_15_PartEditBoxBase_IntermediateValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            return that.IntermediateValue;
        }

        private object get_16_PartEditBoxBase_IsEditable(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            return that.IsEditable;
        }

        private void set_16_PartEditBoxBase_IsEditable(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            that.IsEditable = (bool)value;
        }

        private object get_17_PartEditBoxBase_IsNullAllowed(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            return that.IsNullAllowed;
        }

        private void set_17_PartEditBoxBase_IsNullAllowed(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            that.IsNullAllowed = (bool)value;
        }

        private object get_18_PartEditBoxBase_IsReadOnly(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            return that.IsReadOnly;
        }

        private void set_18_PartEditBoxBase_IsReadOnly(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            that.IsReadOnly = (bool)value;
        }

        private object get_19_PartEditBoxBase_Parts(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            return that.Parts;
        }

        private object get_20_PartEditBoxBase_PlaceholderText(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            return that.PlaceholderText;
        }

        private void set_20_PartEditBoxBase_PlaceholderText(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            that.PlaceholderText = (string)value;
        }

        private object get_21_PartEditBoxBase_PopupPickerStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            return that.PopupPickerStyle;
        }

        private void set_21_PartEditBoxBase_PopupPickerStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            that.PopupPickerStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_22_PartEditBoxBase_Value(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            return that.Value;
        }

        private void set_22_PartEditBoxBase_Value(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Color>>)instance;
            that.Value = (global::System.Nullable<global::Windows.UI.Color>)value;
        }

        private object get_23_IPart_IsEditable(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart)instance;
            return that.IsEditable;
        }

        private object get_24_IPart_IsLiteral(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart)instance;
            return that.IsLiteral;
        }

        private object get_25_IPart_Length(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart)instance;
            return that.Length;
        }

        private void set_25_IPart_Length(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart)instance;
            that.Length = (int)value;
        }

        private object get_26_IPart_StartOffset(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart)instance;
            return that.StartOffset;
        }

        private void set_26_IPart_StartOffset(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart)instance;
            that.StartOffset = (int)value;
        }

        private object get_27_IPart_StringValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart)instance;
            return that.StringValue;
        }

        private void set_27_IPart_StringValue(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart)instance;
            that.StringValue = (string)value;
        }

        private object get_28_ColorPicker_IsAlphaEnabled(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker)instance;
            return that.IsAlphaEnabled;
        }

        private void set_28_ColorPicker_IsAlphaEnabled(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker)instance;
            that.IsAlphaEnabled = (bool)value;
        }

        private object get_29_ColorPicker_Value(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker)instance;
            return that.Value;
        }

        private void set_29_ColorPicker_Value(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker)instance;
            that.Value = (global::Windows.UI.Color)value;
        }

        private object get_30_ColorPicker_A(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker)instance;
            return that.A;
        }

        private void set_30_ColorPicker_A(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker)instance;
            that.A = (int)value;
        }

        private object get_31_ColorPicker_B(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker)instance;
            return that.B;
        }

        private void set_31_ColorPicker_B(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker)instance;
            that.B = (int)value;
        }

        private object get_32_ColorPicker_Brightness(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker)instance;
            return that.Brightness;
        }

        private void set_32_ColorPicker_Brightness(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker)instance;
            that.Brightness = (double)value;
        }

        private object get_33_ColorPicker_G(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker)instance;
            return that.G;
        }

        private void set_33_ColorPicker_G(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker)instance;
            that.G = (int)value;
        }

        private object get_34_ColorPicker_Hue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker)instance;
            return that.Hue;
        }

        private void set_34_ColorPicker_Hue(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker)instance;
            that.Hue = (double)value;
        }

        private object get_35_ColorPicker_R(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker)instance;
            return that.R;
        }

        private void set_35_ColorPicker_R(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker)instance;
            that.R = (int)value;
        }

        private object get_36_ColorPicker_Saturation(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker)instance;
            return that.Saturation;
        }

        private void set_36_ColorPicker_Saturation(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker)instance;
            that.Saturation = (double)value;
        }

        private object get_37_CornerRadiusEditBox_Format(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox)instance;
            return that.Format;
        }

        private void set_37_CornerRadiusEditBox_Format(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox)instance;
            that.Format = (string)value;
        }

        private object get_38_CornerRadiusEditBox_LargeChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox)instance;
            return that.LargeChange;
        }

        private void set_38_CornerRadiusEditBox_LargeChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox)instance;
            that.LargeChange = (global::Windows.UI.Xaml.CornerRadius)value;
        }

        private object get_39_CornerRadiusEditBox_Maximum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox)instance;
            return that.Maximum;
        }

        private void set_39_CornerRadiusEditBox_Maximum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox)instance;
            that.Maximum = (global::Windows.UI.Xaml.CornerRadius)value;
        }

        private object get_40_CornerRadiusEditBox_Minimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox)instance;
            return that.Minimum;
        }

        private void set_40_CornerRadiusEditBox_Minimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox)instance;
            that.Minimum = (global::Windows.UI.Xaml.CornerRadius)value;
        }

        private object get_41_CornerRadiusEditBox_ResolvedFormat(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox)instance;
            return that.ResolvedFormat;
        }

        private object get_42_CornerRadiusEditBox_SmallChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox)instance;
            return that.SmallChange;
        }

        private void set_42_CornerRadiusEditBox_SmallChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox)instance;
            that.SmallChange = (global::Windows.UI.Xaml.CornerRadius)value;
        }

        private object get_43_PartEditBoxBase_InputScopeNameValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            return that.InputScopeNameValue;
        }

        private void set_43_PartEditBoxBase_InputScopeNameValue(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            that.InputScopeNameValue = (global::Windows.UI.Xaml.Input.InputScopeNameValue)value;
        }

        private object get_44_PartEditBoxBase_PopupBackground(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            return that.PopupBackground;
        }

        private void set_44_PartEditBoxBase_PopupBackground(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            that.PopupBackground = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_45_PartEditBoxBase_PopupBorderBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            return that.PopupBorderBrush;
        }

        private void set_45_PartEditBoxBase_PopupBorderBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            that.PopupBorderBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_46_PartEditBoxBase_ActivePartIndex(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            return that.ActivePartIndex;
        }

        private object get_47_PartEditBoxBase_HasClearButton(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            return that.HasClearButton;
        }

        private void set_47_PartEditBoxBase_HasClearButton(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            that.HasClearButton = (bool)value;
        }

        private object get_48_PartEditBoxBase_HasPopup(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            return that.HasPopup;
        }

        private void set_48_PartEditBoxBase_HasPopup(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            that.HasPopup = (bool)value;
        }

        private object get_49_PartEditBoxBase_Header(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            return that.Header;
        }

        private void set_49_PartEditBoxBase_Header(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            that.Header = (object)value;
        }

        private object get_50_PartEditBoxBase_HeaderTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            return that.HeaderTemplate;
        }

        private void set_50_PartEditBoxBase_HeaderTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }

        private object get_51_PartEditBoxBase_IntermediateValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            return that.IntermediateValue;
        }

        private object get_52_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            return that.IsArrowKeyPartNavigationEnabled;
        }

        private void set_52_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            that.IsArrowKeyPartNavigationEnabled = (bool)value;
        }

        private object get_53_PartEditBoxBase_IsEditable(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            return that.IsEditable;
        }

        private void set_53_PartEditBoxBase_IsEditable(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            that.IsEditable = (bool)value;
        }

        private object get_54_PartEditBoxBase_IsNullAllowed(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            return that.IsNullAllowed;
        }

        private void set_54_PartEditBoxBase_IsNullAllowed(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            that.IsNullAllowed = (bool)value;
        }

        private object get_55_PartEditBoxBase_IsReadOnly(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            return that.IsReadOnly;
        }

        private void set_55_PartEditBoxBase_IsReadOnly(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            that.IsReadOnly = (bool)value;
        }

        private object get_56_PartEditBoxBase_Parts(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            return that.Parts;
        }

        private object get_57_PartEditBoxBase_PlaceholderText(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            return that.PlaceholderText;
        }

        private void set_57_PartEditBoxBase_PlaceholderText(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            that.PlaceholderText = (string)value;
        }

        private object get_58_PartEditBoxBase_PopupPickerStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            return that.PopupPickerStyle;
        }

        private void set_58_PartEditBoxBase_PopupPickerStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            that.PopupPickerStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_59_PartEditBoxBase_Value(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            return that.Value;
        }

        private void set_59_PartEditBoxBase_Value(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>>)instance;
            that.Value = (global::System.Nullable<global::Windows.UI.Xaml.CornerRadius>)value;
        }

        private object get_60_CornerRadiusPicker_Minimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker)instance;
            return that.Minimum;
        }

        private void set_60_CornerRadiusPicker_Minimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker)instance;
            that.Minimum = (global::Windows.UI.Xaml.CornerRadius)value;
        }

        private object get_61_CornerRadiusPicker_Maximum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker)instance;
            return that.Maximum;
        }

        private void set_61_CornerRadiusPicker_Maximum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker)instance;
            that.Maximum = (global::Windows.UI.Xaml.CornerRadius)value;
        }

        private object get_62_CornerRadiusPicker_SmallChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker)instance;
            return that.SmallChange;
        }

        private void set_62_CornerRadiusPicker_SmallChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker)instance;
            that.SmallChange = (global::Windows.UI.Xaml.CornerRadius)value;
        }

        private object get_63_CornerRadiusPicker_Value(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker)instance;
            return that.Value;
        }

        private void set_63_CornerRadiusPicker_Value(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker)instance;
            that.Value = (global::Windows.UI.Xaml.CornerRadius)value;
        }

        private object get_64_DateEditBox_CanRetainTime(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateEditBox)instance;
            return that.CanRetainTime;
        }

        private void set_64_DateEditBox_CanRetainTime(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateEditBox)instance;
            that.CanRetainTime = (bool)value;
        }

        private object get_65_DateTimeEditBox_Format(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox)instance;
            return that.Format;
        }

        private void set_65_DateTimeEditBox_Format(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox)instance;
            that.Format = (string)value;
        }

        private object get_66_DateTimeEditBox_Maximum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox)instance;
            return that.Maximum;
        }

        private void set_66_DateTimeEditBox_Maximum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox)instance;
            that.Maximum = (global::System.DateTime)value;
        }

        private object get_67_DateTimeEditBox_Minimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox)instance;
            return that.Minimum;
        }

        private void set_67_DateTimeEditBox_Minimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox)instance;
            that.Minimum = (global::System.DateTime)value;
        }

        private object get_68_DateTimeEditBox_ResolvedFormat(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox)instance;
            return that.ResolvedFormat;
        }

        private object get_69_PartEditBoxBase_InputScopeNameValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            return that.InputScopeNameValue;
        }

        private void set_69_PartEditBoxBase_InputScopeNameValue(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            that.InputScopeNameValue = (global::Windows.UI.Xaml.Input.InputScopeNameValue)value;
        }

        private object get_70_PartEditBoxBase_PopupBackground(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            return that.PopupBackground;
        }

        private void set_70_PartEditBoxBase_PopupBackground(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            that.PopupBackground = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_71_PartEditBoxBase_PopupBorderBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            return that.PopupBorderBrush;
        }

        private void set_71_PartEditBoxBase_PopupBorderBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            that.PopupBorderBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_72_PartEditBoxBase_ActivePartIndex(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            return that.ActivePartIndex;
        }

        private object get_73_PartEditBoxBase_HasClearButton(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            return that.HasClearButton;
        }

        private void set_73_PartEditBoxBase_HasClearButton(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            that.HasClearButton = (bool)value;
        }

        private object get_74_PartEditBoxBase_HasPopup(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            return that.HasPopup;
        }

        private void set_74_PartEditBoxBase_HasPopup(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            that.HasPopup = (bool)value;
        }

        private object get_75_PartEditBoxBase_Header(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            return that.Header;
        }

        private void set_75_PartEditBoxBase_Header(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            that.Header = (object)value;
        }

        private object get_76_PartEditBoxBase_HeaderTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            return that.HeaderTemplate;
        }

        private void set_76_PartEditBoxBase_HeaderTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }

        private object get_77_PartEditBoxBase_IntermediateValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            return that.IntermediateValue;
        }

        private object get_78_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            return that.IsArrowKeyPartNavigationEnabled;
        }

        private void set_78_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            that.IsArrowKeyPartNavigationEnabled = (bool)value;
        }

        private object get_79_PartEditBoxBase_IsEditable(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            return that.IsEditable;
        }

        private void set_79_PartEditBoxBase_IsEditable(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            that.IsEditable = (bool)value;
        }

        private object get_80_PartEditBoxBase_IsNullAllowed(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            return that.IsNullAllowed;
        }

        private void set_80_PartEditBoxBase_IsNullAllowed(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            that.IsNullAllowed = (bool)value;
        }

        private object get_81_PartEditBoxBase_IsReadOnly(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            return that.IsReadOnly;
        }

        private void set_81_PartEditBoxBase_IsReadOnly(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            that.IsReadOnly = (bool)value;
        }

        private object get_82_PartEditBoxBase_Parts(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            return that.Parts;
        }

        private object get_83_PartEditBoxBase_PlaceholderText(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            return that.PlaceholderText;
        }

        private void set_83_PartEditBoxBase_PlaceholderText(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            that.PlaceholderText = (string)value;
        }

        private object get_84_PartEditBoxBase_PopupPickerStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            return that.PopupPickerStyle;
        }

        private void set_84_PartEditBoxBase_PopupPickerStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            that.PopupPickerStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_85_PartEditBoxBase_Value(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            return that.Value;
        }

        private void set_85_PartEditBoxBase_Value(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.DateTime>>)instance;
            that.Value = (global::System.Nullable<global::System.DateTime>)value;
        }

        private object get_86_DatePicker_CanRetainTime(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker)instance;
            return that.CanRetainTime;
        }

        private void set_86_DatePicker_CanRetainTime(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker)instance;
            that.CanRetainTime = (bool)value;
        }

        private object get_87_DatePicker_Minimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker)instance;
            return that.Minimum;
        }

        private void set_87_DatePicker_Minimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker)instance;
            that.Minimum = (global::System.DateTime)value;
        }

        private object get_188_PartEditBoxBase_PopupPickerStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
            return that.PopupPickerStyle;
        }

        private void set_188_PartEditBoxBase_PopupPickerStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
            that.PopupPickerStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_189_PartEditBoxBase_Value(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
            return that.Value;
        }

        private void set_189_PartEditBoxBase_Value(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::System.Guid>>)instance;
            that.Value = (global::System.Nullable<global::System.Guid>)value;
        }

        private object get_190_HsbColorPicker_A(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker)instance;
            return that.A;
        }

        private void set_190_HsbColorPicker_A(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker)instance;
            that.A = (int)value;
        }

        private object get_191_HsbColorPicker_Hue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker)instance;
            return that.Hue;
        }

        private void set_191_HsbColorPicker_Hue(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker)instance;
            that.Hue = (double)value;
        }

        private object get_192_HsbColorPicker_Saturation(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker)instance;
            return that.Saturation;
        }

        private void set_192_HsbColorPicker_Saturation(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker)instance;
            that.Saturation = (double)value;
        }

        private object get_193_HsbColorPicker_Brightness(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker)instance;
            return that.Brightness;
        }

        private void set_193_HsbColorPicker_Brightness(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker)instance;
            that.Brightness = (double)value;
        }

        private object get_194_HueRing_Length(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.HueRing)instance;
            return that.Length;
        }

        private void set_194_HueRing_Length(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.HueRing)instance;
            that.Length = (double)value;
        }

        private object get_195_Int32EditBox_Minimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox)instance;
            return that.Minimum;
        }

        private void set_195_Int32EditBox_Minimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox)instance;
            that.Minimum = (int)value;
        }

        private object get_196_Int32EditBox_Maximum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox)instance;
            return that.Maximum;
        }

        private void set_196_Int32EditBox_Maximum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox)instance;
            that.Maximum = (int)value;
        }

        private object get_197_Int32EditBox_Format(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox)instance;
            return that.Format;
        }

        private void set_197_Int32EditBox_Format(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox)instance;
            that.Format = (string)value;
        }

        private object get_198_Int32EditBox_LargeChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox)instance;
            return that.LargeChange;
        }

        private void set_198_Int32EditBox_LargeChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox)instance;
            that.LargeChange = (int)value;
        }

        private object get_199_Int32EditBox_ResolvedFormat(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox)instance;
            return that.ResolvedFormat;
        }

        private object get_200_Int32EditBox_SmallChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox)instance;
            return that.SmallChange;
        }

        private void set_200_Int32EditBox_SmallChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox)instance;
            that.SmallChange = (int)value;
        }

        private object get_201_PartEditBoxBase_Value(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            return that.Value;
        }

        private void set_201_PartEditBoxBase_Value(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            that.Value = (global::System.Nullable<int>)value;
        }

        private object get_202_PartEditBoxBase_InputScopeNameValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            return that.InputScopeNameValue;
        }

        private void set_202_PartEditBoxBase_InputScopeNameValue(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            that.InputScopeNameValue = (global::Windows.UI.Xaml.Input.InputScopeNameValue)value;
        }

        private object get_203_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            return that.IsArrowKeyPartNavigationEnabled;
        }

        private void set_203_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            that.IsArrowKeyPartNavigationEnabled = (bool)value;
        }

        private object get_204_PartEditBoxBase_PopupBackground(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            return that.PopupBackground;
        }

        private void set_204_PartEditBoxBase_PopupBackground(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            that.PopupBackground = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_205_PartEditBoxBase_PopupBorderBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            return that.PopupBorderBrush;
        }

        private void set_205_PartEditBoxBase_PopupBorderBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            that.PopupBorderBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_206_PartEditBoxBase_ActivePartIndex(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            return that.ActivePartIndex;
        }

        private object get_207_PartEditBoxBase_HasClearButton(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            return that.HasClearButton;
        }

        private void set_207_PartEditBoxBase_HasClearButton(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            that.HasClearButton = (bool)value;
        }

        private object get_208_PartEditBoxBase_HasPopup(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            return that.HasPopup;
        }

        private void set_208_PartEditBoxBase_HasPopup(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            that.HasPopup = (bool)value;
        }

        private object get_209_PartEditBoxBase_Header(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            return that.Header;
        }

        private void set_209_PartEditBoxBase_Header(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            that.Header = (object)value;
        }

        private object get_210_PartEditBoxBase_HeaderTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            return that.HeaderTemplate;
        }

        private void set_210_PartEditBoxBase_HeaderTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }

        private object get_211_PartEditBoxBase_IntermediateValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            return that.IntermediateValue;
        }

        private object get_212_PartEditBoxBase_IsEditable(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            return that.IsEditable;
        }

        private void set_212_PartEditBoxBase_IsEditable(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            that.IsEditable = (bool)value;
        }

        private object get_213_PartEditBoxBase_IsNullAllowed(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            return that.IsNullAllowed;
        }

        private void set_213_PartEditBoxBase_IsNullAllowed(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            that.IsNullAllowed = (bool)value;
        }

        private object get_214_PartEditBoxBase_IsReadOnly(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            return that.IsReadOnly;
        }

        private void set_214_PartEditBoxBase_IsReadOnly(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            that.IsReadOnly = (bool)value;
        }

        private object get_215_PartEditBoxBase_Parts(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            return that.Parts;
        }

        private object get_216_PartEditBoxBase_PlaceholderText(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            return that.PlaceholderText;
        }

        private void set_216_PartEditBoxBase_PlaceholderText(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            that.PlaceholderText = (string)value;
        }

        private object get_217_PartEditBoxBase_PopupPickerStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            return that.PopupPickerStyle;
        }

        private void set_217_PartEditBoxBase_PopupPickerStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<int>>)instance;
            that.PopupPickerStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_218_Int32Picker_Minimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker)instance;
            return that.Minimum;
        }

        private void set_218_Int32Picker_Minimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker)instance;
            that.Minimum = (int)value;
        }

        private object get_219_Int32Picker_Maximum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker)instance;
            return that.Maximum;
        }

        private void set_219_Int32Picker_Maximum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker)instance;
            that.Maximum = (int)value;
        }

        private object get_220_Int32Picker_SmallChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker)instance;
            return that.SmallChange;
        }

        private void set_220_Int32Picker_SmallChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker)instance;
            that.SmallChange = (int)value;
        }

        private object get_221_Int32Picker_Value(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker)instance;
            return that.Value;
        }

        private void set_221_Int32Picker_Value(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker)instance;
            that.Value = (int)value;
        }

        private object get_222_MonthCalendarItem_Command(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem)instance;
            return that.Command;
        }

        private void set_222_MonthCalendarItem_Command(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem)instance;
            that.Command = (global::System.Windows.Input.ICommand)value;
        }

        private object get_223_MonthCalendarItem_CommandParameter(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem)instance;
            return that.CommandParameter;
        }

        private void set_223_MonthCalendarItem_CommandParameter(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem)instance;
            that.CommandParameter = (object)value;
        }

        private object get_224_MonthCalendarItem_ContainsToday(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem)instance;
            return that.ContainsToday;
        }

        private void set_224_MonthCalendarItem_ContainsToday(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem)instance;
            that.ContainsToday = (bool)value;
        }

        private object get_225_MonthCalendarItem_Date(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem)instance;
            return that.Date;
        }

        private void set_225_MonthCalendarItem_Date(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem)instance;
            that.Date = (global::System.DateTime)value;
        }

        private object get_226_MonthCalendarItem_IsInactive(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem)instance;
            return that.IsInactive;
        }

        private void set_226_MonthCalendarItem_IsInactive(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem)instance;
            that.IsInactive = (bool)value;
        }

        private object get_227_MonthCalendarItem_IsSelected(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem)instance;
            return that.IsSelected;
        }

        private void set_227_MonthCalendarItem_IsSelected(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem)instance;
            that.IsSelected = (bool)value;
        }

        private object get_228_MonthCalendar_CanRetainTime(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.CanRetainTime;
        }

        private void set_228_MonthCalendar_CanRetainTime(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.CanRetainTime = (bool)value;
        }

        private object get_229_MonthCalendar_Minimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.Minimum;
        }

        private void set_229_MonthCalendar_Minimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.Minimum = (global::System.DateTime)value;
        }

        private object get_230_MonthCalendar_Maximum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.Maximum;
        }

        private void set_230_MonthCalendar_Maximum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.Maximum = (global::System.DateTime)value;
        }

        private object get_231_MonthCalendar_SelectedDate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.SelectedDate;
        }

        private void set_231_MonthCalendar_SelectedDate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.SelectedDate = (global::System.Nullable<global::System.DateTime>)value;
        }

        private object get_232_MonthCalendar_DayItemsPanelTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.DayItemsPanelTemplate;
        }

        private void set_232_MonthCalendar_DayItemsPanelTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.DayItemsPanelTemplate = (global::Windows.UI.Xaml.Controls.ItemsPanelTemplate)value;
        }

        private object get_233_MonthCalendar_DayItemTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.DayItemTemplate;
        }

        private void set_233_MonthCalendar_DayItemTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.DayItemTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }

        private object get_234_MonthCalendar_DayNameItemContainerStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.DayNameItemContainerStyle;
        }

        private void set_234_MonthCalendar_DayNameItemContainerStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.DayNameItemContainerStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_235_MonthCalendar_DayNameItemsPanelTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.DayNameItemsPanelTemplate;
        }

        private void set_235_MonthCalendar_DayNameItemsPanelTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.DayNameItemsPanelTemplate = (global::Windows.UI.Xaml.Controls.ItemsPanelTemplate)value;
        }

        private object get_236_MonthCalendar_DayNameItemTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.DayNameItemTemplate;
        }

        private void set_236_MonthCalendar_DayNameItemTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.DayNameItemTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }

        private object get_237_MonthCalendar_DecadeItemsPanelTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.DecadeItemsPanelTemplate;
        }

        private void set_237_MonthCalendar_DecadeItemsPanelTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.DecadeItemsPanelTemplate = (global::Windows.UI.Xaml.Controls.ItemsPanelTemplate)value;
        }

        private object get_238_MonthCalendar_DecadeItemTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.DecadeItemTemplate;
        }

        private void set_238_MonthCalendar_DecadeItemTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.DecadeItemTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }

        private object get_239_MonthCalendar_MonthItemsPanelTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.MonthItemsPanelTemplate;
        }

        private void set_239_MonthCalendar_MonthItemsPanelTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.MonthItemsPanelTemplate = (global::Windows.UI.Xaml.Controls.ItemsPanelTemplate)value;
        }

        private object get_240_MonthCalendar_MonthItemTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.MonthItemTemplate;
        }

        private void set_240_MonthCalendar_MonthItemTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.MonthItemTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }

        private object get_241_MonthCalendar_NavigationButtonStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.NavigationButtonStyle;
        }

        private void set_241_MonthCalendar_NavigationButtonStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.NavigationButtonStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_242_MonthCalendar_TitleButtonStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.TitleButtonStyle;
        }

        private void set_242_MonthCalendar_TitleButtonStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.TitleButtonStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_243_MonthCalendar_YearItemsPanelTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.YearItemsPanelTemplate;
        }

        private void set_243_MonthCalendar_YearItemsPanelTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.YearItemsPanelTemplate = (global::Windows.UI.Xaml.Controls.ItemsPanelTemplate)value;
        }

        private object get_244_MonthCalendar_YearItemTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.YearItemTemplate;
        }

        private void set_244_MonthCalendar_YearItemTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.YearItemTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }

        private object get_245_MonthCalendar_ActiveDate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.ActiveDate;
        }

        private void set_245_MonthCalendar_ActiveDate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.ActiveDate = (global::System.DateTime)value;
        }

        private object get_246_MonthCalendar_ActiveViewMode(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.ActiveViewMode;
        }

        private void set_246_MonthCalendar_ActiveViewMode(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.ActiveViewMode = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarViewMode)value;
        }

        private object get_247_MonthCalendar_DayOfWeekFormatPattern(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.DayOfWeekFormatPattern;
        }

        private void set_247_MonthCalendar_DayOfWeekFormatPattern(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            that.DayOfWeekFormatPattern = (global::QuaneniaSoftware.UI.Xaml.DayOfWeekFormatPattern)value;
        }

        private object get_248_MonthCalendar_GoToNextViewCommand(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.GoToNextViewCommand;
        }

        private object get_249_MonthCalendar_GoToPreviousViewCommand(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.GoToPreviousViewCommand;
        }

        private object get_250_MonthCalendar_SelectDateCommand(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.SelectDateCommand;
        }

        private object get_251_MonthCalendar_SelectTodayCommand(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.SelectTodayCommand;
        }

        private object get_252_MonthCalendar_Title(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.Title;
        }

        private object get_253_MonthCalendar_ZoomInCommand(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.ZoomInCommand;
        }

        private object get_254_MonthCalendar_ZoomOutCommand(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar)instance;
            return that.ZoomOutCommand;
        }

        private object get_255_PointEditBox_Format(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox)instance;
            return that.Format;
        }

        private void set_255_PointEditBox_Format(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox)instance;
            that.Format = (string)value;
        }

        private object get_256_PointEditBox_LargeChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox)instance;
            return that.LargeChange;
        }

        private void set_256_PointEditBox_LargeChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox)instance;
            that.LargeChange = (global::Windows.Foundation.Point)value;
        }

        private object get_257_PointEditBox_Maximum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox)instance;
            return that.Maximum;
        }

        private void set_257_PointEditBox_Maximum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox)instance;
            that.Maximum = (global::Windows.Foundation.Point)value;
        }

        private object get_258_PointEditBox_Minimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox)instance;
            return that.Minimum;
        }

        private void set_258_PointEditBox_Minimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox)instance;
            that.Minimum = (global::Windows.Foundation.Point)value;
        }

        private object get_259_PointEditBox_ResolvedFormat(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox)instance;
            return that.ResolvedFormat;
        }

        private object get_260_PointEditBox_SmallChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox)instance;
            return that.SmallChange;
        }

        private void set_260_PointEditBox_SmallChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox)instance;
            that.SmallChange = (global::Windows.Foundation.Point)value;
        }

        private object get_261_PartEditBoxBase_InputScopeNameValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            return that.InputScopeNameValue;
        }

        private void set_261_PartEditBoxBase_InputScopeNameValue(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            that.InputScopeNameValue = (global::Windows.UI.Xaml.Input.InputScopeNameValue)value;
        }

        private object get_262_PartEditBoxBase_PopupBackground(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            return that.PopupBackground;
        }

        private void set_262_PartEditBoxBase_PopupBackground(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            that.PopupBackground = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_263_PartEditBoxBase_PopupBorderBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            return that.PopupBorderBrush;
        }

        private void set_263_PartEditBoxBase_PopupBorderBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            that.PopupBorderBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_264_PartEditBoxBase_ActivePartIndex(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            return that.ActivePartIndex;
        }

        private object get_265_PartEditBoxBase_HasClearButton(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            return that.HasClearButton;
        }

        private void set_265_PartEditBoxBase_HasClearButton(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            that.HasClearButton = (bool)value;
        }

        private object get_266_PartEditBoxBase_HasPopup(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            return that.HasPopup;
        }

        private void set_266_PartEditBoxBase_HasPopup(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            that.HasPopup = (bool)value;
        }

        private object get_267_PartEditBoxBase_Header(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            return that.Header;
        }

        private void set_267_PartEditBoxBase_Header(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            that.Header = (object)value;
        }

        private object get_268_PartEditBoxBase_HeaderTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            return that.HeaderTemplate;
        }

        private void set_268_PartEditBoxBase_HeaderTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }

        private object get_269_PartEditBoxBase_IntermediateValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            return that.IntermediateValue;
        }

        private object get_270_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            return that.IsArrowKeyPartNavigationEnabled;
        }

        private void set_270_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            that.IsArrowKeyPartNavigationEnabled = (bool)value;
        }

        private object get_271_PartEditBoxBase_IsEditable(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            return that.IsEditable;
        }

        private void set_271_PartEditBoxBase_IsEditable(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            that.IsEditable = (bool)value;
        }

        private object get_272_PartEditBoxBase_IsNullAllowed(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            return that.IsNullAllowed;
        }

        private void set_272_PartEditBoxBase_IsNullAllowed(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            that.IsNullAllowed = (bool)value;
        }

        private object get_273_PartEditBoxBase_IsReadOnly(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            return that.IsReadOnly;
        }

        private void set_273_PartEditBoxBase_IsReadOnly(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            that.IsReadOnly = (bool)value;
        }

        private object get_274_PartEditBoxBase_Parts(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            return that.Parts;
        }

        private object get_275_PartEditBoxBase_PlaceholderText(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            return that.PlaceholderText;
        }

        private void set_275_PartEditBoxBase_PlaceholderText(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            that.PlaceholderText = (string)value;
        }

        private object get_276_PartEditBoxBase_PopupPickerStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            return that.PopupPickerStyle;
        }

        private void set_276_PartEditBoxBase_PopupPickerStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            that.PopupPickerStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_277_PartEditBoxBase_Value(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            return that.Value;
        }

        private void set_277_PartEditBoxBase_Value(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Point>>)instance;
            that.Value = (global::System.Nullable<global::Windows.Foundation.Point>)value;
        }

        private object get_278_PointPicker_Minimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker)instance;
            return that.Minimum;
        }

        private void set_278_PointPicker_Minimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker)instance;
            that.Minimum = (global::Windows.Foundation.Point)value;
        }

        private object get_279_PointPicker_Maximum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker)instance;
            return that.Maximum;
        }

        private void set_279_PointPicker_Maximum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker)instance;
            that.Maximum = (global::Windows.Foundation.Point)value;
        }

        private object get_280_PointPicker_SmallChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker)instance;
            return that.SmallChange;
        }

        private void set_280_PointPicker_SmallChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker)instance;
            that.SmallChange = (global::Windows.Foundation.Point)value;
        }

        private object get_281_PointPicker_Value(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker)instance;
            return that.Value;
        }

        private void set_281_PointPicker_Value(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker)instance;
            that.Value = (global::Windows.Foundation.Point)value;
        }

        private object get_282_CircularThumb_ArrowAngle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb)instance;
            return that.ArrowAngle;
        }

        private void set_282_CircularThumb_ArrowAngle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb)instance;
            that.ArrowAngle = (double)value;
        }

        private object get_283_CircularThumb_PressedBackground(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb)instance;
            return that.PressedBackground;
        }

        private void set_283_CircularThumb_PressedBackground(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb)instance;
            that.PressedBackground = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_284_CircularThumb_IsDragging(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb)instance;
            return that.IsDragging;
        }

        private void set_284_CircularThumb_IsDragging(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb)instance;
            that.IsDragging = (bool)value;
        }

        private object get_285_RadialHuePicker_Hue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RadialHuePicker)instance;
            return that.Hue;
        }

        private void set_285_RadialHuePicker_Hue(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RadialHuePicker)instance;
            that.Hue = (double)value;
        }

        private object get_286_RadialHuePicker_Radius(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RadialHuePicker)instance;
            return that.Radius;
        }

        private void set_286_RadialHuePicker_Radius(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RadialHuePicker)instance;
            that.Radius = (double)value;
        }

        private object get_287_RadialHuePicker_SliderRadius(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RadialHuePicker)instance;
            return that.SliderRadius;
        }

        private void set_287_RadialHuePicker_SliderRadius(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RadialHuePicker)instance;
            that.SliderRadius = (double)value;
        }

        private object get_288_RectEditBox_Format(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox)instance;
            return that.Format;
        }

        private void set_288_RectEditBox_Format(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox)instance;
            that.Format = (string)value;
        }

        private object get_289_RectEditBox_LargeChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox)instance;
            return that.LargeChange;
        }

        private void set_289_RectEditBox_LargeChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox)instance;
            that.LargeChange = (global::Windows.Foundation.Rect)value;
        }

        private object get_290_RectEditBox_Maximum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox)instance;
            return that.Maximum;
        }

        private void set_290_RectEditBox_Maximum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox)instance;
            that.Maximum = (global::Windows.Foundation.Rect)value;
        }

        private object get_291_RectEditBox_Minimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox)instance;
            return that.Minimum;
        }

        private void set_291_RectEditBox_Minimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox)instance;
            that.Minimum = (global::Windows.Foundation.Rect)value;
        }

        private object get_292_RectEditBox_ResolvedFormat(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox)instance;
            return that.ResolvedFormat;
        }

        private object get_293_RectEditBox_SmallChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox)instance;
            return that.SmallChange;
        }

        private void set_293_RectEditBox_SmallChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox)instance;
            that.SmallChange = (global::Windows.Foundation.Rect)value;
        }

        private object get_294_PartEditBoxBase_InputScopeNameValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            return that.InputScopeNameValue;
        }

        private void set_294_PartEditBoxBase_InputScopeNameValue(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            that.InputScopeNameValue = (global::Windows.UI.Xaml.Input.InputScopeNameValue)value;
        }

        private object get_295_PartEditBoxBase_PopupBackground(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            return that.PopupBackground;
        }

        private void set_295_PartEditBoxBase_PopupBackground(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            that.PopupBackground = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_296_PartEditBoxBase_PopupBorderBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            return that.PopupBorderBrush;
        }

        private void set_296_PartEditBoxBase_PopupBorderBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            that.PopupBorderBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_297_PartEditBoxBase_ActivePartIndex(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            return that.ActivePartIndex;
        }

        private object get_298_PartEditBoxBase_HasClearButton(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            return that.HasClearButton;
        }

        private void set_298_PartEditBoxBase_HasClearButton(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            that.HasClearButton = (bool)value;
        }

        private object get_299_PartEditBoxBase_HasPopup(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            return that.HasPopup;
        }

        private void set_299_PartEditBoxBase_HasPopup(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            that.HasPopup = (bool)value;
        }

        private object get_300_PartEditBoxBase_Header(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            return that.Header;
        }

        private void set_300_PartEditBoxBase_Header(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            that.Header = (object)value;
        }

        private object get_301_PartEditBoxBase_HeaderTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            return that.HeaderTemplate;
        }

        private void set_301_PartEditBoxBase_HeaderTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }

        private object get_302_PartEditBoxBase_IntermediateValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            return that.IntermediateValue;
        }

        private object get_303_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            return that.IsArrowKeyPartNavigationEnabled;
        }

        private void set_303_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            that.IsArrowKeyPartNavigationEnabled = (bool)value;
        }

        private object get_304_PartEditBoxBase_IsEditable(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            return that.IsEditable;
        }

        private void set_304_PartEditBoxBase_IsEditable(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            that.IsEditable = (bool)value;
        }

        private object get_305_PartEditBoxBase_IsNullAllowed(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            return that.IsNullAllowed;
        }

        private void set_305_PartEditBoxBase_IsNullAllowed(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            that.IsNullAllowed = (bool)value;
        }

        private object get_306_PartEditBoxBase_IsReadOnly(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            return that.IsReadOnly;
        }

        private void set_306_PartEditBoxBase_IsReadOnly(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            that.IsReadOnly = (bool)value;
        }

        private object get_307_PartEditBoxBase_Parts(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            return that.Parts;
        }

        private object get_308_PartEditBoxBase_PlaceholderText(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            return that.PlaceholderText;
        }

        private void set_308_PartEditBoxBase_PlaceholderText(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            that.PlaceholderText = (string)value;
        }

        private object get_309_PartEditBoxBase_PopupPickerStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            return that.PopupPickerStyle;
        }

        private void set_309_PartEditBoxBase_PopupPickerStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            that.PopupPickerStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_310_PartEditBoxBase_Value(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            return that.Value;
        }

        private void set_310_PartEditBoxBase_Value(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Rect>>)instance;
            that.Value = (global::System.Nullable<global::Windows.Foundation.Rect>)value;
        }

        private object get_311_RectPicker_Minimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker)instance;
            return that.Minimum;
        }

        private void set_311_RectPicker_Minimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker)instance;
            that.Minimum = (global::Windows.Foundation.Rect)value;
        }

        private object get_312_RectPicker_Maximum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker)instance;
            return that.Maximum;
        }

        private void set_312_RectPicker_Maximum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker)instance;
            that.Maximum = (global::Windows.Foundation.Rect)value;
        }

        private object get_313_RectPicker_SmallChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker)instance;
            return that.SmallChange;
        }

        private void set_313_RectPicker_SmallChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker)instance;
            that.SmallChange = (global::Windows.Foundation.Rect)value;
        }

        private object get_314_RectPicker_Value(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker)instance;
            return that.Value;
        }

        private void set_314_RectPicker_Value(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker)instance;
            that.Value = (global::Windows.Foundation.Rect)value;
        }

        private object get_315_SaturationBrightnessPicker_Hue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SaturationBrightnessPicker)instance;
            return that.Hue;
        }

        private void set_315_SaturationBrightnessPicker_Hue(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SaturationBrightnessPicker)instance;
            that.Hue = (double)value;
        }

        private object get_316_SaturationBrightnessPicker_Saturation(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SaturationBrightnessPicker)instance;
            return that.Saturation;
        }

        private void set_316_SaturationBrightnessPicker_Saturation(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SaturationBrightnessPicker)instance;
            that.Saturation = (double)value;
        }

        private object get_317_SaturationBrightnessPicker_Brightness(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SaturationBrightnessPicker)instance;
            return that.Brightness;
        }

        private void set_317_SaturationBrightnessPicker_Brightness(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SaturationBrightnessPicker)instance;
            that.Brightness = (double)value;
        }

        private object get_318_SaturationBrightnessSquare_Hue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.SaturationBrightnessSquare)instance;
            return that.Hue;
        }

        private void set_318_SaturationBrightnessSquare_Hue(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.SaturationBrightnessSquare)instance;
            that.Hue = (double)value;
        }

        private object get_319_SaturationBrightnessSquare_BrightnessBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.SaturationBrightnessSquare)instance;
            return that.BrightnessBrush;
        }

        private object get_320_SaturationBrightnessSquare_SaturationBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.SaturationBrightnessSquare)instance;
            return that.SaturationBrush;
        }

        private object get_321_SizeEditBox_Format(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox)instance;
            return that.Format;
        }

        private void set_321_SizeEditBox_Format(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox)instance;
            that.Format = (string)value;
        }

        private object get_322_SizeEditBox_LargeChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox)instance;
            return that.LargeChange;
        }

        private void set_322_SizeEditBox_LargeChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox)instance;
            that.LargeChange = (global::Windows.Foundation.Size)value;
        }

        private object get_323_SizeEditBox_Maximum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox)instance;
            return that.Maximum;
        }

        private void set_323_SizeEditBox_Maximum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox)instance;
            that.Maximum = (global::Windows.Foundation.Size)value;
        }

        private object get_324_SizeEditBox_Minimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox)instance;
            return that.Minimum;
        }

        private void set_324_SizeEditBox_Minimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox)instance;
            that.Minimum = (global::Windows.Foundation.Size)value;
        }

        private object get_325_SizeEditBox_ResolvedFormat(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox)instance;
            return that.ResolvedFormat;
        }

        private object get_326_SizeEditBox_SmallChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox)instance;
            return that.SmallChange;
        }

        private void set_326_SizeEditBox_SmallChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox)instance;
            that.SmallChange = (global::Windows.Foundation.Size)value;
        }

        private object get_327_PartEditBoxBase_InputScopeNameValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            return that.InputScopeNameValue;
        }

        private void set_327_PartEditBoxBase_InputScopeNameValue(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            that.InputScopeNameValue = (global::Windows.UI.Xaml.Input.InputScopeNameValue)value;
        }

        private object get_328_PartEditBoxBase_PopupBackground(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            return that.PopupBackground;
        }

        private void set_328_PartEditBoxBase_PopupBackground(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            that.PopupBackground = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_329_PartEditBoxBase_PopupBorderBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            return that.PopupBorderBrush;
        }

        private void set_329_PartEditBoxBase_PopupBorderBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            that.PopupBorderBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_330_PartEditBoxBase_ActivePartIndex(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            return that.ActivePartIndex;
        }

        private object get_331_PartEditBoxBase_HasClearButton(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            return that.HasClearButton;
        }

        private void set_331_PartEditBoxBase_HasClearButton(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            that.HasClearButton = (bool)value;
        }

        private object get_332_PartEditBoxBase_HasPopup(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            return that.HasPopup;
        }

        private void set_332_PartEditBoxBase_HasPopup(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            that.HasPopup = (bool)value;
        }

        private object get_333_PartEditBoxBase_Header(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            return that.Header;
        }

        private void set_333_PartEditBoxBase_Header(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            that.Header = (object)value;
        }

        private object get_334_PartEditBoxBase_HeaderTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            return that.HeaderTemplate;
        }

        private void set_334_PartEditBoxBase_HeaderTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }

        private object get_335_PartEditBoxBase_IntermediateValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            return that.IntermediateValue;
        }

        private object get_336_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            return that.IsArrowKeyPartNavigationEnabled;
        }

        private void set_336_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            that.IsArrowKeyPartNavigationEnabled = (bool)value;
        }

        private object get_337_PartEditBoxBase_IsEditable(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            return that.IsEditable;
        }

        private void set_337_PartEditBoxBase_IsEditable(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            that.IsEditable = (bool)value;
        }

        private object get_338_PartEditBoxBase_IsNullAllowed(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            return that.IsNullAllowed;
        }

        private void set_338_PartEditBoxBase_IsNullAllowed(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            that.IsNullAllowed = (bool)value;
        }

        private object get_339_PartEditBoxBase_IsReadOnly(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            return that.IsReadOnly;
        }

        private void set_339_PartEditBoxBase_IsReadOnly(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            that.IsReadOnly = (bool)value;
        }

        private object get_340_PartEditBoxBase_Parts(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            return that.Parts;
        }

        private object get_341_PartEditBoxBase_PlaceholderText(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            return that.PlaceholderText;
        }

        private void set_341_PartEditBoxBase_PlaceholderText(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            that.PlaceholderText = (string)value;
        }

        private object get_342_PartEditBoxBase_PopupPickerStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            return that.PopupPickerStyle;
        }

        private void set_342_PartEditBoxBase_PopupPickerStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            that.PopupPickerStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_343_PartEditBoxBase_Value(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            return that.Value;
        }

        private void set_343_PartEditBoxBase_Value(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.Foundation.Size>>)instance;
            that.Value = (global::System.Nullable<global::Windows.Foundation.Size>)value;
        }

        private object get_344_SizePicker_Minimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker)instance;
            return that.Minimum;
        }

        private void set_344_SizePicker_Minimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker)instance;
            that.Minimum = (global::Windows.Foundation.Size)value;
        }

        private object get_345_SizePicker_Maximum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker)instance;
            return that.Maximum;
        }

        private void set_345_SizePicker_Maximum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker)instance;
            that.Maximum = (global::Windows.Foundation.Size)value;
        }

        private object get_346_SizePicker_SmallChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker)instance;
            return that.SmallChange;
        }

        private void set_346_SizePicker_SmallChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker)instance;
            that.SmallChange = (global::Windows.Foundation.Size)value;
        }

        private object get_347_SizePicker_Value(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker)instance;
            return that.Value;
        }

        private void set_347_SizePicker_Value(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker)instance;
            that.Value = (global::Windows.Foundation.Size)value;
        }

        private object get_348_ThicknessEditBox_Format(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox)instance;
            return that.Format;
        }

        private void set_348_ThicknessEditBox_Format(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox)instance;
            that.Format = (string)value;
        }

        private object get_349_ThicknessEditBox_LargeChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox)instance;
            return that.LargeChange;
        }

        private void set_349_ThicknessEditBox_LargeChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox)instance;
            that.LargeChange = (global::Windows.UI.Xaml.Thickness)value;
        }

        private object get_350_ThicknessEditBox_Maximum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox)instance;
            return that.Maximum;
        }

        private void set_350_ThicknessEditBox_Maximum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox)instance;
            that.Maximum = (global::Windows.UI.Xaml.Thickness)value;
        }

        private object get_351_ThicknessEditBox_Minimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox)instance;
            return that.Minimum;
        }

        private void set_351_ThicknessEditBox_Minimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox)instance;
            that.Minimum = (global::Windows.UI.Xaml.Thickness)value;
        }

        private object get_352_ThicknessEditBox_ResolvedFormat(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox)instance;
            return that.ResolvedFormat;
        }

        private object get_353_ThicknessEditBox_SmallChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox)instance;
            return that.SmallChange;
        }

        private void set_353_ThicknessEditBox_SmallChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox)instance;
            that.SmallChange = (global::Windows.UI.Xaml.Thickness)value;
        }

        private object get_354_PartEditBoxBase_InputScopeNameValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            return that.InputScopeNameValue;
        }

        private void set_354_PartEditBoxBase_InputScopeNameValue(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            that.InputScopeNameValue = (global::Windows.UI.Xaml.Input.InputScopeNameValue)value;
        }

        private object get_355_PartEditBoxBase_PopupBackground(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            return that.PopupBackground;
        }

        private void set_355_PartEditBoxBase_PopupBackground(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            that.PopupBackground = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_356_PartEditBoxBase_PopupBorderBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            return that.PopupBorderBrush;
        }

        private void set_356_PartEditBoxBase_PopupBorderBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            that.PopupBorderBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_357_PartEditBoxBase_ActivePartIndex(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            return that.ActivePartIndex;
        }

        private object get_358_PartEditBoxBase_HasClearButton(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            return that.HasClearButton;
        }

        private void set_358_PartEditBoxBase_HasClearButton(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            that.HasClearButton = (bool)value;
        }

        private object get_359_PartEditBoxBase_HasPopup(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            return that.HasPopup;
        }

        private void set_359_PartEditBoxBase_HasPopup(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            that.HasPopup = (bool)value;
        }

        private object get_360_PartEditBoxBase_Header(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            return that.Header;
        }

        private void set_360_PartEditBoxBase_Header(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            that.Header = (object)value;
        }

        private object get_361_PartEditBoxBase_HeaderTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            return that.HeaderTemplate;
        }

        private void set_361_PartEditBoxBase_HeaderTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }

        private object get_362_PartEditBoxBase_IntermediateValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            return that.IntermediateValue;
        }

        private object get_363_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            return that.IsArrowKeyPartNavigationEnabled;
        }

        private void set_363_PartEditBoxBase_IsArrowKeyPartNavigationEnabled(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            that.IsArrowKeyPartNavigationEnabled = (bool)value;
        }

        private object get_364_PartEditBoxBase_IsEditable(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            return that.IsEditable;
        }

        private void set_364_PartEditBoxBase_IsEditable(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            that.IsEditable = (bool)value;
        }

        private object get_365_PartEditBoxBase_IsNullAllowed(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            return that.IsNullAllowed;
        }

        private void set_365_PartEditBoxBase_IsNullAllowed(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            that.IsNullAllowed = (bool)value;
        }

        private object get_366_PartEditBoxBase_IsReadOnly(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            return that.IsReadOnly;
        }

        private void set_366_PartEditBoxBase_IsReadOnly(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            that.IsReadOnly = (bool)value;
        }

        private object get_367_PartEditBoxBase_Parts(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            return that.Parts;
        }

        private object get_368_PartEditBoxBase_PlaceholderText(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            return that.PlaceholderText;
        }

        private void set_368_PartEditBoxBase_PlaceholderText(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            that.PlaceholderText = (string)value;
        }

        private object get_369_PartEditBoxBase_PopupPickerStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            return that.PopupPickerStyle;
        }

        private void set_369_PartEditBoxBase_PopupPickerStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            that.PopupPickerStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_370_PartEditBoxBase_Value(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            return that.Value;
        }

        private void set_370_PartEditBoxBase_Value(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<global::System.Nullable<global::Windows.UI.Xaml.Thickness>>)instance;
            that.Value = (global::System.Nullable<global::Windows.UI.Xaml.Thickness>)value;
        }

        private object get_371_ThicknessPicker_Minimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker)instance;
            return that.Minimum;
        }

        private void set_371_ThicknessPicker_Minimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker)instance;
            that.Minimum = (global::Windows.UI.Xaml.Thickness)value;
        }

        private object get_372_ThicknessPicker_Maximum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker)instance;
            return that.Maximum;
        }

        private void set_372_ThicknessPicker_Maximum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker)instance;
            that.Maximum = (global::Windows.UI.Xaml.Thickness)value;
        }

        private object get_373_ThicknessPicker_SmallChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker)instance;
            return that.SmallChange;
        }

        private void set_373_ThicknessPicker_SmallChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker)instance;
            that.SmallChange = (global::Windows.UI.Xaml.Thickness)value;
        }

        private object get_374_ThicknessPicker_Value(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker)instance;
            return that.Value;
        }

        private void set_374_ThicknessPicker_Value(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker)instance;
            that.Value = (global::Windows.UI.Xaml.Thickness)value;
        }

        private object get_375_TimePicker_Minimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            return that.Minimum;
        }

        private void set_375_TimePicker_Minimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            that.Minimum = (global::System.DateTime)value;
        }

        private object get_376_TimePicker_Maximum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            return that.Maximum;
        }

        private void set_376_TimePicker_Maximum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            that.Maximum = (global::System.DateTime)value;
        }

        private object get_377_TimePicker_Value(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            return that.Value;
        }

        private void set_377_TimePicker_Value(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            that.Value = (global::System.DateTime)value;
        }

        private object get_378_TimePicker_Hour(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            return that.Hour;
        }

        private void set_378_TimePicker_Hour(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            that.Hour = (int)value;
        }

        private object get_379_TimePicker_HourDegreeMaximum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            return that.HourDegreeMaximum;
        }

        private void set_379_TimePicker_HourDegreeMaximum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            that.HourDegreeMaximum = (double)value;
        }

        private object get_380_TimePicker_HourDegreeMinimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            return that.HourDegreeMinimum;
        }

        private void set_380_TimePicker_HourDegreeMinimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            that.HourDegreeMinimum = (double)value;
        }

        private object get_381_TimePicker_HourDegreeValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            return that.HourDegreeValue;
        }

        private void set_381_TimePicker_HourDegreeValue(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            that.HourDegreeValue = (double)value;
        }

        private object get_382_TimePicker_IsPM(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            return that.IsPM;
        }

        private void set_382_TimePicker_IsPM(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            that.IsPM = (bool)value;
        }

        private object get_383_TimePicker_Minute(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            return that.Minute;
        }

        private void set_383_TimePicker_Minute(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            that.Minute = (int)value;
        }

        private object get_384_TimePicker_MinuteDegreeMaximum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            return that.MinuteDegreeMaximum;
        }

        private void set_384_TimePicker_MinuteDegreeMaximum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            that.MinuteDegreeMaximum = (double)value;
        }

        private object get_385_TimePicker_MinuteDegreeMinimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            return that.MinuteDegreeMinimum;
        }

        private void set_385_TimePicker_MinuteDegreeMinimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            that.MinuteDegreeMinimum = (double)value;
        }

        private object get_386_TimePicker_MinuteDegreeValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            return that.MinuteDegreeValue;
        }

        private void set_386_TimePicker_MinuteDegreeValue(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker)instance;
            that.MinuteDegreeValue = (double)value;
        }

        private object get_387_RingSlice_Radius(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RingSlice)instance;
            return that.Radius;
        }

        private void set_387_RingSlice_Radius(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RingSlice)instance;
            that.Radius = (double)value;
        }

        private object get_388_RingSlice_EndAngle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RingSlice)instance;
            return that.EndAngle;
        }

        private void set_388_RingSlice_EndAngle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RingSlice)instance;
            that.EndAngle = (double)value;
        }

        private object get_389_RingSlice_StartAngle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RingSlice)instance;
            return that.StartAngle;
        }

        private void set_389_RingSlice_StartAngle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RingSlice)instance;
            that.StartAngle = (double)value;
        }

        private object get_390_RingSlice_IsRenderedWhenFullCircle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RingSlice)instance;
            return that.IsRenderedWhenFullCircle;
        }

        private void set_390_RingSlice_IsRenderedWhenFullCircle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RingSlice)instance;
            that.IsRenderedWhenFullCircle = (bool)value;
        }

        private object get_391_TransitioningContentPresenter_Content(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            return that.Content;
        }

        private void set_391_TransitioningContentPresenter_Content(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            that.Content = (object)value;
        }

        private object get_392_TransitioningContentPresenter_ContentTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            return that.ContentTemplate;
        }

        private void set_392_TransitioningContentPresenter_ContentTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            that.ContentTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }

        private object get_393_TransitioningContentPresenter_DefaultDirection(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            return that.DefaultDirection;
        }

        private void set_393_TransitioningContentPresenter_DefaultDirection(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            that.DefaultDirection = (global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection)value;
        }

        private object get_394_TransitioningContentPresenter_DefaultDuration(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            return that.DefaultDuration;
        }

        private void set_394_TransitioningContentPresenter_DefaultDuration(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            that.DefaultDuration = (global::Windows.UI.Xaml.Duration)value;
        }

        private object get_395_TransitioningContentPresenter_Transition(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            return that.Transition;
        }

        private void set_395_TransitioningContentPresenter_Transition(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            that.Transition = (global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.IContentTransition)value;
        }

        private object get_396_UniformGrid_Rows(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.UniformGrid)instance;
            return that.Rows;
        }

        private void set_396_UniformGrid_Rows(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.UniformGrid)instance;
            that.Rows = (int)value;
        }

        private object get_397_UniformGrid_Columns(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.UniformGrid)instance;
            return that.Columns;
        }

        private void set_397_UniformGrid_Columns(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.UniformGrid)instance;
            that.Columns = (int)value;
        }

        private object get_398_UniformGrid_FirstColumn(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.UniformGrid)instance;
            return that.FirstColumn;
        }

        private void set_398_UniformGrid_FirstColumn(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.UniformGrid)instance;
            that.FirstColumn = (int)value;
        }

        private object get_399_SemanticZoomComboBox_DialogStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox)instance;
            return that.DialogStyle;
        }

        private void set_399_SemanticZoomComboBox_DialogStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox)instance;
            that.DialogStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_400_SemanticZoomComboBox_GridItemContainerStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox)instance;
            return that.GridItemContainerStyle;
        }

        private void set_400_SemanticZoomComboBox_GridItemContainerStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox)instance;
            that.GridItemContainerStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_401_SemanticZoomComboBox_ListGroupStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox)instance;
            return that.ListGroupStyle;
        }

        private void set_401_SemanticZoomComboBox_ListGroupStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox)instance;
            that.ListGroupStyle = (global::Windows.UI.Xaml.Controls.GroupStyle)value;
        }

        private object get_402_SemanticZoomComboBox_ListItemContainerStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox)instance;
            return that.ListItemContainerStyle;
        }

        private void set_402_SemanticZoomComboBox_ListItemContainerStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SemanticZoomComboBox)instance;
            that.ListItemContainerStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object Activate_80_CircularThumb() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb(); }

        private object Activate_81_RadialHuePicker() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RadialHuePicker(); }

        private object Activate_82_RectEditBox() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox(); }

        private object Activate_86_RectPicker() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker(); }

        private object Activate_87_SaturationBrightnessPicker() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SaturationBrightnessPicker(); }

        private object Activate_88_SaturationBrightnessSquare() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.SaturationBrightnessSquare(); }

        private object Activate_89_SizeEditBox() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox(); }

        private object Activate_93_SizePicker() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker(); }

        private object Activate_94_ThicknessEditBox() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox(); }

        private object Activate_98_ThicknessPicker() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker(); }

        private object Activate_99_TimeEditBox() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimeEditBox(); }

        private object Activate_100_TimePicker() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker(); }

        private object Activate_101_RingSlice() { return new global::QuaneniaSoftware.UI.Xaml.Controls.RingSlice(); }

        private object Activate_103_HorizontalListBox() { return new global::QuaneniaSoftware.UI.Xaml.Controls.HorizontalListBox(); }

        private object Activate_104_TransitioningContentPresenter() { return new global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter(); }

        private object Activate_108_UniformGrid() { return new global::QuaneniaSoftware.UI.Xaml.Controls.UniformGrid(); }

        private object Activate_113_CountryComboBox() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CountryComboBox(); }

        private object Activate_114_CurrencyComboBox() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CurrencyComboBox(); }

        private void VectorAdd_18_IList(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart>)instance;
            var newItem = (global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.IPart)item;
            collection.Add(newItem);
        }
    }
}

#pragma warning restore 1591
