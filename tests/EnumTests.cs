/*
 * Checks that BackEnd and CompilerValue have exactly the listed members, with values counting up
 * from zero.
 */
using System;
using Xunit;

public class EnumTests {
	[Fact]
	public void EnumsHoldTheirValues() {
		// Enum.GetValues sorts by underlying value, so a reordered or renumbered member fails the
		// first comparison.
		BackEnd[] backEnds = (BackEnd[])Enum.GetValues(typeof(BackEnd));
		Assert.Equal(new BackEnd[]{BackEnd.None, BackEnd.CLR, BackEnd.JVM, BackEnd.ObjC}, backEnds);
		Assert.Equal(new int[]{0, 1, 2, 3}, Array.ConvertAll(backEnds, b => (int)b));
		CompilerValue[] compilerValues = (CompilerValue[])Enum.GetValues(typeof(CompilerValue));
		Assert.Equal(new CompilerValue[]{CompilerValue.NotSet, CompilerValue.Set, CompilerValue.HasValue}, compilerValues);
		Assert.Equal(new int[]{0, 1, 2}, Array.ConvertAll(compilerValues, c => (int)c));
	}
}
