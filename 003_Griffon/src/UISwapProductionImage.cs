/*
 * Marks where a production image goes; for active objects, the editor draws a red wire box of
 * m_imageWidth by m_imageHeight, scaled by the x and y entries of the object's local-to-world
 * matrix.
 */
using UnityEngine;

/// <summary>
/// 演出用リソースのロード用コンポーネント
/// </summary>
public class UISwapProductionImage : GriffonBehaviour
{
    public int m_swapCategory = 0;      // Image の種類
    public int m_swapIndex = 0;         // Image の種類以下のインデックス

    public float m_imageWidth = 1.0f;   // Image の横サイズ
    public float m_imageHeight = 1.0f;  // Image の縦サイズ

    public void OnDrawGizmos()
    {
        if(gameObject.IsActiveInHierarchy() == false)
        {
            return;
        }

        Matrix4x4 mat = gameObject.transform.localToWorldMatrix;

        Gizmos.color = Color.red;
        Gizmos.DrawWireCube(transform.position, new Vector3(m_imageWidth * mat.m00, m_imageHeight * mat.m11, 0.0f));
    }


}
