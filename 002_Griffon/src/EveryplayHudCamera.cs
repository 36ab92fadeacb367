/*
 * Snapshots the renderbuffer each time, just before this camera renders.
 */
using UnityEngine;

public class EveryplayHudCamera : MonoBehaviour {
	void OnPreRender() {
		Everyplay.SnapshotRenderbuffer();
	}
}
