/*
 * Draws a red two-point line from this object to a target on every physics step. Assigning
 * TargetObject switches both this component and its LineRenderer on or off. FixedUpdate rewrites
 * both endpoints with the offsets applied. If the target becomes null, including when Unity
 * destroys it, the line turns itself off.
 */
using UnityEngine;

/// <summary>ターゲットに線を引くクラス</summary>
[AddComponentMenu("Griffon/TargetLineRenderer")]
[RequireComponent(typeof(LineRenderer))]
public class TargetLineRenderer : MonoBehaviour
{
	/// <summary>
	/// 線の幅
	/// </summary>
	private const float LineWidth = 0.05f;

    /// <summary>
    /// ターゲットへ届く線のオフセット値を取得/設定する。
    /// </summary>
    public Vector3 ToOffset { get; set; }

    /// <summary>
    /// ターゲットから開始させる線のオフセット値を取得/設定する。
    /// </summary>
    public Vector3 FromOffset { get; set; }

    /// <summary>
    /// 指定したターゲットに線を引く
    /// <code>null</code>を設定すると、線の描画は消去される
    /// </summary>
    public GameObject TargetObject
    {
        get { return targetObject; }
        set
        {
            // A destroyed GameObject compares equal to null here, so assigning one clears the
            // line.
            if (value != null)
            {
                SetTarget(value);
            }
            else
            {
                ClearTarget();
            }
        }
    }

    /// <summary>
    /// 線の表示を行う LineRenderer
    /// </summary>
    [SerializeField]
    private LineRenderer lineRenderer;

    /// <summary>
    /// 線を引く対象のターゲットゲームオブジェクト
    /// </summary>
    private GameObject targetObject;

    /***************************************************************************
     * MonoBehaviour
     ***************************************************************************/
    /// <summary>
    /// Awake が呼び出された時
    /// </summary>
    private void Awake()
    {
		if (lineRenderer == null)
		{
            lineRenderer = Griffon.Utility.AddSingleComponent<LineRenderer>(gameObject);
		}

		lineRenderer.castShadows = false;
		lineRenderer.receiveShadows = false;
		lineRenderer.useLightProbes = false;
		// World space lets the endpoints be written straight from transform positions in
		// UpdateLinePosition.
		lineRenderer.useWorldSpace = true;
		lineRenderer.material = new Material(Shader.Find("Solleren/Griffon/Effect/Transparent"));
		lineRenderer.SetColors(Color.red, Color.red);
		lineRenderer.SetWidth(LineWidth, LineWidth);
		// Vertex 0 sits at this object and vertex 1 at the target.
		lineRenderer.SetVertexCount(2);

		// By default the line starts 1.5 units above this object and ends 1.0 unit above the
		// target's origin.
		ToOffset = new Vector3(0, 1.0f, 0);
		FromOffset = new Vector3(0, 1.5f, 0);
    }

    /// <summary>
    /// Update より前に呼ばれるフレームワークの更新
    /// </summary>
    private void FixedUpdate()
    {
		UpdateLinePosition();
    }

    /// <summary>
    /// ターゲットを設定する。
    /// </summary>
    /// <param name="target">ターゲットとするゲームオブジェクト</param>
    private void SetTarget(GameObject target)
    {
		//ターゲットをセット
		targetObject = target;

		//ラインを有効化
        lineRenderer.enabled = true;
		// Re-enabling the component resumes FixedUpdate, which ClearTarget had stopped.
		enabled = true;
    }

    /// <summary>
    /// ターゲットをクリアする。
    /// </summary>
    private void ClearTarget()
    {
		//ターゲットクリア
		targetObject = null;

        //ラインを消去
        lineRenderer.enabled = false;
        // Disabling the component stops FixedUpdate, so no per-step work runs without a target.
        enabled = false;
    }

	/// <summary>
	/// ラインの位置更新
	/// </summary>
	private void UpdateLinePosition()
	{
		// This catches a target destroyed after it was set and hides the line.
		if (targetObject == null)
		{
			ClearTarget();
			return;
		}

        // For example, this object at (0,0,0) and the target at (4,0,2) give a line from (0,1.5,0)
        // to (4,1,2).
        lineRenderer.SetPosition(0, transform.position + FromOffset);
        lineRenderer.SetPosition(1, TargetObject.transform.position + ToOffset);
	}
}
