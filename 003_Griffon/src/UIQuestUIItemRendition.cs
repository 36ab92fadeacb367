/*
 * Runs a one-shot presentation as a coroutine: it shows this object and its parts, plays the open
 * animation until it stops, hides the parts, runs a character drama, then hides itself.
 */
using UnityEngine;
using System.Collections;
using Game.NewResources;
using Solleren.Griffon.Network;

/// <summary>
/// クエストUI表示ギミック演出.
/// </summary>
public class UIQuestUIItemRendition : GriffonBehaviour
{
    //==============================================================================
    // シリアライズフィールド.
    //------------------------------------------------------------------------------
    //パーツのオブジェクト
    [SerializeField]
    GameObject PartsRoot;

    //削除/非表示アニメオブジェクト
    [SerializeField]
    Animation OpenAnim;

    [SerializeField]
    string OpenAnimName;

    public IEnumerator Rendition(int dramaId, int dramaIndex)
    {
        UIUtility.SetActive(gameObject, true);
        UIUtility.SetActive(PartsRoot.gameObject, true);

        if (OpenAnim != null)
        {
            OpenAnim.Play(OpenAnimName);
            // The null check is repeated each frame in case the Animation is destroyed while
            // playing.
            while (OpenAnim != null && OpenAnim.isPlaying)
            {
                yield return null;
            }
        }

        UIUtility.SetActive(PartsRoot.gameObject, false);

        IEnumerator waitDrama = UICharacterDrama.WaitForPlay(dramaId, dramaIndex);
        // The drama enumerator is advanced once per frame and the values it yields are discarded,
        // so they add no waits of their own.
        while (waitDrama.MoveNext())
        {
            yield return null;
        }

        UIUtility.SetActive(gameObject, false);

        yield break;
    }
}
