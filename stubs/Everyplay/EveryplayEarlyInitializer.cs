// Stand-in for Everyplay's EveryplayEarlyInitializer (the video-recording SDK's component that starts
// the SDK as early as possible): there is no SDK to start, so it does nothing.
using UnityEngine;

public class EveryplayEarlyInitializer : MonoBehaviour
{
}
