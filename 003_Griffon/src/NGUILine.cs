using UnityEngine;
using System.Collections.Generic;


public class NGUILine : GriffonBehaviour
{
    [SerializeField] private GameObject _prefab;

    private GameObject _parent = null;
    private int _layerCount = 0;
    List<GameObject> _list = new List<GameObject>();

    /// <summary>
    /// プレハブから、GameObjectを生成し、GameObjectを返す
    /// </summary>
    /// <returns>GameObject</returns>
    private GameObject Create()
    {
        // Each line gets the next widget depth, so lines drawn later sit above earlier ones;
        // Release does not reset the count.
        GameObject obj = UIUtility.Instantiate(_parent, _prefab);
        UIWidget widget = obj.GetComponent<UIWidget>();
        widget.depth = _layerCount;
        obj.SetActive(true);
        _list.Add(obj);
        _layerCount++;

        return obj;
    }

	/// <summary>
	/// 指定の座標に線を追加する
	/// </summary>
    /// <param name="start">スタート座標</param>
    /// <param name="end">終点の座標</param>
    /// <param name="width">縦サイズ</param>
    public void AddLine(Vector3 start, Vector3 end, float width)
    {
        GameObject line = Create();
        UIWidget widget = line.GetComponent<UIWidget>();
        if (widget == null) return;

        Quaternion localrotate = Quaternion.identity;
        // The prefab is stretched so its local x spans the full distance, for example start (0,0)
        // and end (30,40) give length 50.
        float xl = Vector3.Distance(start, end);
        // The angle is taken from both the x and y directions, so it covers the full circle.
        float angle = Mathf.Atan2(end.y - start.y, end.x - start.x) * 180.0f / Mathf.PI;
        localrotate.eulerAngles = new Vector3(0, 0, angle);

		widget.gameObject.transform.localPosition = start;
		widget.gameObject.transform.localRotation = localrotate;
		widget.gameObject.transform.localScale = new Vector3(xl, width, width);
    }
    
    /// <summary>
    /// 親オブジェクトのセット
    /// </summary>
    public void SetParent(GameObject parent)
    {
        this._parent = parent;
    }

    /// <summary>
    /// 作成したオブジェクトの削除
    /// </summary>
    public void Release()
    {
        foreach (GameObject obj in this._list)
            UIUtility.DeleteObject(obj);
    }
}
