/*
 * A once-only tutorial that gives its base class the CLAN_SNS flag and the GuildBoard drama;
 * FileName returns the class name through reflection.
 */
using System.Reflection;
using Solleren.Griffon.Network;

public class EVT_Tuto_GuildCommentBoard : EVT_Tuto_SubOnlyPlaybackOfDrama
{
    public static string FileName
    {
        get { return MethodBase.GetCurrentMethod().ReflectedType.Name; }
    }

    protected override ONLY_ONCE_TUTORIAL GetTutorialEnum()
    {
        return ONLY_ONCE_TUTORIAL.CLAN_SNS;
    }

    protected override int GetDramaID()
    {
        return CharacterDramaConstants.GuildBoard;
    }
}
