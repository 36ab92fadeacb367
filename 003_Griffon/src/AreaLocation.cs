/*
 * Shows one quest area marker on the area map. Build looks up the area's parameters through
 * QuestAreaParamManager. An unknown or locked area leaves the marker fully deactivated. Otherwise
 * the marker is activated and its color, name, icon, attribute, position and completion gauge are
 * filled from the area's master data. Btn_Click stores the area id on QuestScene and moves to the
 * list map through a fade, while OnClickDetail opens a QuestAreaDetail window for the same area.
 * OpenAnimation and StandbyAnimation switch the whole object on with the unlock clip or off before
 * it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Game.NewResources;
using GriffonData;
using Solleren.Griffon.Network;

public class AreaLocation : GriffonBehaviour
{
    /// <summary>
    /// Hierarchy name with the area code then the difficulty; e.g. code 12 with DIFFICULTY.HARD
    /// gives "Area:12-HARD".
    /// </summary>
    private const string HierarchyNameFormat = "Area:{0}-{1}";

    public QuestAreaIdentifier AreaId { get; private set; }
    public DIFFICULTY Difficulty { get; private set; }
    public bool IsUnlocked { get; private set; }

    [SerializeField]
    private GameObject rootObject;
    [SerializeField]
    private UISprite bgSprite;
    [SerializeField]
    private UIQuestAreaIcon areaIcon;
    
    [SerializeField]
    private UILabel _areaNameLabel;

    [SerializeField]
    private UIFilledGauge _completeGauge;
    [SerializeField]
    private UILabel completeLabel;
    
    [SerializeField]
    private GameObject collectAttribute;
    [SerializeField]
    private UISprite attributeSprite;

    [SerializeField]
    private AnimationClip _openAnimClip;

    [SerializeField]
    private GameObject collectDetail;
    [SerializeField]
    private GameObject collectRecommendBeginner;
    /// <summary>
    /// Area codes that show the beginner recommendation mark; a null list means the mark is never
    /// shown.
    /// </summary>
    [SerializeField]
    List<int> recommendBeginnerAreaCodes;

    [SerializeField]
    private Color easyColor = Color.white;
    [SerializeField]
    private Color normalColor = Color.white;
    [SerializeField]
    private Color hardColor = Color.white;
    [SerializeField]
    private Color completeNormalColor = Color.white;
    [SerializeField]
    private Color completeFullColor = Color.white;
    
    /// <summary>
    /// エリア情報から表示を構築
    /// </summary>
    /// <param name="areaId">エリアID</param>
    public void Build(QuestAreaIdentifier areaId)
    {
        // State is reset first so a rebuilt marker never keeps the previous area's difficulty or
        // unlock flag when the lookup below fails.
        AreaId = areaId;
        Difficulty = DIFFICULTY.NONE;
        IsUnlocked = false;
        // Everything stays deactivated unless the area is found and unlocked, so both early
        // returns below leave the marker hidden.
        UIUtility.SetActiveRecursively(gameObject, false);

        Solleren.Griffon.Quest.AreaParam areaParam = QuestAreaParamManager.FindAreaParam(AreaId);
        if (areaParam == null)
        {
            return;
        }
        // Difficulty is recorded even for a locked area, which stays hidden.
        Difficulty = areaParam.masterData.difficulty;

        IsUnlocked = QuestAreaParamManager.IsUnlock(areaParam);
        if (!IsUnlocked)
        {
            return;
        }
        UIUtility.SetActiveRecursively(gameObject, true);

        bgSprite.color = GetBackgroundColor(areaParam.masterData.difficulty);
        _areaNameLabel.text = areaParam.masterData.name;

        areaIcon.SetAreaIcon(areaParam);

        collectRecommendBeginner.SetActive(IsRecommendBegginer(areaId));

        // NPC battle areas show neither the attribute icon nor the detail object; other areas get
        // their attribute sprite.
        if(areaParam.masterData.isNpcBattleQuest)
        {
            collectAttribute.SetActive(false);
        }
        else
        {
            collectAttribute.SetActive(true);
            SetAttribute(areaParam.masterData.attribute);
        }

        collectDetail.SetActive(!areaParam.masterData.isNpcBattleQuest);

        // Master data holds the marker's local position on the map; the Vector2 conversion sets z
        // to 0.
        transform.localPosition = new Vector2(areaParam.masterData.posx, areaParam.masterData.posy);

        // The rate is compared against 100, so it is a percentage: 99.5 keeps the normal label
        // color, while 100 or more switches to the full color.
        float completeRate = QuestAreaParamManager.GetCompleteRate(areaParam);
        _completeGauge.NowValue = completeRate;
        
        completeLabel.color = (completeRate < 100f)
            ? completeNormalColor
            : completeFullColor;

        gameObject.name = string.Format(HierarchyNameFormat, areaId.code, areaParam.masterData.difficulty);
    }

    private Color GetBackgroundColor(DIFFICULTY difficulty)
    {
        // Any difficulty without its own color, such as NONE, falls back to white.
        switch (difficulty)
        {
            case DIFFICULTY.EASY:
                return easyColor;
            case DIFFICULTY.NORMAL:
                return normalColor;
            case DIFFICULTY.HARD:
                return hardColor;
        }

        return Color.white;
    }

    /// <summary>
    /// セットアップ：属性
    /// </summary>
    /// <param name="attribute">属性</param>
    private void SetAttribute(ATTRIBUTE attribute)
    {
        attributeSprite.spriteName = ResourcesManager.GetAttributeSpriteName(attribute);
    }

    /// <summary>
    /// クリック
    /// </summary>
    /// <param name="gameobject">クリックされたオブジェクト</param>
    private void Btn_Click(GameObject gameobject)
    {
        // The area id is stored before the fade so the scene move run by FadeInOut reads the
        // clicked area.
        QuestScene.SetAreaId(AreaId);
        QuestScene.SetFadeExecFunc(QuestScene.MoveScene_AreaMapToListMap);
        QuestScene.FadeInOut();
    }

    private void OnClickDetail()
    {
        WindowManager.PerformedToCreateAndWindow<QuestAreaDetail>(delegate (QuestAreaDetail window) {

            // The parameters are looked up again when the window is created, so the window gets
            // current data rather than the values seen by Build.
            Solleren.Griffon.Quest.AreaParam areaParam = QuestAreaParamManager.FindAreaParam(AreaId);
            window.Open();
            window.Setup(areaParam);

        });
    }

    /// <summary>
    /// エリア究明状態開始
    /// </summary>
    /// <param name="withAnimation">アニメーションを再生するか</param>
    public void Open(bool withAnimation)
    {
        // Without animation nothing happens here; the marker keeps whatever activation Build gave
        // it.
        if (withAnimation)
        {
            OpenAnimation();
        }
    }

    /// <summary>
    /// エリア究明状態開始：アニメーション有りで
    /// </summary>
    private void OpenAnimation()
    {
        // The whole hierarchy is reactivated first, since Build or StandbyAnimation may have
        // switched it off.
        UIUtility.SetActiveRecursively(gameObject, true);

        Animation anim = GetComponent<Animation>();
        AnimHelper animHelper = GetComponent<AnimHelper>();
        // The finish notification is registered before playback starts, naming
        // "OnFinishedOpenAnimation" on this object as its target.
        animHelper.SetNotify_AnimFinish(_openAnimClip, gameObject, "OnFinishedOpenAnimation");
        animHelper.Play(anim, _openAnimClip.name);
    }

    /// <summary>
    /// エリア究明前の待機状態：非表示にする
    /// </summary>
    public void StandbyAnimation()
    {
        UIUtility.SetActiveRecursively(gameObject, false);
    }

    public void SetVisible(bool visible)
    {
        // Toggles only rootObject, independent of the recursive activation that Build and the open
        // animation control.
        rootObject.SetActive(visible);
    }

    private bool IsRecommendBegginer(QuestAreaIdentifier areaId)
    {
        if (recommendBeginnerAreaCodes == null)
        {
            return false;
        }
        return recommendBeginnerAreaCodes.Contains(areaId.code);
    }
}
