/*
 * Builds a left-to-right tree of stage nodes from a fixed parent-to-children table. Starting at
 * stage 1, each node's children are stacked in a column to its right, centered on the parent's
 * height, and created from a prefab under the node root. Overlapping nodes are then pushed
 * vertically away from the root. The node objects are then positioned, labeled with their stage ID
 * and joined by lines drawn through the NGUILine component on the same object. The area spanned by
 * the node centers is kept so that PlacementTree can later shift the whole tree and redraw its
 * lines.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Component on each node prefab; UIBattleStageTree writes only its label, through SetLabelText.
/// </summary>
class StageTreeNode : GriffonBehaviour
{
    [SerializeField]
    private UILabel _label;

    public int ID
    {
        set;
        get;
    }

    public Vector3 Pos
    {
        set;
        get;
    }

    public void SetLabelText(string text)
    {
        // A missing label makes the call do nothing.
        if (this._label == null) return;
        this._label.text = text;
    }
}

/// <summary>
/// バトルのステージ遷移を表示するためのUI
/// </summary>
public class UIBattleStageTree : GriffonBehaviour
{
    /// <summary>
    /// One row of the stage table: a stage ID and the IDs it links to, in top-to-bottom drawing
    /// order.
    /// </summary>
    class DummyTreeData
    {
        // Stage ID
        public int _id = 0;
        // Stage Link
        public List<int> _childList = new List<int>();
    }

    /// <summary>
    /// ツリーの各ノード
    /// 親子関係を保持している
    /// </summary>
    internal class NodeData
    {
        // ステージのID
        public int _id = 0;
        // 親ステージの情報
        public NodeData _parent = null;

        // 生成されたノードのオブジェクト
        public GameObject _gameObject = null;

        // ノードを置くべき位置
        public Vector3 _pos = Vector3.zero;
        // ノードのサイズ
        public Vector3 _size = Vector3.zero;
    }

    /// <summary>
    /// Static, so it holds the component of whichever UIBattleStageTree ran Awake last; _instance
    /// below behaves the same way.
    /// </summary>
    public static NGUILine _guiLine;    //!< 路線を表示するプレハブにアタッチしてあるスクリプト

    // ステージを表示する部分のRoot要素
    [SerializeField] 
    private GameObject _nodeRoot = null;
    
    // 表示するステージの路線のRoot要素
    [SerializeField] 
    private GameObject _lineRoot = null;

    // １つのステージの路線を表示するプレハブ
    [SerializeField] 
    private GameObject _nodePrefab = null;

    // ステージ間の線の太さ
    [SerializeField]
    private float _lineWidth = 5.0f;
    // ステージのノード間の間隔
    [SerializeField]
    private Vector2 _nodeSpace = new Vector2(25.0f, 25.0f);

    /// <summary>
    /// ルート要素のノードデータ
    /// しるし代わり
    /// </summary>
    private NodeData _rootNode = null;
    /// <summary>
    /// ノードを分散表示するのに必要な、ツリーの全体領域
    /// </summary>
    private Rect _treeRect;


    /// <summary>
    /// ダミーテーブルデータ
    /// テーブルとして用意されるまでのダミー
    /// </summary>
    private Dictionary<int, DummyTreeData> _dummyTreeData = new Dictionary<int, DummyTreeData>();

    /// <summary>
    /// 表示ノードのリスト
    /// </summary>
    private Dictionary<int, NodeData> _nodeDict = new Dictionary<int, NodeData>();

	public static GameObject _instance = null;

    void Awake()
    {
        _instance = gameObject;
        // The NGUILine must sit on this same GameObject, and its lines are created under
        // _lineRoot.
        _guiLine = _instance.GetComponent<NGUILine>();
        _guiLine.SetParent(this._lineRoot);
    }

    /// <summary>
    /// ステージ遷移のツリーを生成する
    /// </summary>
    public void CreateTree()
    {
        this.CreateDummyData();
        // Root stage 1 is placed at the origin with no parent, and every other position is derived
        // from it.
        this._rootNode = this.CreateNodeData(1, null, Vector3.zero);

        // 仮ルートを作成した後、仮ルートから順に繋げていく
        this.CreateTreeNode(this._rootNode._id);

        // 座標計算
        this.CalcNodePosition();
        // 配置
        this.PlacementNode();

        // ラベル書き換え
        this.SetNodeLabel();

        // 線を作る
        this.CreateNodeLinkLine(this._rootNode._id);

        // ツリー範囲を算出しておく
        this.CalcTreeRect();
    }
    
    /// <summary>
    /// ノードの作成、配置を再帰処理で行う。 
    /// </summary>
    /// <param name="node_id"> ステージ ID </param>
    /// <returns> 未実装 </returns>
    private bool CreateTreeNode(int node_id)
    {
        DummyTreeData nodeData;
        // Stages without a table row, such as 8, still get a node from their parent's call but end
        // the recursion here.
        if (this._dummyTreeData.TryGetValue(node_id, out nodeData) == false) return false;

        // 重複しない数で分散の計算をして配置
        this.AddChildNodeData(this.GetNodeData(nodeData._id), nodeData._childList);

        // 同じ手順で子どもノードを作成していく
        foreach (int child_id in nodeData._childList)
            CreateTreeNode(child_id);
        
        // Every path returns false, and CreateTree does not read the result.
        return false;
    }

    /// <summary>
    ///  子ノードの追加
    ///  親の位置を基準に追加を行う
    /// </summary>
    /// <param name="parent">親のノードデータ</param>
    /// <param name="childList">子ノードのIDのリスト</param>
    private void AddChildNodeData(NodeData parent, List<int> childList)
    {
        if (this._nodePrefab == null) return;

        BoxCollider collider = this.GetBoxCollider(this._nodePrefab);

        if (collider != null)
        {
            Vector2 size = collider.size;

            // 表示に必要な縦幅
            int childCount = childList.Count;
            // Total column height is all children plus the gaps between them. Example with a
            // 100x50 collider, a 25x25 gap and three children: 3*50 + 25*2 = 200.
            float fCellHeight = (size.y * childCount) + (this._nodeSpace.y * (childCount - 1));

            // スタート位置を決める
            Vector3 target_pos = parent != null ? parent._pos : Vector3.zero;
            // The column sits one node width plus one gap to the right of the parent and starts
            // half its height above it. In the example, a parent at (0,0) gives x = 125 and a top
            // edge at y = 100.
            target_pos.x += size.x + this._nodeSpace.x;
            target_pos.y += fCellHeight * 0.5f;

            // cellHeightとnodeSpaceを足して次の表示位置とする
            float next_pos = size.y + this._nodeSpace.y;

            foreach (int childId in childList)
            {
                // Positions are node centers, so half a node is taken off the top edge. The
                // example yields y = 75, 0 and -75, centered on the parent with next_pos = 75
                // between them.
                Vector3 pos = new Vector3(target_pos.x, target_pos.y - (size.y * 0.5f), target_pos.z);
                // If the ID already has a node, this returns null and changes nothing, so a stage
                // reached twice keeps its first position and parent.
                this.CreateNodeData(childId, parent, pos);
                target_pos.y -= next_pos;
            }
        }
        else
        {
            Logger.Error("UIBattleStageTree.cs:AddChildNodeData:Not Attach Collider!");
        }
    }

    /// <summary>
    /// ツリーの表示の位置を計算
    /// </summary>
    private void CalcNodePosition()
    {
        // Once set, over stays true, so every later outer pass also reapplies the positions.
        bool over = false;
        foreach(NodeData baseNode in this._nodeDict.Values)
        {
            // Only fields of the stored NodeData objects change, so moving nodes while iterating
            // the dictionary values is allowed.
            foreach (NodeData target in this._nodeDict.Values)
            {
                // ベースは無視
                if (baseNode._id == target._id) continue;

                // 重なりの判定を行う
                if (this.IsOverlapNode(baseNode, target))
                {
                    // 距離の計算を行う.
                    float deltaBase = System.Math.Abs(this._rootNode._pos.y - baseNode._pos.y);
                    float deltaTarget = System.Math.Abs(this._rootNode._pos.y - target._pos.y);

                    // Base - Targetのうち、ルートノードと離れている方を移動させる.
                    NodeData move = deltaBase <= deltaTarget ? target : baseNode;

                    // ターゲットの座標を変更
                    float ofsY = move._size.y * 0.5f + this._nodeSpace.y;
                    // The moved node goes further from the root: up if it is above the root's y,
                    // down otherwise, including when it is level with it. Example with height 50,
                    // gap 25 and the root at y 0: same-column nodes at 10 and -20 overlap, and the
                    // one at -20 moves by 50 to -70.
                    move._pos.y += this._rootNode._pos.y < move._pos.y ? ofsY : -ofsY;

                    over = true;
                }
            }

            // NGUITools.AddChildがWakeして配置するため、次回に配置
            if(over)
            {
                this.PlacementNode();
            }
        }
    }

    /// <summary>
    /// ノードの配置
    /// </summary>
    private void PlacementNode()
    {
        foreach (NodeData data in this._nodeDict.Values)
        {
            // Positions live only in NodeData until this copies them onto the objects.
            data._gameObject.transform.localPosition = data._pos;
        }
    }

	/// <summary>
	/// ツリーの領域を算出
	/// </summary>
	private void CalcTreeRect()
	{
		float minx, maxx;
		// The extremes start from the root and cover node centers only, not node sizes.
		minx = maxx = this._rootNode._pos.x;

		float miny, maxy;
		miny = maxy = this._rootNode._pos.y;

		// 各ステージから領域を算出する
		foreach (NodeData data in this._nodeDict.Values)
		{
			// min
			if (data._pos.x < minx) minx = data._pos.x;
			if (data._pos.y < miny) miny = data._pos.y;
			
			// max
			if (data._pos.x > maxx) maxx = data._pos.x;
			if (data._pos.y > maxy) maxy = data._pos.y;

		}

		// ツリーの領域が算出出来たら、幅、高さを算出して中央に配置
		this._treeRect.width = System.Math.Abs(maxx - minx);
		this._treeRect.height = System.Math.Abs(maxy - miny);
		// Rect.center is set after width and height, so the rectangle keeps its size and is only
		// moved. Example: x from 0 to 250 and y from -75 to 75 give width 250, height 150 and
		// center (125, 0).
		this._treeRect.center = new Vector2((maxx - System.Math.Abs(minx)) * 0.5f, (maxy - System.Math.Abs(miny)) * 0.5f);

	}

    /// <summary>
    /// ツリー全体を平行移動する
    /// </summary>
    public void PlacementTree(Vector3 center)
    {
        // 差分
        float subX = center.x - this._treeRect.center.x;
        // Example: moving a tree whose center is (125, 0) to (0, 0) gives subX = -125 and subY =
        // 0.
        float subY = center.y - this._treeRect.center.y;

        foreach (NodeData data in this._nodeDict.Values)
        {
            // 延長された距離を足して座標を修正する
            data._pos.x += subX;
            data._pos.y += subY;
        }

        // Objects are moved to the shifted positions, then the old lines are released and new ones
        // drawn from the root.
        this.PlacementNode();
        _guiLine.Release();
        // 線を作る
        this.CreateNodeLinkLine(this._rootNode._id);

		// ツリーの領域が移動したので、再算出
		this.CalcTreeRect();

    }

    /// <summary>
    /// ノードのデータを作成する
    /// </summary>
    /// <param name="id"> ステージ ID </param>
    /// <param name="parent"> 親ノードのデータ</param>
    /// <param name="pos"> 配置位置 </param>
    /// <returns> ノードのデータ </returns>
    private NodeData CreateNodeData(int id, NodeData parent, Vector3 pos)
    {
        NodeData data = null;
        if(this._nodeDict.TryGetValue(id, out data))
        {
            return null;
        }

        data = new NodeData();

        // Size comes from the prefab's BoxCollider and is zero without one; two zero-size nodes
        // never overlap under IsOverlapNode's strict comparisons.
        BoxCollider collider = this.GetBoxCollider(this._nodePrefab);
        // データ設定
        data._id = id;
        data._parent = parent;
        data._pos = pos;
        data._size = collider != null ? collider.size : Vector3.zero;

        // 作成したオブジェクトを親に持たせる
        data._gameObject = NGUITools.AddChild(this._nodeRoot, _nodePrefab);

        this._nodeDict.Add(data._id, data);
        return data;
    }

    /// <summary>
    /// ステージのノードの許容範囲を矩形で返す
    /// </summary>
    /// <param name="target">ターゲットのノードデータ</param>
    /// <returns>矩形</returns>
    private Rect GetColliderRect(NodeData target)
    {
        Vector3 pos = target._pos;
        Vector3 size = target._size;

        // Rectangle centered on the node position. Example: 100x50 at (125, 0) spans x 75 to 175
        // and y -25 to 25.
        return new Rect(pos.x - (size.x * 0.5f), pos.y - (size.y * 0.5f), size.x, size.y);
    }


    /// <summary>
    /// 2つのConnecterが重なるかのチェック
    /// </summary>
    /// <returns>重なっている場合 true 無い場合 false</returns>
    private bool IsOverlapNode(NodeData target1, NodeData target2)
    {
        if (target1 == null || target2 == null) return false;

        // The strict comparisons below mean that nodes which only touch do not overlap: centers 50
        // apart with height 50 give y ranges -25 to 25 and 25 to 75, which is not an overlap.
        Rect rt1 = this.GetColliderRect(target1);
        Rect rt2 = this.GetColliderRect(target2);

        // 当たり判定、領域判定を行う
        if (rt1.xMin < rt2.xMax &&
            rt1.xMax > rt2.xMin &&
            rt1.yMin < rt2.yMax &&
            rt1.yMax > rt2.yMin)
        {
            return true;
        }
        return false;

    }

    /// <summary>
    /// ノードデータに変換する
    /// </summary>
    /// <param name="id">ステージ ID </param>
    /// <returns> ノードのデータ</returns>
    private NodeData GetNodeData(int id)
    {
        NodeData data = null;
        if (this._nodeDict.TryGetValue(id, out data) == false) return null;
        return data;
    }

    /// <summary>
    /// ソースから BoxCollider を持ってくる
    /// </summary>
    /// <param name="source"> ゲームオブジェクト </param>
    /// <returns> ボックスコライダー </returns>
    private BoxCollider GetBoxCollider(GameObject source)
    {
        if (source == null) return null;

        return source.GetComponent<BoxCollider>();
    }

    ///<summary>
    /// ステージIDをラベルに反映
    ///</summary>
    private void SetNodeLabel()
    {
        foreach (NodeData node in this._nodeDict.Values)
        {
            if (node._gameObject != null)
            {
                // ステージのラベルにIdを付加
                StageTreeNode stm = node._gameObject.GetComponent<StageTreeNode>();
                // The component is used without a null check, so the node prefab needs a
                // StageTreeNode.
                stm.SetLabelText(node._id.ToString());
            }
        }
    }

    /// <summary>
    /// 指定のノードデータ配下の、リンク線を作成する
    /// </summary>
    /// <param name="node_id"> ノードのID </param>
    /// <returns> 当面は、中身此方で処理するので、trueを返すだけ </returns>
    private bool CreateNodeLinkLine(int node_id)
    {
        if (_guiLine == null) return false;

        DummyTreeData treeData;
        if (this._dummyTreeData.TryGetValue(node_id, out treeData) == false) return false;

        NodeData parent = this.GetNodeData(node_id);

        // 順に線を作っていく
        foreach (var childId in treeData._childList)
        {
            NodeData node = this.GetNodeData(childId);
            if (node == null) continue;

            // 見た目を重ねると子ノードへの線の長さの判定がずれるので、調整する.
            float offset = 5.0f;
            // Each line runs from the parent's right edge to the child's left edge, both pushed 5
            // units into the boxes. Example with width 100, a parent at x 0 and a child at x 125:
            // start x is 45 and end x is 80.
            Vector3 start = parent._pos, end = node._pos;
            start.x += (parent._size.x * 0.5f) - offset;
            end.x -= (node._size.x * 0.5f) - offset;

            if (node != null)
            {
                _guiLine.AddLine(start, end, this._lineWidth);
            }

        }

        // 線の作成完了後に自生成
        foreach (var childId in treeData._childList)
        {
            // Recursing only after all lines of this level are drawn gives those lines consecutive
            // widget depths from NGUILine.
            this.CreateNodeLinkLine(childId);
        }

        return true;
    }

    /// <summary>
    /// サーバで実装済みになるまでのダミー
    /// </summary>
    private void CreateDummyData()
    {
		DummyTreeData treeData;
		treeData = new DummyTreeData();
		treeData._id = 1;
		treeData._childList.Add(2);
		treeData._childList.Add(3);
		// Table: 1 links to 2 and 3; 2 to 4, 5 and 8; 3 to 6; 5 to 7. Dictionary.Add throws on a
		// key already present, so a second CreateTree on the same instance fails here.
		this._dummyTreeData.Add(treeData._id, treeData);
		
		treeData = new DummyTreeData();
		treeData._id = 2;
		treeData._childList.Add(4);
		treeData._childList.Add(5);
		treeData._childList.Add(8);
		this._dummyTreeData.Add(treeData._id, treeData);
		
		treeData = new DummyTreeData();
		treeData._id = 3;
		treeData._childList.Add(6);
		this._dummyTreeData.Add(treeData._id, treeData);
		
		treeData = new DummyTreeData();
		treeData._id = 4;
		this._dummyTreeData.Add(treeData._id, treeData);
		
		treeData = new DummyTreeData();
		treeData._id = 5;
		treeData._childList.Add(7);
		this._dummyTreeData.Add(treeData._id, treeData);
		
		treeData = new DummyTreeData();
		treeData._id = 6;
		this._dummyTreeData.Add(treeData._id, treeData);
		
		treeData = new DummyTreeData();
		treeData._id = 7;
		this._dummyTreeData.Add(treeData._id, treeData);
    }
}
