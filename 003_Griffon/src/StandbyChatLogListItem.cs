/*
 * Displays one chat log row in an infinite list. StandbyChatLogData copies a ChatLogModelInfo
 * together with self and system flags and the row height. Setup casts the list item to that type
 * and writes the nickname and message, each prefixed with a color string from the string table
 * chosen by message kind.
 */
using UnityEngine;
using Game.Manager;

public class StandbyChatLogListItem : InfiniteListItem
    {
        [SerializeField]
        private UILabel NickName;
        [SerializeField]
        private UILabel Message1;
        
        public class StandbyChatLogData : IInfiniteListItem
        {
            //追記事項
            public uint ID;
            public string NickName;
            public string Message;
            public bool IsSelfMSG;
            public bool IsSystemMSG;
            public ChatLogModelInfo Data;

            public StandbyChatLogData(ChatLogModelInfo chatLogInfo, float height)
            {
                this.ID = chatLogInfo.ObjectId;
                this.Data = chatLogInfo;
                // True when the sender's object ID equals the local character's object ID.
                this.IsSelfMSG = ManagerBase<CharaManager>.GetInstance().SelfObjectID == chatLogInfo.ObjectId;
                this.NickName = chatLogInfo.GetNickName();
                this.Message = chatLogInfo.Message;
                // A null or empty nickname marks the entry as a system message.
                this.IsSystemMSG = string.IsNullOrEmpty(NickName);
                // Only Height is set here; ListItemID keeps its default value unless it is set
                // elsewhere.
                this.Height = height;
            }


            //基本
            public int ListItemID
            {
                get;
                set;
            }

            public float Height
            {
                get;
                set;
            }
        }
        public override void Setup(IInfiniteListItem listItem)
        {
            // The item is stored before the cast, and the cast throws InvalidCastException for any
            // other IInfiniteListItem type.
            Data = listItem;

            StandbyChatLogData data = (StandbyChatLogData)listItem;
            string ForeColor = this.GetForeColor(data);
            
            // Both labels receive the same color prefix.
            this.NickName.text = ForeColor + data.NickName;
            this.Message1.text = ForeColor + data.Message;
        }
        /// <summary>
        /// 表示色の指定。
        /// </summary>
        /// <param name="data">Data.</param>
        string GetForeColor(StandbyChatLogData data)
        {
            string colorCode;

            // System messages and any unlisted kind use the same table entry; Shout and Normal
            // each have their own.
            switch (data.Data.GetKind())
            {
                case ChatLogModelInfo.MessageKind.System:
                    colorCode = StringTableHelper.GetStringData(75, 42);
                    break;
                case ChatLogModelInfo.MessageKind.Shout:
                    colorCode = StringTableHelper.GetStringData(75, 38);
                    break;
                case ChatLogModelInfo.MessageKind.Normal:
                    colorCode = StringTableHelper.GetStringData(75, 40);
                    break;
                default:
                    colorCode = StringTableHelper.GetStringData(75, 42);
                    break;
            }

            return colorCode;
        }
    }
