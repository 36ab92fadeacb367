/// <summary>
/// Googleアドワーズ用インターフェイス
/// </summary>
public interface IGoogleAdWords
{
	/// <summary>
	/// コンバージョン登録
	/// </summary>
	void Conversion(string label, string value, bool isRepeatable);

	/// <summary>
	/// リマケ登録
	/// </summary>
	void Remarketing(string label, string screenName);
}
