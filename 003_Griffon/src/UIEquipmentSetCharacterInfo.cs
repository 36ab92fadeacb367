/*
 * Previews a character for equipment-set editing. Setup copies the character, shows its stats and
 * schedules a model build. SetEquip overlays a set onto that copy when the jobs match, then
 * refreshes the stats and the model the same way. Each build goes through a coroutine that waits
 * half a second and then calls CreateCharacterModel. isModelLoadingNow gates the builds and is
 * cleared when the load callback fires, when the window is not open, or when the component is
 * disabled.
 */
using System.Collections;

using UnityEngine;

using Solleren.Griffon.Network;
using Griffon;

public class UIEquipmentSetCharacterInfo : WindowBase
{
    [SerializeField] private GameObject viewModelParent;
    [SerializeField] private StatusDetail charaStatus;

    GameObject viewModel;
    Solleren.Griffon.Network.CharacterInfo TargetInfo { get; set; }

    bool isModelLoadingNow;

    private PreviewModelData viewData = new PreviewModelData();

    public override void Open()
    {
        base.Open();
    }

    public override void Close()
    {
        GameObject.Destroy(viewModel);
        base.Close();
    }

    protected override void OnDisable()
    {
        // Coroutines stop with the window, so a pending or unfinished load must not block later requests.
        isModelLoadingNow = false;
        base.OnDisable();
    }

    public void Setup(Solleren.Griffon.Network.CharacterInfo chara)
    {
        // The copy is what SetEquip later overwrites, so the caller's object keeps its own values.
        TargetInfo = chara.Copy();
        charaStatus.SetParameters(chara);

        StartCoroutine(DelayCreateCharacterModel());
    }

    public void SetEquip(Griffon.Models.EquipmentSetModelInfo info)
    {
        if (TargetInfo == null) { return; }

        // A set for another job is ignored, leaving the preview and stats as they are.
        if (info.Job == TargetInfo.JobType())
        {
            Griffon.Models.EquipmentSetModelInfo.OverwriteToCharacterInfo(TargetInfo, info);
            charaStatus.SetParameters(TargetInfo);

            StartCoroutine(DelayCreateCharacterModel());
        }
    }

    private IEnumerator DelayCreateCharacterModel()
    {
        // While a model is pending or still loading, further requests are dropped rather than queued,
        // so a change made during that time may not show until the next request.
        if (isModelLoadingNow) { yield break; }
        isModelLoadingNow = true;
        yield return new WaitForSeconds(0.5f);

        CreateCharacterModel(default(uint?));
    }

    private void CreateCharacterModel(uint? showFlags)
    {
        isModelLoadingNow = true;
        GameObject.Destroy(viewModel);

        // tempInfo refers to the same object as TargetInfo. The visibility flags are therefore
        // swapped in only for SetCharacterInfo and then restored. A null showFlags means the
        // character's own flags are used.
        var tempInfo = TargetInfo;

        if (!showFlags.HasValue)
        {
            showFlags = (uint)tempInfo.ShowToggleableEquipment;
        }

        int toggleFlags = tempInfo.ShowToggleableEquipment;
        tempInfo.ShowToggleableEquipment = (int)showFlags.Value;
        viewData.SetCharacterInfo(tempInfo);
        tempInfo.ShowToggleableEquipment = toggleFlags;

        uint charaId = (uint)tempInfo.Id;
        // When the window is closed, no load starts, so the gate is released here instead of in
        // the load callback.
        if (IsOpen())
        {
            StartCoroutine(CharacterInfoWindow.setupViewModel(viewModelParent, charaId, viewData, (GameObject model) =>
            {
                viewModel = model;

                isModelLoadingNow = false;
            }));
        }
        else
        {
            isModelLoadingNow = false;
        }
    }
}
