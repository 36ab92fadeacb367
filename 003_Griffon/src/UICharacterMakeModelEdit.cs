/*
 * Runs the model editor of character creation. Four radio groups (gender, face, hair style, hair
 * color) edit the shared CharacterMakeModel.MakingData, and each change rebuilds a preview model.
 * Open loads the body table for the current gender, turns the stored face and hair values into
 * button indices, seeds the radio controls, and raises JobUpdate and GenderUpdate for the icon
 * listeners. Each change handler ignores input while a model is loading, updates its index and
 * MakingData, and restarts MakeViewModel. MakeViewModel locks the radio buttons by broadcast until
 * the new model is parented. The OK and back buttons forward configured message names to another
 * object.
 */
using System;
using System.Collections;

using Griffon;
using Griffon.Models;

using Solleren.Griffon.Network;

using GriffonData;

using UnityEngine;


public class UICharacterMakeModelEdit : WindowBase
{
    /// <summary>
    /// Receives the button broadcasts; the three names below are the methods invoked on it and its
    /// children.
    /// </summary>
    [SerializeField]
    private GameObject functionMessageTarget;

    [SerializeField]
    private string m_NextFunctionName;
    [SerializeField]
    private string m_BackTitleFunctionName;
    [SerializeField]
    private string m_BackCharaSelectFunctionName;

    public GameObject m_viewModelParent;        //!< プレビューを表示するゲームオブジェクト

    [SerializeField]
    private UILabel JobName;

    public PreviewModelData MakingData {
        get;
        set;
    }
    /// <summary>
    /// Raised on Open and on each gender change so that icon and background components can swap
    /// their sprites.
    /// </summary>
    public event Action<JOB> JobUpdate;
    public event Action<GENDER> GenderUpdate;

//ラジオボタンコントローラ
    public GameObject m_GenderSelect;
    public GameObject m_FaceSelect;
    public GameObject m_HairStyleSelect;
    public GameObject m_HairColorSelect;

    /// <summary>
    /// Button index of each radio group. Face and hair indices are positions in m_Body's lists and
    /// are kept across a gender change.
    /// </summary>
    private int m_GenderIndex;
    private int m_FaceIndex;
    private int m_HairStyleIndex;
    private int m_HairColorIndex;

    public ModelViewCameraZoom m_ModelZoom;
    public SweepGesture m_SweepGesture;

    /// <summary>
    /// The body table row for the current gender, used to map button indices to face and hair
    /// values.
    /// </summary>
    private CharacterMakeBodyData m_Body;
//モデル
    //モデルのパーツ作成と製造したパーツの関連付けを行う箱
    private GameObject m_viewModel;

    //モデル読み込み中かデータ
    private bool isModelLoadingNow;

    /// <summary>
    /// Steps the generator's enumerator by hand, yielding one frame per step. It then links the
    /// resulting object under the parent, sets its layer and hands it to onLoadEnd. viewModel holds
    /// whatever the generator's callback supplied by the end of the loop.
    /// </summary>
    private IEnumerator setupViewModel(GameObject viewParentObject, PreviewModelData viewData, Action<GameObject> onLoadEnd) {

        GameObject viewModel = null;

        PreviewPlayerCharacter characterGenerator = new PreviewPlayerCharacter(viewData);
        var waitLoading = characterGenerator.MakePlayerCharacter(0, (viewObject, motionCtrl) =>
            {
                viewModel = viewObject;
            });

        while (waitLoading.MoveNext()) {
            yield return null;
        }

        Utility.LinkObjectAndLayer(viewParentObject, viewModel);

        onLoadEnd(viewModel);
    }

    /// <summary>
    /// Objects without a RadioButtonControl are skipped.
    /// </summary>
    private void InitializeRadioControl(GameObject inRadioCtrlObject, int buttonIndex) {

        RadioButtonControl radioCtrl = inRadioCtrlObject.GetComponent<RadioButtonControl>();

        if(radioCtrl)
        {
            radioCtrl.InitializeButton = buttonIndex;
        }
    }

