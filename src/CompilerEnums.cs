/*
 * Declares two enumerations whose zero members, None and NotSet, are their default values.
 */
using Cobra.Lang;

public enum BackEnd {
	None = 0,
	CLR = 1,
	JVM = 2,
	ObjC = 3,
}
public enum CompilerValue {
	NotSet = 0,
	Set = 1,
	HasValue = 2,
}
