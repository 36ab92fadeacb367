using UnityEngine;

namespace Game.Stage
{
    /// <summary>
    /// フィールドのオブジェクトの情報を持つクラス。
    /// </summary>
    public class FieldObjectInfo
    {
        /// <summary>
        /// フィールド上のインスタンスご
        /// </summary>
        protected uint m_UID;
        /// <summary>
        /// オブジェクトの種類
        /// </summary>
        protected STAGEEVENT_TYPE m_type;
        /// <summary>
        /// いつ登場するオブジェクトなのか
        /// </summary>
        protected uint m_waveNumber;
        /// <summary>
        /// オブジェクトのデータID
        /// </summary>
        protected uint m_dataID;
        /// <summary>
        /// 現在のオブジェクトの体力
        /// </summary>
        protected uint m_nowHP;
        /// <summary>
        /// オブジェクトの最大体力
        /// </summary>
        protected uint m_maxHP;
        /// <summary>
        /// オブジェクトの座標
        /// </summary>
        protected Vector3 m_pos;
        /// <summary>
        /// オブジェクトの回転
        /// </summary>
        protected Vector3 m_rot;

        /// <summary>
        /// フィールド上で固有のオブジェクトID
        /// </summary>
        public uint UID
        {
            get { return m_UID; }
            set { m_UID = value; }
        }
        /// <summary>
        /// オブジェクトの種類
        /// </summary>
        public STAGEEVENT_TYPE Type
        {
            get { return m_type; }
            set { m_type = value; }
        }
        /// <summary>
        /// いつ登場するオブジェクトなのか
        /// </summary>
        public uint WaveNumber
        {
            get { return m_waveNumber; }
            set { m_waveNumber = value; }
        }
        /// <summary>
        /// オブジェクトのデータID
        /// </summary>
        public uint DataID
        {
            get { return m_dataID; }
            set { m_dataID = value; }
        }
        /// <summary>
        /// オブジェクトの現在体力
        /// </summary>
        public uint nowHP
        {
            get { return m_nowHP; }
            set { m_nowHP = value; }
        }
        /// <summary>
        /// オブジェクトの最大体力
        /// </summary>
        public uint maxHP
        {
            get { return m_maxHP; }
            set { m_maxHP = value; }
        }
        /// <summary>
        /// オブジェクトの座標
        /// </summary>
        public Vector3 Position
        {
            get { return m_pos; }
            set { m_pos = value; }
        }
        /// <summary>
        /// オブジェクトの回転
        /// </summary>
        public Vector3 Rotation
        {
            get { return m_rot; }
            set { m_rot = value; }
        }
    }
}
