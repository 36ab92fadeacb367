/*
 * Shows one character slot of a dialogue scene: a portrait, a name label and a speech balloon,
 * bound to one CharacterDramaTarget. Request takes each CharacterDramaData line. When the line's
 * target matches this part, it sets the speaker's name, text and portrait, and opens with an
 * entrance animation when needed. Lines for another side close this part's balloon unless they
 * target Common. Left and right parts then run the line's per-side event, which can exit with a
 * front or back animation or play a shake.
 */
using GriffonData;
using UnityEngine;

public class UICharacterDramaPart : WindowBase
{
    [SerializeField]
    private UINpc npcImage;
    [SerializeField]
    private UILabel nameLabel;
    [SerializeField]
    private UILabel speechLabel;
    [SerializeField]
    private WindowBase speechBalloon;

    [SerializeField]
    private string inFrontAnimName;
    [SerializeField]
    private string inBackAnimName;
    [SerializeField]
    private string outFrontAnimName;
    [SerializeField]
    private string outBackAnimName;

    [SerializeField]
    private string hShakeAnimName;
    [SerializeField]
    private string wShakeAnimName;

    /// <summary>
    /// The side this part answers to; Request compares each line's target against it.
    /// </summary>
    [SerializeField]
    private CharacterDramaTarget target;

    public int CharacterId {
        get;
        private set;
    }

    public UINpc NpcImage
    {
        get { return npcImage; }
    }

    /// <summary>
    /// Both the open and the close clip play forward; which motion plays is set by the clip names
    /// chosen in Request, Reset and DramaEvent.
    /// </summary>
    void Awake()
    {
        m_openAnimDirection = AnimationOrTween.Direction.Forward;
        m_closeAnimDirection = AnimationOrTween.Direction.Forward;
    }

    public override void Open()
    {
        base.Open();
        speechBalloon.Open();
    }

    public override void Close()
    {
        base.Close();
        CloseWnd(speechBalloon);
        // Zeroing the id makes the next line, whoever speaks it, count as a new speaker in
        // Request.
        CharacterId = 0;
    }

    public void Request( CharacterDramaData info )
    {
        // A line with no target only closes the balloon; the portrait stays as it is.
        if (info.target.HasValue == false) {
            CloseWnd(speechBalloon);
        } else {
            if (info.target.Value == target)
            {
                NaviCharacterData person_info = NavigationCharacterTableHelper.GetNavigationCharacterData(info.characterId);
                if (person_info != null) {
                    nameLabel.text = person_info.name;
                    speechLabel.text = Griffon.UITextAnalysis.Analysis(info.text);
                    npcImage.SetCharacter( person_info );
                    // An explicit pop type reopens the part, with the front or back entrance clip.
                    // Without one, the part opens with the front clip only when it is closed or
                    // the speaker changed, so consecutive lines by the same speaker don't replay
                    // the entrance.
                    if ( info.popType != null )  {
                        switch(info.popType.Value) {
                        case CharacterDramaPopType.Front:
                            m_openAnimClipName = inFrontAnimName;
                            break;
                        case CharacterDramaPopType.Back:
                            m_openAnimClipName = inBackAnimName;
                            break;
                        }
                        Open();
                    } else if ( (IsOpen() == false) || ( CharacterId != info.characterId )) {
                        m_openAnimClipName = inFrontAnimName;
                        Open();
                    }
                    CharacterId = info.characterId;
                }

                // Balloon visibility follows the text even when the character lookup returned
                // null: empty text hides the balloon.
                if (string.IsNullOrEmpty(info.text)) {
                    CloseWnd(speechBalloon);
                } else {
                    OpenWnd(speechBalloon);
                }
            }
            else
            {
                // A Common line leaves this balloon as it is; a line for the other side closes it.
                if(info.target.Value != CharacterDramaTarget.Common) {
                    CloseWnd(speechBalloon);
                }
            }
        }

        // Events run for every line, including lines aimed at the other side or with no target.
        if (target == CharacterDramaTarget.LeftChara) {
            DramaEvent(info.eventLeft);
        }
        if (target == CharacterDramaTarget.RightChara) {
            DramaEvent(info.eventRight);
        }
    }

    /// <summary>
    /// Restores the default clips: exit to the back, enter from the front.
    /// </summary>
    public void Reset()
    {
        m_closeAnimClipName = outBackAnimName;
        m_openAnimClipName = inFrontAnimName;
    }

    void DramaEvent( CharacterDramaEvent? drama_event )
    {
        if (drama_event == null) {
            return;
        }
        switch(drama_event.Value) {
        case CharacterDramaEvent.OutBack:
            m_closeAnimClipName = outBackAnimName;
            Close();
            break;
        case CharacterDramaEvent.OutFront:
            m_closeAnimClipName = outFrontAnimName;
            Close();
            break;
        case CharacterDramaEvent.hShake:
            PlayAnimation( hShakeAnimName, AnimationOrTween.Direction.Forward );
            break;
        case CharacterDramaEvent.wShake:
            PlayAnimation( wShakeAnimName, AnimationOrTween.Direction.Forward );
            break;
        }
    }
}
