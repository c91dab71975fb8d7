#pragma warning disable 1591

namespace QuaneniaSoftware.Views_Windows_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class XamlTypeInfoProvider
    {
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
            XamlUserType userType = xamlType as XamlUserType;
            if (xamlType==null || (userType != null && userType.IsReturnTypeStub && !userType.IsLocalType))
            {
                var xamlTypeOther = CheckOtherMetadataProvidersForType(type);
                if (xamlTypeOther != null && (xamlTypeOther.IsConstructible || xamlType == null))
                {
                    xamlType = xamlTypeOther;
                }
            }
            if (xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
            }
            return xamlType;
        }

        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }

            global::Windows.UI.Xaml.Markup.IXamlType xamlType;
            if (_xamlTypeCacheByName.TryGetValue(typeName, out xamlType))
            {
                return xamlType;
            }

            int typeIndex = LookupTypeIndexByName(typeName);
            if(typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }
            XamlUserType userType = xamlType as XamlUserType;
            if (xamlType==null || (userType != null && userType.IsReturnTypeStub && !userType.IsLocalType))
            {
                var xamlTypeOther = CheckOtherMetadataProvidersForName(typeName);
                if (xamlTypeOther != null && (xamlTypeOther.IsConstructible || xamlType == null))
                {
                    xamlType = xamlTypeOther;
                }
            }
            if (xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
            }
            return xamlType;
        }

        public global::Windows.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            if (string.IsNullOrEmpty(longMemberName))
            {
                return null;
            }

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
        private string[] _typeNameTable;
        private global::System.Type[] _typeTable;

        private void InitTypeTables()
        {
            _typeNameTable = new string[20];
            _typeNameTable[0] = "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard";
            _typeNameTable[1] = "Windows.UI.Xaml.Controls.ItemsControl";
            _typeNameTable[2] = "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn";
            _typeNameTable[3] = "QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl";
            _typeNameTable[4] = "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard";
            _typeNameTable[5] = "Windows.UI.Xaml.Controls.ContentControl";
            _typeNameTable[6] = "QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives.TaskCardPanel";
            _typeNameTable[7] = "Windows.UI.Xaml.Controls.Panel";
            _typeNameTable[8] = "QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives.TaskColumnPanel";
            _typeNameTable[9] = "Boolean";
            _typeNameTable[10] = "Windows.UI.Xaml.Style";
            _typeNameTable[11] = "Windows.UI.Xaml.Controls.StyleSelector";
            _typeNameTable[12] = "Windows.UI.Xaml.CornerRadius";
            _typeNameTable[13] = "Double";
            _typeNameTable[14] = "Windows.UI.Xaml.DataTemplate";
            _typeNameTable[15] = "Windows.UI.Xaml.Controls.DataTemplateSelector";
            _typeNameTable[16] = "String";
            _typeNameTable[17] = "Windows.UI.Xaml.Thickness";
            _typeNameTable[18] = "Object";
            _typeNameTable[19] = "Windows.UI.Xaml.Controls.Orientation";

            _typeTable = new global::System.Type[20];
            _typeTable[0] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard);
            _typeTable[1] = typeof(global::Windows.UI.Xaml.Controls.ItemsControl);
            _typeTable[2] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn);
            _typeTable[3] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl);
            _typeTable[4] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard);
            _typeTable[5] = typeof(global::Windows.UI.Xaml.Controls.ContentControl);
            _typeTable[6] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives.TaskCardPanel);
            _typeTable[7] = typeof(global::Windows.UI.Xaml.Controls.Panel);
            _typeTable[8] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives.TaskColumnPanel);
            _typeTable[9] = typeof(bool);
            _typeTable[10] = typeof(global::Windows.UI.Xaml.Style);
            _typeTable[11] = typeof(global::Windows.UI.Xaml.Controls.StyleSelector);
            _typeTable[12] = typeof(global::Windows.UI.Xaml.CornerRadius);
            _typeTable[13] = typeof(double);
            _typeTable[14] = typeof(global::Windows.UI.Xaml.DataTemplate);
            _typeTable[15] = typeof(global::Windows.UI.Xaml.Controls.DataTemplateSelector);
            _typeTable[16] = typeof(string);
            _typeTable[17] = typeof(global::Windows.UI.Xaml.Thickness);
            _typeTable[18] = typeof(object);
            _typeTable[19] = typeof(global::Windows.UI.Xaml.Controls.Orientation);
        }


        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
                InitTypeTables();
            for (int i=0; i<_typeNameTable.Length; i++)
            {
                if (string.CompareOrdinal(_typeNameTable[i], typeName) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        private int LookupTypeIndexByType(global::System.Type type)
        {
            if (_typeTable == null)
                InitTypeTables();
            for (int i=0; i<_typeTable.Length; i++)
            {
                if (type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }

        private object Activate_0_TaskBoard() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard(); }
        private object Activate_2_TaskColumn() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn(); }
        private object Activate_3_HeaderedItemsControl() { return new global::QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl(); }
        private object Activate_4_TaskCard() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard(); }
        private object Activate_6_TaskCardPanel() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives.TaskCardPanel(); }
        private object Activate_8_TaskColumnPanel() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives.TaskColumnPanel(); }

        private global::Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            XamlSystemBaseType xamlType = null;
            XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            global::System.Type type = _typeTable[typeIndex];

            switch (typeIndex)
            {

            case 0:   //  QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                userType.Activator = Activate_0_TaskBoard;
                userType.AddMemberName("CanCardsDrag");
                userType.AddMemberName("CanColumnsDrag");
                userType.AddMemberName("CardContainerStyle");
                userType.AddMemberName("CardContainerStyleSelector");
                userType.AddMemberName("CardCornerRadius");
                userType.AddMemberName("CardDragRotationAngle");
                userType.AddMemberName("CardSpacing");
                userType.AddMemberName("CardTemplate");
                userType.AddMemberName("CardTemplateSelector");
                userType.AddMemberName("ColumnCornerRadius");
                userType.AddMemberName("ColumnDragRotationAngle");
                userType.AddMemberName("ColumnItemsSourcePath");
                userType.AddMemberName("ColumnPadding");
                userType.AddMemberName("ColumnSpacing");
                userType.AddMemberName("FooterTemplate");
                userType.AddMemberName("HasFooter");
                userType.AddMemberName("ItemFooterTemplate");
                userType.AddMemberName("ItemFooterTemplateSelector");
                userType.AddMemberName("ItemHeaderTemplate");
                userType.AddMemberName("ItemHeaderTemplateSelector");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 1:   //  Windows.UI.Xaml.Controls.ItemsControl
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 2:   //  QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl"));
                userType.Activator = Activate_2_TaskColumn;
                userType.AddMemberName("ArrangeHeightAnimated");
                userType.AddMemberName("ArrangeWidthAnimated");
                userType.AddMemberName("ArrangeXAnimated");
                userType.AddMemberName("ArrangeYAnimated");
                userType.AddMemberName("CardCornerRadius");
                userType.AddMemberName("CardSpacing");
                userType.AddMemberName("CornerRadius");
                userType.AddMemberName("FooterTemplate");
                userType.AddMemberName("FooterTemplateSelector");
                userType.AddMemberName("HasFooter");
                userType.AddMemberName("IsDragging");
                userType.AddMemberName("RotationAngle");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 3:   //  QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                userType.Activator = Activate_3_HeaderedItemsControl;
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("HeaderTemplateSelector");
                xamlType = userType;
                break;

            case 4:   //  QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_4_TaskCard;
                userType.AddMemberName("ArrangeHeightAnimated");
                userType.AddMemberName("ArrangeWidthAnimated");
                userType.AddMemberName("ArrangeXAnimated");
                userType.AddMemberName("ArrangeYAnimated");
                userType.AddMemberName("CornerRadius");
                userType.AddMemberName("IsDragging");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 5:   //  Windows.UI.Xaml.Controls.ContentControl
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 6:   //  QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives.TaskCardPanel
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Panel"));
                userType.Activator = Activate_6_TaskCardPanel;
                userType.AddMemberName("Orientation");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 7:   //  Windows.UI.Xaml.Controls.Panel
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 8:   //  QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives.TaskColumnPanel
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Panel"));
                userType.Activator = Activate_8_TaskColumnPanel;
                userType.AddMemberName("Orientation");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 9:   //  Boolean
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 10:   //  Windows.UI.Xaml.Style
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 11:   //  Windows.UI.Xaml.Controls.StyleSelector
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 12:   //  Windows.UI.Xaml.CornerRadius
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 13:   //  Double
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 14:   //  Windows.UI.Xaml.DataTemplate
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 15:   //  Windows.UI.Xaml.Controls.DataTemplateSelector
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 16:   //  String
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 17:   //  Windows.UI.Xaml.Thickness
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 18:   //  Object
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 19:   //  Windows.UI.Xaml.Controls.Orientation
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            }
            return xamlType;
        }

        private object get_0_TaskBoard_CanCardsDrag(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.CanCardsDrag;
        }
        private void set_0_TaskBoard_CanCardsDrag(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            that.CanCardsDrag = (bool)value;
        }
        private object get_1_TaskBoard_CanColumnsDrag(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.CanColumnsDrag;
        }
        private void set_1_TaskBoard_CanColumnsDrag(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            that.CanColumnsDrag = (bool)value;
        }
        private object get_2_TaskBoard_CardContainerStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.CardContainerStyle;
        }
        private void set_2_TaskBoard_CardContainerStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            that.CardContainerStyle = (global::Windows.UI.Xaml.Style)value;
        }
        private object get_3_TaskBoard_CardContainerStyleSelector(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.CardContainerStyleSelector;
        }
        private void set_3_TaskBoard_CardContainerStyleSelector(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            that.CardContainerStyleSelector = (global::Windows.UI.Xaml.Controls.StyleSelector)value;
        }
        private object get_4_TaskBoard_CardCornerRadius(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.CardCornerRadius;
        }
        private void set_4_TaskBoard_CardCornerRadius(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            that.CardCornerRadius = (global::Windows.UI.Xaml.CornerRadius)value;
        }
        private object get_5_TaskBoard_CardDragRotationAngle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.CardDragRotationAngle;
        }
        private void set_5_TaskBoard_CardDragRotationAngle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            that.CardDragRotationAngle = (double)value;
        }
        private object get_6_TaskBoard_CardSpacing(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.CardSpacing;
        }
        private void set_6_TaskBoard_CardSpacing(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            that.CardSpacing = (double)value;
        }
        private object get_7_TaskBoard_CardTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.CardTemplate;
        }
        private void set_7_TaskBoard_CardTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            that.CardTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }
        private object get_8_TaskBoard_CardTemplateSelector(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.CardTemplateSelector;
        }
        private void set_8_TaskBoard_CardTemplateSelector(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            that.CardTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)value;
        }
        private object get_9_TaskBoard_ColumnCornerRadius(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.ColumnCornerRadius;
        }
        private void set_9_TaskBoard_ColumnCornerRadius(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            that.ColumnCornerRadius = (global::Windows.UI.Xaml.CornerRadius)value;
        }
        private object get_10_TaskBoard_ColumnDragRotationAngle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.ColumnDragRotationAngle;
        }
        private void set_10_TaskBoard_ColumnDragRotationAngle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            that.ColumnDragRotationAngle = (double)value;
        }
        private object get_11_TaskBoard_ColumnItemsSourcePath(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.ColumnItemsSourcePath;
        }
        private void set_11_TaskBoard_ColumnItemsSourcePath(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            that.ColumnItemsSourcePath = (string)value;
        }
        private object get_12_TaskBoard_ColumnPadding(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.ColumnPadding;
        }
        private void set_12_TaskBoard_ColumnPadding(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            that.ColumnPadding = (global::Windows.UI.Xaml.Thickness)value;
        }
        private object get_13_TaskBoard_ColumnSpacing(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.ColumnSpacing;
        }
        private void set_13_TaskBoard_ColumnSpacing(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            that.ColumnSpacing = (double)value;
        }
        private object get_14_TaskBoard_FooterTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.FooterTemplate;
        }
        private void set_14_TaskBoard_FooterTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            that.FooterTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }
        private object get_15_TaskBoard_HasFooter(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.HasFooter;
        }
        private object get_16_TaskBoard_ItemFooterTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.ItemFooterTemplate;
        }
        private void set_16_TaskBoard_ItemFooterTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            that.ItemFooterTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }
        private object get_17_TaskBoard_ItemFooterTemplateSelector(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.ItemFooterTemplateSelector;
        }
        private void set_17_TaskBoard_ItemFooterTemplateSelector(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            that.ItemFooterTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)value;
        }
        private object get_18_TaskBoard_ItemHeaderTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.ItemHeaderTemplate;
        }
        private void set_18_TaskBoard_ItemHeaderTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            that.ItemHeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }
        private object get_19_TaskBoard_ItemHeaderTemplateSelector(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            return that.ItemHeaderTemplateSelector;
        }
        private void set_19_TaskBoard_ItemHeaderTemplateSelector(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)instance;
            that.ItemHeaderTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)value;
        }
        private object get_20_TaskColumn_ArrangeHeightAnimated(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            return that.ArrangeHeightAnimated;
        }
        private void set_20_TaskColumn_ArrangeHeightAnimated(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            that.ArrangeHeightAnimated = (double)value;
        }
        private object get_21_TaskColumn_ArrangeWidthAnimated(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            return that.ArrangeWidthAnimated;
        }
        private void set_21_TaskColumn_ArrangeWidthAnimated(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            that.ArrangeWidthAnimated = (double)value;
        }
        private object get_22_TaskColumn_ArrangeXAnimated(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            return that.ArrangeXAnimated;
        }
        private void set_22_TaskColumn_ArrangeXAnimated(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            that.ArrangeXAnimated = (double)value;
        }
        private object get_23_TaskColumn_ArrangeYAnimated(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            return that.ArrangeYAnimated;
        }
        private void set_23_TaskColumn_ArrangeYAnimated(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            that.ArrangeYAnimated = (double)value;
        }
        private object get_24_TaskColumn_CardCornerRadius(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            return that.CardCornerRadius;
        }
        private void set_24_TaskColumn_CardCornerRadius(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            that.CardCornerRadius = (global::Windows.UI.Xaml.CornerRadius)value;
        }
        private object get_25_TaskColumn_CardSpacing(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            return that.CardSpacing;
        }
        private void set_25_TaskColumn_CardSpacing(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            that.CardSpacing = (double)value;
        }
        private object get_26_TaskColumn_CornerRadius(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            return that.CornerRadius;
        }
        private void set_26_TaskColumn_CornerRadius(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            that.CornerRadius = (global::Windows.UI.Xaml.CornerRadius)value;
        }
        private object get_27_TaskColumn_FooterTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            return that.FooterTemplate;
        }
        private void set_27_TaskColumn_FooterTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            that.FooterTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }
        private object get_28_TaskColumn_FooterTemplateSelector(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            return that.FooterTemplateSelector;
        }
        private void set_28_TaskColumn_FooterTemplateSelector(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            that.FooterTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)value;
        }
        private object get_29_TaskColumn_HasFooter(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            return that.HasFooter;
        }
        private object get_30_TaskColumn_IsDragging(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            return that.IsDragging;
        }
        private object get_31_TaskColumn_RotationAngle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            return that.RotationAngle;
        }
        private void set_31_TaskColumn_RotationAngle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn)instance;
            that.RotationAngle = (double)value;
        }
        private object get_32_HeaderedItemsControl_Header(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl)instance;
            return that.Header;
        }
        private void set_32_HeaderedItemsControl_Header(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl)instance;
            that.Header = (object)value;
        }
        private object get_33_HeaderedItemsControl_HeaderTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl)instance;
            return that.HeaderTemplate;
        }
        private void set_33_HeaderedItemsControl_HeaderTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl)instance;
            that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }
        private object get_34_HeaderedItemsControl_HeaderTemplateSelector(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl)instance;
            return that.HeaderTemplateSelector;
        }
        private void set_34_HeaderedItemsControl_HeaderTemplateSelector(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl)instance;
            that.HeaderTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)value;
        }
        private object get_35_TaskCard_ArrangeHeightAnimated(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard)instance;
            return that.ArrangeHeightAnimated;
        }
        private void set_35_TaskCard_ArrangeHeightAnimated(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard)instance;
            that.ArrangeHeightAnimated = (double)value;
        }
        private object get_36_TaskCard_ArrangeWidthAnimated(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard)instance;
            return that.ArrangeWidthAnimated;
        }
        private void set_36_TaskCard_ArrangeWidthAnimated(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard)instance;
            that.ArrangeWidthAnimated = (double)value;
        }
        private object get_37_TaskCard_ArrangeXAnimated(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard)instance;
            return that.ArrangeXAnimated;
        }
        private void set_37_TaskCard_ArrangeXAnimated(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard)instance;
            that.ArrangeXAnimated = (double)value;
        }
        private object get_38_TaskCard_ArrangeYAnimated(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard)instance;
            return that.ArrangeYAnimated;
        }
        private void set_38_TaskCard_ArrangeYAnimated(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard)instance;
            that.ArrangeYAnimated = (double)value;
        }
        private object get_39_TaskCard_CornerRadius(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard)instance;
            return that.CornerRadius;
        }
        private void set_39_TaskCard_CornerRadius(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard)instance;
            that.CornerRadius = (global::Windows.UI.Xaml.CornerRadius)value;
        }
        private object get_40_TaskCard_IsDragging(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard)instance;
            return that.IsDragging;
        }
        private object get_41_TaskCardPanel_Orientation(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives.TaskCardPanel)instance;
            return that.Orientation;
        }
        private void set_41_TaskCardPanel_Orientation(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives.TaskCardPanel)instance;
            that.Orientation = (global::Windows.UI.Xaml.Controls.Orientation)value;
        }
        private object get_42_TaskColumnPanel_Orientation(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives.TaskColumnPanel)instance;
            return that.Orientation;
        }
        private void set_42_TaskColumnPanel_Orientation(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives.TaskColumnPanel)instance;
            that.Orientation = (global::Windows.UI.Xaml.Controls.Orientation)value;
        }

        private global::Windows.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            XamlMember xamlMember = null;
            XamlUserType userType;

            switch (longMemberName)
            {
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.CanCardsDrag":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "CanCardsDrag", "Boolean");
                xamlMember.Getter = get_0_TaskBoard_CanCardsDrag;
                xamlMember.Setter = set_0_TaskBoard_CanCardsDrag;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.CanColumnsDrag":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "CanColumnsDrag", "Boolean");
                xamlMember.Getter = get_1_TaskBoard_CanColumnsDrag;
                xamlMember.Setter = set_1_TaskBoard_CanColumnsDrag;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.CardContainerStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "CardContainerStyle", "Windows.UI.Xaml.Style");
                xamlMember.Getter = get_2_TaskBoard_CardContainerStyle;
                xamlMember.Setter = set_2_TaskBoard_CardContainerStyle;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.CardContainerStyleSelector":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "CardContainerStyleSelector", "Windows.UI.Xaml.Controls.StyleSelector");
                xamlMember.Getter = get_3_TaskBoard_CardContainerStyleSelector;
                xamlMember.Setter = set_3_TaskBoard_CardContainerStyleSelector;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.CardCornerRadius":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "CardCornerRadius", "Windows.UI.Xaml.CornerRadius");
                xamlMember.Getter = get_4_TaskBoard_CardCornerRadius;
                xamlMember.Setter = set_4_TaskBoard_CardCornerRadius;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.CardDragRotationAngle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "CardDragRotationAngle", "Double");
                xamlMember.Getter = get_5_TaskBoard_CardDragRotationAngle;
                xamlMember.Setter = set_5_TaskBoard_CardDragRotationAngle;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.CardSpacing":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "CardSpacing", "Double");
                xamlMember.Getter = get_6_TaskBoard_CardSpacing;
                xamlMember.Setter = set_6_TaskBoard_CardSpacing;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.CardTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "CardTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.Getter = get_7_TaskBoard_CardTemplate;
                xamlMember.Setter = set_7_TaskBoard_CardTemplate;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.CardTemplateSelector":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "CardTemplateSelector", "Windows.UI.Xaml.Controls.DataTemplateSelector");
                xamlMember.Getter = get_8_TaskBoard_CardTemplateSelector;
                xamlMember.Setter = set_8_TaskBoard_CardTemplateSelector;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.ColumnCornerRadius":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "ColumnCornerRadius", "Windows.UI.Xaml.CornerRadius");
                xamlMember.Getter = get_9_TaskBoard_ColumnCornerRadius;
                xamlMember.Setter = set_9_TaskBoard_ColumnCornerRadius;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.ColumnDragRotationAngle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "ColumnDragRotationAngle", "Double");
                xamlMember.Getter = get_10_TaskBoard_ColumnDragRotationAngle;
                xamlMember.Setter = set_10_TaskBoard_ColumnDragRotationAngle;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.ColumnItemsSourcePath":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "ColumnItemsSourcePath", "String");
                xamlMember.Getter = get_11_TaskBoard_ColumnItemsSourcePath;
                xamlMember.Setter = set_11_TaskBoard_ColumnItemsSourcePath;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.ColumnPadding":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "ColumnPadding", "Windows.UI.Xaml.Thickness");
                xamlMember.Getter = get_12_TaskBoard_ColumnPadding;
                xamlMember.Setter = set_12_TaskBoard_ColumnPadding;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.ColumnSpacing":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "ColumnSpacing", "Double");
                xamlMember.Getter = get_13_TaskBoard_ColumnSpacing;
                xamlMember.Setter = set_13_TaskBoard_ColumnSpacing;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.FooterTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "FooterTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.Getter = get_14_TaskBoard_FooterTemplate;
                xamlMember.Setter = set_14_TaskBoard_FooterTemplate;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.HasFooter":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "HasFooter", "Boolean");
                xamlMember.Getter = get_15_TaskBoard_HasFooter;
                xamlMember.SetIsReadOnly();
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.ItemFooterTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "ItemFooterTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.Getter = get_16_TaskBoard_ItemFooterTemplate;
                xamlMember.Setter = set_16_TaskBoard_ItemFooterTemplate;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.ItemFooterTemplateSelector":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "ItemFooterTemplateSelector", "Windows.UI.Xaml.Controls.DataTemplateSelector");
                xamlMember.Getter = get_17_TaskBoard_ItemFooterTemplateSelector;
                xamlMember.Setter = set_17_TaskBoard_ItemFooterTemplateSelector;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.ItemHeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "ItemHeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.Getter = get_18_TaskBoard_ItemHeaderTemplate;
                xamlMember.Setter = set_18_TaskBoard_ItemHeaderTemplate;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard.ItemHeaderTemplateSelector":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard");
                xamlMember = new XamlMember(this, "ItemHeaderTemplateSelector", "Windows.UI.Xaml.Controls.DataTemplateSelector");
                xamlMember.Getter = get_19_TaskBoard_ItemHeaderTemplateSelector;
                xamlMember.Setter = set_19_TaskBoard_ItemHeaderTemplateSelector;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn.ArrangeHeightAnimated":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn");
                xamlMember = new XamlMember(this, "ArrangeHeightAnimated", "Double");
                xamlMember.Getter = get_20_TaskColumn_ArrangeHeightAnimated;
                xamlMember.Setter = set_20_TaskColumn_ArrangeHeightAnimated;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn.ArrangeWidthAnimated":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn");
                xamlMember = new XamlMember(this, "ArrangeWidthAnimated", "Double");
                xamlMember.Getter = get_21_TaskColumn_ArrangeWidthAnimated;
                xamlMember.Setter = set_21_TaskColumn_ArrangeWidthAnimated;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn.ArrangeXAnimated":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn");
                xamlMember = new XamlMember(this, "ArrangeXAnimated", "Double");
                xamlMember.Getter = get_22_TaskColumn_ArrangeXAnimated;
                xamlMember.Setter = set_22_TaskColumn_ArrangeXAnimated;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn.ArrangeYAnimated":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn");
                xamlMember = new XamlMember(this, "ArrangeYAnimated", "Double");
                xamlMember.Getter = get_23_TaskColumn_ArrangeYAnimated;
                xamlMember.Setter = set_23_TaskColumn_ArrangeYAnimated;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn.CardCornerRadius":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn");
                xamlMember = new XamlMember(this, "CardCornerRadius", "Windows.UI.Xaml.CornerRadius");
                xamlMember.Getter = get_24_TaskColumn_CardCornerRadius;
                xamlMember.Setter = set_24_TaskColumn_CardCornerRadius;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn.CardSpacing":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn");
                xamlMember = new XamlMember(this, "CardSpacing", "Double");
                xamlMember.Getter = get_25_TaskColumn_CardSpacing;
                xamlMember.Setter = set_25_TaskColumn_CardSpacing;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn.CornerRadius":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn");
                xamlMember = new XamlMember(this, "CornerRadius", "Windows.UI.Xaml.CornerRadius");
                xamlMember.Getter = get_26_TaskColumn_CornerRadius;
                xamlMember.Setter = set_26_TaskColumn_CornerRadius;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn.FooterTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn");
                xamlMember = new XamlMember(this, "FooterTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.Getter = get_27_TaskColumn_FooterTemplate;
                xamlMember.Setter = set_27_TaskColumn_FooterTemplate;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn.FooterTemplateSelector":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn");
                xamlMember = new XamlMember(this, "FooterTemplateSelector", "Windows.UI.Xaml.Controls.DataTemplateSelector");
                xamlMember.Getter = get_28_TaskColumn_FooterTemplateSelector;
                xamlMember.Setter = set_28_TaskColumn_FooterTemplateSelector;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn.HasFooter":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn");
                xamlMember = new XamlMember(this, "HasFooter", "Boolean");
                xamlMember.Getter = get_29_TaskColumn_HasFooter;
                xamlMember.SetIsReadOnly();
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn.IsDragging":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn");
                xamlMember = new XamlMember(this, "IsDragging", "Boolean");
                xamlMember.Getter = get_30_TaskColumn_IsDragging;
                xamlMember.SetIsReadOnly();
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn.RotationAngle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn");
                xamlMember = new XamlMember(this, "RotationAngle", "Double");
                xamlMember.Getter = get_31_TaskColumn_RotationAngle;
                xamlMember.Setter = set_31_TaskColumn_RotationAngle;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl.Header":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl");
                xamlMember = new XamlMember(this, "Header", "Object");
                xamlMember.Getter = get_32_HeaderedItemsControl_Header;
                xamlMember.Setter = set_32_HeaderedItemsControl_Header;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl");
                xamlMember = new XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.Getter = get_33_HeaderedItemsControl_HeaderTemplate;
                xamlMember.Setter = set_33_HeaderedItemsControl_HeaderTemplate;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl.HeaderTemplateSelector":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl");
                xamlMember = new XamlMember(this, "HeaderTemplateSelector", "Windows.UI.Xaml.Controls.DataTemplateSelector");
                xamlMember.Getter = get_34_HeaderedItemsControl_HeaderTemplateSelector;
                xamlMember.Setter = set_34_HeaderedItemsControl_HeaderTemplateSelector;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard.ArrangeHeightAnimated":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard");
                xamlMember = new XamlMember(this, "ArrangeHeightAnimated", "Double");
                xamlMember.Getter = get_35_TaskCard_ArrangeHeightAnimated;
                xamlMember.Setter = set_35_TaskCard_ArrangeHeightAnimated;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard.ArrangeWidthAnimated":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard");
                xamlMember = new XamlMember(this, "ArrangeWidthAnimated", "Double");
                xamlMember.Getter = get_36_TaskCard_ArrangeWidthAnimated;
                xamlMember.Setter = set_36_TaskCard_ArrangeWidthAnimated;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard.ArrangeXAnimated":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard");
                xamlMember = new XamlMember(this, "ArrangeXAnimated", "Double");
                xamlMember.Getter = get_37_TaskCard_ArrangeXAnimated;
                xamlMember.Setter = set_37_TaskCard_ArrangeXAnimated;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard.ArrangeYAnimated":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard");
                xamlMember = new XamlMember(this, "ArrangeYAnimated", "Double");
                xamlMember.Getter = get_38_TaskCard_ArrangeYAnimated;
                xamlMember.Setter = set_38_TaskCard_ArrangeYAnimated;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard.CornerRadius":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard");
                xamlMember = new XamlMember(this, "CornerRadius", "Windows.UI.Xaml.CornerRadius");
                xamlMember.Getter = get_39_TaskCard_CornerRadius;
                xamlMember.Setter = set_39_TaskCard_CornerRadius;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard.IsDragging":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard");
                xamlMember = new XamlMember(this, "IsDragging", "Boolean");
                xamlMember.Getter = get_40_TaskCard_IsDragging;
                xamlMember.SetIsReadOnly();
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives.TaskCardPanel.Orientation":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives.TaskCardPanel");
                xamlMember = new XamlMember(this, "Orientation", "Windows.UI.Xaml.Controls.Orientation");
                xamlMember.Getter = get_41_TaskCardPanel_Orientation;
                xamlMember.Setter = set_41_TaskCardPanel_Orientation;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives.TaskColumnPanel.Orientation":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives.TaskColumnPanel");
                xamlMember = new XamlMember(this, "Orientation", "Windows.UI.Xaml.Controls.Orientation");
                xamlMember.Getter = get_42_TaskColumnPanel_Orientation;
                xamlMember.Setter = set_42_TaskColumnPanel_Orientation;
                xamlMember.SetIsDependencyProperty();
                break;
            }
            return xamlMember;
        }
    }
}

#pragma warning restore 1591
