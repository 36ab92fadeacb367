/*
 * Strategy that repositions a list of body parts ordered from head to tail.
 */
using System.Collections.Generic;

public interface IArthromereMove
{
	void UpdatePosition(List<Arthromere> nodes);
}
