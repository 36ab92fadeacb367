/*
 * Drives a quest detail panel that slides in, reveals its labels and, in result mode, plays a
 * clear or failure sequence before waiting for the player. OpenQuestDetailed fills the labels and
 * hides them. Update then advances m_step each frame from step_Start through step_ResultIn to
 * step_End, timed by m_directCount, which each phase resets to zero when it hands over.
 * QuestClickSkip lets a tap jump ahead to step_Wait or step_End. PrintNotWait is the shared
 * routine that snaps everything to its final visible layout, and IsFinish lets a caller poll for
 * step_End.
 */
using UnityEngine;

public class QuestDetailed : GriffonBehaviour
{
	/// <summary>
	/// Phases of the panel's timeline; UpdateStep and QuestClickSkip switch on it, and IsFinish
	/// reports step_End.
	/// </summary>
	public enum QuestDetailedStep
	{
		step_Start,
		step_PrintIn,
		step_ResultIn,
		step_Wait,
		step_End,
		
	};

	/// <summary>
	/// Which result child of m_result is shown; PrintNotWait and QuestDetailed_ResultIn find the
	/// child by this value's ToString name, e.g. a child called Clear.
	/// </summary>
	public enum QuestResultPrintSet
	{
		Not,
		Clear,
		Failure
	};

	/// <summary>
	/// The ratio DIRECT_PRINTPARAMS_MAX / DIRECT_PRINTPARAMS_WAITMAX scales the slide-in times in
	/// _directCount; DIRECT_PRINTPARAMS_MAX is also the 0.1 s point in the result sequence where
	/// the Failure child appears.
	/// </summary>
	private const float DIRECT_PRINTPARAMS_MAX = 0.1f;
	private const float DIRECT_PRINTPARAMS_WAITMAX = 0.6f;
	private const float DIRECT_PRINTRESULT_MAX = 0.4f;
	/// <summary>
	/// Copied into m_skipWaitTime when the result sequence finishes.
	/// </summary>
	public const float DIRECT_SKIP_WAITTIME = 1f;

	public UILabel m_title;
	public UILabel m_gold;
	public UILabel m_exp;
	public UILabel m_item_01;
	public UILabel m_item_02;
	public UILabel m_item_03;
	public UILabel m_terms_01;
	public UILabel m_terms_02;

	public GameObject m_backgroundRoot;
	public GameObject m_frameTop;
	public GameObject m_frameBottom;
	public GameObject m_uiRoot;

	EffectRootController effectRoot;
	EffectOwner effectOwner = new EffectOwner();

	public GameObject m_result;
	
	/// <summary>
	/// Current phase; a fresh component starts at step_Start, the enum's first value.
	/// </summary>
	QuestDetailedStep m_step;
	/// <summary>
	/// Seconds spent in the current phase, summed from Time.smoothDeltaTime and reset to zero at
	/// each hand-over.
	/// </summary>
	float m_directCount;
	/// <summary>
	/// Set only by OpenQuestDetailed when result mode is on; otherwise it keeps its previous value,
	/// which is Not on a fresh component.
	/// </summary>
	QuestResultPrintSet m_logoCheck;
	public float m_skipWaitTime;
	
	public QuestDetailed()
	{
	}

	public bool IsFinish()
	{
		return (m_step == QuestDetailedStep.step_End);
	}
	
	/// <summary>
	/// Shows or hides the four sliding containers together, skipping any that are unassigned.
	/// </summary>
	public void LabelActive_Root(bool active)
	{
		if ( m_backgroundRoot != null )
		{
			m_backgroundRoot.SetActive(active);
		}
		
		if ( m_frameTop != null )
		{
			m_frameTop.SetActive(active);
		}
		
		if ( m_frameBottom != null )
		{
			m_frameBottom.SetActive(active);			
		}
		
		if ( m_uiRoot != null )
		{
			m_uiRoot.SetActive(active);			
		}
		
	}
	
	/// <summary>
	/// Text fragments wrapped around the quest values in OpenQuestDetailed, e.g. the gold text is
	/// m_logoGetGold + questGold + m_logoGold.
	/// </summary>
	public string m_logoGetGold;
	public string m_logoGetExp;
	public string m_logoGold;
	public string m_logoExp;
	public string m_logoItem1;
	public string m_logoItem2;
	public string m_logoItem3;
	public string m_logoTerms1;
	public string m_logoTerms2;
	
	public GameObject m_labelTouchBackground;
	public GameObject m_labelTouch;
	public GameObject m_imageFrame;

	/// <summary>
	/// Clear effect instance; assigned by the effect load callback, so it can arrive some frames
	/// after the request, and destroyed at the end of the result sequence or on skip.
	/// </summary>
	GameObject m_clearEffect;
	
