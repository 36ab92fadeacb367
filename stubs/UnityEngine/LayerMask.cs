// Stand-in for UnityEngine.LayerMask (Unity engine): layer numbers by name. The built-in layers
// have Unity's numbers; each further name gets the next free user layer (8 to 31) the first time
// it is asked for, as a project's layer settings would list them. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct LayerMask
	{
		static readonly Dictionary<string, int> s_layers = new Dictionary<string, int>
		{
			{ "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 }
		};
		static int s_nextUserLayer = 8;

		public static int NameToLayer(string layerName)
		{
			lock (s_layers)
			{
				if (!s_layers.TryGetValue(layerName, out int layer))
				{
					if (s_nextUserLayer > 31) return -1;
					layer = s_layers[layerName] = s_nextUserLayer++;
				}
				return layer;
			}
		}
	}
}
