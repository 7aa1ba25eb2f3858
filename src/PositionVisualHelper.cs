/*
 * Draws a sphere gizmo at this object's position and passes apply and export actions to optional
 * callbacks along with its GameObject; each action does nothing when its callback is unset.
 */
using UnityEngine;

public class PositionVisualHelper : MonoBehaviour
{
    public delegate void ApplyDelegate(GameObject go);

    public ApplyDelegate onApply;
    public ApplyDelegate onExportFile;

    public Color color = Color.yellow;
    public float radius = 1.0f;

    public Vector3 oriPos = Vector3.zero;

    public void OnApplyClick()
    {
        if(onApply != null)
        {
            onApply(gameObject);
        }
    }

    public void OnExportFile()
    {
        if (onExportFile != null)
        {
            onExportFile(gameObject);
        }
    }

    public void OnDrawGizmos()
    {
        // 位置是否改变
        if (Vector3.Distance(oriPos, transform.position) < 0.3f)
        {
            Gizmos.color = Color.green;
        }
        else
        {
            Gizmos.color = Color.red;
        }
        Gizmos.DrawSphere(this.transform.position, radius);
    }
}