	/// <summary>
	/// Hides the containers so nothing shows until step_Start's slide-in activates them.
	/// </summary>
	void Start()
	{
		effectRoot = EffectRootController.FindEffectRoot();
		LabelActive_Root(false);
	}
	
	void Update()
	{
		UpdateStep();
	}

	void OnDestroy()
	{
		effectOwner.Dispose();
	}
	
	public void OnClick(GameObject gameobject)
	{
	}
	
	/// <summary>
	/// From step_Start or step_ResultIn a tap jumps to the finished layout, removes the clear
	/// effect and lands in step_Wait; a tap in step_Wait moves to step_End; in step_End it does
	/// nothing.
	/// </summary>
	public void QuestClickSkip()
	{
		switch ( m_step )
		{
		case QuestDetailedStep.step_Start:
		case QuestDetailedStep.step_ResultIn:
		{
			PrintNotWait(true);
			LabelActive_Root(true);
			if ( m_clearEffect != null )
			{
				Destroy(m_clearEffect);
				m_clearEffect = null;
			}
			m_step = QuestDetailedStep.step_Wait;
			break;
		}
		case QuestDetailedStep.step_Wait:
		{
			m_step = QuestDetailedStep.step_End;
			break;
		}
		}
	}
	
	/// <summary>
	/// step_Wait and step_End both reapply PrintNotWait every frame, holding the final layout in
	/// place.
	/// </summary>
	private void UpdateStep()
	{
		switch ( m_step )
		{
		case QuestDetailedStep.step_Start:
		{
			QuestDetailed_Start();
			break;
		}
		case QuestDetailedStep.step_ResultIn:
		{
			QuestDetailed_ResultIn();
			break;
		}
		case QuestDetailedStep.step_Wait:
		{
			PrintNotWait(true);
			break;
		}
		case QuestDetailedStep.step_End:
		{
			PrintNotWait(true);
			break;
		}			
		}
	}

	/// <summary>
	/// Turns a multiple into seconds as num * 0.1 / 0.6: 1 gives about 0.167 s, the slide-in
	/// length, and 2 about 0.333 s, when step_Start hands over.
	/// </summary>
	private float _directCount( float num )
	{
		return ((DIRECT_PRINTPARAMS_MAX*num)/DIRECT_PRINTPARAMS_WAITMAX);
	}
	
	private void QuestDetailed_Start()
	{
		// smoothDeltaTime rather than deltaTime, so the timings follow the smoothed frame time.
		m_directCount += Time.smoothDeltaTime;
		
		if ( m_directCount >= 0f )
		{
			LabelActive_Root(true);	
			
			// Item labels stay hidden when OpenQuestDetailed left their text empty.
			if ( m_title != null ) m_title.cachedGameObject.SetActive(true);
			if ( m_gold != null ) m_gold.cachedGameObject.SetActive(true);
			if ( m_exp != null ) m_exp.cachedGameObject.SetActive(true);
			if ( m_item_01 != null && m_item_01.text != string.Empty ) m_item_01.cachedGameObject.SetActive(true);
			if ( m_item_02 != null && m_item_02.text != string.Empty ) m_item_02.cachedGameObject.SetActive(true);
			if ( m_item_03 != null && m_item_03.text != string.Empty ) m_item_03.cachedGameObject.SetActive(true);
			if ( m_terms_01 != null ) m_terms_01.cachedGameObject.SetActive(true);
			if ( m_terms_02 != null ) m_terms_02.cachedGameObject.SetActive(true);
			
			{
				float NowTime = m_directCount;
				float MaxTime = _directCount(1f);
				// Linear slide over the first MaxTime seconds: at NowTime 0.0833 of 0.1667, the
				// background and ui root sit at y 325, the top frame at 25 and the bottom frame at
				// -25, and all reach 0 at MaxTime.
				if ( NowTime <= MaxTime )
				{
					if ( m_backgroundRoot != null )
					{
						m_backgroundRoot.transform.localPosition = new Vector3(0f, 650f-((650f*NowTime)/MaxTime), 0f);
					}
					
					if ( m_frameTop != null )
					{
						m_frameTop.transform.localPosition = new Vector3(0f, 50f-((50f*NowTime)/MaxTime), 0f);
					}
					
					if ( m_frameBottom != null )
					{
						m_frameBottom.transform.localPosition =  new Vector3(0f, ((50f*NowTime)/MaxTime)-50f, 0f);
					}
					
					if ( m_uiRoot != null )
					{
						m_uiRoot.transform.localPosition= new Vector3(0f, 650f-((650f*NowTime)/MaxTime), 0f);
					}
				}
				else
				{
					// Past MaxTime the containers are pinned at rest, so a long frame cannot leave
					// them short of or past zero.
					if ( m_backgroundRoot != null )
					{
						m_backgroundRoot.transform.localPosition = Vector3.zero;
					}
					
					if ( m_frameTop != null )
					{
						m_frameTop.transform.localPosition = Vector3.zero;
					}
					
					if ( m_frameBottom != null )
					{
						m_frameBottom.transform.localPosition = Vector3.zero;
					}
					
					if ( m_uiRoot != null )
					{
						m_uiRoot.transform.localPosition= Vector3.zero;
					}
				}
			}
			
			// The image frame is kept hidden through this whole phase.
			if ( m_imageFrame != null )
			{
				m_imageFrame.SetActive(false);
			}
		}
		
		// After about 0.333 s the timer resets and the phase hands over to step_ResultIn, first
		// requesting the clear effect when the result is Clear.
		if ( m_directCount >= _directCount(2f) )
		{
			m_directCount = 0f;

			// Clear effect
			if (m_logoCheck == QuestResultPrintSet.Clear)
			{
				Vector3 effect_pos = new Vector3(0.835f, -0.31f, -0.2f);

				if ( m_clearEffect == null )
				{
					// Loading is asynchronous: the callback stores and positions the effect when
					// it arrives and ignores a null result; the request is made with effectOwner,
					// which is disposed in OnDestroy.
					var notification = new EffectLoadNotification(effectOwner);
					notification.OnResultGameObject = (GameObject obj) => {
						if (obj == null)
						{
							return;
						}

						m_clearEffect = obj;
						m_clearEffect.transform.position = effect_pos;
					};
					effectRoot.CreateEffect(ExEffectData.Kind.EFFECTCOMMON_001_QUESTLABEL, false, notification);
				}
				else
				{
					// An effect still held from an earlier run is reused and only moved.
					m_clearEffect.transform.position = effect_pos;
				}

			}

			m_step = QuestDetailedStep.step_ResultIn;
		}
	}
	
