using UnityEngine;

/// <summary>
/// Base of a mob's view-side script, added to the mob by the name in its MOB_DATA.aiViewName (on
/// every client, not only the one running the AI). It reads the state the AI shares through the private
/// params: OnStart once the character's BattleData is there, then OnUpdate each frame.
/// </summary>
public class AIViewBase : MonoBehaviour
{
	public MobBattleData battleData { get; private set; }

	public Transform CachedTransform { get; private set; }

	/// <summary>Right after it is added, with the mob's master data (views read their params).</summary>
	public virtual void Initialize(GriffonData.MOB_DATA mobData)
	{
	}

	protected virtual void Awake()
	{
		CachedTransform = transform;
	}

	private void Start()
	{
		battleData = GetComponent<MobBattleData>();
		OnStart();
	}

	private void Update()
	{
		OnUpdate();
	}

	protected virtual void OnStart()
	{
	}

	protected virtual void OnUpdate()
	{
	}

	protected int GetPrivateParam(int index)
	{
		return (int)battleData.privateFlag.getPrivateFlag(index);
	}

	protected bool GetPrivateParamForBit(int flagIndex, int bitIndex)
	{
		return battleData.privateFlag.getPrivateFlagForBit(flagIndex, bitIndex);
	}

	protected void SetPrivateParamForBit(int flagIndex, int bitIndex, bool on)
	{
		battleData.privateFlag.setPrivateFlagForBit(flagIndex, bitIndex, on);
	}
}
