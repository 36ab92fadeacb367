/*
 * Pops up a damage or recovery number over a battle character and keeps it attached to that
 * character on screen. OnDamage and OnRecovery pick a label colour and pass it to _OnDamage, which
 * sets the text, a random offset and the animation clip and starts play. While playing, Update
 * reprojects the world point each frame and ends the display after playLimitTime seconds, unless
 * the animation's finish callback ends it first. The static activeCount tracks how many numbers
 * are showing across all instances.
 */
using UnityEngine;
using Griffon.Models;
using Game.Action;
using Solleren.Griffon.Network;

public class DamageNumber : UIBattle3Dto2D
{

	/// <summary>
	/// 表示をアクティブにするルートです.
	/// </summary>
	[SerializeField]
	private GameObject spritesRoot;

	[SerializeField]
	private float playLimitTime = 3.0f;

	[SerializeField]
	private float screenExtHeight = 0.2f;

	[SerializeField]
	private float screenExtWidth = 0.2f;

	public int m_randomX = 0;
	public int m_randomY = 0;

	public UILabel m_targetLabel = null;
	public UILabel m_attributeLabel = null;
	public UISprite m_attributeSprite = null;
	public GameObject m_attributeObject = null;

	public Animation m_animationTarget = null;
	public string m_damageAnimClipName = "";
	public string m_weakDamageAnimClipName = "";

	/// <summary>
	/// Colour table indexed by the four m_color fields; an index below zero selects white in
	/// _OnDamage instead.
	/// </summary>
	public Color[] m_customColors = null;
	public int m_colorDamageFriend = -1;
	public int m_colorDamageEnemy = -1;
	public int m_colorDamageChain = -1;
	public int m_colorRecovery = -1;

	private Vector3 m_point = new Vector3(0.0f, 0.0f, 0.0f);
	private float m_addHeight = 0.0f;

	public float PlayTime { get; set; }
	private bool m_isPlay = false;

	private float m_rndPointX = 0.0f;
	private float m_rndPointY = 0.0f;
	
	protected static int activeCount = 0;

	private void Update()
	{
		if (!m_isPlay)
		{
			return;
		}

		UpdatePosition();

		PlayTime += Time.deltaTime;

		if (playLimitTime < PlayTime)
		{
			Finish();
		}
	}
	
	/// <summary>
	/// ダメージ.
	/// </summary>
	/// <param name="damage">ダメージ量.</param>
	/// <param name="attribute">属性.</param>
	/// <param name="point">位置.</param>
	/// <param name="target_btl_data">対象.</param>
	/// <param name="is_weak">弱点.</param>
	/// <param name="isAttributeOnly">属性だけ表示.</param>
	public void OnDamage(int damage, int damage_attribute, int damage_chain, Solleren.Griffon.Network.DAMAGE_ATTRIBUTE_TYPE? attribute, Vector3 point, BattleData target_btl_data, bool is_weak, bool isAttributeOnly)
	{
		if (target_btl_data == null)
		{
			return;
		}

		// Colour choice order: a target on the local team always uses the friend colour, even for
		// chain damage; otherwise a non-zero damage_chain picks the chain colour, and anything
		// else picks the enemy colour.
		int colorIndex = -1;

		gameObject.SetActive(true);

		// The attribute bonus, for example 12 shown as "+12", appears only for non-zero bonuses on
		// non-weak hits; its sprite is disabled when no attribute type is given.
		if (damage_attribute != 0 && !is_weak)
		{
			m_attributeObject.SetActive(true);
			m_attributeLabel.text = "+" + damage_attribute.ToString();
			if (attribute != null)
			{
				m_attributeSprite.enabled = true;
				m_attributeSprite.spriteName = AttributeSpriteName(attribute);
			}
			else
			{
				m_attributeSprite.enabled = false;
			}
		}
		else
		{
			m_attributeObject.SetActive(false);
		}

		// 勢力によって色分け.
		if (CharaManager.IsMyTeammate(target_btl_data.TeamId))
		{
			colorIndex = m_colorDamageFriend;
		}
		else if (damage_chain != 0)
		{
			colorIndex = m_colorDamageChain;
		}
		else
		{
			colorIndex = m_colorDamageEnemy;
		}

		_OnDamage(damage, point, target_btl_data, colorIndex, is_weak, isAttributeOnly);
	}

