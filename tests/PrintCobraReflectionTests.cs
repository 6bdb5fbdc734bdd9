/*
 * Redirects the console to capture what PrintCobraReflection prints for Sample, compares it with
 * the expected listing, and checks that null throws.
 */
using System;
using System.IO;
using Xunit;

public class Sample {
	public static int Twice(int n) { return 2 * n; }
	public int Count { get { return 0; } }
	public string Name { get; set; }
	public char this[int index] { get { return 'a'; } set { } }
	public bool IsEmpty() { return true; }
	public int[] Split(string text, char sep) { return null; }
	public void Reset() { }
}

public class PrintCobraReflectionTests {
	[Fact]
	public void PrintsTypeSharedPropertiesAndMethods() {
		// Console.Out is restored in finally, so a failing call cannot leave later tests writing
		// into output.
		TextWriter saved = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			Extend_Type_AutoComplete.PrintCobraReflection(typeof(Sample));
		}
		finally {
			Console.SetOut(saved);
		}
		// Statics sit under shared, properties list their accessors with the indexer as [], and
		// methods include accessor methods and those inherited from Object.
		string[] expected = {
			"Sample",
			"    shared",
			"        .twice(n as int) as int",
			"    .count get",
			"    [] get set",
			"    .name get set",
			"    .equals(obj as Object) as bool",
			"    .get_Count as int",
			"    .get_Item(index as int) as char",
			"    .get_Name as String",
			"    .getHashCode as int",
			"    .getType as Type",
			"    .isEmpty as bool",
			"    .reset",
			"    .set_Item(index as int, value as char)",
			"    .set_Name(value as String)",
			"    .split(text as String, sep as char) as int[]",
			"    .toString as String",
			"",
		};
		// The trailing empty entry makes the expected text end with a blank line after the
		// listing.
		Assert.Equal(string.Join(Environment.NewLine, expected) + Environment.NewLine, output.ToString());
	}
	
	[Fact]
	public void NilTypeThrows() {
		Assert.Throws<ArgumentNullException>(() => Extend_Type_AutoComplete.PrintCobraReflection(null));
	}
}
