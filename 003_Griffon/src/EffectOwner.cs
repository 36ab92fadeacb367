/*
 * Dispose marks the owner invalid, so pending effect load results are dropped.
 */
using System;

/// <summary>エフェクトリクエストへの所有者.</summary>
public class EffectOwner : IDisposable {
	/// <summary>有効.</summary>
	public bool IsValid = true;

	/// <summary>解放処理(明示).</summary>
	public void Dispose() {
		IsValid = false;
	}
}
