using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast {

	/// <summary>
	/// Specifies an operator; names equal the metadata operator method names after "op_" except those mapped in ReflectionExtensions.GetOverloadedOperatorMethodName.
	/// </summary>
	public enum OperatorKind {
		/// <summary>
		/// The unknown value.
		/// </summary>
		Unknown,

		/// <summary>
		/// The addition value.
		/// </summary>
		Addition,

		/// <summary>
		/// The subtraction value.
		/// </summary>
		Subtraction,

		/// <summary>
		/// The multiplication value.
		/// </summary>
		Multiplication,

		/// <summary>
		/// The division value.
		/// </summary>
		Division,

		/// <summary>
		/// The modulus value.
		/// </summary>
		Modulus,

		/// <summary>
		/// The exponentiation value.
		/// </summary>
		Exponentiation,

		/// <summary>
		/// The integer division value.
		/// </summary>
		IntegerDivision,

		/// <summary>
		/// The string concatenation value.
		/// </summary>
		StringConcatenation,

		/// <summary>
		/// The bitwise and value.
		/// </summary>
		BitwiseAnd,

		/// <summary>
		/// The bitwise or value.
		/// </summary>
		BitwiseOr,

		/// <summary>
		/// The exclusive or value.
		/// </summary>
		ExclusiveOr,

		/// <summary>
		/// The left shift value.
		/// </summary>
		LeftShift,

		/// <summary>
		/// The right shift value.
		/// </summary>
		RightShift,

		/// <summary>
		/// The conditional and value.
		/// </summary>
		ConditionalAnd,

		/// <summary>
		/// The conditional or value.
		/// </summary>
		ConditionalOr,

		/// <summary>
		/// The value equality value.
		/// </summary>
		ValueEquality,

		/// <summary>
		/// The value inequality value.
		/// </summary>
		ValueInequality,

		/// <summary>
		/// The reference equality value.
		/// </summary>
		ReferenceEquality,

		/// <summary>
		/// The reference inequality value.
		/// </summary>
		ReferenceInequality,

		/// <summary>
		/// The less than value.
		/// </summary>
		LessThan,

		/// <summary>
		/// The less than or equal value.
		/// </summary>
		LessThanOrEqual,

		/// <summary>
		/// The greater than value.
		/// </summary>
		GreaterThan,

		/// <summary>
		/// The greater than or equal value.
		/// </summary>
		GreaterThanOrEqual,

		/// <summary>
		/// The VB Like operator.
		/// </summary>
		WildcardPatternMatch,

		/// <summary>
		/// The negation value.
		/// </summary>
		Negation,

		/// <summary>
		/// The ones complement value.
		/// </summary>
		OnesComplement,

		/// <summary>
		/// The pre increment value.
		/// </summary>
		PreIncrement,

		/// <summary>
		/// The pre decrement value.
		/// </summary>
		PreDecrement,

		/// <summary>
		/// The post increment value.
		/// </summary>
		PostIncrement,

		/// <summary>
		/// The post decrement value.
		/// </summary>
		PostDecrement,

		/// <summary>
		/// The is true value.
		/// </summary>
		IsTrue,

		/// <summary>
		/// The is false value.
		/// </summary>
		IsFalse,

		/// <summary>
		/// The implicit cast value.
		/// </summary>
		ImplicitCast,

		/// <summary>
		/// The explicit cast value.
		/// </summary>
		ExplicitCast,
	}
}
