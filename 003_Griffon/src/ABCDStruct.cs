/// <summary>
/// 4つの32bitワード
/// </summary>
internal struct ABCDStruct
{
	/// <summary>
	/// Four 32 bit fields, A to D in that order.
	/// </summary>
	public uint A;
	public uint B;
	public uint C;
	public uint D;
}
