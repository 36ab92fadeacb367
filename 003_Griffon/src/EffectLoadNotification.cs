/*
 * Relays effect load results to callbacks only while the owning EffectOwner stays valid. Once the
 * owner is disposed, the next result clears both callbacks and the owner reference instead of
 * delivering; a null owner always delivers.
 */
using System;
using UnityEngine;

/// <summary>load返答データ・コールバック.</summary>
public class EffectLoadNotification {
	/// <summary>コンストラクター.</summary>
	/// <param name="owner">リソース要求所有者.</param>
	public EffectLoadNotification( EffectOwner owner ) {
		Owner = owner;
	}
	/// <summary>ロード要求所有者.</summary>
	private EffectOwner Owner {
		get;
		set;
	}
	/// <summary>依存するコールバックをクリアする.</summary>
	private void Clear() {
		OnResultController	= null;
		OnResultGameObject	= null;
		Owner				= null;
	}
	/// <summary>エフェクトコントロールの返答.</summary>
	/// <param name="obj">Object.</param>
	public void ResultController(EffectController obj) {
		// 所有者が無効になっていればコールバックをクリアして返答しない.
		if( Owner != null && ! Owner.IsValid ) {
			// After Clear the owner is null, so later results pass the check but find no callbacks
			// and invoke nothing.
			Clear();
			return;
		}

		OnResultController?.Invoke(obj);
	}
	/// <summary>GameObject読み込み完了通知.</summary>
	/// <param name="obj">Object.</param>
	public void ResultGameObject(GameObject obj) {
		// 所有者が無効になっていればコールバックをクリアして返答しない.
		if( Owner != null && ! Owner.IsValid ) {
			Clear();
			return;
		}

		OnResultGameObject?.Invoke(obj);
	}
	/// <summary>エフェクトコントローラー登録コールバック.</summary>
	public System.Action<EffectController>	OnResultController;
	
	/// <summary>GameObjectコールバック.</summary>
	public System.Action<GameObject> OnResultGameObject;
}
