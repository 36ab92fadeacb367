/*
 * Drives an animation clip from the camera instead of from time: each frame it sets the clip
 * position to the clip length times the camera control's stage effect rate.
 */
using UnityEngine;

public class StageEffectController : MonoBehaviour
{
    private CameraComponent m_checkController;
    private Animation m_anime = null;
    public float m_animeClipMax= 0;
    public float m_nowPlayTime = 0;
    public AnimationClip m_rootClip;

    // Use this for initialization
    void Start()
    {
        m_checkController = CameraUtil.FindCameraComponent();
        // Without an Animation or a clip, m_anime stays null and Update does nothing.
        if (animation != null && m_rootClip != null)
        {
            m_anime = animation;
            m_animeClipMax = m_anime[m_rootClip.name].clip.length;
        }
    }

    void Update()
    {
        if(m_checkController == null)
        {
            return;
        }
        if(m_anime == null)
        {
            return;
        }
        if(m_checkController.GetCameraControl() == null)
        {
            return;
        }

        m_anime[m_rootClip.name].enabled = false;
        // Example: a 4-second clip at rate 0.25 is held at 1 second.
        m_nowPlayTime = m_animeClipMax * m_checkController.GetCameraControl().GetStageEffectRate();
        m_anime[m_rootClip.name].time = m_nowPlayTime;
        m_anime[m_rootClip.name].enabled = true;
    }
}
