using ProtoBuf;
using Griffon.Database;

namespace GriffonData
{
    [ProtoContract]
    public partial class BlowOffData
    {
    	/// <summary>
		/// 吹っ飛び衝突時方向
		/// </summary>
    	public int angleDegree;
    	/// <summary>
		/// 吹っ飛び衝突時方向
		/// </summary>
    	public float angleRadian;
    	/// <summary>
		/// 吹っ飛ばし値
		/// </summary>
    	public int blowOffValue;
    	/// <summary>
		/// 吹っ飛び初速値
		/// </summary>
    	public float initialSpeed;
    	/// <summary>
		/// 吹っ飛んでる時間
		/// </summary>
    	public float moveTime;
    	/// <summary>
		/// 硬直時間
		/// </summary>
    	public float rigidTime;
    	/// <summary>
		/// PVP無敵時間
		/// </summary>
    	public float pvpInvincibleTime;
    	/// <summary>
		/// PVE無敵時間
		/// </summary>
    	public float otherInvincibleTime;
    	/// <summary>
		/// Id
		/// </summary>
    	public ConditionAction id;
    }
}
