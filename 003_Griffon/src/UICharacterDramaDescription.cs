/*
 * Panel that shows a description picture: setting DescriptionID looks up its display data and sets
 * the picture at once, and RequestUpdateDescriptionID delays that until the page fade-out ends.
 */
using Game.NewResources;

public class UICharacterDramaDescription : WindowBase
{
	[UnityEngine.SerializeField]
	DescriptionDisplayPicture picture;

	[UnityEngine.SerializeField]
	UIAnimationFade pageFade;

	public int DescriptionID
	{
		set
		{
			var data = DatabaseAsset.GetInstance().GetDescriptionDisplayData(value);

			// An ID with no display data leaves the picture unchanged.
			if(data != null)
			{
				picture.SetupPicture(data.picture_id, data.tex_type);
			}
		}
	}
	
	public override void Open()
	{
		base.Open();
	}
	
	public override void Close()
	{
		base.Close();
	}

	public void RequestUpdateDescriptionID(int description_id)
	{
		// If RequestChange returns false, the new ID is dropped.
		if(pageFade.RequestChange())
		{
			pageFade.OnFadeOutFinished = (obj) =>
			{
				DescriptionID = description_id;
			};
		}
	}
}
