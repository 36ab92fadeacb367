// Stand-in for the SimpleAI planning library's IPlanningWorld and Node (an outside path-planning
// asset): the types the game's navigation interfaces name; a Node is one cell of a planned path.
namespace SimpleAI.Planning
{
	public interface IPlanningWorld
	{
	}

	public class Node
	{
		public int Index;
	}
}