	/// <summary>
	/// 回復.
	/// </summary>
	public void OnRecovery(int recovery, Vector3 point, BattleData target_btl_data)
	{
		gameObject.SetActive(true);
		m_attributeObject.SetActive(false);

		_OnDamage(recovery, point, target_btl_data, m_colorRecovery, false, false);
	}

	/// <summary>
	/// ダメージ.
	/// </summary>
	/// <param name="damage">ダメージ量.</param>
	/// <param name="point">位置.</param>
	/// <param name="target_btl_data">対象.</param>
	/// <param name="is_weak">弱点.</param>
	/// <param name="isAttributeOnly">属性だけ表示.</param>
	private void _OnDamage(int damage, Vector3 point, BattleData target_btl_data, int color_index, bool is_weak, bool isAttributeOnly)
	{
		spritesRoot.SetActive(true);
		if (m_targetLabel != null)
		{
			m_targetLabel.cachedGameObject.SetActive(!isAttributeOnly);
			if (!isAttributeOnly)
			{
				// ダメージ量によって色分け.
				if (0 <= color_index)
				{
					m_targetLabel.color = m_customColors[color_index];
				}
				else
				{
					m_targetLabel.color = Color.white;
				}
				m_targetLabel.text = damage.ToString();
			}
		}

		// Random.Range with int arguments excludes the maximum, so m_randomX = 10 gives an offset
		// from -10 to 9, and 0 gives exactly 0.
		m_rndPointX = Random.Range(-m_randomX, m_randomX);
		m_rndPointY = Random.Range(-m_randomY, m_randomY);

		if (isAttributeOnly && m_targetLabel != null)
		{
			m_rndPointY -= m_targetLabel.cachedTransform.localScale.y;
		}

		m_addHeight = target_btl_data.UIHeight;
		m_point = point;
		PlayTime = 0.0f;

		// A number that is still playing is restarted in place: it moves at once and its animation
		// states rewind to zero. activeCount is raised only when a number starts from idle, so a
		// restart is not counted twice.
		if (m_isPlay)
		{
			UpdatePosition();
			foreach (AnimationState state in m_animationTarget)
			{
				state.time = 0.0f;
			}
		}
		else
		{
			activeCount++;
		}

		string clipName = is_weak ? m_weakDamageAnimClipName : m_damageAnimClipName;

		ActiveAnimation anim = ActiveAnimation.Play(m_animationTarget, clipName, AnimationOrTween.Direction.Forward);
		if (anim != null)
		{
			anim.onFinished = (ActiveAnimation) =>
			{
				// This guard stops a second Finish when Update's time limit has already ended the
				// display.
				if (!m_isPlay)
				{
					return;
				}
				Finish();
			};
		}
		m_isPlay = true;
	}

	/// <summary>
	/// 終了.
	/// </summary>
	private void Finish()
	{
		gameObject.SetActive(false);
		// Clamped at zero so an extra Finish cannot drive the shared count negative.
		activeCount = Mathf.Max(0, activeCount - 1);
		m_isPlay = false;
	}

	/// <summary>
	/// 座標更新.
	/// </summary>
	private void UpdatePosition()
	{
		Vector3 point = m_point;
		// Raising the point by the target's UIHeight places the number above the character before
		// it is projected to screen space.
		point.y += m_addHeight;
		Vector3 pos = BtlUIMain.ConvertPosition3Dto2D(point, depth);
		CachedTransform.position = pos;
		Vector3 localPos = this.CachedTransform.localPosition;
		localPos.x += uiOffsetX + m_rndPointX;
		localPos.y += uiOffsetY + m_rndPointY;
		localPos.z = depth;

		CachedTransform.localPosition = localPos;

		// spritesRoot is switched only when its state differs from the on-screen test, so an
		// off-screen number keeps playing and timing out while invisible.
		if (this.spritesRoot.activeSelf != BtlUIMain.IsInsideScreenFrom2d(pos, screenExtHeight, screenExtWidth))
		{
			this.spritesRoot.SetActive(!this.spritesRoot.activeSelf);
		}
	}

	public static string AttributeSpriteName(DAMAGE_ATTRIBUTE_TYPE? attribute)
	{
		if (attribute == null)
			return string.Empty;

		ATTRIBUTE? a = DamageCalculation.GetAttributeFromDamageAttribute(attribute.Value);
		if (a == null)
			return string.Empty;

		return Game.NewResources.ResourcesManager.GetAttributeSpriteName(a.Value);
	}
}
