/*
 * Shows a banner for a quest or an area by building a sprite name from its code and searching the
 * configured atlases in order. The first atlas that holds the name supplies the sprite; when none
 * does, the sprite is hidden.
 */
using UnityEngine;
using GriffonData;

public class OrdersListItemBanner : MonoBehaviour
{
    [SerializeField]
    private UIAtlas[] atlases;

    [SerializeField]
    private UISprite sprite;


    public void SetQuest( QuestTableItem info )
    {
        // A quest code of 12 gives "banner_12", and an area code of 3 gives "banner_area_3" in
        // SetArea.
        var spriteName = "banner_" + info.questId.code.ToString();
        SetBannerSprite( spriteName );
    }


    public void SetArea( QuestAreaIdentifier areaId )
    {
        var spriteName = "banner_area_" + areaId.code.ToString();
        SetBannerSprite( spriteName );
    }


    private void SetBannerSprite( string spriteName )
    {
        if( sprite == null )
        {
            return;
        }

        var atlas = GetBannerAtlas( spriteName );
        if( atlas != null )
        {
            sprite.atlas = atlas;
            sprite.spriteName = spriteName;
            sprite.enabled = true;
        }
        else
        {
            sprite.enabled = false;
        }
    }


    /// <summary>
    /// Returns null when no atlas list is set or no atlas holds the sprite; earlier atlases take
    /// precedence when several contain the name.
    /// </summary>
    private UIAtlas GetBannerAtlas( string spriteName )
    {
        if( atlases == null )
        {
            return null;
        }

        var max = atlases.Length;
        var atlas = null as UIAtlas;
        for( var i = 0; i < max; i++ )
        {
            atlas = atlases[ i ];
            if( atlas.GetSprite( spriteName ) != null )
            {
                return atlas;
            }
        }

        return null;
    }
}
