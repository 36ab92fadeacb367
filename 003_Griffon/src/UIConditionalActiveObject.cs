/*
 * Each time it is enabled, it tests one inspector-chosen condition against the player's selected
 * character. It then sets the active state of target, or of its own object when target is unset.
 * NONE always deactivates.
 */
using UnityEngine;


/// <summary>
/// 条件でオブジェクトをアクティブにするか変更できる
/// </summary>
public class UIConditionalActiveObject : GriffonBehaviour
{
  [SerializeField]
  private GameObject target = null;

  [SerializeField]
  private CONDITION_TYPE conditionType = CONDITION_TYPE.NONE;

  private enum CONDITION_TYPE
  {
    NONE,             // なし


    // 以下 Griffon側プレイヤー情報で処理
    NOT_JOIN_GUILD,   // ギルドに参加していない
    FIRST_JOB,        // 最初ジョブ
  }


  void OnEnable()
  {
    UpdateConditionalActiveObject();
  }


  /// <summary>
  /// オブジェクトのアクティブを変更する処理
  /// </summary>
  private void UpdateConditionalActiveObject()
  {
    bool isActive = false;

    switch (conditionType)
    {
      case CONDITION_TYPE.NONE:
        break;

      case CONDITION_TYPE.NOT_JOIN_GUILD:
        // Shown only when the player has no guild and the selected character's StateId has reached
        // TutorialProgress_3.
        if (   Griffon.Models.UserInfoModel.Get().IsJoinedGuild() == false
            && EventTutorialConstants.TutorialProgress_3 <= Griffon.Models.UserInfoModel.Get().GetSelectedCharacter().StateId)
        {
          isActive = true;
        }
        break;

      case CONDITION_TYPE.FIRST_JOB:
        // キャラクター情報を取得

        Solleren.Griffon.Network.CharacterInfo characterInfo = Griffon.Models.UserInfoModel.Get().GetSelectedCharacter();
        if (characterInfo != null && characterInfo.IsFirst)
        {
          isActive = true;
        }
        break;
    }


    if (target != null)
    {
      target.gameObject.SetActive(isActive);
    }
    else
    {
      // Deactivating itself also stops OnEnable from rerunning until something else reactivates
      // this object.
      gameObject.SetActive(isActive);
    }
  }
}