	private void QuestDetailed_ResultIn()
	{
		m_directCount += Time.smoothDeltaTime;
		
		// From 0.1 s on, the clear effect is re-pinned each frame, so an effect that loads late
		// still lands in place, and the Failure child is shown.
		if ( m_directCount >= DIRECT_PRINTPARAMS_MAX )
		{
			if ( (m_logoCheck == QuestResultPrintSet.Clear) && (m_clearEffect != null) )
			{
				m_clearEffect.transform.position = new Vector3(0.835f, -0.31f, -0.2f);
			}

			// result label
			if (m_logoCheck == QuestResultPrintSet.Failure)
			{
				m_result.transform.FindChild(m_logoCheck.ToString()).gameObject.SetActive(true);
			}
		}

		// The Clear child appears later than Failure, at 0.9 s.
		if ( (m_directCount >= 0.9f) && (m_logoCheck == QuestResultPrintSet.Clear) )
		{
			m_result.transform.FindChild(m_logoCheck.ToString()).gameObject.SetActive(true);
		}

		// At 1.15 s the sequence ends: the effect is removed, the timer reset, m_skipWaitTime set,
		// and the panel goes straight to step_End without passing through step_Wait.
		if ( m_directCount >= 1.15f )
		{
			if ( m_clearEffect != null )
			{
				Destroy(m_clearEffect);
				m_clearEffect = null;
			}

			m_directCount = 0f;
			m_skipWaitTime = DIRECT_SKIP_WAITTIME;
			m_step = QuestDetailedStep.step_End;
		}
	}
	
	/// <summary>
	/// Final layout used by skip, step_Wait and step_End: labels shown (empty item labels
	/// excepted), containers at rest, touch prompts activated and the result child named after
	/// m_logoCheck shown. The active argument only reaches the labels and prompts; the result child
	/// is activated regardless.
	/// </summary>
	private void PrintNotWait(bool active)
	{
		if ( m_title != null ) m_title.cachedGameObject.SetActive(active);
		if ( m_gold != null ) m_gold.cachedGameObject.SetActive(active);
		if ( m_exp != null ) m_exp.cachedGameObject.SetActive(active);
		if ( m_item_01 != null && m_item_01.text != string.Empty ) m_item_01.cachedGameObject.SetActive(active);
		if ( m_item_02 != null && m_item_02.text != string.Empty ) m_item_02.cachedGameObject.SetActive(active);
		if ( m_item_03 != null && m_item_03.text != string.Empty ) m_item_03.cachedGameObject.SetActive(active);
		if ( m_terms_01 != null ) m_terms_01.cachedGameObject.SetActive(active);
		if ( m_terms_02 != null ) m_terms_02.cachedGameObject.SetActive(active);

		if ( m_backgroundRoot != null )
		{
			m_backgroundRoot.transform.localPosition = Vector3.zero;
		}
		
		if ( m_frameTop != null )
		{
			m_frameTop.transform.localPosition = Vector3.zero;

		}
		
		if ( m_frameBottom != null )
		{
			m_frameBottom.transform.localPosition = Vector3.zero;
		}
		
		if ( m_uiRoot != null )
		{
			m_uiRoot.transform.localPosition= Vector3.zero;
		}
		
		// Each prompt is only touched when it is not already active in the hierarchy.
		if ( !m_labelTouch.IsActiveInHierarchy() )
		{
			m_labelTouch.SetActive(active);
		}
		
		if ( !m_labelTouchBackground.IsActiveInHierarchy() )
		{
			m_labelTouchBackground.SetActive(active);
		}
		
		m_result.transform.FindChild(m_logoCheck.ToString()).gameObject.SetActive(true);
	}
		
