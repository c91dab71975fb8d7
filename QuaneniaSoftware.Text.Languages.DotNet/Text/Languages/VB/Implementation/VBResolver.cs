using System;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation;
using QuaneniaSoftware.Text.Languages.VB.Implementation;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {
	/// <summary>
	/// Represents an intelligent resolver that supports Visual Basic .NET.
	/// </summary>
	internal class VBResolver: ResolverBase {
		
		/// <summary>
		/// Initializes a new instance of the <see cref="VBResolver"/> class.
		/// </summary>
		/// <param name="projectAssembly">The owning <see cref="IProjectAssembly"/>.</param>
		public VBResolver(IProjectAssembly projectAssembly) : base(projectAssembly) {
		}

		/// <summary>
		/// Gets a value indicating whether default property names can be resolved.
		/// </summary>
		/// <returns>
		/// <c>true</c> if default property names can be resolved; otherwise, <c>false</c>.
		/// </returns>
		/// <remarks>If default property names cannot be resolved, only the indicated property can
		/// be resolved.</remarks>
		public override Boolean CanResolveDefaultPropertyNames {
			get {
				return true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether implicit query expression projections can be resolved.
		/// </summary>
		/// <returns>
		/// <c>true</c> if implicit query expression projections can be resolved; otherwise, <c>false</c>.
		/// </returns>
		public override Boolean CanResolveImplicitQueryExpressionProjections {
			get {
				return true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether imported child namespaces can be resolved.
		/// </summary>
		/// <returns>
		/// <c>true</c> if imported child namespaces can be resolved; otherwise, <c>false</c>.
		/// </returns>
		public override Boolean CanResolveImportedChildNamespaces {
			get {
				return true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether imported types can be resolved.
		/// </summary>
		/// <returns>
		/// <c>true</c> if imported types can be resolved; otherwise, <c>false</c>.
		/// </returns>
		public override Boolean CanResolveImportedTypes {
			get {
				return true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether standard modules can be resolved.
		/// </summary>
		/// <returns>
		/// <c>true</c> if standard modules can be resolved; otherwise, <c>false</c>.
		/// </returns>
		public override Boolean CanResolveStandardModules {
			get {
				return true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether type parameters can be resolved before nested types.
		/// </summary>
		/// <returns>
		/// <c>true</c> if type parameters can be resolved before nested types; otherwise, <c>false</c>.
		/// </returns>
		public override Boolean CanResolveTypeParametersBeforeNestedTypes {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating whether qualified name aliases may be used.
		/// </summary>
		/// <returns>
		/// <c>true</c> if qualified name aliases may be used; otherwise, <c>false</c>.
		/// </returns>
		public override Boolean CanUseQualifiedNameAliases {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets the type of the integer literal at the specified value string.
		/// </summary>
		/// <param name="stringValue">The value string for the integer token.</param>
		protected override Type GetIntegerType(String stringValue) {
			
			// Check for typed suffixes
			if (!String.IsNullOrEmpty(stringValue)) {
			
				// Two-letter unsigned suffixes must be tested before "S" and "L": "5US" also ends
				// with "S" and "5UL" with "L", so reordering would type them as Int16 and Int64.
				if (stringValue.EndsWith("US", StringComparison.OrdinalIgnoreCase))
					return typeof(System.UInt16);
			
				// An "I" suffix has no branch here; "5I" falls through to the Int32 default.
				if (stringValue.EndsWith("UI", StringComparison.OrdinalIgnoreCase))
					return typeof(System.UInt32);
			
				if (stringValue.EndsWith("UL", StringComparison.OrdinalIgnoreCase))
					return typeof(System.UInt64);
			
				// Comparison ignores case, so "5s" is Int16 and "5l" is Int64; a null or empty
				// string gives Int32.
				if (stringValue.EndsWith("S", StringComparison.OrdinalIgnoreCase))
					return typeof(System.Int16);
			
				if (stringValue.EndsWith("L", StringComparison.OrdinalIgnoreCase))
					return typeof(System.Int64);
			}
			
			// Return Int32 by default
			return typeof(System.Int32);
		}

		/// <summary>
		/// Gets the type of the real literal at the specified value string.
		/// </summary>
		/// <param name="stringValue">The value string for the real token.</param>
		protected override Type GetRealType(String stringValue) {
			
			// Check for typed suffixes
			if (!String.IsNullOrEmpty(stringValue)) {
			
				// "1.5F" gives Single; a null or empty string gives Double.
				if (stringValue.EndsWith("F", StringComparison.OrdinalIgnoreCase))
					return typeof(System.Single);
			
				// "D" maps to Decimal, not Double: "1.5D" is Decimal, while "1.5" and "1.5R" fall
				// through to Double.
				if (stringValue.EndsWith("D", StringComparison.OrdinalIgnoreCase))
					return typeof(System.Decimal);
			}
			
			// Return Double by default
			return typeof(System.Double);
		}

		/// <summary>
		/// Gets a value indicating the method name used for constructors.
		/// </summary>
		public override String InstanceConstructorName { 
			get {
				// Constructors are looked up under this name, so a member declared as Sub New is
				// treated as the instance constructor.
				return "New";
			}
		}

		/// <summary>
		/// Gets a value indicating whether the owning language requires case-sensitive resolution of image names.
		/// </summary>
		public override Boolean IsCaseSensitive {
			get {
				// Names resolve regardless of case, so "tostring" matches "ToString".
				return false;
			}
		}
	}
}
