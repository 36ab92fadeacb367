namespace Solleren.Griffon.Network
{
    /// <summary> ネットワーク処理のログ出力に使用するデリゲート </summary>
    /// <param name="log">ログ文字列</param>
    public delegate void RpcLogger(string log);
}