	private void QuestDetailed_End()
	{
		
	}

	/// <summary>
	/// Input for OpenQuestDetailed; an empty item ID hides that item label, and isQuestClear only
	/// matters when isResultMode is true.
	/// </summary>
	public class QuestDetailedParams
	{
		public string questTitle;
		public string questExp;
		public string questGold;
		public string questItemID_01;
		public string questItemID_02;
		public string questItemID_03;
		public string questTrems01;
		public string questTrems02;
		public bool   isResultMode;
		public bool   isQuestClear;
	};
	
	/// <summary>
	/// Activates the panel, fills every assigned label from param and hides it so step_Start can
	/// reveal it; in result mode it also activates the Touch and TouchLogo children and picks Clear
	/// or Failure.
	/// </summary>
	public void OpenQuestDetailed(ref QuestDetailedParams param)
	{
		gameObject.SetActive(true);
		
		if ( m_result != null )
		{
			m_result.SetActive(param.isResultMode);

			if ( param.isResultMode )
			{
				m_result.transform.FindChild("Touch").gameObject.SetActive(true);
				m_result.transform.FindChild("TouchLogo").gameObject.SetActive(true);

				if ( param.isQuestClear )
				{
					m_logoCheck = QuestResultPrintSet.Clear;
				}
				else
				{
					m_logoCheck = QuestResultPrintSet.Failure;
				}
			}
		}
		
		if ( m_title != null )
		{
			m_title.text = param.questTitle;
			m_title.cachedGameObject.SetActive(false);
		}
		
		if ( m_gold != null )
		{
			m_gold.text = m_logoGetGold + param.questGold + m_logoGold;
			m_gold.cachedGameObject.SetActive(false);
		}
		
		if ( m_exp != null )
		{
			m_exp.text = m_logoGetExp + param.questExp + m_logoExp;
			m_exp.cachedGameObject.SetActive(false);
		}
		
		if ( m_item_01 != null )
		{
			// An empty ID gives empty text, which is what keeps the label hidden in
			// QuestDetailed_Start and PrintNotWait.
			if ( param.questItemID_01 != string.Empty )
			{
				m_item_01.text = m_logoItem1 + param.questItemID_01;
			}
			else
			{
				m_item_01.text = string.Empty;
			}
			m_item_01.cachedGameObject.SetActive(false);
		}
		
		if ( m_item_02 != null )
		{
			if ( param.questItemID_02 != string.Empty )
			{
				m_item_02.text = m_logoItem2 + param.questItemID_02;
			}
			else
			{
				m_item_02.text = string.Empty;
			}
			m_item_02.cachedGameObject.SetActive(false);
		}
		
		if ( m_item_03 != null )
		{
			if ( param.questItemID_03 != string.Empty )
			{
				m_item_03.text = m_logoItem3 + param.questItemID_03;
			}
			else
			{
				m_item_03.text = string.Empty;
			}
			m_item_03.cachedGameObject.SetActive(false);
		}
		
		if ( m_terms_01 != null )
		{
			m_terms_01.text = m_logoTerms1 + param.questTrems01;
			m_terms_01.cachedGameObject.SetActive(false);
		}
		
		if ( m_terms_02 != null )
		{
			m_terms_02.text = m_logoTerms2 + param.questTrems02;
			m_terms_02.cachedGameObject.SetActive(false);
		}
		
		// The frame and touch prompts start hidden; PrintNotWait brings the prompts back at the
		// end.
		if ( m_imageFrame != null )
		{
			m_imageFrame.SetActive(false);
		}
		
		if ( m_labelTouch != null )
		{
			m_labelTouch.SetActive(false);
		}
		
		if ( m_labelTouchBackground != null )
		{
			m_labelTouchBackground.SetActive(false);
		}
	}   
}
