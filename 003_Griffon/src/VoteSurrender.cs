/*
 * Shows the surrender vote. Each sign sprite reflects one answer from SurrenderModel, and the yes
 * and no buttons send this player's answer. The window hides itself in Start but stays subscribed.
 * Each model change then either closes it once a result exists or refreshes and opens it.
 */
using UnityEngine;

/// <summary>
/// 降参投票.
/// </summary>
public class VoteSurrender : WindowBase
{
	[SerializeField]
	private UISprite[] signs;
	
	[SerializeField]
	private string yesSpriteName;
	
	[SerializeField]
	private string noSpriteName;
	
	[SerializeField]
	private string neutralSpriteName;
	
	[SerializeField]
	private GameButton yesButton;
	
	[SerializeField]
	private GameButton noButton;

    /// <summary>
    /// Signs start neutral before any model data arrives.
    /// </summary>
    private void Awake()
    {
		foreach(UISprite sign in signs)
		{
			if(sign != null){
				sign.spriteName = this.neutralSpriteName;
			}
		}
    }
	
	private void Start()
	{
		Griffon.Models.SurrenderModel.Get().OnChange += this.OnChangeModel;
		this.gameObject.SetActive(false);
	}
	
	private void OnDestroy() 
	{
		Griffon.Models.SurrenderModel.Get().OnChange -= this.OnChangeModel;
	}
	
	private void Setup(Griffon.Models.SurrenderModel model) 
	{
		for (int i = 0; i < this.signs.Length; i++)
		{
			// Slot i shows the model's displayed answer for index i; any value other than yes or
			// no maps to the neutral sprite.
			this.signs[i].spriteName = GetResponseSpriteName(model.GetDisplayAnswer(i));
		}
		bool answered = model.IsAnswered();
		// Both buttons stay locked once this player has answered.
		this.yesButton.SetButtonLock(answered);
		this.noButton.SetButtonLock(answered);
	}
	
	private string GetResponseSpriteName(Griffon.mission_protocol.enum_surrender_type type) 
	{
		switch (type)
		{
		case Griffon.mission_protocol.enum_surrender_type.yes:
			return this.yesSpriteName;
		case Griffon.mission_protocol.enum_surrender_type.no:
			return this.noSpriteName;
		default:
			return this.neutralSpriteName;
		}
	}
	
	private void OnDecide(GameObject button) 
	{
		bool isYes = (button == this.yesButton.gameObject);
		
		// Both buttons lock immediately, without waiting for the model to report the answer.
		this.yesButton.SetButtonLock(true);
		this.noButton.SetButtonLock(true);
		
		Griffon.mission_protocol.enum_surrender_type res = isYes ? 
			Griffon.mission_protocol.enum_surrender_type.yes
			: Griffon.mission_protocol.enum_surrender_type.no;
		
		// The answer is sent as the enum's uint value.
		NetworkManager.SenderCL(delegate(Griffon.mission_protocol.SenderClient obj){
			obj.Sendsuggestion_surrender_response((uint)res);
		});
	}
	
	private void OnChangeModel(Griffon.Models.SurrenderModel model)
	{
		if(model.Result.HasValue){
			this.Close();
		}else{
			this.Setup(model);
			this.Open();
		}
	}
}