    /// <summary>
    /// 性別↔番号で変換
    /// </summary>
    private int GenderToIndex(Solleren.Griffon.Network.GENDER gender)
    {
        // FEMALE maps to button 0 and every other gender to button 1; IndexToGender reverses this,
        // and any index other than 0 gives MALE.
        return gender == GENDER.FEMALE ? 0 : 1;
    }
    private Solleren.Griffon.Network.GENDER IndexToGender(int index)
    {
        return index == 0 ? GENDER.FEMALE : GENDER.MALE;
    }
    #region ウインドウ関数

	/**
	 * @brief ウインドウが開かれた時
	 */
    public override void Open()
    {
        CharacterMakeModel model = CharacterMakeModel.Myself;
        MakingData = model.MakingData;

        m_Body = CharacterMakeBodyTableHelper.GetCharacterMakeBodyData(MakingData.GenderType());

        //モデルの作成を開始
        StartCoroutine(MakeViewModel());
        
        m_GenderIndex = GenderToIndex(MakingData.GenderType());
        m_FaceIndex = CharacterMakeBodyTableHelper.FaceToIndex(m_Body, MakingData.face);
        m_HairStyleIndex = CharacterMakeBodyTableHelper.HairStyleToIndex(m_Body, MakingData.hairstyle);
        m_HairColorIndex = CharacterMakeBodyTableHelper.HairColorToIndex(m_Body, MakingData.haircolor);

        InitializeRadioControl(m_GenderSelect, m_GenderIndex);
        InitializeRadioControl(m_FaceSelect, m_FaceIndex);
        InitializeRadioControl(m_HairStyleSelect, m_HairStyleIndex);
        InitializeRadioControl(m_HairColorSelect, m_HairColorIndex);

        JobName.text = JobTableHelper.GetJobData(MakingData.JobType()).Name;

        if (JobUpdate != null) {
            JobUpdate(MakingData.JobType());
        }

        if (GenderUpdate != null) {
            GenderUpdate(MakingData.GenderType());
        }

        // Each time the zoom-out starts, the sweep rotation is reset, so the model faces front
        // after Open and after every gender change.
        m_ModelZoom.OnZoomoutStart = () =>
        {
            m_SweepGesture.RotateReset();
        };
        m_ModelZoom.RequestZoomOut();
    }

    private IEnumerator MakeViewModel()
    {
        if (isModelLoadingNow || !IsOpen())
        {
            // ロード中か、ウィンドウが閉じたあとならなにもしない。
            yield break;
        }
        isModelLoadingNow = true;
        // Locks all radio buttons under this object while loading; the same broadcast with false
        // unlocks them at the end.
        BroadcastMessage("OnRadioButtonLock", isModelLoadingNow, SendMessageOptions.DontRequireReceiver);

        // The old preview is destroyed before the new one is built, so only one model sits under
        // the parent.
        if(m_viewModel != null)
        {
            Destroy(m_viewModel);
        }

        var wait = setupViewModel(m_viewModelParent, MakingData, madeObject => { m_viewModel = madeObject; });

        while (wait.MoveNext())
        {
            yield return null;
        }

        isModelLoadingNow = false;
        BroadcastMessage("OnRadioButtonLock", isModelLoadingNow, SendMessageOptions.DontRequireReceiver);
    }

	/**
	 * @brief ウインドウが閉じられた時
	 */
    public override void Close()
    {
        // The preview is discarded on close, and the next Open builds a new one.
        Destroy(m_viewModel);
    }
	
	/**
	 * @brief ウインドウが有効な時の毎フレーム
	 */
    void Update()
    {

    }
	
	/**
	 * @brief 削除時.
	 */
    void OnDestroy()
    {
        Destroy(m_viewModel);
    }
    #endregion

    #region UI型変更用関数
    /**
     * @brief モデルを作り直す
     */
    void RemakeModel()
    {
        StartCoroutine(MakeViewModel());
    }

