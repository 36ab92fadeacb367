using UnityEngine;

/// <summary>
/// Mirror reflection on a stage object. StageManager sends it "StartRef" once the object is
/// placed. The reflection is the renderer's work, which nothing draws here, so starting it does
/// nothing more.
/// </summary>
public class MirrorReflection : MonoBehaviour
{
	private void StartRef()
	{
	}
}
