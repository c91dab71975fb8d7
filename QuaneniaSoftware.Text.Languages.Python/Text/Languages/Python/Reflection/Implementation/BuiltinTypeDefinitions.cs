/*
 * Builds the reflection model of Python's built-in primitive types and exception types, each
 * tagged with the language versions it belongs to. InitializePrimitives creates object and the
 * primitives that hang from it, attaches their fields at once, and gives each a Lazy method list.
 * InitializeExceptions then builds the exception tree rooted at BaseException, and Initialize
 * joins both collections into All. Each Lazy method list joins an explicit array of named methods
 * with dunder entries from GetPrivateBuiltInFunctions. That method drops any name an ancestor's
 * list already holds and asks GetPrivateBuiltInFunction's switch for the rest. Because every
 * ancestor walk ends at object, object's list decides which dunder names all other primitives
 * reuse rather than redefine.
 */
namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {

	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Represents a container for built-in type definitions.
	/// </summary>
	internal class BuiltinTypeDefinitions {

		/// <summary>
		/// Gets the combined list of all primitive and exception type definitions available.
		/// </summary>
		public ITypeDefinitionCollection All { get; private set; }

		/// <summary>
		/// Assigned in InitializePrimitives with int as its base, so int's members are inherited.
		/// The ancestor check removes most of bool's own private functions.
		/// </summary>
		public ITypeDefinition Bool { get; private set; }

		/// <summary>
		/// Version2Only. Its explicit method array is empty, so only private functions appear in
		/// its method list.
		/// </summary>
		public ITypeDefinition Buffer { get; private set; }

		/// <summary>
		/// Used as the return type of many of its own methods and of fromhex. It must be set before
		/// its Lazy list is evaluated.
		/// </summary>
		public ITypeDefinition ByteArray { get; private set; }

		/// <summary>
		/// Version3OrLater. Also used as the return type of int.to_bytes, str.encode for version 3,
		/// memoryview.tobytes and __bytes__.
		/// </summary>
		public ITypeDefinition Bytes { get; private set; }

		/// <summary>
		/// Used as the return type of __complex__ and of complex's own arithmetic entries.
		/// </summary>
		public ITypeDefinition Complex { get; private set; }

		/// <summary>
		/// Used as the type of object's __dict__ field and the return of __prepare__.
		/// </summary>
		public ITypeDefinition Dict { get; private set; }

		/// <summary>
		/// Gets the <see cref="ITypeDefinition"/> for an item whose return type must be resolved at run-time.
		/// </summary>
		public ITypeDefinition Dynamic { get; private set; }

		/// <summary>
		/// Gets the list of all exception-based type definitions available.
		/// </summary>
		public ITypeDefinitionCollection Exceptions { get; private set; }

		/// <summary>
		/// Used as the return type of __float__ and of float's own operators and fields.
		/// </summary>
		public ITypeDefinition Float { get; private set; }

		/// <summary>
		/// Shares set's member names but gets only the non-mutating methods.
		/// </summary>
		public ITypeDefinition FrozenSet { get; private set; }

		/// <summary>
		/// Base of bool and return type of __hash__, __len__, __index__, __int__ and many counting
		/// methods. It must be assigned before bool is created.
		/// </summary>
		public ITypeDefinition Int { get; private set; }

		/// <summary>
		/// Used as the return type of __dir__, split, rsplit, splitlines, mro and __subclasses__.
		/// </summary>
		public ITypeDefinition List { get; private set; }

		/// <summary>
		/// Version2Only. Its private functions come from a single name list, since it has no
		/// version 3 members.
		/// </summary>
		public ITypeDefinition Long { get; private set; }

		/// <summary>
		/// Version3OrLater. It adds context-manager entries from its second name list.
		/// </summary>
		public ITypeDefinition MemoryView { get; private set; }

		/// <summary>
		/// Root of every primitive except Dynamic and of BaseException. Its member list suppresses
		/// the same names on all descendants.
		/// </summary>
		public ITypeDefinition Object { get; private set; }

		/// <summary>
		/// Gets the list of all primitive type definitions available.
		/// </summary>
		public ITypeDefinitionCollection Primitives { get; private set; }

		/// <summary>
		/// Has two __init__ overloads, one with stop only and one with start, stop and optional
		/// step.
		/// </summary>
		public ITypeDefinition Range { get; private set; }

		/// <summary>
		/// Mutable set. Its in-place operators appear only here, not on frozenset.
		/// </summary>
		public ITypeDefinition Set { get; private set; }

		/// <summary>
		/// Used as the return type of __repr__, __str__, __format__, __hex__ and __oct__, and of
		/// many str methods.
		/// </summary>
		public ITypeDefinition Str { get; private set; }

		/// <summary>
		/// Used as the type of BaseException.args and __bases__, and as the return of partition and
		/// as_integer_ratio.
		/// </summary>
		public ITypeDefinition Tuple { get; private set; }

		/// <summary>
		/// Used as the type of object's __class__ field. It receives both method and field
		/// definitions.
		/// </summary>
		public ITypeDefinition Type { get; private set; }

		/// <summary>
		/// Version2Only. Returned by __unicode__ and by most unicode methods.
		/// </summary>
		public ITypeDefinition Unicode { get; private set; }

		/// <summary>
		/// Version2Only. It has the same overloads as range but only one name list.
		/// </summary>
		public ITypeDefinition XRange { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="BuiltinTypeDefinitions"/> class.
		/// </summary>
		public BuiltinTypeDefinitions() {
			// All type definitions, hierarchy links and fields are created eagerly here. Method
			// lists are only wrapped in Lazy and built on first use. This is why they may freely
			// reference any type property, including ones assigned later in InitializePrimitives.
			this.Initialize();
		}

		/// <summary>
		/// Gets a built-in function definition.
		/// </summary>
		/// <param name="declaringTypeDef">The defining type definition for the method.</param>
		/// <param name="name">The name of the method to retrieve.</param>
		/// <returns>A <see cref="BuiltinFunctionDefinition"/> instance that represents the function definition if found; otherwise, <c>null</c>.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")] // Disable CA1505, maintainability is OK
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")] // Disable CA1502, it's OK
		private BuiltinFunctionDefinition GetPrivateBuiltInFunction(ITypeDefinition declaringTypeDef, string name) {
			// The switch reads the Bool, Str, Int and other type properties at call time. So it
			// gives correct return types only after InitializePrimitives has assigned them. It is
			// called only from the Lazy method lists, which run after construction. Matching is
			// ordinal and case-sensitive, so "__Add__" falls through to null.
			switch (name) {
				// __bool__ is named only in the second lists of int, float, complex and bool,
				// never in object's. So int, float and complex each build their own entry, while
				// bool's is blocked because int already holds one.
				case "__bool__":
					// The result is the fixed Bool property, not declaringTypeDef, so int.__bool__
					// and complex.__bool__ both report bool.
					return new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "__bool__", "Called to implement truth value testing.", Bool, ParameterDefinition.Self);
				case "__bytes__":
					// __bytes__ is Version3OrLater and returns Bytes, which is likewise
					// Version3OrLater.
					return new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "__bytes__", "Compute a byte-string representation of an object.", Bytes, ParameterDefinition.Self);
				// int, long, buffer, range, set, frozenset and dict name __cmp__ in their first
				// lists. object does not, so each of these builds its own Int-typed entry, and
				// bool skips it because int's walk result already contains it.
				case "__cmp__":
					// __cmp__ is Version2Only. Types that list it in both name lists still only
					// show it for version 2.
					return new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "__cmp__", "Called by comparison operations if rich comparison is not defined.", Int, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				case "__del__":
					// A null return type marks methods with no useful result. The same holds for
					// __init__, __setattr__, __delitem__, __setitem__, __enter__ and the slice
					// setters below.
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__del__", "Called when the instance is about to be destroyed.", null, ParameterDefinition.Self);
				// Only object's second list reaches this case without an ancestor match. Every
				// other type that names __eq__ finds object's entry during the walk and shows that
				// one instead.
				case "__eq__":
					// The comparison entries share one shape: self, a normal 'other', and a Bool
					// result. Only the name and description differ between them.
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__eq__", "Called to perform an equality comparison with another object.", Bool, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// object passes __format__ in both of its lists. Distinct collapses the pair, so
				// object holds a single entry and no derived type builds another.
				case "__format__":
					// __format__ is marked Version3OrLater here even though names lists pass it
					// for version 2 as well.
					return new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "__format__", "Produce a formatted string representation of an object.", Str, ParameterDefinition.Self, new ParameterDefinition("format_spec", ParameterDefinitionKind.Normal));
				// __ge__, __gt__, __le__, __lt__ and __ne__ also come only from object's second
				// list. A type such as set or list that names them gets no separate entry.
				case "__ge__":
					// For set, the walk finds __ge__ on object, so this return is never reached
					// with Set as declaringTypeDef. set's subset comparison is therefore described
					// by object's Bool entry.
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__ge__", "Called to perform a comparison greater-than-or-equal check with another object.", Bool, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				case "__gt__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__gt__", "Called to perform a comparison greater-than check with another object.", Bool, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// __hash__ is in both of object's lists. str, tuple, dict, set and the numeric
				// types all name it but resolve to object's entry.
				case "__hash__":
					// Because object's entry is built with Int here, changing this line changes
					// the reported __hash__ result for every primitive at once.
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__hash__", "Compute a hash code for an object.", Int, ParameterDefinition.Self);
				// object names __init__, so this generic entry is created exactly once, for
				// object. The walk blocks it on every type that derives from object.
				case "__init__":
					// This generic __init__ returns null and takes *args and **kwargs. Types that
					// list their own __init__ in their explicit array return the type itself
					// instead. The explicit entries are not blocked by the ancestor check because
					// that check skips the declaring type.
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Called when the instance is created.", null, ParameterDefinition.Self, ParameterDefinition.Args, ParameterDefinition.KWArgs);
				// Like __ge__, this is created only for object and reused by every derived type
				// that names it.
				case "__le__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__le__", "Called to perform a comparison less-than-or-equal check with another object.", Bool, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				case "__lt__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__lt__", "Called to perform a comparison less-than check with another object.", Bool, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// __ne__ sits in object's second list only, so in object's combined name array it
				// appears once after Distinct.
				case "__ne__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__ne__", "Called to perform an inequality comparison with another object.", Bool, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// object's lists contain __new__, so only object's entry exists. list.__new__
				// therefore resolves to this entry, with Object rather than List as its return
				// type.
				case "__new__":
					// __new__ uses the constructor overload with two extra flags, the same
					// overload used for fromhex and fromkeys. Unlike the instance entries, it
					// lists no Self parameter.
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__new__", "Create a new instance of the class.", true, false, Object, ParameterDefinition.Args, ParameterDefinition.KWArgs);
				// int, long, float and complex name __nonzero__ in their first lists, so each
				// builds its own Bool entry. bool's copy is blocked by int's.
				case "__nonzero__":
					// __nonzero__ and __bool__ both exist so each language version has a
					// truth-test entry. __nonzero__ is Version2Only and __bool__ is
					// Version3OrLater.
					return new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "__nonzero__", "Called to implement truth value testing.", Bool, ParameterDefinition.Self);
				// object names __repr__ and __str__ in both lists. Every derived type shows
				// object's entries, so both always report Str, even for bytes or unicode.
				case "__repr__":
					// The Str result is fixed, so a maintainer wanting bytes.__repr__ to report
					// bytes cannot get it from this case while object owns the name.
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__repr__", "Compute the official string representation of an object.", Str, ParameterDefinition.Self);
				case "__str__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__str__", "Compute the informal string representation of an object.", Str, ParameterDefinition.Self);
				case "__unicode__":
					// __unicode__ returns the Unicode definition, which is itself Version2Only,
					// matching this entry's range.
					return new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "__unicode__", "Called to return a Unicode object.", Unicode, ParameterDefinition.Self);
				// object names __delattr__, so this null-returning entry with a single 'name'
				// parameter belongs to object alone.
				case "__delattr__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__delattr__", "Called to delete an attribute value.", null, ParameterDefinition.Self, new ParameterDefinition("name", ParameterDefinitionKind.Normal));
				// Each primitive's second list also names __dir__, but the walk finds object's
				// entry first. So only object reaches this case.
				case "__dir__":
					// __dir__ is Version3OrLater, and it returns the List definition.
					return new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "__dir__", "Return a list of attributes.", List, ParameterDefinition.Self);
				case "__getattr__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__getattr__", "Called when an attribute lookup has not found the attribute in the usual places.", Object, ParameterDefinition.Self, new ParameterDefinition("name", ParameterDefinitionKind.Normal));
				// object owns this entry. It reports Object for any attribute name because the
				// attribute's actual type is not known here.
				case "__getattribute__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__getattribute__", "Called unconditionally to implement attribute accesses for instances of the class.", Object, ParameterDefinition.Self, new ParameterDefinition("name", ParameterDefinitionKind.Normal));
				// The parameters are __delattr__'s 'name' plus the assigned 'value'. The result is
				// null, like the other setters.
				case "__setattr__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__setattr__", "Called when an attribute assignment is attempted.", null, ParameterDefinition.Self, new ParameterDefinition("name", ParameterDefinitionKind.Normal), new ParameterDefinition("value", ParameterDefinitionKind.Normal));
				// range's first list and type's list both pass __call__, and object does not. So
				// each of those two types builds its own entry, taking any positional and keyword
				// arguments through Args and KWArgs.
				case "__call__":
					// The result is null, so a call through __call__ on range or type reports no
					// return type here.
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__call__", "Called when the instance is called as a function.", null, ParameterDefinition.Self, ParameterDefinition.Args, ParameterDefinition.KWArgs);
				// __instancecheck__ and __subclasscheck__ are named only in type's list, so type
				// is the only primitive that shows them.
				case "__instancecheck__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__instancecheck__", "Return true if instance should be considered a (direct or indirect) instance of class.", Bool, ParameterDefinition.Self, new ParameterDefinition("instance", ParameterDefinitionKind.Normal));
				// Paired with __instancecheck__. Its single parameter after self is the candidate
				// class, and the result is Bool.
				case "__subclasscheck__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__subclasscheck__", "Return true if subclass should be considered a (direct or indirect) subclass of class.", Bool, ParameterDefinition.Self, new ParameterDefinition("subclass", ParameterDefinitionKind.Normal));
				// list, tuple, str, unicode, bytes, bytearray, set, frozenset, dict and range
				// (second list only) each build their own __contains__, since object does not list
				// it.
				case "__contains__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__contains__", "Return true if 'item' is in 'self', false otherwise.", Bool, ParameterDefinition.Self, new ParameterDefinition("item", ParameterDefinitionKind.Normal));
				// list, buffer, bytearray, memoryview and dict pass __delitem__. Each gets an
				// entry with a single 'key' parameter and a null result.
				case "__delitem__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__delitem__", "Called to implement deletion of self[key].", null, ParameterDefinition.Self, new ParameterDefinition("key", ParameterDefinitionKind.Normal));
				// The result is Object whatever the container, so indexing a str, a list or a dict
				// reports Object rather than an element type.
				case "__getitem__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__getitem__", "Called to implement evaluation of self[key].", Object, ParameterDefinition.Self, new ParameterDefinition("key", ParameterDefinitionKind.Normal));
				// __iter__ reaches this case for list, tuple, bytearray, set, frozenset, dict and
				// xrange, and through the second lists of range, str and bytes. Each entry reports
				// Object.
				case "__iter__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__iter__", "Return a new iterator object that can iterate over all the objects in the container.", Object, ParameterDefinition.Self);
				// Every container that names __len__ gets its own entry, but all of them report
				// Int because this case ignores declaringTypeDef.
				case "__len__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__len__", "Return the length of the object.", Int, ParameterDefinition.Self);
				// list, xrange and range (second list only) pass __reversed__. The iterator is
				// typed Object, as for __iter__.
				case "__reversed__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__reversed__", "Return a new iterator object that iterates over all the objects in the container in reverse order.", Object, ParameterDefinition.Self);
				// Named by list, buffer, bytearray, memoryview and dict. The result is null, as
				// for __delitem__.
				case "__setitem__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__setitem__", "Called to implement assignment of self[key].", null, ParameterDefinition.Self, new ParameterDefinition("key", ParameterDefinitionKind.Normal), new ParameterDefinition("value", ParameterDefinitionKind.Normal));
				// The three slice entries carry range All even though only first lists, such as
				// list's and buffer's, name them. The range comes from this switch, not from the
				// list that named the method.
				case "__delslice__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__delslice__", "Called to implement deletion of self[i:j].", null, ParameterDefinition.Self, new ParameterDefinition("i", ParameterDefinitionKind.Normal), new ParameterDefinition("j", ParameterDefinitionKind.Normal));
				// list, tuple, str, unicode, bytes and buffer name __getslice__. Each gets an
				// entry reporting Object, like __getitem__.
				case "__getslice__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__getslice__", "Called to implement evaluation of self[i:j].", Object, ParameterDefinition.Self, new ParameterDefinition("i", ParameterDefinitionKind.Normal), new ParameterDefinition("j", ParameterDefinitionKind.Normal));
				// Only list and buffer name __setslice__. It takes i, j and the replacement
				// sequence, and the result is null.
				case "__setslice__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__setslice__", "Called to implement assignment of self[i:j].", null, ParameterDefinition.Self, new ParameterDefinition("i", ParameterDefinitionKind.Normal), new ParameterDefinition("j", ParameterDefinitionKind.Normal), new ParameterDefinition("sequence", ParameterDefinitionKind.Normal));
				case "__delete__":
					// Unlike __set__ and the other setters, __delete__ is given Object as its
					// return type.
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__delete__", "Called to delete the attribute on an instance instance of the owner class.", Object, ParameterDefinition.Self, new ParameterDefinition("instance", ParameterDefinitionKind.Normal));
				// The parameters after self are instance and owner, in that order.
				case "__get__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__get__", "Called to get the attribute of the owner class (class attribute access) or of an instance of that class (instance attribute access).", Object, ParameterDefinition.Self, new ParameterDefinition("instance", ParameterDefinitionKind.Normal), new ParameterDefinition("owner", ParameterDefinitionKind.Normal));
				case "__set__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__set__", "Called to set the attribute on an instance instance of the owner class to a new value, value.", null, ParameterDefinition.Self, new ParameterDefinition("instance", ParameterDefinitionKind.Normal), new ParameterDefinition("value", ParameterDefinitionKind.Normal));
				// memoryview's second list is the only one that names __enter__ and __exit__. So
				// memoryview alone builds these entries, both with a null result.
				case "__enter__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__enter__", "Enter the runtime context related to this object.", null, ParameterDefinition.Self);
				case "__exit__":
					// The three __exit__ parameters follow the order in which exception details
					// are passed to a context manager's exit.
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__exit__", "Exit the runtime context related to this object.", null, ParameterDefinition.Self, new ParameterDefinition("exc_type", ParameterDefinitionKind.Normal), new ParameterDefinition("exc_value", ParameterDefinitionKind.Normal), new ParameterDefinition("traceback", ParameterDefinitionKind.Normal));
				// int, long, float, complex, tuple, str, unicode, bytes and bool name
				// __getnewargs__. Each of them except bool, which finds int's, builds an entry
				// with an empty description and a null result.
				case "__getnewargs__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__getnewargs__", String.Empty, null, ParameterDefinition.Self);
				// __reduce__ and __reduce_ex__ are in both of object's lists. So every primitive
				// reuses object's two Object-typed pickling entries.
				case "__reduce__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__reduce__", "Used to tell a pickler how to handle a type it doesn't know about.", Object, ParameterDefinition.Self);
				// This differs from __reduce__ only by the extra 'protocol' parameter.
				case "__reduce_ex__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__reduce_ex__", "Used to tell a pickler how to handle a type it doesn't know about.", Object, ParameterDefinition.Self, new ParameterDefinition("protocol", ParameterDefinitionKind.Normal));
				// int, long, float and complex, and the sequences list, tuple, str, unicode,
				// bytes, bytearray and buffer, each name __add__ and get their own entry, because
				// object's lists do not contain it.
				case "__add__":
					// Arithmetic, reflected, augmented and unary operators return
					// declaringTypeDef, not a fixed type. So the same name resolves per type.
					// Calling this with Float gives float.__add__ -> float, and calling it with
					// Complex gives complex.__add__ -> complex. Because of the ancestor check, a
					// subtype reuses its ancestor's entry and its return type.
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__add__", "Called to implement an addition binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// int, long, set, frozenset and bool name __and__. bool's is blocked by int, so
				// bool & x reports int, while set & x reports set and frozenset & x reports
				// frozenset.
				case "__and__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__and__", "Called to implement a bitwise 'and' binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// float and complex list __div__ too, which gives float.__div__ -> float and
				// complex.__div__ -> complex.
				case "__div__":
					// __div__, __rdiv__ and __idiv__ are Version2Only, while __truediv__ and its
					// variants are for all versions. A type listing both keeps both entries, each
					// filtered by its own range.
					return new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "__div__", "Called to implement a true division binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// Named by int, long, float and complex. The result is the declaring type itself,
				// not a Tuple, even though divmod produces a pair.
				case "__divmod__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__divmod__", "Called to implement a long division modulus binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// __floordiv__ and __rfloordiv__ are named by all four numeric types, so
				// complex.__floordiv__ reports complex.
				case "__floordiv__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__floordiv__", "Called to implement a floor division binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// __lshift__ and __rshift__ are named only by int and long, and bool, which reuses
				// int's entries.
				case "__lshift__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__lshift__", "Called to implement a left shift binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// Besides the numeric types, str, unicode and bytes (first list) name __mod__. So
				// % on a str reports str and on bytes reports bytes.
				case "__mod__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__mod__", "Called to implement a modulus binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// list, tuple, str, unicode, bytes, bytearray and buffer name __mul__, so list * n
				// reports list. The four numeric types get their own entries as well.
				case "__mul__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__mul__", "Called to implement a multiplication binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// __or__ is shared by int, long, set and frozenset, each typed as itself. bool
				// reuses int's.
				case "__or__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__or__", "Called to implement a bitwise 'or' binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				case "__pow__":
					// __pow__, __rpow__ and __ipow__ take an optional third 'modulo' parameter.
					// The other binary operators take only 'other'.
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__pow__", "Called to implement a power binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal), new ParameterDefinition("modulo", ParameterDefinitionKind.Optional));
				// Named by int and long, and typed as the declaring type like __lshift__.
				case "__rshift__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__rshift__", "Called to implement a right shift binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// __sub__ is named by the numeric types and by set and frozenset, so set - other
				// reports set.
				case "__sub__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__sub__", "Called to implement a subtraction binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// __truediv__ has range All and is named by int, long, float and complex. A type
				// naming both __div__ and __truediv__ keeps two entries, since they have different
				// names.
				case "__truediv__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__truediv__", "Called to implement a true division binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// __xor__ is named by int, long, set and frozenset. bool's copy is blocked by int.
				case "__xor__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__xor__", "Called to implement a bitwise 'exclusive-or' binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// Reflected operators share the wording of their plain counterparts. They differ
				// only by name, and the return type is again the declaring type.
				case "__radd__":
					// The four numeric types pass __radd__. list, tuple and the string types pass
					// __rmul__ but not __radd__ among the reflected names.
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__radd__", "Called to implement an addition binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// set, frozenset, int and long pass __rand__. set's entry reports set.
				case "__rand__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__rand__", "Called to implement a bitwise 'and' binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// This is Version2Only, like __div__, and named by int, long, float and complex.
				case "__rdiv__":
					return new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "__rdiv__", "Called to implement a true division binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// Named by int, long, float and complex, with the declaring type as result like
				// __divmod__.
				case "__rdivmod__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__rdivmod__", "Called to implement a long division modulus binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// The numeric types name __rfloordiv__, so int's entry reports int.
				case "__rfloordiv__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__rfloordiv__", "Called to implement a floor division binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// __rlshift__ and __rrshift__ are named only by int and long.
				case "__rlshift__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__rlshift__", "Called to implement a left shift binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// Besides the numeric types, str, unicode and bytes pass __rmod__ in the same list
				// that has __mod__.
				case "__rmod__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__rmod__", "Called to implement a modulus binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// The sequence types and the numeric types pass __rmul__, so n * list reports
				// list.
				case "__rmul__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__rmul__", "Called to implement a multiplication binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// Named by int, long, set and frozenset, like __or__.
				case "__ror__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__ror__", "Called to implement a bitwise 'or' binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// __rpow__ keeps the optional 'modulo' parameter of __pow__.
				case "__rpow__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__rpow__", "Called to implement a power binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal), new ParameterDefinition("modulo", ParameterDefinitionKind.Optional));
				// Named only by int and long.
				case "__rrshift__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__rrshift__", "Called to implement a right shift binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// __rsub__ is named by the numeric types and by set and frozenset.
				case "__rsub__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__rsub__", "Called to implement a subtraction binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// Named by int, long, float and complex, each with range All.
				case "__rtruediv__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__rtruediv__", "Called to implement a true division binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// Named by int, long, set and frozenset.
				case "__rxor__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__rxor__", "Called to implement a bitwise 'exclusive-or' binary arithmetic operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// Augmented assignment operators also return the declaring type, for example
				// list.__iadd__ -> list.
				case "__iadd__":
					// list and bytearray are the only types that name __iadd__ and __imul__. So
					// list += x reports list and bytearray += x reports bytearray.
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__iadd__", "Called to implement an addition binary augmented arithmetic assignment operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// __iand__, __ior__, __isub__ and __ixor__ are named only by set among the
				// primitives, each typed as set. frozenset's lists leave them out.
				case "__iand__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__iand__", "Called to implement a bitwise 'and' binary augmented arithmetic assignment operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// This is Version2Only, matching __div__ and __rdiv__.
				case "__idiv__":
					return new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "__idiv__", "Called to implement a true division binary augmented arithmetic assignment operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				case "__idivmod__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__idivmod__", "Called to implement a long division modulus binary augmented arithmetic assignment operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				case "__ifloordiv__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__ifloordiv__", "Called to implement a floor division binary augmented arithmetic assignment operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				case "__ilshift__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__ilshift__", "Called to implement a left shift binary augmented arithmetic assignment operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				case "__imod__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__imod__", "Called to implement a modulus binary augmented arithmetic assignment operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// Named by list and bytearray, so list *= n reports list.
				case "__imul__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__imul__", "Called to implement a multiplication binary augmented arithmetic assignment operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// Named only by set, reporting set.
				case "__ior__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__ior__", "Called to implement a bitwise 'or' binary augmented arithmetic assignment operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// This keeps the optional 'modulo' parameter, like __pow__ and __rpow__.
				case "__ipow__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__ipow__", "Called to implement a power binary augmented arithmetic assignment operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal), new ParameterDefinition("modulo", ParameterDefinitionKind.Optional));
				case "__irshift__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__irshift__", "Called to implement a right shift binary augmented arithmetic assignment operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// Named only by set, reporting set.
				case "__isub__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__isub__", "Called to implement a subtraction binary augmented arithmetic assignment operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				case "__itruediv__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__itruediv__", "Called to implement a true division binary augmented arithmetic assignment operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// Named only by set, reporting set.
				case "__ixor__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__ixor__", "Called to implement a bitwise 'exclusive-or' binary augmented arithmetic assignment operation.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				case "__complex__":
					// Conversion methods return fixed types regardless of the declaring type. For
					// example, float.__int__ -> int and int.__float__ -> float.
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__complex__", "Called to implement type conversion to complex.", Complex, ParameterDefinition.Self);
				// int, long, float and complex name __float__. Each entry reports Float regardless
				// of the declaring type.
				case "__float__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__float__", "Called to implement type conversion to float.", Float, ParameterDefinition.Self);
				// Only int and long name __index__. bool reuses int's Int entry.
				case "__index__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__index__", "Called to implement type conversion to an int when the object is used in a slice expression.", Int, ParameterDefinition.Self);
				// int, long, float and complex name __int__, so float.__int__ and complex.__int__
				// both report Int.
				case "__int__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__int__", "Called to implement type conversion to int.", Int, ParameterDefinition.Self);
				// int, long, float and complex name __long__ in their first lists. long.__long__
				// therefore reports long through this case.
				case "__long__":
					// __long__ returns Long, whose definition is Version2Only, as is this entry.
					return new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "__long__", "Called to implement type conversion to long.", Long, ParameterDefinition.Self);
				// int, long, float and complex name __abs__, each producing its own entry.
				case "__abs__":
					// Unary operators also return the declaring type. For example, int.__neg__ ->
					// int and complex.__abs__ -> complex.
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__abs__", "Called to implement an absolute value.", declaringTypeDef, ParameterDefinition.Self);
				// int, long, float and complex name __coerce__ in their first lists only.
				case "__coerce__":
					// __coerce__ is Version2Only and returns a Tuple.
					return new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "__coerce__", "Called to implement 'mixed-mode' numeric arithmetic.", Tuple, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal));
				// int and long are the only types naming __hex__ and __oct__. bool reuses int's
				// entries.
				case "__hex__":
					// __hex__ and __oct__ are Version2Only and return Str.
					return new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "__hex__", "Called to convert the object to a hex number.", Str, ParameterDefinition.Self);
				// __invert__ is named by int and long but not by float or complex, so those two
				// have no entry for it.
				case "__invert__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__invert__", "Called to implement inversion.", declaringTypeDef, ParameterDefinition.Self);
				// __neg__ and __pos__ are named by all four numeric types.
				case "__neg__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__neg__", "Called to implement negation.", declaringTypeDef, ParameterDefinition.Self);
				case "__oct__":
					return new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "__oct__", "Called to convert the object to an octal number.", Str, ParameterDefinition.Self);
				// Like __neg__, this takes only self and reports the declaring type.
				case "__pos__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__pos__", "Called to implement unary positive.", declaringTypeDef, ParameterDefinition.Self);
				// int and float name __round__ in their second lists. complex does not, so it has
				// no entry.
				case "__round__":
					// __round__ is Version3OrLater and takes an optional digit count 'n'.
					return new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "__round__", "Called to round the value.", declaringTypeDef, ParameterDefinition.Self, new ParameterDefinition("n", ParameterDefinitionKind.Optional));
				// __ceil__ and __floor__ are named only in int's and bool's second lists. bool's
				// copies are blocked by int, so int alone holds them, with empty descriptions.
				case "__ceil__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__ceil__", string.Empty, declaringTypeDef, ParameterDefinition.Self);
				// Same shape as __ceil__: self only, declaring type as result, empty description.
				case "__floor__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__floor__", string.Empty, declaringTypeDef, ParameterDefinition.Self);
				// float is the only type naming __getformat__ and __setformat__. Both take a
				// 'typestr' argument.
				case "__getformat__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__getformat__", string.Empty, Str, ParameterDefinition.Self, new ParameterDefinition("typestr", ParameterDefinitionKind.Normal));
				// type's combined list is the only one naming __prepare__. Here it takes just self
				// and reports Dict.
				case "__prepare__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__prepare__", string.Empty, Dict, ParameterDefinition.Self);
				// __setformat__ adds a 'fmt' argument after 'typestr' and reports null.
				case "__setformat__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__setformat__", string.Empty, null, ParameterDefinition.Self, new ParameterDefinition("typestr", ParameterDefinitionKind.Normal), new ParameterDefinition("fmt", ParameterDefinitionKind.Normal));
				// object names __sizeof__, so every primitive reports Int through object's entry.
				case "__sizeof__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__sizeof__", "Return the size of the object in memory, in bytes.", Int, ParameterDefinition.Self);
				// object lists __subclasshook__, so this flagged entry is created only for object
				// and reused by every derived type.
				case "__subclasshook__":
					// Like __new__, this uses the flagged overload and has no Self parameter, only
					// 'subclass'.
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__subclasshook__", "Check whether 'subclass' is considered a subclass of this abstract base class.", true, false, Bool, new ParameterDefinition("subclass", ParameterDefinitionKind.Normal));
				// Named by type's list. It reports List, so type.__subclasses__ appears with a
				// list result.
				case "__subclasses__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__subclasses__", string.Empty, List, ParameterDefinition.Self);
				// __trunc__ is named by int, long and float, with an empty description. complex
				// omits it.
				case "__trunc__":
					return new BuiltinFunctionDefinition(PythonVersionRange.All, "__trunc__", string.Empty, declaringTypeDef, ParameterDefinition.Self);
			}
			// Names with no case fall through to here, and the caller drops them. Examples are
			// __class__, __doc__, __module__, __name__, __self__, __alloc__, __abstractmethods__
			// and __qualname__. Several of these are instead supplied as fields on object or type,
			// so they still appear, but as fields rather than methods.
			return null;
		}

		/// <summary>
		/// Gets the available built-in private (e.g. <c>__foo__</c>) function definitions.
		/// </summary>
		/// <param name="declaringTypeDef">The type definition that declares the function names being retrieved.</param>
		/// <param name="names">The names of the member definitions to retrieve.</param>
		/// <returns>A list of matching member definitions.</returns>
		private IEnumerable<BuiltinFunctionDefinition> GetPrivateBuiltInFunctions(ITypeDefinition declaringTypeDef, params string[] names) {
			// Entries are added in the order of the first occurrence of each name, after Distinct.
			// A name is omitted when an ancestor already has it or when the switch has no case for
			// it.
			List<BuiltinFunctionDefinition> result = new List<BuiltinFunctionDefinition>();

			// Callers pass two name lists joined into one array, so most names appear twice.
			// Distinct keeps the first occurrence in order, so each name is looked up and added at
			// most once. A duplicate name would otherwise give two identical entries.
			foreach (string name in names.Distinct()) {
				// Test if any of the ancestors defined the method before getting the builtin method definition
				bool ancestorDefinedMethod = false;
				// Only the first base type is followed, and only while it is a
				// BuiltinTypeDefinition. The walk stops at the first base that is absent or of
				// another definition type. The declaring type's own explicit entries are not
				// checked. So a name that is both in its array and in the names list, such as
				// __init__ on object, yields two entries.
				var parentType = declaringTypeDef.BaseTypes.FirstOrDefault() as BuiltinTypeDefinition;
				// With list and the name "__eq__", parentType starts at object and object's list
				// holds __eq__, so the flag is set. Object then yields no further base, and the
				// loop ends after one pass. GetPrivateBuiltInFunction is never called for list's
				// __eq__.
				while (parentType != null) {
					// For bool and "__add__", the first pass reads int's list, which holds
					// int.__add__, so the flag is already true before object is visited. bool then
					// shows int's entry, typed int.
					var parentMethods = parentType.Methods;
					// The match is by name only. The ancestor entry's version range and return
					// type are not compared, so an ancestor entry limited to one language version
					// still suppresses the derived entry for every version. The loop does not stop
					// at the first match; the flag only ever turns true and the walk continues to
					// the root.
					if (parentMethods.Any(m => m.Name == name))
						ancestorDefinedMethod = true;
					// Each step moves up one level. For bool the chain visited is int, then
					// object, then stops because object has no BuiltinTypeDefinition base.
					parentType = parentType.BaseTypes.FirstOrDefault() as BuiltinTypeDefinition;
				}

				// This is what makes inheritance work for the dunder members. object is built with
				// no ancestor, so it gets every name the switch knows. Each type deriving from
				// object then skips names like __eq__, __hash__ or __repr__ and shows object's
				// entry instead. Only names object lacks, such as __add__ on int, are created with
				// the derived type as declaringTypeDef.
				if (!ancestorDefinedMethod) {
					// declaringTypeDef is passed on so operator entries take the declaring type as
					// their return type. A null result means the name has no description here and
					// is skipped rather than added.
					BuiltinFunctionDefinition functionDef = this.GetPrivateBuiltInFunction(declaringTypeDef, name);
					// A null from the switch is dropped silently. A name with no matching case,
					// misspelled or not, just vanishes from the list instead of raising an error.
					if (functionDef != null)
						result.Add(functionDef);
				}
			}

			// The list is fully built before it is returned. The ancestor walk and switch lookups
			// therefore run once, when the enclosing Lazy is evaluated. Union over the result is
			// deferred, but re-enumerating it only revisits these stored entries.
			return result;
		}

		/// <summary>
		/// Initializes the built-in types after the language definition is creation.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")] // Disable CA1505, it's OK
		private void Initialize() {
			// All exceptions inherit from BaseException, but not primitives

			// Initialize primitives
			this.InitializePrimitives();

			// Initialize exceptions
			this.InitializeExceptions();

			// Create a collection of all primitive and exception type definitions
			this.All = TypeDefinitionCollection.Create(this.Primitives.Union(this.Exceptions).ToArray());
		}

		/// <summary>
		/// Initializes the built-in exceptions after the language definition is creation.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1809:AvoidExcessiveLocals")] // Disable CA1809, it's OK
		private void InitializeExceptions() {
			// BaseException definition
			BuiltinTypeDefinition baseException = new BuiltinTypeDefinition(PythonVersionRange.All, "BaseException", Object, "The base class for all built-in exceptions.");
			// SystemExit, KeyboardInterrupt and GeneratorExit derive from BaseException directly.
			// So the Exception subtree built below does not contain them.
			BuiltinTypeDefinition systemExit = new BuiltinTypeDefinition(PythonVersionRange.All, "SystemExit", baseException, "Raised by the sys.exit() function.");
			// KeyboardInterrupt has no SetFields call of its own. BaseException's args is the only
			// field declared on its chain.
			BuiltinTypeDefinition keyboardInterrupt = new BuiltinTypeDefinition(PythonVersionRange.All, "KeyboardInterrupt", baseException, "Raised when the user hits the interrupt key.");
			// GeneratorExit, like KeyboardInterrupt, gets neither fields nor methods here.
			BuiltinTypeDefinition generatorExit = new BuiltinTypeDefinition(PythonVersionRange.All, "GeneratorExit", baseException, "Raised when a generator‘s close() method is called.");
			// > Exception definition
			BuiltinTypeDefinition exception = new BuiltinTypeDefinition(PythonVersionRange.All, "Exception", baseException, "All built-in, non-system-exiting exceptions are derived from this class. All user-defined exceptions should also be derived from this class.");
			// StopIteration later receives a Version3OrLater 'value' field typed Object.
			BuiltinTypeDefinition stopIteration = new BuiltinTypeDefinition(PythonVersionRange.All, "StopIteration", exception, "Raised by built-in function next() and an iterator‘s __next__() method to signal that there are no further items produced by the iterator.");
			// ArithmeticError gets no fields and serves here only as the shared base of three
			// errors.
			BuiltinTypeDefinition arithmeticError = new BuiltinTypeDefinition(PythonVersionRange.All, "ArithmeticError", exception, "The base class for those built-in exceptions that are raised for various arithmetic errors.");
			// FloatingPointError, OverflowError and ZeroDivisionError share ArithmeticError as
			// their base.
			BuiltinTypeDefinition floatingPointError = new BuiltinTypeDefinition(PythonVersionRange.All, "FloatingPointError", arithmeticError, "Raised when a floating point operation fails.");
			// OverflowError, like its two siblings, has range All and no fields.
			BuiltinTypeDefinition overflowError = new BuiltinTypeDefinition(PythonVersionRange.All, "OverflowError", arithmeticError, "Raised when the result of an arithmetic operation is too large to be represented.");
			// ZeroDivisionError ends the ArithmeticError branch and has no children.
			BuiltinTypeDefinition zeroDivisionError = new BuiltinTypeDefinition(PythonVersionRange.All, "ZeroDivisionError", arithmeticError, "Raised when the second argument of a division or modulo operation is zero.");
			// AssertionError is a direct child of Exception with no fields.
			BuiltinTypeDefinition assertionError = new BuiltinTypeDefinition(PythonVersionRange.All, "AssertionError", exception, "Raised when an assert statement fails.");
			// AttributeError is a direct child of Exception with no fields.
			BuiltinTypeDefinition attributeError = new BuiltinTypeDefinition(PythonVersionRange.All, "AttributeError", exception, "Raised when an attribute reference or assignment fails.");
			// BufferError is declared with range All and no children.
			BuiltinTypeDefinition bufferError = new BuiltinTypeDefinition(PythonVersionRange.All, "BufferError", exception, "Raised when a buffer related operation cannot be performed.");
			// EOFError is a direct child of Exception with no fields.
			BuiltinTypeDefinition eofError = new BuiltinTypeDefinition(PythonVersionRange.All, "EOFError", exception, "Raised when the input() function hits an end-of-file condition (EOF) without reading any data.");
			// ImportError later gets 'name' and 'path' fields, both Version3OrLater and typed Str.
			BuiltinTypeDefinition importError = new BuiltinTypeDefinition(PythonVersionRange.All, "ImportError", exception, "Raised when an import statement fails to find the module definition or when a from ... import fails to find a name that is to be imported.");
			// LookupError gets no fields of its own.
			BuiltinTypeDefinition lookupError = new BuiltinTypeDefinition(PythonVersionRange.All, "LookupError", exception, "The base class for the exceptions that are raised when a key or index used on a mapping or sequence is invalid.");
			// IndexError and KeyError share LookupError as their base.
			BuiltinTypeDefinition indexError = new BuiltinTypeDefinition(PythonVersionRange.All, "IndexError", lookupError, "Raised when a sequence subscript is out of range.");
			// KeyError, like IndexError, has no fields.
			BuiltinTypeDefinition keyError = new BuiltinTypeDefinition(PythonVersionRange.All, "KeyError", lookupError, "Raised when a mapping (dictionary) key is not found in the set of existing keys.");
			// MemoryError is a direct child of Exception.
			BuiltinTypeDefinition memoryError = new BuiltinTypeDefinition(PythonVersionRange.All, "MemoryError", exception, "Raised when an operation runs out of memory but the situation may still be rescued (by deleting some objects).");
			// NameError is the base of UnboundLocalError, so both stay under Exception.
			BuiltinTypeDefinition nameError = new BuiltinTypeDefinition(PythonVersionRange.All, "NameError", exception, "Raised when a local or global name is not found.");
			// UnboundLocalError sits two levels below Exception, under NameError.
			BuiltinTypeDefinition unboundLocalError = new BuiltinTypeDefinition(PythonVersionRange.All, "UnboundLocalError", nameError, "Raised when a reference is made to a local variable in a function or method, but no value has been bound to that variable.");
			// OSError later receives five fields: errno typed Object, winerror typed Int, and
			// filename, filename2 and strerror typed Str.
			BuiltinTypeDefinition osError = new BuiltinTypeDefinition(PythonVersionRange.All, "OSError", exception, "Raised when a system function returns a system-related error.");
			// OSError applies to all versions, but these subclasses are Version3OrLater, so in
			// version 2 OSError appears without children.
			BuiltinTypeDefinition blockingIOError = new BuiltinTypeDefinition(PythonVersionRange.Version3OrLater, "BlockingIOError", osError, "Raised when an operation would block on an object (e.g. socket) set for non-blocking operation.");
			// ChildProcessError is Version3OrLater, like every OSError subclass here.
			BuiltinTypeDefinition childProcessError = new BuiltinTypeDefinition(PythonVersionRange.Version3OrLater, "ChildProcessError", osError, "Raised when an operation on a child process failed.");
			// ConnectionError is itself the base of four errors, giving the chain BaseException,
			// Exception, OSError, ConnectionError, BrokenPipeError.
			BuiltinTypeDefinition connectionError = new BuiltinTypeDefinition(PythonVersionRange.Version3OrLater, "ConnectionError", osError, "A base class for connection-related issues.");
			// BrokenPipeError is the first of the four ConnectionError children.
			BuiltinTypeDefinition brokenPipeError = new BuiltinTypeDefinition(PythonVersionRange.Version3OrLater, "BrokenPipeError", connectionError, "Raised when trying to write on a pipe while the other end has been closed, or trying to write on a socket which has been shutdown for writing.");
			// ConnectionAbortedError hangs from ConnectionError, not directly from OSError.
			BuiltinTypeDefinition connectionAbortedError = new BuiltinTypeDefinition(PythonVersionRange.Version3OrLater, "ConnectionAbortedError", connectionError, "Raised when a connection attempt is aborted by the peer.");
			// ConnectionRefusedError hangs from ConnectionError.
			BuiltinTypeDefinition connectionRefusedError = new BuiltinTypeDefinition(PythonVersionRange.Version3OrLater, "ConnectionRefusedError", connectionError, "Raised when a connection attempt is refused by the peer.");
			// ConnectionResetError is the last ConnectionError child.
			BuiltinTypeDefinition connectionResetError = new BuiltinTypeDefinition(PythonVersionRange.Version3OrLater, "ConnectionResetError", connectionError, "Raised when a connection is reset by the peer.");
			// From here to TimeoutError, every error derives directly from OSError and is
			// Version3OrLater.
			BuiltinTypeDefinition fileExistsError = new BuiltinTypeDefinition(PythonVersionRange.Version3OrLater, "FileExistsError", osError, "Raised when trying to create a file or directory which already exists.");
			BuiltinTypeDefinition fileNotFoundError = new BuiltinTypeDefinition(PythonVersionRange.Version3OrLater, "FileNotFoundError", osError, "Raised when a file or directory is requested but doesn’t exist.");
			// InterruptedError derives directly from OSError.
			BuiltinTypeDefinition interruptedError = new BuiltinTypeDefinition(PythonVersionRange.Version3OrLater, "InterruptedError", osError, "Raised when a system call is interrupted by an incoming signal.");
			BuiltinTypeDefinition isADirectoryError = new BuiltinTypeDefinition(PythonVersionRange.Version3OrLater, "IsADirectoryError", osError, "Raised when a file operation (such as os.remove()) is requested on a directory.");
			BuiltinTypeDefinition notADirectoryError = new BuiltinTypeDefinition(PythonVersionRange.Version3OrLater, "NotADirectoryError", osError, "Raised when a directory operation (such as os.listdir()) is requested on something which is not a directory.");
			// PermissionError derives directly from OSError.
			BuiltinTypeDefinition permissionError = new BuiltinTypeDefinition(PythonVersionRange.Version3OrLater, "PermissionError", osError, "Raised when trying to run an operation without the adequate access rights.");
			BuiltinTypeDefinition processLookupError = new BuiltinTypeDefinition(PythonVersionRange.Version3OrLater, "ProcessLookupError", osError, "Raised when a given process doesn’t exist.");
			// TimeoutError is the last OSError child. BlockingIOError is the only one that gets a
			// field of its own.
			BuiltinTypeDefinition timeoutError = new BuiltinTypeDefinition(PythonVersionRange.Version3OrLater, "TimeoutError", osError, "Raised when a system function timed out at the system level.");
			// VMSError and WindowsError are Version2Only and hang from Exception here, not from
			// OSError.
			BuiltinTypeDefinition vmsError = new BuiltinTypeDefinition(PythonVersionRange.Version2Only, "VMSError", exception, "Raised when a VMS-specific error occurs.");
			// WindowsError is Version2Only, like VMSError.
			BuiltinTypeDefinition windowsError = new BuiltinTypeDefinition(PythonVersionRange.Version2Only, "WindowsError", exception, "Raised when a Windows-specific error occurs.");
			// ReferenceError is a direct child of Exception with range All.
			BuiltinTypeDefinition referenceError = new BuiltinTypeDefinition(PythonVersionRange.All, "ReferenceError", exception, "Raised when a weak reference proxy, created by the weakref.proxy() function, is used to access an attribute of the referent after it has been garbage collected.");
			// RuntimeError is the base of NotImplementedError declared next.
			BuiltinTypeDefinition runtimeError = new BuiltinTypeDefinition(PythonVersionRange.All, "RuntimeError", exception, "Raised when an error is detected that doesn’t fall in any of the other categories.");
			// NotImplementedError derives from RuntimeError, not directly from Exception.
			BuiltinTypeDefinition notImplementedError = new BuiltinTypeDefinition(PythonVersionRange.All, "NotImplementedError", runtimeError, "Raised when an abstract method requires a derived class to override the method.");
			// > StandardError definition
			BuiltinTypeDefinition standardError = new BuiltinTypeDefinition(PythonVersionRange.Version2Only, "StandardError", exception, "The base class for many built-in exceptions.");
			// EnvironmentError derives from StandardError, so it disappears along with it outside
			// version 2.
			BuiltinTypeDefinition environmentError = new BuiltinTypeDefinition(PythonVersionRange.Version2Only, "EnvironmentError", standardError, "The base class for exceptions that can occur outside the Python system.");
			// IOError sits only under EnvironmentError, not under OSError.
			BuiltinTypeDefinition ioError = new BuiltinTypeDefinition(PythonVersionRange.Version2Only, "IOError", environmentError, "Raised when an I/O operation fails for an I/O-related reason.");
			// > Syntax...
			BuiltinTypeDefinition syntaxError = new BuiltinTypeDefinition(PythonVersionRange.All, "SyntaxError", exception, "Raised when the parser encounters a syntax error.");
			// IndentationError derives from SyntaxError and TabError from IndentationError, giving
			// a three-level chain.
			BuiltinTypeDefinition indentationError = new BuiltinTypeDefinition(PythonVersionRange.All, "IndentationError", syntaxError, "Base class for syntax errors related to incorrect indentation.");
			// TabError ends the three-level chain that starts at SyntaxError.
			BuiltinTypeDefinition tabError = new BuiltinTypeDefinition(PythonVersionRange.All, "TabError", indentationError, "Raised when indentation contains an inconsistent use of tabs and spaces.");
			// > System...
			BuiltinTypeDefinition systemError = new BuiltinTypeDefinition(PythonVersionRange.All, "SystemError", exception, "Raised when the interpreter finds an internal error.");
			// TypeError is a direct child of Exception with no fields.
			BuiltinTypeDefinition typeError = new BuiltinTypeDefinition(PythonVersionRange.All, "TypeError", exception, "Raised when an operation or function is applied to an object of inappropriate type.");
			// ValueError is the base of UnicodeError and its three subclasses.
			BuiltinTypeDefinition valueError = new BuiltinTypeDefinition(PythonVersionRange.All, "ValueError", exception, "Raised when a built-in operation or function receives an argument that has the right type but an inappropriate value.");
			// UnicodeError derives from ValueError. Its three subclasses below share the fields
			// set on UnicodeError.
			BuiltinTypeDefinition unicodeError = new BuiltinTypeDefinition(PythonVersionRange.All, "UnicodeError", valueError, "Raised when a Unicode-related encoding or decoding error occurs.");
			// UnicodeDecodeError, like its two siblings, has range All and no SetFields call of
			// its own.
			BuiltinTypeDefinition unicodeDecodeError = new BuiltinTypeDefinition(PythonVersionRange.All, "UnicodeDecodeError", unicodeError, "Raised when a Unicode-related error occurs during decoding.");
			// UnicodeEncodeError derives from UnicodeError.
			BuiltinTypeDefinition unicodeEncodeError = new BuiltinTypeDefinition(PythonVersionRange.All, "UnicodeEncodeError", unicodeError, "Raised when a Unicode-related error occurs during encoding.");
			// UnicodeTranslateError is the last UnicodeError child.
			BuiltinTypeDefinition unicodeTranslateError = new BuiltinTypeDefinition(PythonVersionRange.All, "UnicodeTranslateError", unicodeError, "Raised when a Unicode-related error occurs during translating.");
			// > Warning
			BuiltinTypeDefinition warning = new BuiltinTypeDefinition(PythonVersionRange.All, "Warning", baseException, "Base class for warning categories.");
			// DeprecationWarning has range All and no fields.
			BuiltinTypeDefinition deprecationWarning = new BuiltinTypeDefinition(PythonVersionRange.All, "DeprecationWarning", warning, "Base class for warnings about deprecated features.");
			// PendingDeprecationWarning has range All and no fields.
			BuiltinTypeDefinition pendingDeprecationWarning = new BuiltinTypeDefinition(PythonVersionRange.All, "PendingDeprecationWarning", warning, "Base class for warnings about features which will be deprecated in the future.");
			// RuntimeWarning derives from Warning.
			BuiltinTypeDefinition runtimeWarning = new BuiltinTypeDefinition(PythonVersionRange.All, "RuntimeWarning", warning, "Base class for warnings about dubious runtime behavior.");
			// SyntaxWarning derives from Warning.
			BuiltinTypeDefinition syntaxWarning = new BuiltinTypeDefinition(PythonVersionRange.All, "SyntaxWarning", warning, "Base class for warnings about dubious syntax.");
			// UserWarning derives from Warning.
			BuiltinTypeDefinition userWarning = new BuiltinTypeDefinition(PythonVersionRange.All, "UserWarning", warning, "Base class for warnings generated by user code.");
			// FutureWarning derives from Warning.
			BuiltinTypeDefinition futureWarning = new BuiltinTypeDefinition(PythonVersionRange.All, "FutureWarning", warning, "Base class for warnings about constructs that will change semantically in the future.");
			// ImportWarning derives from Warning.
			BuiltinTypeDefinition importWarning = new BuiltinTypeDefinition(PythonVersionRange.All, "ImportWarning", warning, "Base class for warnings about probable mistakes in module imports.");
			// UnicodeWarning derives from Warning.
			BuiltinTypeDefinition unicodeWarning = new BuiltinTypeDefinition(PythonVersionRange.All, "UnicodeWarning", warning, "Base class for warnings related to Unicode.");
			// BytesWarning derives from Warning and has range All.
			BuiltinTypeDefinition bytesWarning = new BuiltinTypeDefinition(PythonVersionRange.All, "BytesWarning", warning, "Base class for warnings related to bytes and bytearray.");
			// ResourceWarning is the only Warning subclass limited to Version3OrLater.
			BuiltinTypeDefinition resourceWarning = new BuiltinTypeDefinition(PythonVersionRange.Version3OrLater, "ResourceWarning", warning, "Base class for warnings related to resource usage.");

			// Create a collection of exception type definitions
			this.Exceptions = TypeDefinitionCollection.Create(new ITypeDefinition[] {
				baseException, systemExit, keyboardInterrupt, generatorExit, exception, stopIteration, arithmeticError,
				floatingPointError, overflowError, zeroDivisionError, assertionError, attributeError, bufferError,
				eofError, importError, lookupError, indexError, keyError, memoryError, nameError, unboundLocalError,
				osError, blockingIOError, childProcessError, connectionError, brokenPipeError, connectionAbortedError,
				connectionRefusedError, connectionResetError, fileExistsError, fileNotFoundError, interruptedError,
				isADirectoryError, notADirectoryError, permissionError, processLookupError, timeoutError, vmsError,
				windowsError, referenceError, runtimeError, notImplementedError, standardError, environmentError,
				ioError, syntaxError, indentationError, tabError, systemError, typeError, valueError, unicodeError,
				unicodeDecodeError, unicodeEncodeError, unicodeTranslateError, warning, deprecationWarning,
				pendingDeprecationWarning, runtimeWarning, syntaxWarning, userWarning, futureWarning, importWarning,
				unicodeWarning, bytesWarning, resourceWarning
			});

			// BaseException
			baseException.SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {
					// with_traceback returns the baseException definition captured from the
					// enclosing method. Its return type is BaseException even when reached through
					// a subclass. Only BaseException gets a method list; no exception calls
					// GetPrivateBuiltInFunctions.
					return new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "with_traceback", "Sets 'tb' as the new traceback for the exception and returns the exception object.", baseException, ParameterDefinition.Self, new ParameterDefinition("value", ParameterDefinitionKind.Normal))
					};
				})
			);
			// args is typed as Tuple, which requires InitializePrimitives to have assigned Tuple
			// already.
			baseException.SetFields(
				new BuiltinFieldDefinition(PythonVersionRange.All, "args", "The tuple of arguments given to the exception constructor.", Tuple)
			);
			// > BlockingIOError
			blockingIOError.SetFields(
				new BuiltinFieldDefinition(PythonVersionRange.All, "characters_written", "An integer containing the number of characters written to the stream before it blocked.", Int)
			);
			// > ImportError
			importError.SetFields(
				new BuiltinFieldDefinition(PythonVersionRange.Version3OrLater, "name", "The name of the module that was attempted to be imported.", Str),
				new BuiltinFieldDefinition(PythonVersionRange.Version3OrLater, "path", "The path to any file which triggered the exception.", Str)
			);
			// > OSError
			osError.SetFields(
				new BuiltinFieldDefinition(PythonVersionRange.All, "errno", "The numeric error code.", Object),
				new BuiltinFieldDefinition(PythonVersionRange.All, "filename", "The file name passed to the function.", Str),
				new BuiltinFieldDefinition(PythonVersionRange.All, "filename2", "The second file name passed to the function.", Str),
				new BuiltinFieldDefinition(PythonVersionRange.All, "strerror", "The corresponding error message as provided by the operating system.", Str),
				new BuiltinFieldDefinition(PythonVersionRange.All, "winerror", "The native Windows error code.", Int)
			);
			// > StopIteration
			stopIteration.SetFields(
				new BuiltinFieldDefinition(PythonVersionRange.Version3OrLater, "value", "An argument used when constructing the exception.", Object)
			);
			// > SystemExit
			systemExit.SetFields(
				new BuiltinFieldDefinition(PythonVersionRange.All, "code", "The proposed exit status or error message.", Object)
			);
			// > UnicodeError
			unicodeError.SetFields(
				new BuiltinFieldDefinition(PythonVersionRange.All, "encoding", "The name of the encoding that raised the error.", Str),
				new BuiltinFieldDefinition(PythonVersionRange.All, "end", "The index after the last invalid data in object.", Int),
				new BuiltinFieldDefinition(PythonVersionRange.All, "object", "The object the codec was attempting to encode or decode.", Object),
				new BuiltinFieldDefinition(PythonVersionRange.All, "reason", "A string describing the specific codec error.", Str),
				new BuiltinFieldDefinition(PythonVersionRange.All, "start", "The first index of invalid data in object.", Int)
			);
		}

		/// <summary>
		/// Initializes the built-in primitive types after the language definition is creation.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")] // Disable CA1505, it's OK
		private void InitializePrimitives() {
			// Create primitives in the correct order
			this.Object = new BuiltinTypeDefinition(PythonVersionRange.All, "object", null, "The most basic object.");
			// Dynamic is given no base and is not added to Primitives. It therefore does not show
			// up in Primitives or All and acts only as a marker return type.
			this.Dynamic = new BuiltinTypeDefinition(PythonVersionRange.All, "___dynamic", null, "The return type must be evaluated at run-time.");
			// Int passes Object as its base, which is why Object is assigned first. With Object
			// still null, int would have no base, and its ancestor walk would find nothing to
			// suppress.
			this.Int = new BuiltinTypeDefinition(PythonVersionRange.All, "int", Object, "An integer number.");
			// float's methods and fields pass Float, so its arithmetic and its real and imag
			// fields report float.
			this.Float = new BuiltinTypeDefinition(PythonVersionRange.All, "float", Object, "A floating point number.");
			// long's explicit methods and fields all report Long, so bit_length and real on a long
			// report long rather than int.
			this.Long = new BuiltinTypeDefinition(PythonVersionRange.Version2Only, "long", Object, "A long integer number.");
			// complex reports Complex for its arithmetic entries and for its real and imag fields.
			this.Complex = new BuiltinTypeDefinition(PythonVersionRange.All, "complex", Object, "A complex number.");
			// List must exist before any lazy list runs, since split, dir, mro and tolist all
			// report it.
			this.List = new BuiltinTypeDefinition(PythonVersionRange.All, "list", Object, "A mutable sequence of objects.");
			// Tuple is read eagerly in InitializeExceptions for BaseException.args, so it must be
			// assigned before that method runs.
			this.Tuple = new BuiltinTypeDefinition(PythonVersionRange.All, "tuple", Object, "An immutable sequence of objects.");
			// buffer's explicit method array is empty, so its member list comes only from the
			// names it passes.
			this.Buffer = new BuiltinTypeDefinition(PythonVersionRange.Version2Only, "buffer", Object, "Provides access to an object that supports the buffer protocol.");
			// range derives from object only. Its __init__ overloads are created in its own lazy
			// list.
			this.Range = new BuiltinTypeDefinition(PythonVersionRange.All, "range", Object, "An immutable sequence of numbers.");
			// xrange is a separate definition from range, with its own base link to object.
			this.XRange = new BuiltinTypeDefinition(PythonVersionRange.Version2Only, "xrange", Object, "An immutable sequence of numbers.");
			// Str is read eagerly for several exception fields and type's __name__, so it is
			// assigned before InitializeExceptions runs.
			this.Str = new BuiltinTypeDefinition(PythonVersionRange.All, "str", Object, "A string.");
			// unicode derives from object, not from str, so str's members do not suppress
			// unicode's.
			this.Unicode = new BuiltinTypeDefinition(PythonVersionRange.Version2Only, "unicode", Object, "A Unicode string.");
			// bytes derives from object, not from str or bytearray.
			this.Bytes = new BuiltinTypeDefinition(PythonVersionRange.Version3OrLater, "bytes", Object, "An immutable sequence of single bytes.");
			// bytearray has range All, unlike bytes, although both hold byte sequences.
			this.ByteArray = new BuiltinTypeDefinition(PythonVersionRange.All, "bytearray", Object, "A mutable sequence of single bytes.");
			// memoryview's explicit entries are all range All, but the definition itself is
			// Version3OrLater.
			this.MemoryView = new BuiltinTypeDefinition(PythonVersionRange.Version3OrLater, "memoryview", Object, "Provides access to an object that supports the buffer protocol.");
			// set and frozenset are siblings under object, not base and derived. So set's entries
			// never block frozenset's.
			this.Set = new BuiltinTypeDefinition(PythonVersionRange.All, "set", Object, "A mutable unordered collection.");
			// frozenset derives directly from object, so its ancestor walk checks only object's
			// list.
			this.FrozenSet = new BuiltinTypeDefinition(PythonVersionRange.All, "frozenset", Object, "An immutable unordered collection.");
			// Dict is read eagerly by object's __dict__ field, which is set right after the
			// Primitives collection is built.
			this.Dict = new BuiltinTypeDefinition(PythonVersionRange.All, "dict", Object, "A dictionary of key/value pairs.");
			// Type is read eagerly by object's __class__ field and type's own __base__ field, so
			// it must be assigned before those SetFields calls.
			this.Type = new BuiltinTypeDefinition(PythonVersionRange.All, "type", Object, "An object type.");
			// bool must be created after int because int is passed as its base. A null Int at this
			// point would leave bool rooted nowhere instead of under int.
			this.Bool = new BuiltinTypeDefinition(PythonVersionRange.All, "bool", Int, "A boolean value.");

			// Create a collection of primitive type definitions
			this.Primitives = TypeDefinitionCollection.Create(new ITypeDefinition[] {
				this.Object,
				this.Int,
				this.Float,
				this.Long,
				this.Complex,
				this.List,
				this.Tuple,
				this.Buffer,
				this.Range,
				this.XRange,
				this.Str,
				this.Unicode,
				this.Bytes,
				this.ByteArray,
				this.MemoryView,
				this.Set,
				this.FrozenSet,
				this.Dict,
				this.Type,
				this.Bool
			});

			// Object
			((BuiltinTypeDefinition)Object).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// object's explicit __init__ returns Object. The switch also supplies an
					// __init__ returning null, because object has no ancestor to suppress it.
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Create a new featureless object.", Object, ParameterDefinition.Self),
					};

					// object has no built-in ancestor, so every name below that the switch
					// recognises becomes an entry. These entries are what suppress the same names
					// on all types derived from object. Removing a name here changes the member
					// lists of every primitive and exception. Union yields the explicit array
					// first, then the private entries. It drops only elements equal under the
					// default comparer of BuiltinFunctionDefinition.
					return methods.Union(this.GetPrivateBuiltInFunctions(Object,
						"__class__", "__delattr__", "__doc__", "__format__", "__getattribute__", "__hash__", "__init__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__setattr__", "__sizeof__", "__str__", "__subclasshook__",
						"__class__", "__delattr__", "__dir__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__gt__", "__hash__", "__init__", "__le__", "__lt__", "__ne__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__setattr__", "__sizeof__", "__str__", "__subclasshook__"
					));

				})
			);
			((BuiltinTypeDefinition)Object).SetFields(
				new BuiltinFieldDefinition(PythonVersionRange.All, "__class__", "The instance’s class", Type),
				new BuiltinFieldDefinition(PythonVersionRange.All, "__dict__", "The dictionary containing the class' namespace.", Dict),
				new BuiltinFieldDefinition(PythonVersionRange.All, "__doc__", "The class documentation string.", Str),
				new BuiltinFieldDefinition(PythonVersionRange.All, "__module__", "The module name in which the class was defined.", Str)
			);

			// int
			((BuiltinTypeDefinition)Int).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// int has two __init__ overloads, one with optional x and one with x and
					// optional base. They sit in the explicit array because object's __init__
					// blocks the generic one.
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Convert a number or string 'x' to an integer, or return 0 if no arguments are given.", Int, ParameterDefinition.Self, new ParameterDefinition("x", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Convert a number or string 'x' to an integer.", Int, ParameterDefinition.Self, new ParameterDefinition("x", ParameterDefinitionKind.Normal), new ParameterDefinition("base", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "bit_length", "Return the number of bits necessary to represent an integer in binary, excluding the sign and leading zeros.", Int, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "conjugate", "Return the conjugate of the complex number.", Int, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "from_bytes", "Return the integer represented by the given array of bytes.", true, false, Int, ParameterDefinition.Self, new ParameterDefinition("length", ParameterDefinitionKind.Normal), new ParameterDefinition("byteorder", ParameterDefinitionKind.Normal), new ParameterDefinition(null, ParameterDefinitionKind.Tuple), new ParameterDefinition("signed", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "to_bytes", "Return an array of bytes representing an integer.", Bytes, ParameterDefinition.Self, new ParameterDefinition("length", ParameterDefinitionKind.Normal), new ParameterDefinition("byteorder", ParameterDefinitionKind.Normal), new ParameterDefinition(null, ParameterDefinitionKind.Tuple), new ParameterDefinition("signed", ParameterDefinitionKind.Optional))
			        };

					// int keeps operators that object lacks. Comparison, hashing and repr names
					// resolve to object's entries instead.
					return methods.Union(this.GetPrivateBuiltInFunctions(Int,
						"__abs__", "__add__", "__and__", "__class__", "__cmp__", "__coerce__", "__delattr__", "__div__", "__divmod__", "__doc__", "__float__", "__floordiv__", "__format__", "__getattribute__", "__getnewargs__", "__hash__", "__hex__", "__index__", "__init__", "__int__", "__invert__", "__long__", "__lshift__", "__mod__", "__mul__", "__neg__", "__new__", "__nonzero__", "__oct__", "__or__", "__pos__", "__pow__", "__radd__", "__rand__", "__rdiv__", "__rdivmod__", "__reduce__", "__reduce_ex__", "__repr__", "__rfloordiv__", "__rlshift__", "__rmod__", "__rmul__", "__ror__", "__rpow__", "__rrshift__", "__rshift__", "__rsub__", "__rtruediv__", "__rxor__", "__setattr__", "__sizeof__", "__str__", "__sub__", "__subclasshook__", "__truediv__", "__trunc__", "__xor__",
						"__abs__", "__add__", "__and__", "__bool__", "__ceil__", "__class__", "__delattr__", "__dir__", "__divmod__", "__doc__", "__eq__", "__float__", "__floor__", "__floordiv__", "__format__", "__ge__", "__getattribute__", "__getnewargs__", "__gt__", "__hash__", "__index__", "__init__", "__int__", "__invert__", "__le__", "__lshift__", "__lt__", "__mod__", "__mul__", "__ne__", "__neg__", "__new__", "__or__", "__pos__", "__pow__", "__radd__", "__rand__", "__rdivmod__", "__reduce__", "__reduce_ex__", "__repr__", "__rfloordiv__", "__rlshift__", "__rmod__", "__rmul__", "__ror__", "__round__", "__rpow__", "__rrshift__", "__rshift__", "__rsub__", "__rtruediv__", "__rxor__", "__setattr__", "__sizeof__", "__str__", "__sub__", "__subclasshook__", "__truediv__", "__trunc__", "__xor__"
					));

				})
			);
			((BuiltinTypeDefinition)Int).SetFields(
				new BuiltinFieldDefinition(PythonVersionRange.All, "denominator", "The denominator of this number", Int),
				new BuiltinFieldDefinition(PythonVersionRange.All, "imag", "The imaginary component of this number.", Int),
				new BuiltinFieldDefinition(PythonVersionRange.All, "numerator", "The numerator of this number.", Int),
				new BuiltinFieldDefinition(PythonVersionRange.All, "real", "The real component of this number.", Int)
			);

			// float
			((BuiltinTypeDefinition)Float).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// fromhex uses the flagged overload, like from_bytes and fromkeys.
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Convert a string or a number to floating point.", Float, ParameterDefinition.Self, new ParameterDefinition("x", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "as_integer_ratio", "Return a pair of integers whose ratio is exactly equal to the original float and with a positive denominator.", Tuple, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "conjugate", "Return the conjugate of the complex number.", Float, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "fromhex", "Return the float represented by a hexadecimal string.", true, false, Float, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "hex", "Return a representation of a floating-point number as a hexadecimal string.", Str, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "is_integer", "Return True if the float instance is finite with integral value, and False otherwise.", Bool, ParameterDefinition.Self)
					};

					// __getformat__ and __setformat__ appear only in float's lists among the
					// primitives.
					return methods.Union(this.GetPrivateBuiltInFunctions(Float,
						"__abs__", "__add__", "__class__", "__coerce__", "__delattr__", "__div__", "__divmod__", "__doc__", "__eq__", "__float__", "__floordiv__", "__format__", "__ge__", "__getattribute__", "__getformat__", "__getnewargs__", "__gt__", "__hash__", "__init__", "__int__", "__le__", "__long__", "__lt__", "__mod__", "__mul__", "__ne__", "__neg__", "__new__", "__nonzero__", "__pos__", "__pow__", "__radd__", "__rdiv__", "__rdivmod__", "__reduce__", "__reduce_ex__", "__repr__", "__rfloordiv__", "__rmod__", "__rmul__", "__rpow__", "__rsub__", "__rtruediv__", "__setattr__", "__setformat__", "__sizeof__", "__str__", "__sub__", "__subclasshook__", "__truediv__", "__trunc__",
						"__abs__", "__add__", "__bool__", "__class__", "__delattr__", "__dir__", "__divmod__", "__doc__", "__eq__", "__float__", "__floordiv__", "__format__", "__ge__", "__getattribute__", "__getformat__", "__getnewargs__", "__gt__", "__hash__", "__init__", "__int__", "__le__", "__lt__", "__mod__", "__mul__", "__ne__", "__neg__", "__new__", "__pos__", "__pow__", "__radd__", "__rdivmod__", "__reduce__", "__reduce_ex__", "__repr__", "__rfloordiv__", "__rmod__", "__rmul__", "__round__", "__rpow__", "__rsub__", "__rtruediv__", "__setattr__", "__setformat__", "__sizeof__", "__str__", "__sub__", "__subclasshook__", "__truediv__", "__trunc__"
					));

				})
			);
			((BuiltinTypeDefinition)Float).SetFields(
				new BuiltinFieldDefinition(PythonVersionRange.All, "imag", "The imaginary component of this number.", Float),
				new BuiltinFieldDefinition(PythonVersionRange.All, "real", "The real component of this number.", Float)
			);

			// long
			((BuiltinTypeDefinition)Long).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// long's conjugate and bit_length return Long, mirroring int's entries, which
					// return Int.
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Convert a number or string 'x' to a long integer, or return 0 if no arguments are given.", Long, ParameterDefinition.Self, new ParameterDefinition("x", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Convert a number or string 'x' to a long integer.", Long, ParameterDefinition.Self, new ParameterDefinition("x", ParameterDefinitionKind.Normal), new ParameterDefinition("base", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "bit_length", "Return the number of bits necessary to represent an integer in binary, excluding the sign and leading zeros.", Long, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "conjugate", "Return the conjugate of the complex number.", Long, ParameterDefinition.Self)
					};

					// long passes only one name list because the type is Version2Only.
					return methods.Union(this.GetPrivateBuiltInFunctions(Long,
						"__abs__", "__add__", "__and__", "__class__", "__cmp__", "__coerce__", "__delattr__", "__div__", "__divmod__", "__doc__", "__float__", "__floordiv__", "__format__", "__getattribute__", "__getnewargs__", "__hash__", "__hex__", "__index__", "__init__", "__int__", "__invert__", "__long__", "__lshift__", "__mod__", "__mul__", "__neg__", "__new__", "__nonzero__", "__oct__", "__or__", "__pos__", "__pow__", "__radd__", "__rand__", "__rdiv__", "__rdivmod__", "__reduce__", "__reduce_ex__", "__repr__", "__rfloordiv__", "__rlshift__", "__rmod__", "__rmul__", "__ror__", "__rpow__", "__rrshift__", "__rshift__", "__rsub__", "__rtruediv__", "__rxor__", "__setattr__", "__sizeof__", "__str__", "__sub__", "__subclasshook__", "__truediv__", "__trunc__", "__xor__"
					));

				})
			);
			((BuiltinTypeDefinition)Long).SetFields(
				new BuiltinFieldDefinition(PythonVersionRange.All, "denominator", "The denominator of this number", Long),
				new BuiltinFieldDefinition(PythonVersionRange.All, "imag", "The imaginary component of this number.", Long),
				new BuiltinFieldDefinition(PythonVersionRange.All, "numerator", "The numerator of this number.", Long),
				new BuiltinFieldDefinition(PythonVersionRange.All, "real", "The real component of this number.", Long)
			);

			// complex
			((BuiltinTypeDefinition)Complex).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// complex's two optional parameters allow both complex() and complex(real,
					// imag).
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Create a complex number with the value real + imag*j or convert a string or number to a complex number.", Complex, ParameterDefinition.Self, new ParameterDefinition("real", ParameterDefinitionKind.Optional), new ParameterDefinition("imag", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "conjugate", "Return the conjugate of the complex number.", Complex, ParameterDefinition.Self)
					};

					// __index__ and __trunc__ are absent here, unlike int and float, so complex
					// gets no entry for them.
					return methods.Union(this.GetPrivateBuiltInFunctions(Complex,
						"__abs__", "__add__", "__class__", "__coerce__", "__delattr__", "__div__", "__divmod__", "__doc__", "__eq__", "__float__", "__floordiv__", "__format__", "__ge__", "__getattribute__", "__getnewargs__", "__gt__", "__hash__", "__init__", "__int__", "__le__", "__long__", "__lt__", "__mod__", "__mul__", "__ne__", "__neg__", "__new__", "__nonzero__", "__pos__", "__pow__", "__radd__", "__rdiv__", "__rdivmod__", "__reduce__", "__reduce_ex__", "__repr__", "__rfloordiv__", "__rmod__", "__rmul__", "__rpow__", "__rsub__", "__rtruediv__", "__setattr__", "__sizeof__", "__str__", "__sub__", "__subclasshook__", "__truediv__",
						"__abs__", "__add__", "__bool__", "__class__", "__delattr__", "__dir__", "__divmod__", "__doc__", "__eq__", "__float__", "__floordiv__", "__format__", "__ge__", "__getattribute__", "__getnewargs__", "__gt__", "__hash__", "__init__", "__int__", "__le__", "__lt__", "__mod__", "__mul__", "__ne__", "__neg__", "__new__", "__pos__", "__pow__", "__radd__", "__rdivmod__", "__reduce__", "__reduce_ex__", "__repr__", "__rfloordiv__", "__rmod__", "__rmul__", "__rpow__", "__rsub__", "__rtruediv__", "__setattr__", "__sizeof__", "__str__", "__sub__", "__subclasshook__", "__truediv__"
					));

				})
			);
			((BuiltinTypeDefinition)Complex).SetFields(
				new BuiltinFieldDefinition(PythonVersionRange.All, "imag", "The imaginary component of this number.", Complex),
				new BuiltinFieldDefinition(PythonVersionRange.All, "real", "The real component of this number.", Complex)
			);

			// list
			((BuiltinTypeDefinition)List).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// The two sort entries have disjoint version ranges, so exactly one applies
					// per language version. The version 3 one has an unnamed Tuple-kind parameter
					// before key and reverse.
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Return a new list object, optionally with elements taken from 'iterable'.", List, ParameterDefinition.Self, new ParameterDefinition("iterable", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "count", "Return the total number of occurrences of 'value'.", Int, ParameterDefinition.Self, new ParameterDefinition("value", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "index", "Return the index of the first occurrence of 'value' (at or after index 'start' and before index 'stop').", Int, ParameterDefinition.Self, new ParameterDefinition("value", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("stop", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "append", "Append 'value' to the end of the sequence.", null, ParameterDefinition.Self, new ParameterDefinition("value", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "clear", "Remove all items.", null, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "copy", "Create a shallow copy.", List, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "extend", "Append the contents of 'iterable' to the end of the sequence.", null, ParameterDefinition.Self, new ParameterDefinition("iterable", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "insert", "Insert 'value' at the index given by 'index'.", null, ParameterDefinition.Self, new ParameterDefinition("index", ParameterDefinitionKind.Normal), new ParameterDefinition("value", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "pop", "Retrieve the item at 'index' and also remove it.", Object, ParameterDefinition.Self, new ParameterDefinition("index", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "remove", "Remove the first item that equals the 'value'.", null, ParameterDefinition.Self, new ParameterDefinition("value", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "reverse", "Reverse the items.", null, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "sort", "Sort the list in place.", null, ParameterDefinition.Self, new ParameterDefinition("cmp", ParameterDefinitionKind.Optional), new ParameterDefinition("key", ParameterDefinitionKind.Optional), new ParameterDefinition("reverse", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "sort", "Sort the list in place, using only < comparisons between items.", null, ParameterDefinition.Self, new ParameterDefinition(null, ParameterDefinitionKind.Tuple), new ParameterDefinition("key", ParameterDefinitionKind.Optional), new ParameterDefinition("reverse", ParameterDefinitionKind.Optional))
					};

					// The first list adds the slice dunders __getslice__, __setslice__ and
					// __delslice__, which the second list omits.
					return methods.Union(this.GetPrivateBuiltInFunctions(List,
						"__add__", "__class__", "__contains__", "__delattr__", "__delitem__", "__delslice__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__getitem__", "__getslice__", "__gt__", "__hash__", "__iadd__", "__imul__", "__init__", "__iter__", "__le__", "__len__", "__lt__", "__mul__", "__ne__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__reversed__", "__rmul__", "__setattr__", "__setitem__", "__setslice__", "__sizeof__", "__str__", "__subclasshook__",
						"__add__", "__class__", "__contains__", "__delattr__", "__delitem__", "__dir__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__getitem__", "__gt__", "__hash__", "__iadd__", "__imul__", "__init__", "__iter__", "__le__", "__len__", "__lt__", "__mul__", "__ne__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__reversed__", "__rmul__", "__setattr__", "__setitem__", "__sizeof__", "__str__", "__subclasshook__"
					));

				})
			);

			// tuple
			((BuiltinTypeDefinition)Tuple).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// tuple exposes only count and index beyond __init__.
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Return a new tuple object, optionally with elements taken from 'iterable'.", Tuple, ParameterDefinition.Self, new ParameterDefinition("iterable", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "count", "Return the total number of occurrences of 'value'.", Int, ParameterDefinition.Self, new ParameterDefinition("value", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "index", "Return the index of the first occurrence of 'value' (at or after index 'start' and before index 'stop').", Int, ParameterDefinition.Self, new ParameterDefinition("value", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("stop", ParameterDefinitionKind.Optional))
					};

					// The first list includes __getslice__. Neither list has mutating item
					// methods.
					return methods.Union(this.GetPrivateBuiltInFunctions(Tuple,
						"__add__", "__class__", "__contains__", "__delattr__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__getitem__", "__getnewargs__", "__getslice__", "__gt__", "__hash__", "__init__", "__iter__", "__le__", "__len__", "__lt__", "__mul__", "__ne__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__rmul__", "__setattr__", "__sizeof__", "__str__", "__subclasshook__",
						"__add__", "__class__", "__contains__", "__delattr__", "__dir__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__getitem__", "__getnewargs__", "__gt__", "__hash__", "__init__", "__iter__", "__le__", "__len__", "__lt__", "__mul__", "__ne__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__rmul__", "__setattr__", "__sizeof__", "__str__", "__subclasshook__"
					));

				})
			);

			#region buffer

			((BuiltinTypeDefinition)Buffer).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// Empty, so buffer's member list consists only of private functions.
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
					};

					// Only one name list is given because buffer is Version2Only.
					return methods.Union(this.GetPrivateBuiltInFunctions(Buffer,
						"__add__", "__class__", "__cmp__", "__delattr__", "__delitem__", "__delslice__", "__doc__", "__format__", "__getattribute__", "__getitem__", "__getslice__", "__hash__", "__init__", "__len__", "__mul__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__rmul__", "__setattr__", "__setitem__", "__setslice__", "__sizeof__", "__str__", "__subclasshook__"
					));

				})
			);

			#endregion buffer

			// range
			((BuiltinTypeDefinition)Range).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// The two __init__ overloads mirror xrange's, so signature help offers both
					// call shapes.
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Return a new range object.", Range, ParameterDefinition.Self, new ParameterDefinition("stop", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Return a new range object.", Range, ParameterDefinition.Self, new ParameterDefinition("start", ParameterDefinitionKind.Normal), new ParameterDefinition("stop", ParameterDefinitionKind.Normal), new ParameterDefinition("step", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "count", "Return the total number of occurrences of 'value'.", Int, ParameterDefinition.Self, new ParameterDefinition("value", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "index", "Return the index of the first occurrence of 'value' (at or after index 'start' and before index 'stop').", Int, ParameterDefinition.Self, new ParameterDefinition("value", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("stop", ParameterDefinitionKind.Optional))
					};

					// The first list includes __call__, which produces a callable entry for range.
					// __module__, __name__ and __self__ have no switch case and are dropped.
					return methods.Union(this.GetPrivateBuiltInFunctions(Range,
						"__call__", "__class__", "__cmp__", "__delattr__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__gt__", "__hash__", "__init__", "__le__", "__lt__", "__module__", "__name__", "__ne__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__self__", "__setattr__", "__sizeof__", "__str__", "__subclasshook__",
						"__class__", "__contains__", "__delattr__", "__dir__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__getitem__", "__gt__", "__hash__", "__init__", "__iter__", "__le__", "__len__", "__lt__", "__ne__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__reversed__", "__setattr__", "__sizeof__", "__str__", "__subclasshook__"
					));

				})
			);

			// xrange range
			((BuiltinTypeDefinition)XRange).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// xrange's __init__ entries return XRange, not Range.
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Return a new xrange object.", XRange, ParameterDefinition.Self, new ParameterDefinition("stop", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Return a new xrange object.", XRange, ParameterDefinition.Self, new ParameterDefinition("start", ParameterDefinitionKind.Normal), new ParameterDefinition("stop", ParameterDefinitionKind.Normal), new ParameterDefinition("step", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "count", "Return the total number of occurrences of 'value'.", Int, ParameterDefinition.Self, new ParameterDefinition("value", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "index", "Return the index of the first occurrence of 'value' (at or after index 'start' and before index 'stop').", Int, ParameterDefinition.Self, new ParameterDefinition("value", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("stop", ParameterDefinitionKind.Optional))
					};

					// Single list, because xrange is Version2Only.
					return methods.Union(this.GetPrivateBuiltInFunctions(XRange,
						"__class__", "__delattr__", "__doc__", "__format__", "__getattribute__", "__getitem__", "__hash__", "__init__", "__iter__", "__len__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__reversed__", "__setattr__", "__sizeof__", "__str__", "__subclasshook__"
					));

				})
			);

			#region str

			// str string
			((BuiltinTypeDefinition)Str).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// encode appears twice, with return type Str for version 2 and Bytes for
					// version 3. The second __init__ overload, with encoding and errors, is
					// Version3OrLater only.
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Return a string containing a nicely printable representation of an object.", Str, ParameterDefinition.Self, new ParameterDefinition("object", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "__init__", "Return a string containing a nicely printable representation of an object.", Str, ParameterDefinition.Self, new ParameterDefinition("object", ParameterDefinitionKind.Normal), new ParameterDefinition("encoding", ParameterDefinitionKind.Optional), new ParameterDefinition("errors", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "capitalize", "Return a copy of the string with its first character capitalized and the rest lowercased.", Str, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "casefold", "Return a casefolded copy of the string. Casefolded strings may be used for caseless matching.", Str, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "center", "Return centered in a string of length 'width'. Padding is done using the specified 'fillchar' (default is a space).", Str, ParameterDefinition.Self, new ParameterDefinition("width", ParameterDefinitionKind.Normal), new ParameterDefinition("fillchar", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "count", "Return the number of non-overlapping occurrences of substring 'sub' in the range ['start', 'end'].", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "decode", "Decode the string using the codec registered for 'encoding'.", Str, ParameterDefinition.Self, new ParameterDefinition("encoding", ParameterDefinitionKind.Optional), new ParameterDefinition("errors", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "encode", "Return an encoded version of the string.", Str, ParameterDefinition.Self, new ParameterDefinition("encoding", ParameterDefinitionKind.Optional), new ParameterDefinition("errors", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "encode", "Return an encoded version of the string as a bytes object.", Bytes, ParameterDefinition.Self, new ParameterDefinition("encoding", ParameterDefinitionKind.Optional), new ParameterDefinition("errors", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "endswith", "Return True if the string ends with the specified suffix, otherwise return False.", Bool, ParameterDefinition.Self, new ParameterDefinition("suffix", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "expandtabs", "Return a copy of the string where all tab characters are replaced by one or more spaces, depending on the current column and the given tab size.", Str, ParameterDefinition.Self, new ParameterDefinition("tabsize", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "find", "Return the lowest index in the string where substring sub is found.", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "format", "Perform a string formatting operation.", Str, ParameterDefinition.Self, ParameterDefinition.Args, ParameterDefinition.KWArgs),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "format_map", "Perform a string formatting operation.", Str, ParameterDefinition.Self, new ParameterDefinition("mapping", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "index", "Return the lowest index in the string where substring sub is found.", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isalnum", "Return True if all characters in the string are alphanumeric and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isalpha", "Return True if all characters in the string are alphabetic and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "isdecimal", "Return True if all characters in the string are decimal characters and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isdigit", "Return True if all characters in the string are digits and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "isidentifier", "Return True if the string is a valid identifier according to the language definition, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "islower", "Return True if all cased characters in the string are lowercase and there is at least one cased character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "isnumeric", "Return True if all characters in the string are numeric characters, and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "isprintable", "Return True if all characters in the string are printable or the string is empty, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isspace", "Return True if there are only whitespace characters in the string and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "istitle", "Return True if the string is a titlecased string and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isupper", "Return True if all cased characters in the string are uppercase and there is at least one cased character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "join", "Return a string which is the concatenation of the strings in 'iterable'. The separator between elements is the string providing this method.", Str, ParameterDefinition.Self, new ParameterDefinition("iterable", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "ljust", "Return the string left justified in a string of length 'width'. Padding is done using the specified 'fillchar' (default is a space).", Str, ParameterDefinition.Self, new ParameterDefinition("width", ParameterDefinitionKind.Normal), new ParameterDefinition("fillchar", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "lower", "Return a copy of the string with all the cased characters converted to lowercase.", Str, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "lstrip", "Return a copy of the string with leading characters removed.", Str, ParameterDefinition.Self, new ParameterDefinition("chars", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "maketrans", "Return a translation table.", false, true, Object, ParameterDefinition.Self, new ParameterDefinition("x", ParameterDefinitionKind.Normal), new ParameterDefinition("y", ParameterDefinitionKind.Optional), new ParameterDefinition("z", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "partition", "Split the string at the first occurrence of 'sep', and return a 3-tuple containing the part before the separator, the separator itself, and the part after the separator.", Tuple, ParameterDefinition.Self, new ParameterDefinition("sep", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "replace", "Return a copy of the string with all occurrences of substring 'old' replaced by 'new'.", Str, ParameterDefinition.Self, new ParameterDefinition("old", ParameterDefinitionKind.Normal), new ParameterDefinition("new", ParameterDefinitionKind.Normal), new ParameterDefinition("count", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rfind", "Return the highest index in the string where substring sub is found.", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rindex", "Return the highest index in the string where substring sub is found.", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rjust", "Return the string right justified in a string of length 'width'. Padding is done using the specified 'fillchar' (default is a space).", Str, ParameterDefinition.Self, new ParameterDefinition("width", ParameterDefinitionKind.Normal), new ParameterDefinition("fillchar", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rpartition", "Split the string at the last occurrence of 'sep', and return a 3-tuple containing the part before the separator, the separator itself, and the part after the separator.", Tuple, ParameterDefinition.Self, new ParameterDefinition("sep", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rsplit", "Return a list of the words in the string, using 'sep' as the delimiter string.", List, ParameterDefinition.Self, new ParameterDefinition("sep", ParameterDefinitionKind.Optional), new ParameterDefinition("maxsplit", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rstrip", "Return a copy of the string with trailing characters removed.", Str, ParameterDefinition.Self, new ParameterDefinition("chars", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "split", "Return a list of the words in the string, using 'sep' as the delimiter string.", List, ParameterDefinition.Self, new ParameterDefinition("sep", ParameterDefinitionKind.Optional), new ParameterDefinition("maxsplit", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "splitlines", "Return a list of the lines in the string, breaking at line boundaries.", List, ParameterDefinition.Self, new ParameterDefinition("keepends", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "startswith", "Return True if the string starts with the specified prefix, otherwise return False.", Bool, ParameterDefinition.Self, new ParameterDefinition("prefix", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "strip", "Return a copy of the string with leading and trailing characters removed.", Str, ParameterDefinition.Self, new ParameterDefinition("chars", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "swapcase", "Return a copy of the string with uppercase characters converted to lowercase and vice versa.", Str, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "title", "Return a titlecased version of the string where words start with an uppercase character and the remaining characters are lowercase.", Str, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "translate", "Return a copy of the string where all characters have been mapped through the 'map'.", Str, ParameterDefinition.Self, new ParameterDefinition("map", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "upper", "Return a copy of the string with all the cased characters converted to uppercase.", Str, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "zfill", "Return the numeric string left filled with zeros in a string of length 'width'.", Str, ParameterDefinition.Self, new ParameterDefinition("width", ParameterDefinitionKind.Normal))
					};

					// __iter__ is passed only in the second list, so str shows __iter__ from the
					// version 3 list's range.
					return methods.Union(this.GetPrivateBuiltInFunctions(Str,
						"__add__", "__class__", "__contains__", "__delattr__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__getitem__", "__getnewargs__", "__getslice__", "__gt__", "__hash__", "__init__", "__le__", "__len__", "__lt__", "__mod__", "__mul__", "__ne__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__rmod__", "__rmul__", "__setattr__", "__sizeof__", "__str__", "__subclasshook__",
						"__add__", "__class__", "__contains__", "__delattr__", "__dir__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__getitem__", "__getnewargs__", "__gt__", "__hash__", "__init__", "__iter__", "__le__", "__len__", "__lt__", "__mod__", "__mul__", "__ne__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__rmod__", "__rmul__", "__setattr__", "__sizeof__", "__str__", "__subclasshook__"
					));

				})
			);

			#endregion str

			#region unicode

			// unicode string
			((BuiltinTypeDefinition)Unicode).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// unicode's text methods return Unicode. Searching and testing methods return
					// Int or Bool as for str.
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Return a Unicode string containing a nicely printable representation of an object.", Unicode, ParameterDefinition.Self, new ParameterDefinition("object", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Return a Unicode string containing a nicely printable representation of an object.", Unicode, ParameterDefinition.Self, new ParameterDefinition("object", ParameterDefinitionKind.Normal), new ParameterDefinition("encoding", ParameterDefinitionKind.Optional), new ParameterDefinition("errors", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "capitalize", "Return a copy of the string with its first character capitalized and the rest lowercased.", Unicode, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "center", "Return centered in a string of length 'width'. Padding is done using the specified 'fillchar' (default is a space).", Unicode, ParameterDefinition.Self, new ParameterDefinition("width", ParameterDefinitionKind.Normal), new ParameterDefinition("fillchar", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "count", "Return the number of non-overlapping occurrences of substring 'sub' in the range ['start', 'end'].", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "decode", "Decode the string using the codec registered for 'encoding'.", Unicode, ParameterDefinition.Self, new ParameterDefinition("encoding", ParameterDefinitionKind.Optional), new ParameterDefinition("errors", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "encode", "Return an encoded version of the string.", Unicode, ParameterDefinition.Self, new ParameterDefinition("encoding", ParameterDefinitionKind.Optional), new ParameterDefinition("errors", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "encode", "Return an encoded version of the string as a bytes object.", Bytes, ParameterDefinition.Self, new ParameterDefinition("encoding", ParameterDefinitionKind.Optional), new ParameterDefinition("errors", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "endswith", "Return True if the string ends with the specified suffix, otherwise return False.", Bool, ParameterDefinition.Self, new ParameterDefinition("suffix", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "expandtabs", "Return a copy of the string where all tab characters are replaced by one or more spaces, depending on the current column and the given tab size.", Unicode, ParameterDefinition.Self, new ParameterDefinition("tabsize", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "find", "Return the lowest index in the string where substring sub is found.", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "format", "Perform a string formatting operation.", Unicode, ParameterDefinition.Self, ParameterDefinition.Args, ParameterDefinition.KWArgs),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "index", "Return the lowest index in the string where substring sub is found.", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isalnum", "Return True if all characters in the string are alphanumeric and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isalpha", "Return True if all characters in the string are alphabetic and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isdecimal", "Return True if all characters in the string are decimal characters and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isdigit", "Return True if all characters in the string are digits and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "islower", "Return True if all cased characters in the string are lowercase and there is at least one cased character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isnumeric", "Return True if all characters in the string are numeric characters, and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isspace", "Return True if there are only whitespace characters in the string and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "istitle", "Return True if the string is a titlecased string and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isupper", "Return True if all cased characters in the string are uppercase and there is at least one cased character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "join", "Return a string which is the concatenation of the strings in 'iterable'. The separator between elements is the string providing this method.", Unicode, ParameterDefinition.Self, new ParameterDefinition("iterable", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "ljust", "Return the string left justified in a string of length 'width'. Padding is done using the specified 'fillchar' (default is a space).", Unicode, ParameterDefinition.Self, new ParameterDefinition("width", ParameterDefinitionKind.Normal), new ParameterDefinition("fillchar", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "lower", "Return a copy of the string with all the cased characters converted to lowercase.", Unicode, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "lstrip", "Return a copy of the string with leading characters removed.", Unicode, ParameterDefinition.Self, new ParameterDefinition("chars", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "partition", "Split the string at the first occurrence of 'sep', and return a 3-tuple containing the part before the separator, the separator itself, and the part after the separator.", Tuple, ParameterDefinition.Self, new ParameterDefinition("sep", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "replace", "Return a copy of the string with all occurrences of substring 'old' replaced by 'new'.", Unicode, ParameterDefinition.Self, new ParameterDefinition("old", ParameterDefinitionKind.Normal), new ParameterDefinition("new", ParameterDefinitionKind.Normal), new ParameterDefinition("count", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rfind", "Return the highest index in the string where substring sub is found.", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rindex", "Return the highest index in the string where substring sub is found.", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rjust", "Return the string right justified in a string of length 'width'. Padding is done using the specified 'fillchar' (default is a space).", Unicode, ParameterDefinition.Self, new ParameterDefinition("width", ParameterDefinitionKind.Normal), new ParameterDefinition("fillchar", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rpartition", "Split the string at the last occurrence of 'sep', and return a 3-tuple containing the part before the separator, the separator itself, and the part after the separator.", Tuple, ParameterDefinition.Self, new ParameterDefinition("sep", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rsplit", "Return a list of the words in the string, using 'sep' as the delimiter string.", List, ParameterDefinition.Self, new ParameterDefinition("sep", ParameterDefinitionKind.Optional), new ParameterDefinition("maxsplit", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rstrip", "Return a copy of the string with trailing characters removed.", Unicode, ParameterDefinition.Self, new ParameterDefinition("chars", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "split", "Return a list of the words in the string, using 'sep' as the delimiter string.", List, ParameterDefinition.Self, new ParameterDefinition("sep", ParameterDefinitionKind.Optional), new ParameterDefinition("maxsplit", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "splitlines", "Return a list of the lines in the string, breaking at line boundaries.", List, ParameterDefinition.Self, new ParameterDefinition("keepends", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "startswith", "Return True if the string starts with the specified prefix, otherwise return False.", Bool, ParameterDefinition.Self, new ParameterDefinition("prefix", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "strip", "Return a copy of the string with leading and trailing characters removed.", Unicode, ParameterDefinition.Self, new ParameterDefinition("chars", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "swapcase", "Return a copy of the string with uppercase characters converted to lowercase and vice versa.", Unicode, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "title", "Return a titlecased version of the string where words start with an uppercase character and the remaining characters are lowercase.", Unicode, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "translate", "Return a copy of the string where all characters have been mapped through the 'map'.", Unicode, ParameterDefinition.Self, new ParameterDefinition("map", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "upper", "Return a copy of the string with all the cased characters converted to uppercase.", Unicode, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "zfill", "Return the numeric string left filled with zeros in a string of length 'width'.", Unicode, ParameterDefinition.Self, new ParameterDefinition("width", ParameterDefinitionKind.Normal))
					};

					// Single list, because unicode is Version2Only.
					return methods.Union(this.GetPrivateBuiltInFunctions(Unicode,
						"__add__", "__class__", "__contains__", "__delattr__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__getitem__", "__getnewargs__", "__getslice__", "__gt__", "__hash__", "__init__", "__le__", "__len__", "__lt__", "__mod__", "__mul__", "__ne__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__rmod__", "__rmul__", "__setattr__", "__sizeof__", "__str__", "__subclasshook__"
					));

				})
			);

			#endregion unicode

			#region bytes

			// bytes string
			((BuiltinTypeDefinition)Bytes).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// bytes methods mostly return Bytes. fromhex uses the flagged overload.
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Return a new bytes object, which is an immutable sequence of integers in the range 0 <= x < 256.", Bytes, ParameterDefinition.Self, new ParameterDefinition("source", ParameterDefinitionKind.Optional), new ParameterDefinition("encoding", ParameterDefinitionKind.Optional), new ParameterDefinition("errors", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "capitalize", "Return a copy of the string with its first character capitalized and the rest lowercased.", Bytes, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "center", "Return centered in a string of length 'width'. Padding is done using the specified 'fillchar' (default is a space).", Bytes, ParameterDefinition.Self, new ParameterDefinition("width", ParameterDefinitionKind.Normal), new ParameterDefinition("fillchar", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "count", "Return the number of non-overlapping occurrences of substring 'sub' in the range ['start', 'end'].", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "decode", "Decode the string using the codec registered for 'encoding'.", Bytes, ParameterDefinition.Self, new ParameterDefinition("encoding", ParameterDefinitionKind.Optional), new ParameterDefinition("errors", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "endswith", "Return True if the string ends with the specified suffix, otherwise return False.", Bool, ParameterDefinition.Self, new ParameterDefinition("suffix", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "expandtabs", "Return a copy of the string where all tab characters are replaced by one or more spaces, depending on the current column and the given tab size.", Bytes, ParameterDefinition.Self, new ParameterDefinition("tabsize", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "find", "Return the lowest index in the string where substring sub is found.", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "fromhex", "Create a bytes object from a string of hexadecimal numbers.", true, false, Bytes, ParameterDefinition.Self, new ParameterDefinition("string", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "index", "Return the lowest index in the string where substring sub is found.", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isalnum", "Return True if all characters in the string are alphanumeric and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isalpha", "Return True if all characters in the string are alphabetic and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isdigit", "Return True if all characters in the string are digits and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "islower", "Return True if all cased characters in the string are lowercase and there is at least one cased character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isspace", "Return True if there are only whitespace characters in the string and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "istitle", "Return True if the string is a titlecased string and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isupper", "Return True if all cased characters in the string are uppercase and there is at least one cased character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "join", "Return a string which is the concatenation of the strings in 'iterable'. The separator between elements is the string providing this method.", Bytes, ParameterDefinition.Self, new ParameterDefinition("iterable", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "ljust", "Return the string left justified in a string of length 'width'. Padding is done using the specified 'fillchar' (default is a space).", Bytes, ParameterDefinition.Self, new ParameterDefinition("width", ParameterDefinitionKind.Normal), new ParameterDefinition("fillchar", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "lower", "Return a copy of the string with all the cased characters converted to lowercase.", Bytes, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "lstrip", "Return a copy of the string with leading characters removed.", Bytes, ParameterDefinition.Self, new ParameterDefinition("chars", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "maketrans", "Return a translation table.", false, true, Object, ParameterDefinition.Self, new ParameterDefinition("x", ParameterDefinitionKind.Normal), new ParameterDefinition("y", ParameterDefinitionKind.Optional), new ParameterDefinition("z", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "partition", "Split the string at the first occurrence of 'sep', and return a 3-tuple containing the part before the separator, the separator itself, and the part after the separator.", Tuple, ParameterDefinition.Self, new ParameterDefinition("sep", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "replace", "Return a copy of the string with all occurrences of substring 'old' replaced by 'new'.", Bytes, ParameterDefinition.Self, new ParameterDefinition("old", ParameterDefinitionKind.Normal), new ParameterDefinition("new", ParameterDefinitionKind.Normal), new ParameterDefinition("count", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rfind", "Return the highest index in the string where substring sub is found.", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rindex", "Return the highest index in the string where substring sub is found.", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rjust", "Return the string right justified in a string of length 'width'. Padding is done using the specified 'fillchar' (default is a space).", Bytes, ParameterDefinition.Self, new ParameterDefinition("width", ParameterDefinitionKind.Normal), new ParameterDefinition("fillchar", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rpartition", "Split the string at the last occurrence of 'sep', and return a 3-tuple containing the part before the separator, the separator itself, and the part after the separator.", Tuple, ParameterDefinition.Self, new ParameterDefinition("sep", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rsplit", "Return a list of the words in the string, using 'sep' as the delimiter string.", List, ParameterDefinition.Self, new ParameterDefinition("sep", ParameterDefinitionKind.Optional), new ParameterDefinition("maxsplit", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rstrip", "Return a copy of the string with trailing characters removed.", Bytes, ParameterDefinition.Self, new ParameterDefinition("chars", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "split", "Return a list of the words in the string, using 'sep' as the delimiter string.", List, ParameterDefinition.Self, new ParameterDefinition("sep", ParameterDefinitionKind.Optional), new ParameterDefinition("maxsplit", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "splitlines", "Return a list of the lines in the string, breaking at line boundaries.", List, ParameterDefinition.Self, new ParameterDefinition("keepends", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "startswith", "Return True if the string starts with the specified prefix, otherwise return False.", Bool, ParameterDefinition.Self, new ParameterDefinition("prefix", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "strip", "Return a copy of the string with leading and trailing characters removed.", Bytes, ParameterDefinition.Self, new ParameterDefinition("chars", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "swapcase", "Return a copy of the string with uppercase characters converted to lowercase and vice versa.", Bytes, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "title", "Return a titlecased version of the string where words start with an uppercase character and the remaining characters are lowercase.", Bytes, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "translate", "Return a copy of the string where all characters have been mapped through the 'map'.", Bytes, ParameterDefinition.Self, new ParameterDefinition("map", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "upper", "Return a copy of the string with all the cased characters converted to uppercase.", Bytes, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "zfill", "Return the numeric string left filled with zeros in a string of length 'width'.", Bytes, ParameterDefinition.Self, new ParameterDefinition("width", ParameterDefinitionKind.Normal))
					};

					// The second list drops __mod__ and __rmod__, which the first list includes.
					return methods.Union(this.GetPrivateBuiltInFunctions(Bytes,
						"__add__", "__class__", "__contains__", "__delattr__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__getitem__", "__getnewargs__", "__getslice__", "__gt__", "__hash__", "__init__", "__le__", "__len__", "__lt__", "__mod__", "__mul__", "__ne__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__rmod__", "__rmul__", "__setattr__", "__sizeof__", "__str__", "__subclasshook__",
						"__add__", "__class__", "__contains__", "__delattr__", "__dir__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__getitem__", "__getnewargs__", "__gt__", "__hash__", "__init__", "__iter__", "__le__", "__len__", "__lt__", "__mul__", "__ne__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__rmul__", "__setattr__", "__sizeof__", "__str__", "__subclasshook__"
					));

				})
			);

			#endregion bytes

			#region bytearray

			// bytearray string
			((BuiltinTypeDefinition)ByteArray).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// bytearray combines list-style mutators with bytes-style text methods. Its
					// sort entry is Version2Only.
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Return a new bytearray object, which is a mutable sequence of integers in the range 0 <= x < 256.", ByteArray, ParameterDefinition.Self, new ParameterDefinition("source", ParameterDefinitionKind.Optional), new ParameterDefinition("encoding", ParameterDefinitionKind.Optional), new ParameterDefinition("errors", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "append", "Append 'value' to the end of the sequence.", null, ParameterDefinition.Self, new ParameterDefinition("value", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "clear", "Remove all items.", null, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "copy", "Create a shallow copy.", ByteArray, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "extend", "Append the contents of 'iterable' to the end of the sequence.", null, ParameterDefinition.Self, new ParameterDefinition("iterable", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "insert", "Insert 'value' at the index given by 'index'.", null, ParameterDefinition.Self, new ParameterDefinition("index", ParameterDefinitionKind.Normal), new ParameterDefinition("value", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "pop", "Retrieve the item at 'index' and also remove it.", Object, ParameterDefinition.Self, new ParameterDefinition("index", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "remove", "Remove the first item that equals the 'value'.", null, ParameterDefinition.Self, new ParameterDefinition("value", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "reverse", "Reverse the items.", null, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "sort", "Sort the list in place.", null, ParameterDefinition.Self, new ParameterDefinition("cmp", ParameterDefinitionKind.Optional), new ParameterDefinition("key", ParameterDefinitionKind.Optional), new ParameterDefinition("reverse", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "capitalize", "Return a copy of the string with its first character capitalized and the rest lowercased.", ByteArray, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "center", "Return centered in a string of length 'width'. Padding is done using the specified 'fillchar' (default is a space).", ByteArray, ParameterDefinition.Self, new ParameterDefinition("width", ParameterDefinitionKind.Normal), new ParameterDefinition("fillchar", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "count", "Return the number of non-overlapping occurrences of substring 'sub' in the range ['start', 'end'].", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "decode", "Decode the string using the codec registered for 'encoding'.", ByteArray, ParameterDefinition.Self, new ParameterDefinition("encoding", ParameterDefinitionKind.Optional), new ParameterDefinition("errors", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "endswith", "Return True if the string ends with the specified suffix, otherwise return False.", Bool, ParameterDefinition.Self, new ParameterDefinition("suffix", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "expandtabs", "Return a copy of the string where all tab characters are replaced by one or more spaces, depending on the current column and the given tab size.", ByteArray, ParameterDefinition.Self, new ParameterDefinition("tabsize", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "find", "Return the lowest index in the string where substring sub is found.", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "fromhex", "Create a bytes object from a string of hexadecimal numbers.", true, false, ByteArray, ParameterDefinition.Self, new ParameterDefinition("string", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "index", "Return the lowest index in the string where substring sub is found.", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isalnum", "Return True if all characters in the string are alphanumeric and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isalpha", "Return True if all characters in the string are alphabetic and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isdigit", "Return True if all characters in the string are digits and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "islower", "Return True if all cased characters in the string are lowercase and there is at least one cased character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isspace", "Return True if there are only whitespace characters in the string and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "istitle", "Return True if the string is a titlecased string and there is at least one character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isupper", "Return True if all cased characters in the string are uppercase and there is at least one cased character, False otherwise.", Bool, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "join", "Return a string which is the concatenation of the strings in 'iterable'. The separator between elements is the string providing this method.", ByteArray, ParameterDefinition.Self, new ParameterDefinition("iterable", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "ljust", "Return the string left justified in a string of length 'width'. Padding is done using the specified 'fillchar' (default is a space).", ByteArray, ParameterDefinition.Self, new ParameterDefinition("width", ParameterDefinitionKind.Normal), new ParameterDefinition("fillchar", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "lower", "Return a copy of the string with all the cased characters converted to lowercase.", ByteArray, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "lstrip", "Return a copy of the string with leading characters removed.", ByteArray, ParameterDefinition.Self, new ParameterDefinition("chars", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "maketrans", "Return a translation table.", false, true, Object, ParameterDefinition.Self, new ParameterDefinition("x", ParameterDefinitionKind.Normal), new ParameterDefinition("y", ParameterDefinitionKind.Optional), new ParameterDefinition("z", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "partition", "Split the string at the first occurrence of 'sep', and return a 3-tuple containing the part before the separator, the separator itself, and the part after the separator.", Tuple, ParameterDefinition.Self, new ParameterDefinition("sep", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "replace", "Return a copy of the string with all occurrences of substring 'old' replaced by 'new'.", ByteArray, ParameterDefinition.Self, new ParameterDefinition("old", ParameterDefinitionKind.Normal), new ParameterDefinition("new", ParameterDefinitionKind.Normal), new ParameterDefinition("count", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rfind", "Return the highest index in the string where substring sub is found.", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rindex", "Return the highest index in the string where substring sub is found.", Int, ParameterDefinition.Self, new ParameterDefinition("sub", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rjust", "Return the string right justified in a string of length 'width'. Padding is done using the specified 'fillchar' (default is a space).", ByteArray, ParameterDefinition.Self, new ParameterDefinition("width", ParameterDefinitionKind.Normal), new ParameterDefinition("fillchar", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rpartition", "Split the string at the last occurrence of 'sep', and return a 3-tuple containing the part before the separator, the separator itself, and the part after the separator.", Tuple, ParameterDefinition.Self, new ParameterDefinition("sep", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rsplit", "Return a list of the words in the string, using 'sep' as the delimiter string.", List, ParameterDefinition.Self, new ParameterDefinition("sep", ParameterDefinitionKind.Optional), new ParameterDefinition("maxsplit", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "rstrip", "Return a copy of the string with trailing characters removed.", ByteArray, ParameterDefinition.Self, new ParameterDefinition("chars", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "split", "Return a list of the words in the string, using 'sep' as the delimiter string.", List, ParameterDefinition.Self, new ParameterDefinition("sep", ParameterDefinitionKind.Optional), new ParameterDefinition("maxsplit", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "splitlines", "Return a list of the lines in the string, breaking at line boundaries.", List, ParameterDefinition.Self, new ParameterDefinition("keepends", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "startswith", "Return True if the string starts with the specified prefix, otherwise return False.", Bool, ParameterDefinition.Self, new ParameterDefinition("prefix", ParameterDefinitionKind.Normal), new ParameterDefinition("start", ParameterDefinitionKind.Optional), new ParameterDefinition("end", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "strip", "Return a copy of the string with leading and trailing characters removed.", ByteArray, ParameterDefinition.Self, new ParameterDefinition("chars", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "swapcase", "Return a copy of the string with uppercase characters converted to lowercase and vice versa.", ByteArray, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "title", "Return a titlecased version of the string where words start with an uppercase character and the remaining characters are lowercase.", ByteArray, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "translate", "Return a copy of the string where all characters have been mapped through the 'map'.", ByteArray, ParameterDefinition.Self, new ParameterDefinition("map", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "upper", "Return a copy of the string with all the cased characters converted to uppercase.", ByteArray, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "zfill", "Return the numeric string left filled with zeros in a string of length 'width'.", ByteArray, ParameterDefinition.Self, new ParameterDefinition("width", ParameterDefinitionKind.Normal))
					};

					// __alloc__ has no switch case and is dropped from both lists.
					return methods.Union(this.GetPrivateBuiltInFunctions(ByteArray,
						"__add__", "__alloc__", "__class__", "__contains__", "__delattr__", "__delitem__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__getitem__", "__gt__", "__hash__", "__iadd__", "__imul__", "__init__", "__iter__", "__le__", "__len__", "__lt__", "__mul__", "__ne__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__rmul__", "__setattr__", "__setitem__", "__sizeof__", "__str__", "__subclasshook__",
						"__add__", "__alloc__", "__class__", "__contains__", "__delattr__", "__delitem__", "__dir__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__getitem__", "__gt__", "__hash__", "__iadd__", "__imul__", "__init__", "__iter__", "__le__", "__len__", "__lt__", "__mul__", "__ne__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__rmul__", "__setattr__", "__setitem__", "__sizeof__", "__str__", "__subclasshook__"
					));

				})
			);

			#endregion bytearray

			#region memoryview

			// memoryview buffer
			((BuiltinTypeDefinition)MemoryView).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// memoryview's own methods are all marked for every version although the type
					// itself is Version3OrLater.
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Return a memory view object created from the given argument.", MemoryView, ParameterDefinition.Self, new ParameterDefinition("object", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "cast", "Cast a memoryview to a new format or shape.", MemoryView, ParameterDefinition.Self, new ParameterDefinition("format", ParameterDefinitionKind.Normal), new ParameterDefinition("shape", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "release", "Release the underlying buffer exposed by the memoryview object.", null, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "tobytes", "Return the data in the buffer as a bytestring.", Bytes, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "tolist", "Return the data in the buffer as a list of elements.", List, ParameterDefinition.Self)
					};

					// The second list adds __enter__ and __exit__, so memoryview appears as a
					// context manager.
					return methods.Union(this.GetPrivateBuiltInFunctions(MemoryView,
						"__class__", "__delattr__", "__delitem__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__getitem__", "__gt__", "__hash__", "__init__", "__le__", "__len__", "__lt__", "__ne__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__setattr__", "__setitem__", "__sizeof__", "__str__", "__subclasshook__",
						"__class__", "__delattr__", "__delitem__", "__dir__", "__doc__", "__enter__", "__eq__", "__exit__", "__format__", "__ge__", "__getattribute__", "__getitem__", "__gt__", "__hash__", "__init__", "__le__", "__len__", "__lt__", "__ne__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__setattr__", "__setitem__", "__sizeof__", "__str__", "__subclasshook__"
					));

				})
			);

			#endregion memoryview

			// set frozenset
			((BuiltinTypeDefinition)Set).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// set has both the non-mutating set algebra and the in-place update methods.
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Return a new set object, optionally with elements taken from 'iterable'.", Set, ParameterDefinition.Self, new ParameterDefinition("iterable", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "copy", "Create a shallow copy.", Set, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "difference", "Return a new set with elements in the set that are not in the others.", Set, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "intersection", "Return a new set with elements common to the set and all others.", Set, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isdisjoint", "Return True if the set has no elements in common with 'other'.", Bool, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "issubset", "Test whether every element in the set is in 'other'.", Bool, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "issuperset", "Test whether every element in 'other' is in the set.", Bool, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "symmetric_difference", "Return a new set with elements in either the set or other but not both.", Set, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "union", "Return a new set with elements from the set and all others.", Set, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "add", "Add element 'elem' to the set.", null, ParameterDefinition.Self, new ParameterDefinition("elem", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "clear", "Remove all elements from the set.", null, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "difference_update", "Update the set, removing elements found in others.", null, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "discard", "Remove element 'elem' from the set if it is present.", null, ParameterDefinition.Self, new ParameterDefinition("elem", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "intersection_update", "Update the set, keeping only elements found in it and all others.", null, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "pop", "Remove and return an arbitrary element from the set.", Object, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "remove", "Remove element 'elem' from the set.", null, ParameterDefinition.Self, new ParameterDefinition("elem", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "symmetric_difference_update", "Update the set, keeping only elements found in either set, but not in both.", null, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "update", "Update the set, adding elements from all others.", null, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal))
					};

			        // The in-place operators __iand__, __ior__, __isub__ and __ixor__ are passed
			        // only for set, not frozenset.
			        return methods.Union(this.GetPrivateBuiltInFunctions(Set,
						"__and__", "__class__", "__cmp__", "__contains__", "__delattr__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__gt__", "__hash__", "__iand__", "__init__", "__ior__", "__isub__", "__iter__", "__ixor__", "__le__", "__len__", "__lt__", "__ne__", "__new__", "__or__", "__rand__", "__reduce__", "__reduce_ex__", "__repr__", "__ror__", "__rsub__", "__rxor__", "__setattr__", "__sizeof__", "__str__", "__sub__", "__subclasshook__", "__xor__",
						"__and__", "__class__", "__contains__", "__delattr__", "__dir__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__gt__", "__hash__", "__iand__", "__init__", "__ior__", "__isub__", "__iter__", "__ixor__", "__le__", "__len__", "__lt__", "__ne__", "__new__", "__or__", "__rand__", "__reduce__", "__reduce_ex__", "__repr__", "__ror__", "__rsub__", "__rxor__", "__setattr__", "__sizeof__", "__str__", "__sub__", "__subclasshook__", "__xor__"
			        ));

				})
			);
			((BuiltinTypeDefinition)FrozenSet).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// frozenset gets only the non-mutating subset of set's methods, each returning
					// FrozenSet where set returns Set.
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Return a new frozenset object, optionally with elements taken from 'iterable'.", FrozenSet, ParameterDefinition.Self, new ParameterDefinition("iterable", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.Version3OrLater, "copy", "Create a shallow copy.", FrozenSet, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "difference", "Return a new set with elements in the set that are not in the others.", FrozenSet, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "intersection", "Return a new set with elements common to the set and all others.", FrozenSet, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "isdisjoint", "Return True if the set has no elements in common with 'other'.", Bool, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "issubset", "Test whether every element in the set is in 'other'.", Bool, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "issuperset", "Test whether every element in 'other' is in the set.", Bool, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "symmetric_difference", "Return a new set with elements in either the set or other but not both.", FrozenSet, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "union", "Return a new set with elements from the set and all others.", FrozenSet, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Normal))
					};

					// frozenset's lists match set's except for the in-place operators.
					return methods.Union(this.GetPrivateBuiltInFunctions(FrozenSet,
						"__and__", "__class__", "__cmp__", "__contains__", "__delattr__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__gt__", "__hash__", "__init__", "__iter__", "__le__", "__len__", "__lt__", "__ne__", "__new__", "__or__", "__rand__", "__reduce__", "__reduce_ex__", "__repr__", "__ror__", "__rsub__", "__rxor__", "__setattr__", "__sizeof__", "__str__", "__sub__", "__subclasshook__", "__xor__",
						"__and__", "__class__", "__contains__", "__delattr__", "__dir__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__gt__", "__hash__", "__init__", "__iter__", "__le__", "__len__", "__lt__", "__ne__", "__new__", "__or__", "__rand__", "__reduce__", "__reduce_ex__", "__repr__", "__ror__", "__rsub__", "__rxor__", "__setattr__", "__sizeof__", "__str__", "__sub__", "__subclasshook__", "__xor__"
					));

				})
			);

			// dict
			((BuiltinTypeDefinition)Dict).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// The first __init__ takes only **kwargs. The second adds an optional
					// 'mapping' before them.
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Return a new dict object.", Dict, ParameterDefinition.Self, ParameterDefinition.KWArgs),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Return a new dict object.", Dict, ParameterDefinition.Self, new ParameterDefinition("mapping", ParameterDefinitionKind.Optional), ParameterDefinition.KWArgs),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "clear", "Remove all items from the dictionary.", null, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "copy", "Create a shallow copy.", Dict, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "fromkeys", "Create a new dictionary with keys from 'seq' and values set to 'value'.", true, false, Dict, ParameterDefinition.Self, new ParameterDefinition("seq", ParameterDefinitionKind.Normal), new ParameterDefinition("value", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "get", "Return the value for 'key' if 'key' is in the dictionary, else 'default'.", Object, ParameterDefinition.Self, new ParameterDefinition("key", ParameterDefinitionKind.Normal), new ParameterDefinition("default", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "has_key", "Test for the presence of 'key' in the dictionary.", Bool, ParameterDefinition.Self, new ParameterDefinition("key", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "items", "Return a copy of the dictionary’s list of (key, value) pairs.", Object, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "iteritems", "Return an iterator over the dictionary’s (key, value) pairs.", Object, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "iterkeys", "Return an iterator over the dictionary’s keys.", Object, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "itervalues", "Return an iterator over the dictionary’s values.", Object, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "keys", "Return a copy of the dictionary’s list of keys.", Object, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "pop", "If 'key' is in the dictionary, remove it and return its value, else return 'default'.", Object, ParameterDefinition.Self, new ParameterDefinition("key", ParameterDefinitionKind.Normal), new ParameterDefinition("default", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "popitem", "Remove and return an arbitrary (key, value) pair from the dictionary.", Object, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "setdefault", "If 'key' is in the dictionary, return its value. If not, insert 'key' with a value of 'default' and return 'default'.", Object, ParameterDefinition.Self, new ParameterDefinition("key", ParameterDefinitionKind.Normal), new ParameterDefinition("default", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "update", "Update the dictionary with the key/value pairs from 'other', overwriting existing keys.", null, ParameterDefinition.Self, new ParameterDefinition("other", ParameterDefinitionKind.Optional)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "values", "Return a copy of the dictionary’s list of values.", Object, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "viewitems", "Return a new view of the dictionary’s items (key, value) pairs.", Object, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "viewkeys", "Return a new view of the dictionary’s keys.", Object, ParameterDefinition.Self),
						new BuiltinFunctionDefinition(PythonVersionRange.Version2Only, "viewvalues", "Return a new view of the dictionary’s values.", Object, ParameterDefinition.Self)
					};

					// dict passes no arithmetic operators, only container and comparison names.
					return methods.Union(this.GetPrivateBuiltInFunctions(Dict,
						"__class__", "__cmp__", "__contains__", "__delattr__", "__delitem__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__getitem__", "__gt__", "__hash__", "__init__", "__iter__", "__le__", "__len__", "__lt__", "__ne__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__setattr__", "__setitem__", "__sizeof__", "__str__", "__subclasshook__",
						"__class__", "__contains__", "__delattr__", "__delitem__", "__dir__", "__doc__", "__eq__", "__format__", "__ge__", "__getattribute__", "__getitem__", "__gt__", "__hash__", "__init__", "__iter__", "__le__", "__len__", "__lt__", "__ne__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__setattr__", "__setitem__", "__sizeof__", "__str__", "__subclasshook__"
					));

				})
			);

			// type
			((BuiltinTypeDefinition)Type).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// type has two __init__ overloads, the one-argument type lookup and the
					// three-argument class creation.
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Return the type of an object.", Type, ParameterDefinition.Self, new ParameterDefinition("object", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Return a new type object.", Type, ParameterDefinition.Self, new ParameterDefinition("name", ParameterDefinitionKind.Normal), new ParameterDefinition("bases", ParameterDefinitionKind.Normal), new ParameterDefinition("dict", ParameterDefinitionKind.Normal)),
						new BuiltinFunctionDefinition(PythonVersionRange.All, "mro", "Used to customize the method resolution order for its instances.", List, ParameterDefinition.Self),
					};

					// A single combined list repeats most names. Distinct removes the repeats.
					// Many names here are attributes, not methods, and fall through the switch to
					// the fields below.
					return methods.Union(this.GetPrivateBuiltInFunctions(Type,
						"__abstractmethods__", "__base__", "__bases__", "__basicsize__", "__call__", "__class__", "__delattr__", "__dict__", "__dictoffset__", "__doc__", "__eq__", "__flags__", "__format__", "__ge__", "__getattribute__", "__gt__", "__hash__", "__init__", "__instancecheck__", "__itemsize__", "__le__", "__lt__", "__module__", "__mro__", "__name__", "__ne__", "__new__", "__reduce__", "__reduce_ex__", "__repr__", "__setattr__", "__sizeof__", "__str__", "__subclasscheck__", "__subclasses__", "__subclasshook__", "__weakrefoffset__", "__abstractmethods__", "__base__", "__bases__", "__basicsize__", "__call__", "__class__", "__delattr__", "__dict__", "__dictoffset__", "__dir__", "__doc__", "__eq__", "__flags__", "__format__", "__ge__", "__getattribute__", "__gt__", "__hash__", "__init__", "__instancecheck__", "__itemsize__", "__le__", "__lt__", "__module__", "__mro__", "__name__", "__ne__", "__new__", "__prepare__", "__qualname__", "__reduce__", "__reduce_ex__", "__repr__", "__setattr__", "__sizeof__", "__str__", "__subclasscheck__", "__subclasses__", "__subclasshook__", "__text_signature__", "__weakrefoffset__"
					));

				})
			);
			((BuiltinTypeDefinition)Type).SetFields(
				new BuiltinFieldDefinition(PythonVersionRange.All, "__abstractmethods__", string.Empty, Object),
				new BuiltinFieldDefinition(PythonVersionRange.All, "__base__", string.Empty, Type), // Not in Sphinx documentation
				new BuiltinFieldDefinition(PythonVersionRange.All, "__bases__", "A tuple (possibly empty or a singleton) containing the base classes.", Tuple),
				new BuiltinFieldDefinition(PythonVersionRange.All, "__basicsize__", string.Empty, Int),
				new BuiltinFieldDefinition(PythonVersionRange.All, "__dictoffset__", string.Empty, Int),
				new BuiltinFieldDefinition(PythonVersionRange.All, "__flags__", string.Empty, Int),
				new BuiltinFieldDefinition(PythonVersionRange.All, "__itemsize__", string.Empty, Int),
				new BuiltinFieldDefinition(PythonVersionRange.All, "__mro__", string.Empty, Tuple),
				new BuiltinFieldDefinition(PythonVersionRange.All, "__name__", "The class name.", Str),
				new BuiltinFieldDefinition(PythonVersionRange.All, "__qualname__", string.Empty, Str),
				new BuiltinFieldDefinition(PythonVersionRange.All, "__text_signature__", string.Empty, Str),
				new BuiltinFieldDefinition(PythonVersionRange.All, "__weakrefoffset__", string.Empty, Int)
			);

			// bool
			((BuiltinTypeDefinition)Bool).SetMethods(
				new Lazy<IEnumerable<BuiltinFunctionDefinition>>(() => {

					// bool's only explicit method is its __init__, which returns Bool. All other
					// members come from int or object.
					BuiltinFunctionDefinition[] methods = new BuiltinFunctionDefinition[] {
						new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", "Convert a value to a boolean, using the standard truth testing procedure.", Bool, ParameterDefinition.Self, new ParameterDefinition("x", ParameterDefinitionKind.Optional))
			        };

					// bool's base is int, so every name int already produced is skipped here. For
					// example, bool gets no __add__ of its own; the inherited int entry answers
					// it, with return type int, not bool. Only names that neither int nor object
					// define could still be added for bool.
					return methods.Union(this.GetPrivateBuiltInFunctions(Bool,
						"__abs__", "__add__", "__and__", "__class__", "__cmp__", "__coerce__", "__delattr__", "__div__", "__divmod__", "__doc__", "__float__", "__floordiv__", "__format__", "__getattribute__", "__getnewargs__", "__hash__", "__hex__", "__index__", "__init__", "__int__", "__invert__", "__long__", "__lshift__", "__mod__", "__mul__", "__neg__", "__new__", "__nonzero__", "__oct__", "__or__", "__pos__", "__pow__", "__radd__", "__rand__", "__rdiv__", "__rdivmod__", "__reduce__", "__reduce_ex__", "__repr__", "__rfloordiv__", "__rlshift__", "__rmod__", "__rmul__", "__ror__", "__rpow__", "__rrshift__", "__rshift__", "__rsub__", "__rtruediv__", "__rxor__", "__setattr__", "__sizeof__", "__str__", "__sub__", "__subclasshook__", "__truediv__", "__trunc__", "__xor__",
						"__abs__", "__add__", "__and__", "__bool__", "__ceil__", "__class__", "__delattr__", "__dir__", "__divmod__", "__doc__", "__eq__", "__float__", "__floor__", "__floordiv__", "__format__", "__ge__", "__getattribute__", "__getnewargs__", "__gt__", "__hash__", "__index__", "__init__", "__int__", "__invert__", "__le__", "__lshift__", "__lt__", "__mod__", "__mul__", "__ne__", "__neg__", "__new__", "__or__", "__pos__", "__pow__", "__radd__", "__rand__", "__rdivmod__", "__reduce__", "__reduce_ex__", "__repr__", "__rfloordiv__", "__rlshift__", "__rmod__", "__rmul__", "__ror__", "__round__", "__rpow__", "__rrshift__", "__rshift__", "__rsub__", "__rtruediv__", "__rxor__", "__setattr__", "__sizeof__", "__str__", "__sub__", "__subclasshook__", "__truediv__", "__trunc__", "__xor__"
					));

				})
			);
		}
	}

}
