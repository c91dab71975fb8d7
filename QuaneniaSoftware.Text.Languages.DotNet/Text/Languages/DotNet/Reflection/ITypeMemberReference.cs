using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a reference to a type member, such as a constructed generic member, that stands for another member definition.
	/// </summary>
	public interface ITypeMemberReference : ITypeMemberDefinition {

	}
}
