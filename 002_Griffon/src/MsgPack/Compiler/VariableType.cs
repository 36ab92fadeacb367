/*
 * Names two kinds of variable: a method local or an argument.
 */
namespace MsgPack.Compiler
{
	public enum VariableType
	{
		Local,
		Arg
	}
}
