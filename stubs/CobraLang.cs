// Stand-in for the Cobra language runtime (namespace Cobra.Lang), not the real one: only the
// members that the files in src/ call, written from those callers.
using System;
using System.Collections.Generic;

namespace Cobra.Lang {

public static class CobraCore {
	public static bool _willCheckNil = true;
	public static bool _willCheckAssert = true;
}

/// <summary>
/// Makes the text that printing shows for a value.
/// </summary>
public class PrintStringMaker {
	public virtual string MakeString(object x) {
		return x == null ? "nil" : x.ToString();
	}
}

public static class CobraImp {
	public static PrintStringMaker _printStringMaker = new PrintStringMaker();
	
	public static string MakeString(string[] args) {
		return string.Concat(args);
	}
	public static void PrintLine() {
		Console.Out.WriteLine();
	}
	public static void PrintLine(string s) {
		Console.Out.WriteLine(s);
	}
	public static void PrintStop(string s) {
		Console.Out.Write(s);
	}
}

public class SourceSite {
	private string _text;
	
	public SourceSite(string fileName, int lineNum, string className, string memberName, object thisObj) {
		_text = fileName + ":" + lineNum + " in " + className + "." + memberName;
	}
	public override string ToString() {
		return _text;
	}
}

/// <summary>
/// Thrown by a failed assert; expressions holds the asserted source text at index 1.
/// </summary>
public class AssertException : Exception {
	public AssertException(SourceSite site, List<object> expressions, object thisObj, object info)
		: base("assert failed at " + site + ": " + expressions[1]) {
	}
}

public static class Extend_IList__T__ExtendList {
	public static List<T> Sorted<T>(IList<T> list, Comparison<T> comparison) {
		List<T> result = new List<T>(list);
		result.Sort(comparison);
		return result;
	}
}

public static class Extend_IEnumerable__T__ExtendIEnumerable {
	public static List<T> ToList<T>(IEnumerable<T> items) {
		return new List<T>(items);
	}
}

}
