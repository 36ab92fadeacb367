using System;

namespace Griffon.Models {
	/// <summary>
	/// データモデルの共通メソッドを定義する。
	/// </summary>
	public interface IModel : IDisposable {
		/// <summary>
		/// モデル内のデータをサーバー・キャッシュから抜き出し更新する。
		/// </summary>
		void Refresh();

		/// <summary>
		/// 現在のデータをキャッシュに保存する。
		/// </summary>
		void Save();

		/// <summary>
		/// モデル内の全てのデータを空にする。(Root用)
		/// </summary>
		void Reset();
	}
}
