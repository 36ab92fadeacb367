/*
 * Plays the effect with ID effectID under its own GameObject whenever UIEffectRoot announces that
 * ID. Start waits frame by frame for the UIEffectRoot instance and then subscribes to its
 * PlayEffect. Each matching announcement asks the EffectRootController for the effect and parents
 * it here at zero local position.
 */
using UnityEngine;
using System.Collections;

public class UIEffectPlayer : GriffonBehaviour
{
    [SerializeField]
    private int effectID;
    EffectRootController effectRoot;
    EffectOwner effectOwner = new EffectOwner();


    IEnumerator Start()
    {
        effectRoot = EffectRootController.FindEffectRoot();
        while (MonoInstance<UIEffectRoot>.GetInstance() == null)
            yield return null;
        MonoInstance<UIEffectRoot>.GetInstance().PlayEffect += PlayEffect;
    }

    void OnDestroy()
    {
        effectOwner.Dispose();
		
        // The root may already be gone at teardown, in which case unsubscribing is skipped.
        if(MonoInstance<UIEffectRoot>.GetInstance() != null)
        {
            MonoInstance<UIEffectRoot>.GetInstance().PlayEffect -= PlayEffect;
        }
    }

    void PlayEffect(int _effectID, bool loop)
    {
        if (effectID != _effectID)
            return;

        // Effects created here are tied to effectOwner, which OnDestroy disposes.
        EffectLoadNotification notify = new EffectLoadNotification(effectOwner);
        notify.OnResultGameObject = (effect) =>
        {
            effect.transform.parent = gameObject.transform;
            effect.transform.localPosition = Vector3.zero;
        };


        effectRoot.CreateEffect(effectID, loop, notify);
    }
}
