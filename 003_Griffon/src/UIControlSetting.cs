/*
 * Awake binds OnEnableFunc to the check for the serialized settingType, and every OnEnable runs
 * it. When the account is in review, or the CP shop is disabled, the object deactivates itself one
 * frame later.
 */
using UnityEngine;
using System;
using System.Collections;


/// <summary>
/// アプリケーションの製品バージョンによって表示しないものを管理するクラス
/// </summary>
public class UIControlSetting : GriffonBehaviour
{
  /// <summary>
  /// Starts as a no-op so OnEnable can call it even if no case matched.
  /// </summary>
  private Action OnEnableFunc = () => { };

  public enum SettingType
  {
    Review,
    Cp,
  }

  [SerializeField]
  private SettingType settingType;


  void Awake()
  {
    UpdateSettingType( settingType );
  }


  void OnEnable()
  {
    OnEnableFunc();
  }


  /// <summary>
  /// レビューかどうか
  /// </summary>
  private void OnEnableFunc_Review()
  {
    if( Griffon.Models.AccountModel.Get().IsReview == true )
    {
      StartCoroutine( Hide() );
    }
  }


  /// <summary>
  /// CPかどうか
  /// </summary>
  private void OnEnableFunc_Cp()
  {
    if( Griffon.Models.SettingsModel.Get().IsDisabledCpShop == true )
    {
      StartCoroutine( Hide() );
    }
  }


  /// <summary>
  /// 1フレーム待ってから強制非表示にする
  /// </summary>
  private IEnumerator Hide()
  {
    // Waits one frame so the deactivation happens after OnEnable has returned rather than inside
    // it.
    yield return null;
    this.gameObject.SetActive( false );
  }


  /// <summary>
  /// 設定種類を更新する
  /// </summary>
  private void UpdateSettingType( SettingType type )
  {
    switch( type )
    {
      case SettingType.Review:
        OnEnableFunc = OnEnableFunc_Review;
        break;

      case SettingType.Cp:
        OnEnableFunc = OnEnableFunc_Cp;
        break;
    }

    settingType = type;
  }
}
