/*
 * Runs the build-up synthesis screen through three child windows: the build-up panel, the result
 * panel and the sign. A production "Start" hides the panel and sign. "Finish" brings them back and
 * closes the result, and a synthesis finish fills and opens the result.
 */
using UnityEngine;

public class SynthesisBuildup : WindowBase
{
    public SynthesisBuildupMain m_buildup = null;
    public SynthesisResult m_result = null;
    public WindowSign	   m_sign = null;
    
	void Awake()
    {
		// All children start hidden until OpenBaseSelect opens the panel and sign.
		gameObject.SetActiveForChildren(false);
	}

    override public void Close()
    {
        // Closes the window itself, then each of the three children.
        ManageClose();
        CloseWnd(m_buildup);
        CloseWnd(m_result);
        CloseWnd(m_sign);
    }

    void OnEnable()
    {
        var itemInventory = Griffon.Models.ItemInventoryModel.Get();
        itemInventory.notify_synthesis_finish += notify_synthesis_finish;
        itemInventory.NotifySynthesisProduction += NotifySynthesisProduction;
    }
    
    protected override void OnDisable()
    {
        var itemInventory = Griffon.Models.ItemInventoryModel.Get();
        itemInventory.notify_synthesis_finish -= notify_synthesis_finish;
        itemInventory.NotifySynthesisProduction -= NotifySynthesisProduction;
        
        base.OnDisable();
    }

     //---------------------------------------------------------------------
    /// <summary>
    /// 合成ベース画面を開く
    /// </summary>
    public void OpenBaseSelect()
    {
        ManageOpen();

        m_result.gameObject.SetActive(false);
        OpenWnd( m_buildup );
        OpenWnd( m_sign );
    }

    private void NotifySynthesisProduction( string result )
    {
        // Strings other than "Start" and "Finish" are ignored.
        if( result.CompareTo( "Start" ) == 0 )
        {
            CloseWnd( m_buildup );
            CloseWnd( m_sign );
        }
        else if( result.CompareTo( "Finish" ) == 0 )
        {
            OpenWnd( m_buildup );
            OpenWnd( m_sign );
            CloseWnd( m_result );
        }
    }

    private void notify_synthesis_finish( string result )
    {
        // Ignored while the window is inactive in the hierarchy or has no result panel.
        if( !this.gameObject.IsActiveInHierarchy() )
        {
            return;
        }

        if( m_result == null )
        {
            return;
        }

        OpenWnd( m_result );

        Synthesis.ResultInfo synthesis_result_info = Griffon.Models.ItemInventoryModel.Get().SynthesisResult;
        // The result panel shows the before and after items and the success flag from the model's
        // stored result.
        this.m_result.SetupResult( synthesis_result_info.before_item, synthesis_result_info.after_item, synthesis_result_info.success );

        new EventTrigger()
        .Event_Synthesis_BuildUp_Result();
    }

    private void Btn_GoToTop( GameObject gameobject )
    {
        this.Close();
        SynthesisWindow.GetSynthesisWindow().GoToTop();
    }
}
