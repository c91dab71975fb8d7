namespace QuaneniaSoftware.Text.Languages.Python.Ast {

	/// <summary>
	/// Specifies kinds of operator expressions.
	/// </summary>
	public enum OperatorKind : int {

		/// <summary>
		/// No operator specified.
		/// </summary>
		None = 0,

		/// <summary>
		/// An addition operator.
		/// </summary>
		Addition = 1,

		/// <summary>
		/// A subtraction operator.
		/// </summary>
		Subtraction = 2,

		/// <summary>
		/// A multiplication operator.
		/// </summary>
		Multiplication = 3,

		/// <summary>
		/// A power operator.
		/// </summary>
		Power = 4,

		/// <summary>
		/// A division operator.
		/// </summary>
		Division = 5,

		/// <summary>
		/// A floor division operator.
		/// </summary>
		FloorDivision = 6,

		/// <summary>
		/// A modulus operator.
		/// </summary>
		Modulus = 7,

		/// <summary>
		/// A bitwise AND operator.
		/// </summary>
		BitwiseAnd = 8,

		/// <summary>
		/// A bitwise OR operator.
		/// </summary>
		BitwiseOr = 9,

		/// <summary>
		/// An exclusive OR operator.
		/// </summary>
		ExclusiveOr = 10,

		/// <summary>
		/// A negation operator.
		/// </summary>
		Negation = 11,

		/// <summary>
		/// A ones complement operator.
		/// </summary>
		OnesComplement = 12,

		/// <summary>
		/// A less-than comparison operator.
		/// </summary>
		LessThan = 13,

		/// <summary>
		/// A greater-than comparison operator.
		/// </summary>
		GreaterThan = 14,

		/// <summary>
		/// A left shift operator.
		/// </summary>
		LeftShift = 15,

		/// <summary>
		/// A right shift operator.
		/// </summary>
		RightShift = 16,

		/// <summary>
		/// A value equality operator.
		/// </summary>
		ValueEquality = 17,

		/// <summary>
		/// A value inequality operator.
		/// </summary>
		ValueInequality = 18,

		/// <summary>
		/// A reference equality operator.
		/// </summary>
		ReferenceEquality = 19,

		/// <summary>
		/// A reference inequality operator.
		/// </summary>
		ReferenceInequality = 20,

		/// <summary>
		/// A less-than or equal comparison operator.
		/// </summary>
		LessThanOrEqual = 21,

		/// <summary>
		/// A greater-than or equal comparison operator.
		/// </summary>
		GreaterThanOrEqual = 22,

		/// <summary>
		/// A conditional OR operator.
		/// </summary>
		ConditionalOr = 23,

		/// <summary>
		/// A conditional AND operator.
		/// </summary>
		ConditionalAnd = 24,

		/// <summary>
		/// An in operator.
		/// </summary>
		In = 25,

		/// <summary>
		/// A not in operator.
		/// </summary>
		NotIn = 26,

		/// <summary>
		/// A matrix multiplication operator.
		/// </summary>
		MatrixMultiplication = 27

	}
}
