using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{
	/// <summary>Contains <see cref="QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation"/> extension methods.</summary>
	internal static class ReflectionExtensions
	{
		/// <summary>
		/// Applies pointer levels and array rank specifiers to a type definition.
		/// </summary>
		/// <param name="typeDef">The type definition to modify.</param>
		/// <param name="pointerLevel">The pointer level.</param>
		/// <param name="arrayRankSpecifiers">A List of array rank specifiers.</param>
		/// <returns>The new modified type definition reference.</returns>
		public static ITypeDefinition ApplyPointerLevelAndArrayRanks(this ITypeDefinition typeDef, int pointerLevel, IList<int> arrayRankSpecifiers)
		{
			// A null type definition is returned as is, so callers can pass an unresolved type
			// straight through.
			if (typeDef != null)
			{
				// Apply pointer and array rank
				if (((arrayRankSpecifiers != null) && (arrayRankSpecifiers.Count > 0)) || (pointerLevel > 0))
				{
					// Pointer levels wrap the element type first, so arrays end up outside
					// pointers: level 1 with rank {1} gives an array of pointers.
					for (int i = 0; i < pointerLevel; i++)
						typeDef = new PointerType(typeDef);
					if (arrayRankSpecifiers != null)
					{
						// Walking the specifiers from last to first makes the first specifier the
						// outermost array type; for specifiers {1, 2} the result is a
						// one-dimensional array whose elements are two-dimensional arrays.
						for (int i = arrayRankSpecifiers.Count - 1; i >= 0; i--)
							typeDef = new ArrayType(typeDef, arrayRankSpecifiers[i]);
					}
				}
			}
			return typeDef;
		}

		/// <summary>
		/// Returns whether the specified file name exists in the specified folder.
		/// </summary>
		/// <param name="storageFolder">The folder to check.</param>
		/// <param name="fileName">The filename to look for.</param>
		/// <returns>
		/// True if the specified file exists in the specified folder; otherwise, false.
		/// </returns>
		public static async System.Threading.Tasks.Task<bool> FileExistsAsync(this Windows.Storage.StorageFolder storageFolder, string fileName)
		{
			if (storageFolder != null)
			{
				// This lists every file in the folder and compares names without regard to case,
				// so the cost grows with the folder size.
				var fileList = await storageFolder.GetFilesAsync();
				return (fileList.Any(f => string.Compare(f.Name, fileName, System.StringComparison.OrdinalIgnoreCase) == 0));
			}
			return false;
		}

		/// <summary>
		/// Returns the overloaded operator method name for the kind.
		/// </summary>
		/// <param name="kind">An <see cref="OperatorKind"/>.</param>
		/// <returns>An operator method name.</returns>
		public static string GetOverloadedOperatorMethodName(this QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind kind)
		{
			// Only the names that differ from the enum member name are listed; any other kind maps
			// to "op_" plus its name, so the enum names must match the metadata names.
			switch (kind)
			{
				case QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.ExplicitCast:
					return "op_Explicit";

				case QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.ImplicitCast:
					return "op_Implicit";

				case QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.Multiplication:
					return "op_Multiply";

				case QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.PreDecrement:
				case QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.PostDecrement:
					return "op_Decrement";

				case QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.PreIncrement:
				case QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.PostIncrement:
					return "op_Increment";

				case QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.ValueEquality:
					return "op_Equality";

				case QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.ValueInequality:
					return "op_Inequality";

				case QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.Exponentiation:
					return "op_Exponent";

				case QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.StringConcatenation:
					return "op_Concatenate";

				case QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.Negation:
					return "op_UnaryNegation";

				case QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.IsTrue:
					return "op_True";

				case QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.IsFalse:
					return "op_False";

				case QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.WildcardPatternMatch:
					return "op_Like";

				default:
					return "op_" + kind.ToString();
			}
		}

		/// <summary>
		/// Returns whether the type definition is a LINQ expression class.
		/// </summary>
		/// <param name="typeDef">The <see cref="ITypeDefinition"/> to check.</param>
		/// <returns>True if the type definition is a LINQ expression class; otherwise, false.</returns>
		public static bool IsLinqExpressionClass(this ITypeDefinition typeDef)
		{
			// The type argument count check keeps an open generic definition from matching; only
			// Expression`1 with one argument counts.
			return ((typeDef != null) && (typeDef.Kind == TypeDefinitionKind.Class) && (typeDef.TypeArguments != null) && (typeDef.TypeArguments.Count == 1) &&
				(typeDef.FullName == "System.Linq.Expressions.Expression`1"));
		}
	}
}
