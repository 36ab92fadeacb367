/*
 * Registers itself as the shared UIEffectRoot instance and forwards each Play call to all
 * PlayEffect subscribers, doing nothing when there are none.
 */
using UnityEngine;

public class UIEffectRoot : MonoInstance<UIEffectRoot>
{
    public System.Action<int, bool> PlayEffect;
    
    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        RemoveInstance();
    }

    public void Play(int effectID, bool loop)
    {
        if (PlayEffect != null)
        {
            PlayEffect(effectID, loop);
        }
    }
}
