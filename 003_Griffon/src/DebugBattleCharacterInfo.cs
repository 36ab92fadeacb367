/*
 * Keeps a label over a BattleData target on screen that shows its object ID and name and, when
 * m_isAIHeat is set, its AI's current action and hate list. Setup reparents the label under the
 * battle 3D UI parent. Update detects a target change by reference and drops the cached AI
 * references, then repositions the label and rebuilds its text every frame.
 */
using UnityEngine;

public class DebugBattleCharacterInfo : MonoBehaviour
{
	public UILabel m_label;
	public BattleData m_target;
	public bool m_isAIHeat = true;

	public float m_uiOffsetX;
	public float m_uiOffsetY;
	public float m_depth;
	
	private BattleData m_battleData;

	private AIBase m_ai;
	private AIDebug m_debugAi;


	public void Setup()
	{
		var ui3DParent = BtlUIMain.GetInstance().m_active3DUIParent;
		
		gameObject.transform.parent				= ui3DParent.transform;
		gameObject.transform.localPosition		= new Vector3(0.0f, 0.0f, 0.0f);
		gameObject.transform.localScale			= new Vector3(1.0f, 1.0f, 1.0f);
		gameObject.transform.localEulerAngles	= new Vector3(0.0f, 0.0f, 0.0f);
	}

	void Update()
	{
		if ( m_label == null )
		{
			return;
		}
		
		// Assigning m_target from outside is enough to switch targets. A null target clears the
		// label and stops the updates.
		if ( m_battleData != m_target )
		{
			m_battleData = m_target;
			if ( m_battleData == null )
			{
				m_label.text = string.Empty;
			}
			else
			{
				ChangeTarget();
			}
		}

		if ( m_battleData == null )
		{
			return;
		}

		UpdatePosition();
		UpdateText();
	}

	private void UpdateText()
	{
		string str = m_battleData.ObjectID.ToString() + " : " + m_battleData.Name;

		if ( m_isAIHeat == true )
		{
			var ai = null as AIBase;
			
			if ( m_ai == null )
			{
				m_ai = m_battleData.AI;
			}

			// A disabled AI is replaced by the AIDebug component on the same object. m_ai stays
			// null, and is looked up again each frame, while the target has no AI.
			if ( ( m_ai != null ) && ( m_ai.enabled == false ) )
			{
				if ( m_debugAi == null )
				{
					m_debugAi = m_battleData.gameObject.GetComponent<AIDebug>();
				}
				ai = m_debugAi;
			}
			else
			{
				ai = m_ai;
			}

			if ( ai != null )
			{
				str += "\nAI Action : " + ai.m_nowAction.ToString();
				if ( ai.m_nowAction == AIACTION.SKILLATTACK )
				{
					str += " : " + ai.Debug_GetActiveSkillSlotString();
				}
				
				str += "\nAI Hate\n";
				
				var heatList = ai.HeatList;
				foreach ( var hate in heatList )
				{
					str += " target : " + hate.objectid.ToString() +  " : hate : " + hate.GetTotalHate().ToString() + "\n";
				}
			}
		}

		m_label.text = str;
	}
	
	private void ChangeTarget()
	{
		m_ai = null;
		m_debugAi = null;
	}

	private void UpdatePosition()
	{
		// 座標更新
		Vector3 pos = m_battleData.gameObject.transform.position;
		pos.y += m_battleData.Height;
		gameObject.transform.position = BtlUIMain.ConvertPosition3Dto2D( pos, m_depth );

		Vector3 localPos = gameObject.transform.localPosition;
		// The anchor point is raised by the target's Height, and the offsets are added in local
		// space after the 3D-to-2D conversion.
		localPos.x += m_uiOffsetX;
		localPos.y += m_uiOffsetY;
		gameObject.transform.localPosition = localPos;
	}
}
