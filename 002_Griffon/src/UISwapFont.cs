/*
 * Abstract MonoBehaviour base; every concrete subclass must implement RequestSwap for a UIFont
 * target.
 */
using UnityEngine;

public abstract class UISwapFont : MonoBehaviour
{
    public abstract void RequestSwap(UIFont target);
}
