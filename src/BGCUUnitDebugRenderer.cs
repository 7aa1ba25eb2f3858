/*
 * Draws editor gizmo circles around a unit for its radius (red), blockRadius (green) and
 * visualRadius (blue). The radii come from a data controller that Start looks up through the
 * instance-ID manager. Nothing is drawn if Start found none.
 */
using UnityEngine;

public class BGCUUnitDebugRenderer : GSEMonoBehaviour 
{
    private BGCUDataController dataCtrl;

	// Use this for initialization
	void Start () 
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(this.gameObject);
        if (compCache != null)
        {
            this.dataCtrl = compCache.CDataController;
        }
	}

    private void drawRound(float radius, Color color)
    {
        // Step in radians, so a full circle is about 629 segments (2π / 0.01).
        float space = 0.01f;

        Gizmos.color = color;
        Vector3 lastPoint = Vector3.zero;
        Vector3 frontPoint = Vector3.zero;
        Vector3 selfPosition = this.transform.position;
        for (float a = 0; a < 2 * Mathf.PI; a += space)
        {
            float x = radius * Mathf.Cos(a);
            float z = radius * Mathf.Sin(a);
            // Flat on the XZ plane, one unit above the unit's position.
            Vector3 currentPoint = new Vector3(selfPosition.x + x, selfPosition.y + 1, selfPosition.z + z);
            if (a == 0)
            {
                frontPoint = currentPoint;
            }
            else
            {
                Gizmos.DrawLine(lastPoint, currentPoint);
            }
            lastPoint = currentPoint;
        }
        // Closes the gap between the last sample, just under 2π, and the first.
        Gizmos.DrawLine(frontPoint, lastPoint);
    }

    void OnDrawGizmos()
    {
        if(this.dataCtrl != null)
        {
            // Saved and restored so other gizmos keep their color.
            Color colorTemp = Gizmos.color;

            drawRound(this.dataCtrl.radius , Color.red);
            drawRound(this.dataCtrl.blockRadius, Color.green);
            drawRound(this.dataCtrl.visualRadius, Color.blue);

            Gizmos.color = colorTemp;
        }
    
    }
}
