/*
 * Prints a reflected type's public members in a Cobra-like syntax. The output is the type itself,
 * then its static methods under a "shared" line, then its properties, then its instance methods,
 * then a blank line. Each list is sorted by member name. Member names are turned into Cobra style
 * by the name helpers below, and parameter and return types pass through a small type-name
 * mapping. Because GetMethods also returns property accessors such as get_Count, those accessors
 * appear in the method lists as well.
 */
using Cobra.Lang;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

public class Extend_Type_AutoComplete {
	
	public static void PrintCobraReflection(Type _lh_this) {
		if (CobraCore._willCheckNil && _lh_this == null) {
			throw new ArgumentNullException("_lh_this");
		}
		CobraImp.PrintLine(CobraImp._printStringMaker.MakeString(_lh_this));
		// This call order sets the layout: static methods come before the properties and instance
		// methods after them, so the "shared" header is followed only by static members.
		_printMethods(_lh_this, true);
		_printProperties(_lh_this);
		_printMethods(_lh_this, false);
		CobraImp.PrintLine();
	}
	protected static void _printProperties(Type _lh_this) {
		if (CobraCore._willCheckNil && _lh_this == null) {
			throw new ArgumentNullException("_lh_this");
		}
		List<PropertyInfo> properties = null;
		PropertyInfo property = null;

		properties =
			Extend_IList__T__ExtendList.Sorted<PropertyInfo>(Extend_IEnumerable__T__ExtendIEnumerable.ToList<PropertyInfo>(_lh_this.GetProperties()), delegate (PropertyInfo a, PropertyInfo b) {
				return a.Name.CompareTo( b.Name );
			});

		foreach (PropertyInfo property_loop_ in properties) {
			property = property_loop_;
			// Reflection gives an indexer the default name Item, so a property with that name is
			// shown as [] rather than .item.
			if (property.Name == "Item") {
				CobraImp.PrintStop(CobraImp._printStringMaker.MakeString("   ") + " " + CobraImp._printStringMaker.MakeString("[]"));
			}
			else {
				CobraImp.PrintStop(CobraImp._printStringMaker.MakeString("   ") + " " + CobraImp._printStringMaker.MakeString((_cobraMemberNameFor(_lh_this, property.Name))));
			}
			// The accessor flags are appended to the name. For example, a read-only Count property
			// prints four spaces, then ".count get".
			if (property.CanRead) {
				CobraImp.PrintStop(CobraImp._printStringMaker.MakeString(" get"));
			}
			if (property.CanWrite) {
				CobraImp.PrintStop(CobraImp._printStringMaker.MakeString(" set"));
			}
			CobraImp.PrintLine();
		}
	}
	protected static void _printMethods(Type _lh_this, bool isStatic) {
		if (CobraCore._willCheckNil && _lh_this == null) {
			throw new ArgumentNullException("_lh_this");
		}
		string indent = null;
		List<MethodInfo> methods = null;
		bool firstMethod = false;
		MethodInfo method = null;
		string sep = null;
		ParameterInfo info = null;
		string typeName = null;

		// Static methods are indented eight spaces so that they sit beneath the four-space "
		// shared" header. Instance methods use four spaces.
		indent = @isStatic ? "        " : "    ";

		methods = Extend_IList__T__ExtendList.Sorted<MethodInfo>(Extend_IEnumerable__T__ExtendIEnumerable.ToList<MethodInfo>(_lh_this.GetMethods()), delegate (MethodInfo a, MethodInfo b) {
					return a.Name.CompareTo( b.Name );
				});
		// firstMethod is cleared only once a method matches isStatic. As a result, "shared" is
		// printed at most once, and only if the type has at least one static method.
		firstMethod = true;
		foreach (MethodInfo method_loop_ in methods) {
			method = method_loop_;
			if (method.IsStatic == @isStatic) {
				if (firstMethod) {
				if (@isStatic) {
					CobraImp.PrintLine(CobraImp._printStringMaker.MakeString("    shared"));
				}
			}
				firstMethod = false;
				CobraImp.PrintStop(CobraImp._printStringMaker.MakeString(indent));
				CobraImp.PrintStop(CobraImp._printStringMaker.MakeString((_cobraMemberNameFor(_lh_this, method.Name))));
				// A method with no parameters prints no parentheses at all.
				if (method.GetParameters().Length != 0) {
					CobraImp.PrintStop(CobraImp._printStringMaker.MakeString("("));
					sep = "";
					foreach (ParameterInfo info_loop_ in method.GetParameters()) {
						info = info_loop_;
						typeName = _cobraTypeNameFor(_lh_this, info.ParameterType.Name);
						CobraImp.PrintStop(CobraImp._printStringMaker.MakeString(CobraImp.MakeString(new string[]{""
						, CobraImp._printStringMaker.MakeString(sep)
						, ""
						, CobraImp._printStringMaker.MakeString(info.Name)
						, " as "
						, CobraImp._printStringMaker.MakeString(typeName)
						, ""})));
						// sep is empty before the first parameter, so the list reads "(a as int, b
						// as String)" with no leading comma.
						sep = ", ";
					}
					CobraImp.PrintStop(CobraImp._printStringMaker.MakeString(")"));
				}
				// Void returns are left off. For example, String.Substring(int) prints as
				// ".substring(startIndex as int) as String".
				if (null != method.ReturnType  &&  method.ReturnType.Name != "Void") {
					CobraImp.PrintStop(CobraImp._printStringMaker.MakeString(" as") + " " + CobraImp._printStringMaker.MakeString(_cobraTypeNameFor(_lh_this, method.ReturnType.Name)));
				}
				CobraImp.PrintLine();
			}
		}
	}
	protected static string _cobraMemberNameFor(Type _lh_this, string name) {
		if (CobraCore._willCheckNil && _lh_this == null) {
			throw new ArgumentNullException("_lh_this");
		}
		if (CobraCore._willCheckNil && name == null) {
			throw new ArgumentNullException("name");
		}
		// The first letter is lowercased, and a dot is prefixed unless the name starts with an
		// underscore. So "ToString" becomes ".toString" and "_x" stays "_x". An empty name has no
		// first character, so indexing it throws.
		return (name[0] == '_' ? "" : ".") + char.ToLower(name[0]).ToString() + name.Substring(1);
	}
	protected static string _cobraTypeNameFor(Type _lh_this, string name) {
		if (CobraCore._willCheckNil && _lh_this == null) {
			throw new ArgumentNullException("_lh_this");
		}
		if (CobraCore._willCheckNil && name == null) {
			throw new ArgumentNullException("name");
		}
		if (name.StartsWith("System.")) {
			name = name.Substring("System.".Length);
		}
		// Array names recurse on their element name. "Int32[]" becomes "int[]", and "Char[][]"
		// strips one pair per call to give "char[][]".
		if (name.EndsWith("[]")) {
			return _cobraTypeNameFor(_lh_this, name.Substring(0, name.Length - 2)) + "[]";
		}
		// Only these three names are mapped. Any other name, such as "String", is returned as it
		// stands.
		switch (name) {
			case "Boolean":
				return "bool";
			case "Char":
				return "char";
			case "Int32":
				return "int";
		}
		return name;
	}
}
