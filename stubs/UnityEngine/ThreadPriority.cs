// Stand-in for UnityEngine.ThreadPriority (Unity engine): the priority a download's background
// work is given; only a value to hand on here.
namespace UnityEngine
{
	public enum ThreadPriority { High = 4 }
}
