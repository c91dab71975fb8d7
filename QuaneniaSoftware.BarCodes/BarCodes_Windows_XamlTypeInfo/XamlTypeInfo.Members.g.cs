#pragma warning disable 1591

namespace QuaneniaSoftware.BarCodes_Windows_XamlTypeInfo
{
    partial class XamlTypeInfoProvider
    {
        private global::Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            XamlSystemBaseType xamlType = null;
            XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            global::System.Type type = _typeTable[typeIndex];

            switch (typeIndex)
            {

            case 0:   //  QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCode
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_0_BarCode;
                userType.SetContentPropertyName("QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCode.Symbology");
                userType.AddMemberName("Caption");
                userType.AddMemberName("CornerRadius");
                userType.AddMemberName("Symbology");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 1:   //  Windows.UI.Xaml.Controls.Control
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 2:   //  String
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 3:   //  Windows.UI.Xaml.CornerRadius
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 4:   //  QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCodeSymbology
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 5:   //  QuaneniaSoftware.Products.BarCodes.BarCodesLogo
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_5_BarCodesLogo;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            }
            return xamlType;
        }

        private global::Windows.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            XamlMember xamlMember = null;
            XamlUserType userType;

            switch (longMemberName)
            {
            case "QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCode.Caption":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCode");
                xamlMember = new XamlMember(this, "Caption", "String");
                xamlMember.Getter = get_0_BarCode_Caption;
                xamlMember.Setter = set_0_BarCode_Caption;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCode.CornerRadius":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCode");
                xamlMember = new XamlMember(this, "CornerRadius", "Windows.UI.Xaml.CornerRadius");
                xamlMember.Getter = get_1_BarCode_CornerRadius;
                xamlMember.Setter = set_1_BarCode_CornerRadius;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCode.Symbology":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCode");
                xamlMember = new XamlMember(this, "Symbology", "QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCodeSymbology");
                xamlMember.Getter = get_2_BarCode_Symbology;
                xamlMember.Setter = set_2_BarCode_Symbology;
                xamlMember.SetIsDependencyProperty();
                break;
            }
            return xamlMember;
        }

        private object get_0_BarCode_Caption(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCode)instance;
            return that.Caption;
        }

        private void set_0_BarCode_Caption(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCode)instance;
            that.Caption = (string)value;
        }

        private object get_1_BarCode_CornerRadius(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCode)instance;
            return that.CornerRadius;
        }

        private void set_1_BarCode_CornerRadius(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCode)instance;
            that.CornerRadius = (global::Windows.UI.Xaml.CornerRadius)value;
        }

        private object get_2_BarCode_Symbology(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCode)instance;
            return that.Symbology;
        }

        private void set_2_BarCode_Symbology(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCode)instance;
            that.Symbology = (global::QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCodeSymbology)value;
        }
    }
}

#pragma warning restore 1591
