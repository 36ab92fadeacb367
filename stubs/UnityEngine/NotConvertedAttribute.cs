// Stand-in for the Unity engine's script-conversion attributes NotConverted and NotRenamed
// (UnityEngine): markers for the compiler only.
using System;

namespace UnityEngine
{
	public sealed class NotConvertedAttribute : Attribute { }
	public sealed class NotRenamedAttribute : Attribute { }
}
