using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Windows.UI.Xaml.Markup;
using Xunit;

namespace QuaneniaSoftware.Tests.XamlTypeInfo {

	/// <summary>
	/// The XAML host loads each assembly's default styles through the assembly's metadata provider: every type of the assembly's
	/// namespaces that <c>Themes/Generic.xaml</c> names, and every member it sets or binds on them, must resolve there.
	/// </summary>
	/// <remarks>
	/// The themes are read from the source tree. A member of a type the provider holds is looked up on that type and its bases
	/// from the same assemblies; a member of a platform base type is left to the platform's own type information.
	/// </remarks>
	public class ThemeXamlTypeInfoTests {

		/// <summary>
		/// Each name that a theme gives a type or a member of the assembly's namespaces resolves through the assembly's provider.
		/// </summary>
		[Theory]
		[InlineData("QuaneniaSoftware.BarCodes", typeof(QuaneniaSoftware.BarCodes_Windows_XamlTypeInfo.XamlMetaDataProvider))]
		[InlineData("QuaneniaSoftware.Charts", typeof(QuaneniaSoftware.Charts_Windows_XamlTypeInfo.XamlMetaDataProvider))]
		[InlineData("QuaneniaSoftware.Editors", typeof(QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlMetaDataProvider))]
		[InlineData("QuaneniaSoftware.MicroCharts", typeof(QuaneniaSoftware.MicroCharts_WindowsPhone_XamlTypeInfo.XamlMetaDataProvider))]
		[InlineData("QuaneniaSoftware.Shared", typeof(QuaneniaSoftware.Shared_WindowsPhone_XamlTypeInfo.XamlMetaDataProvider))]
		[InlineData("QuaneniaSoftware.SyntaxEditor", typeof(QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlMetaDataProvider))]
		[InlineData("QuaneniaSoftware.Views", typeof(QuaneniaSoftware.Views_Windows_XamlTypeInfo.XamlMetaDataProvider))]
		public void ThemeReferencesResolve(string project, Type providerType) {
			IXamlMetadataProvider provider = (IXamlMetadataProvider)Activator.CreateInstance(providerType);
			List<string> unresolved = new List<string>();
			foreach (XElement element in XDocument.Load(Path.Combine(SourceRoot(), project, "Themes", "Generic.xaml")).Descendants()) {
				string typeName = TypeName(element.Name);
				if (typeName != null) {
					int dot = element.Name.LocalName.IndexOf('.');
					Resolve(provider, dot < 0 ? typeName : typeName.Substring(0, typeName.LastIndexOf('.')), dot < 0 ? null : element.Name.LocalName.Substring(dot + 1), unresolved);
				}
				foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name.Namespace == XNamespace.None)) {
					string value = attribute.Value.Trim();
					if (typeName != null && element.Name.LocalName.IndexOf('.') < 0 && attribute.Name.LocalName.IndexOf('.') < 0)
						Resolve(provider, typeName, attribute.Name.LocalName, unresolved);
					if (attribute.Name.LocalName == "TargetType")
						Resolve(provider, TypeName(element, value), null, unresolved);
					else if (attribute.Name.LocalName == "Property" && element.Name.LocalName == "Setter")
						Resolve(provider, TargetTypeName(element, "Style"), value, unresolved);
					if (value.StartsWith("{TemplateBinding "))
						Resolve(provider, TargetTypeName(element, "ControlTemplate"), value.Substring(17).TrimEnd('}').Trim(), unresolved);
					else if (value.StartsWith("{Binding ") && value.Contains("TemplatedParent"))
						Resolve(provider, TargetTypeName(element, "ControlTemplate"), value.Substring(9).Split(',', '.', '}')[0].Trim(), unresolved);
				}
			}
			Assert.True(unresolved.Count == 0, "Not resolved: " + string.Join(", ", unresolved.Distinct()));
		}

		/// <summary>
		/// Resolves a type of the assembly's namespaces, and a member of it, through the provider; what does not resolve is added to the list.
		/// </summary>
		private static void Resolve(IXamlMetadataProvider provider, string typeName, string memberName, List<string> unresolved) {
			if (typeName == null)
				return;
			IXamlType xamlType = provider.GetXamlType(typeName);
			if (xamlType == null) {
				unresolved.Add(typeName);
				return;
			}
			// No member, or an attached property of a platform type ("ScrollViewer.HorizontalScrollMode")
			if (memberName == null || memberName.IndexOf('.') >= 0)
				return;
			while (xamlType.FullName.StartsWith("QuaneniaSoftware.")) {
				if (xamlType.GetMember(memberName) != null)
					return;
				xamlType = xamlType.BaseType;
			}
			if (xamlType.UnderlyingType.GetProperty(memberName) == null)
				unresolved.Add(typeName + "." + memberName);
		}

		/// <summary>
		/// Returns the full name of the type of the assembly's namespaces that an element or a prefixed name names, or null.
		/// </summary>
		private static string TypeName(XName name) {
			return name.NamespaceName.StartsWith("using:") ? name.NamespaceName.Substring(6) + "." + name.LocalName : null;
		}

		/// <summary>
		/// Returns the full name of the type of the assembly's namespaces that a <c>prefix:Type</c> value names, or null.
		/// </summary>
		private static string TypeName(XElement scope, string value) {
			int colon = value.IndexOf(':');
			return colon < 0 ? null : TypeName(scope.GetNamespaceOfPrefix(value.Substring(0, colon)) + value.Substring(colon + 1));
		}

		/// <summary>
		/// Returns the target type of the nearest enclosing style or control template, if it is a type of the assembly's namespaces.
		/// </summary>
		private static string TargetTypeName(XElement element, string kind) {
			XElement scope = element.AncestorsAndSelf().FirstOrDefault(e => e.Name.LocalName == kind);
			return scope == null || scope.Attribute("TargetType") == null ? null : TypeName(scope, scope.Attribute("TargetType").Value);
		}

		/// <summary>
		/// Returns the root of the source tree.
		/// </summary>
		private static string SourceRoot([CallerFilePath] string path = null) {
			return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(path), "..", "..", ".."));
		}

	}

}