    /// <summary>
    /// Changes are ignored while a model loads, in step with the button lock.
    /// </summary>
    private void OnChangeGender(GameObject childObject)
    {
        if (isModelLoadingNow)
        {
            return;
        }

        // A gender change zooms out to show the whole body, while face and hair changes zoom in.
        m_ModelZoom.RequestZoomOut();

        RadioButtonControl radioCtrl = childObject.GetComponent<RadioButtonControl>();

        // Choosing the button that is already selected does nothing beyond the zoom.
        if (m_GenderIndex != radioCtrl.SelectButton)
        {
            m_GenderIndex = radioCtrl.SelectButton; //!<- 直接入ってくる値
            MakingData.gender = IndexToGender(m_GenderIndex);

            m_Body = CharacterMakeBodyTableHelper.GetCharacterMakeBodyData(MakingData.GenderType());
            // Face and hair positions carry over to the new gender: with face index 2, the new
            // table's Face[2] is used.
            MakingData.face = m_Body.Face[m_FaceIndex];
            MakingData.hairstyle = m_Body.HairStyle[m_HairStyleIndex];
            MakingData.haircolor = m_Body.HairColor[m_HairColorIndex];

            RemakeModel();

            Logger.Debug("UpdateGender()");

            if (GenderUpdate != null) {
                GenderUpdate(MakingData.GenderType());
            }
        }
    }

    /**
     * @brief 顔型変更
     */
    private void OnChangeFace(GameObject childObject)
    {
        if (isModelLoadingNow)
        {
            return;
        }

          m_ModelZoom.RequestZoomIn();

        RadioButtonControl radioCtrl = childObject.GetComponent<RadioButtonControl>();

        if (m_FaceIndex != radioCtrl.SelectButton)
        {
            m_FaceIndex = radioCtrl.SelectButton; //!<- 直接入ってくる値
            MakingData.face = m_Body.Face[m_FaceIndex];

            RemakeModel();
            Logger.Debug("UpdateFace()");
        }
    }

    private void OnChangeHairStyle(GameObject childObject)
    {
        if (isModelLoadingNow)
        {
            return;
        }

        m_ModelZoom.RequestZoomIn();

        RadioButtonControl radioCtrl = childObject.GetComponent<RadioButtonControl>();

        if (m_HairStyleIndex != radioCtrl.SelectButton)
        {
            m_HairStyleIndex = radioCtrl.SelectButton; //!<- 直接入ってくる値
            MakingData.hairstyle = m_Body.HairStyle[m_HairStyleIndex];

            RemakeModel();
            Logger.Debug("UpdateHairStyle()");
        }
    }

    private void OnChangeHairColor(GameObject childObject)
    {
        if (isModelLoadingNow)
        {
            return;
        }

        m_ModelZoom.RequestZoomIn();

        RadioButtonControl radioCtrl = childObject.GetComponent<RadioButtonControl>();

        if (m_HairColorIndex != radioCtrl.SelectButton)
        {
            m_HairColorIndex = radioCtrl.SelectButton; //!<- 直接入ってくる値
            MakingData.haircolor = m_Body.HairColor[m_HairColorIndex];

            RemakeModel();
            Logger.Debug("UpdateHairColor()");
        }
    }

    private void OnSweepStart()
    {
        m_ModelZoom.AllongementAutoZoomReset();
    }

    /// <summary>
    /// Sends m_NextFunctionName to the target and its children with this object as the argument;
    /// the receiver decides what follows.
    /// </summary>
    void Btn_OK(GameObject childObject)
    {
        functionMessageTarget.BroadcastMessage(m_NextFunctionName, this.gameObject);
        Logger.Debug("Btn_OK()");
    }

    void Btn_Back(GameObject childObject)
    {
        functionMessageTarget.BroadcastMessage(m_BackCharaSelectFunctionName, this.gameObject);
        Logger.Debug("Btn_Back()");
    }

    void Btn_BackTitle(GameObject childObject)
    {
        functionMessageTarget.BroadcastMessage(m_BackTitleFunctionName, this.gameObject);
        Logger.Debug("Btn_BackTitle()");
    }
    #endregion

}
