using System;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast {
	/// <summary>
	/// Represents an operator kind.
	/// </summary>
	public enum OperatorKind {
		/// <summary>
		/// None.
		/// </summary>
		None = 0,
		/// <summary>
		/// Addition.
		/// </summary>
		Addition,
		/// <summary>
		/// Subtraction.
		/// </summary>
		Subtraction,
		/// <summary>
		/// Multiplication.
		/// </summary>
		Multiplication,
		/// <summary>
		/// Division.
		/// </summary>
		Division,
		/// <summary>
		/// Modulus.
		/// </summary>
		Modulus,
		/// <summary>
		/// BitwiseAnd.
		/// </summary>
		BitwiseAnd,
		/// <summary>
		/// BitwiseOr.
		/// </summary>
		BitwiseOr,
		/// <summary>
		/// ExclusiveOr.
		/// </summary>
		ExclusiveOr,
		/// <summary>
		/// Negation.
		/// </summary>
		Negation,
		/// <summary>
		/// OnesComplement.
		/// </summary>
		OnesComplement,
		/// <summary>
		/// LessThan.
		/// </summary>
		LessThan,
		/// <summary>
		/// GreaterThan.
		/// </summary>
		GreaterThan,
		/// <summary>
		/// PreIncrement.
		/// </summary>
		PreIncrement,
		/// <summary>
		/// PreDecrement.
		/// </summary>
		PreDecrement,
		/// <summary>
		/// PostIncrement.
		/// </summary>
		PostIncrement,
		/// <summary>
		/// PostDecrement.
		/// </summary>
		PostDecrement,
		/// <summary>
		/// LeftShift.
		/// </summary>
		LeftShift,
		/// <summary>
		/// RightShift.
		/// </summary>
		RightShift,
		/// <summary>
		/// ZeroFillRightShift.
		/// </summary>
		ZeroFillRightShift,
		/// <summary>
		/// ValueEquality.
		/// </summary>
		ValueEquality,
		/// <summary>
		/// ValueInequality.
		/// </summary>
		ValueInequality,
		/// <summary>
		/// StrictValueEquality.
		/// </summary>
		StrictValueEquality,
		/// <summary>
		/// StrictValueInequality.
		/// </summary>
		StrictValueInequality,
		/// <summary>
		/// LessThanOrEqual.
		/// </summary>
		LessThanOrEqual,
		/// <summary>
		/// GreaterThanOrEqual.
		/// </summary>
		GreaterThanOrEqual,
		/// <summary>
		/// ConditionalOr.
		/// </summary>
		ConditionalOr,
		/// <summary>
		/// ConditionalAnd.
		/// </summary>
		ConditionalAnd,
		/// <summary>
		/// InstanceOf.
		/// </summary>
		InstanceOf,
		/// <summary>
		/// In.
		/// </summary>
		In,
		/// <summary>
		/// Delete.
		/// </summary>
		Delete,
		/// <summary>
		/// Void.
		/// </summary>
		Void,
		/// <summary>
		/// TypeOf.
		/// </summary>
		TypeOf,
	}
}
