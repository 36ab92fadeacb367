/// <summary>
/// キーチェイン挙動用のインターフェイス
/// </summary>
public interface IKeychain
{
    /// <summary>
    /// 指定したキーに紐づく値をリセットする
    /// </summary>
    void Reset( string key);

	/// <summary>
	/// 指定したキーに紐づく値を取得する
	/// </summary>
	string Read( string key);

	/// <summary>
	/// 指定したキーに値を紐付ける( 上書き)
	/// </summary>
	void Write( string key, string value);
}
