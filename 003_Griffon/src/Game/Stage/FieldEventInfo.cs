using UnityEngine;

namespace Game.Stage
{
    /// <summary>
    /// フィールドのオブジェクトの情報を持つクラス。
    /// </summary>
    public class FieldEventInfo : FieldObjectInfo
    {
        /// <summary>
        /// 生成するオブジェクトのステージ番号
        /// </summary>
        protected uint m_nextStageNumber;
        /// <summary>
        /// 個々の出現デビュー地点
        /// </summary>
        protected uint m_startPosIndex;
        /// <summary>
        /// イベントパラメータ
        /// </summary>
        protected uint m_eventParam;
        /// <summary>
        /// オブジェクトの大きさ。
        /// </summary>
        protected Vector3 m_scale;
        /// <summary>
        /// オブジェクトのボックスコライダーサイズ。
        /// </summary>
        protected Vector3 m_boxScale;

        /// <summary>
        /// 生成するオブジェクトのステージ番号
        /// </summary>
        public uint NextStageNumber
        {
            get { return m_nextStageNumber; }
            set { m_nextStageNumber = value; }
        }
        /// <summary>
        /// 個々の出現デビュー地点
        /// </summary>
        public uint StartPositionIndex
        {
            get { return m_startPosIndex; }
            set { m_startPosIndex = value; }
        }
        /// <summary>
        /// イベントパラメータ
        /// </summary>
        public uint EventParam
        {
            get { return m_eventParam; }
            set { m_eventParam = value; }
        }
        /// <summary>
        /// オブジェクトの大きさ。
        /// </summary>
        public Vector3 Scale
        {
            get { return m_scale; }
            set { m_scale = value; }
        }
        /// <summary>
        /// オブジェクトのボックスコライダーサイズ。
        /// </summary>
        public Vector3 BoxSize
        {
            get { return m_boxScale; }
            set { m_boxScale = value; }
        }
    }
}
