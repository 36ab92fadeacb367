/*
 * A floating name tag for one chat room member. Setup fills in the player name and, for guild
 * members, the guild name, alliance icon and alliance colour. Awake hides the tag until Update
 * first finds the member's character through CharaManager by ObjectID. From then on, each frame
 * Update places the tag above that character's head in UI space, with a clamped depth. Update
 * reads info.ObjectID, so Setup has to run before the first frame in which a CharaManager exists.
 */
using UnityEngine;

public class ChatRoomCharacterName : GriffonBehaviour {

    [SerializeField]
    private GameObject RootObj;
    /// <summary>
    /// Set only by Setup; ChatRoomWindow matches tags to members through this value's ObjectID.
    /// </summary>
    public ChatRoomMemberInfo info { get; private set; }

    [SerializeField]
    private UILabel playerName;

    [SerializeField]
    private UILabel guildName;

    [SerializeField]
    private UISprite AllianceIcon;

    /// <summary>
    /// Indexed by AllianceID minus one, so alliance 1 uses element 0.
    /// </summary>
    [SerializeField]
    private string[] AllianceIconName;

    [SerializeField]
    private Color[] AllianceColor;

    /// <summary>
    /// Passed to ConvertPosition3Dto2D, added to the depth, and used to bound the final local z to
    /// the range 0 to twice this value.
    /// </summary>
    [SerializeField]
    private float nameDisplayDepth;

	public void Awake()
	{
		// The tag stays hidden until Update finds the character, so a member whose character has
		// not spawned shows no floating name.
		RootObj.SetActive(false);
	}

    public void Setup(ChatRoomMemberInfo _info)
    {
        info = _info;
        playerName.text = info.Name;
        // A member outside any guild shows only the player name.
        AllianceIcon.gameObject.SetActive( info.IsBelongGuild );
        guildName.gameObject.SetActive( info.IsBelongGuild );
        if (info.IsBelongGuild)
        {
            guildName.text = info.GuildName;
            // AllianceID 0 gives -1 and is skipped, so the prefab's sprite and colour stay;
            // AllianceID 3 gives index 2.
            int iconIndex = (int)info.AllianceID - 1;
            if (0 <= iconIndex)
            {
                // Each array is bounds-checked on its own, so a shorter colour array does not stop
                // the icon sprite from being set.
                if (iconIndex < AllianceIconName.Length)
                {
                    AllianceIcon.spriteName = AllianceIconName[iconIndex];
                }
                if (iconIndex<AllianceColor.Length)
                {
                    guildName.color = AllianceColor[iconIndex];  
                }
            }
            //ギルド名の左端の位置を取得
            float guildNameLeftPosX = guildName.cachedTransform.localPosition.x - guildName.relativeSize.x * 0.5f * guildName.cachedTransform.localScale.x;
            //Iconの大きさからずらす量を決定
            Vector3 AllianceIconNewPos = AllianceIcon.cachedTransform.localPosition;
            // Example: guild label at x 100 with relativeSize.x 2 and scale 50 has its left edge
            // at 100 - 2*0.5*50 = 50; an icon with scale x 30 moves to x 20.
            AllianceIconNewPos.x = guildNameLeftPosX - AllianceIcon.cachedTransform.localScale.x;
            AllianceIcon.cachedTransform.localPosition = AllianceIconNewPos;     
        }
        // Renames the GameObject to "Name(ObjectID)" so each tag can be told apart in the scene
        // hierarchy.
        name = info.Name + "(" + info.ObjectID + ")";
    }

    // Update is called once per frame
    void Update()
    {
        // Without a CharaManager the tag stays where it is, and stays hidden if it has not been
        // shown yet.
        if (null == CharaManager.GetInstance())
            return;

        // Looked up again every frame; null while the character is not spawned.
        BattleData targetData = CharaManager.GetInstance().GetCharacterData(info.ObjectID);

        if (targetData == null)
        {
            return;
        }

		// Only the first frame that finds the character activates the root.
		if (!RootObj.activeSelf)
		{
			RootObj.SetActive(true);
		}

        //世界座標上のキャラ位置
        Vector3 pos3d = targetData.CachedTransform.position;
        //現在のカメラ位置 - キャラ位置 を深度とみなす
        float depth = -pos3d.z + this.nameDisplayDepth;
        //キャラの 上から少しずらした場所に配置
        pos3d.y += targetData.UIHeight * 1.2f;
        // The raised world point is turned into a UI position, and the lines below then override
        // z.
        this.transform.position = BtlUIMain.ConvertPosition3Dto2D( pos3d, this.nameDisplayDepth );
        //カメラ位置を基準に適当な奥行に配置
        Vector3 newPos = this.transform.localPosition;
        newPos.x += 0;
        newPos.y += 0;
        // Example: nameDisplayDepth 10 and a character at z 3 give depth 7; a character at z -15
        // gives 25, which is clamped to 20.
        newPos.z = Mathf.Clamp(depth, 0, this.nameDisplayDepth * 2);
        this.transform.localPosition = newPos;
    }
}
