#pragma warning disable 1591

namespace QuaneniaSoftware.Shared_WindowsPhone_XamlTypeInfo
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
            _typeNameTable = new string[32];
            _typeNameTable[0] = "QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb";
            _typeNameTable[1] = "Windows.UI.Xaml.Controls.Control";
            _typeNameTable[2] = "Double";
            _typeNameTable[3] = "Boolean";
            _typeNameTable[4] = "Windows.UI.Xaml.Media.Brush";
            _typeNameTable[5] = "QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl";
            _typeNameTable[6] = "Windows.UI.Xaml.Controls.ItemsControl";
            _typeNameTable[7] = "Object";
            _typeNameTable[8] = "Windows.UI.Xaml.DataTemplate";
            _typeNameTable[9] = "Windows.UI.Xaml.Controls.DataTemplateSelector";
            _typeNameTable[10] = "QuaneniaSoftware.UI.Xaml.Controls.RadialSlider";
            _typeNameTable[11] = "QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase";
            _typeNameTable[12] = "Windows.UI.Xaml.Style";
            _typeNameTable[13] = "QuaneniaSoftware.UI.Xaml.Controls.RingSlice";
            _typeNameTable[14] = "Windows.UI.Xaml.Shapes.Path";
            _typeNameTable[15] = "QuaneniaSoftware.UI.Xaml.Controls.HorizontalListBox";
            _typeNameTable[16] = "Windows.UI.Xaml.Controls.ListBox";
            _typeNameTable[17] = "QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter";
            _typeNameTable[18] = "QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection";
            _typeNameTable[19] = "System.Enum";
            _typeNameTable[20] = "System.ValueType";
            _typeNameTable[21] = "Windows.UI.Xaml.Duration";
            _typeNameTable[22] = "QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.IContentTransition";
            _typeNameTable[23] = "QuaneniaSoftware.UI.Xaml.Controls.UniformGrid";
            _typeNameTable[24] = "Windows.UI.Xaml.Controls.Panel";
            _typeNameTable[25] = "Int32";
            _typeNameTable[26] = "QuaneniaSoftware.UI.Xaml.Data.BooleanNotConverter";
            _typeNameTable[27] = "QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter";
            _typeNameTable[28] = "QuaneniaSoftware.UI.Xaml.Data.StringFormatConverter";
            _typeNameTable[29] = "QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter";
            _typeNameTable[30] = "QuaneniaSoftware.UI.Xaml.Unit";
            _typeNameTable[31] = "QuaneniaSoftware.UI.Xaml.UnitType";

            _typeTable = new global::System.Type[32];
            _typeTable[0] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb);
            _typeTable[1] = typeof(global::Windows.UI.Xaml.Controls.Control);
            _typeTable[2] = typeof(global::System.Double);
            _typeTable[3] = typeof(global::System.Boolean);
            _typeTable[4] = typeof(global::Windows.UI.Xaml.Media.Brush);
            _typeTable[5] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl);
            _typeTable[6] = typeof(global::Windows.UI.Xaml.Controls.ItemsControl);
            _typeTable[7] = typeof(global::System.Object);
            _typeTable[8] = typeof(global::Windows.UI.Xaml.DataTemplate);
            _typeTable[9] = typeof(global::Windows.UI.Xaml.Controls.DataTemplateSelector);
            _typeTable[10] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider);
            _typeTable[11] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase);
            _typeTable[12] = typeof(global::Windows.UI.Xaml.Style);
            _typeTable[13] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.RingSlice);
            _typeTable[14] = typeof(global::Windows.UI.Xaml.Shapes.Path);
            _typeTable[15] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.HorizontalListBox);
            _typeTable[16] = typeof(global::Windows.UI.Xaml.Controls.ListBox);
            _typeTable[17] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter);
            _typeTable[18] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection);
            _typeTable[19] = typeof(global::System.Enum);
            _typeTable[20] = typeof(global::System.ValueType);
            _typeTable[21] = typeof(global::Windows.UI.Xaml.Duration);
            _typeTable[22] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.IContentTransition);
            _typeTable[23] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.UniformGrid);
            _typeTable[24] = typeof(global::Windows.UI.Xaml.Controls.Panel);
            _typeTable[25] = typeof(global::System.Int32);
            _typeTable[26] = typeof(global::QuaneniaSoftware.UI.Xaml.Data.BooleanNotConverter);
            _typeTable[27] = typeof(global::QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter);
            _typeTable[28] = typeof(global::QuaneniaSoftware.UI.Xaml.Data.StringFormatConverter);
            _typeTable[29] = typeof(global::QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter);
            _typeTable[30] = typeof(global::QuaneniaSoftware.UI.Xaml.Unit);
            _typeTable[31] = typeof(global::QuaneniaSoftware.UI.Xaml.UnitType);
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

        private object Activate_0_CircularThumb() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb(); }
        private object Activate_5_HeaderedItemsControl() { return new global::QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl(); }
        private object Activate_10_RadialSlider() { return new global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider(); }
        private object Activate_13_RingSlice() { return new global::QuaneniaSoftware.UI.Xaml.Controls.RingSlice(); }
        private object Activate_15_HorizontalListBox() { return new global::QuaneniaSoftware.UI.Xaml.Controls.HorizontalListBox(); }
        private object Activate_17_TransitioningContentPresenter() { return new global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter(); }
        private object Activate_23_UniformGrid() { return new global::QuaneniaSoftware.UI.Xaml.Controls.UniformGrid(); }
        private object Activate_26_BooleanNotConverter() { return new global::QuaneniaSoftware.UI.Xaml.Data.BooleanNotConverter(); }
        private object Activate_27_BooleanToVisibilityConverter() { return new global::QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter(); }
        private object Activate_28_StringFormatConverter() { return new global::QuaneniaSoftware.UI.Xaml.Data.StringFormatConverter(); }
        private object Activate_29_ThicknessConverter() { return new global::QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter(); }
        private object Activate_30_Unit() { return new global::QuaneniaSoftware.UI.Xaml.Unit(); }
    }

    /// <summary>
    /// The XAML type information of the shared library, which the control assemblies' providers ask for the shared types their own tables do not hold.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    public sealed class XamlMetaDataProvider: global::Windows.UI.Xaml.Markup.IXamlMetadataProvider
    {
        private XamlTypeInfoProvider _provider;

        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlType(global::System.Type type)
        {
            if (_provider == null)
            {
                _provider = new XamlTypeInfoProvider();
            }
            return _provider.GetXamlTypeByType(type);
        }

        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlType(string fullName)
        {
            if (_provider == null)
            {
                _provider = new XamlTypeInfoProvider();
            }
            return _provider.GetXamlTypeByName(fullName);
        }

        public global::Windows.UI.Xaml.Markup.XmlnsDefinition[] GetXmlnsDefinitions()
        {
            return new global::Windows.UI.Xaml.Markup.XmlnsDefinition[0];
        }
    }
}

#pragma warning restore 1591
