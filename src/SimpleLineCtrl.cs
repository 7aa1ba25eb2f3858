/*
 * Draws a line from this object to a target Transform using a LineRenderer on a child named
 * "line". While isEnable is set and a target is assigned, Update shows the child and writes both
 * endpoints with their offsets every frame. A negative timer hides the line. SetEnable(false) and
 * OnDisable hide the line and drop the target.
 */
using UnityEngine;

internal class SimpleLineCtrl : GSEMonoBehaviour
{
    private Transform line;
    private LineRenderer lineRender;
    public Transform targetTans;
    public float disappearDelay = 3.0f;
    public Vector3 selfOffset;
    public Vector3 targetOffset;
    public float timer;
    public bool isEnable = false;

    private void Start()
    {
        line = transform.Find("line");
        if (line)
        {
            lineRender = line.GetComponent<LineRenderer>();
        }
    }

    private void OnDisable()
    {
        timer = 0;
        targetTans = null;
        isEnable = false;
        
        if (line)
        {
            line.gameObject.SetActive(false);
        }
    }

    private void Update()
    {
        if (!isEnable)
        {
            return;
        }

        if (targetTans == null || line == null || lineRender == null)
        {
            return;
        }


        // timer counts down only while positive, and the line hides only once it goes negative. At
        // 0, where SetEnable and OnDisable leave it, the line stays shown. For example, a timer of
        // 0.05 with a 0.1 s frame becomes -0.05 and hides the line.
        if (timer > 0)
        {
            timer = timer - Time.deltaTime;
        }

        if (timer < 0)
        {
            if (line && line.gameObject.activeSelf)
            {
                line.gameObject.SetActive(false);
            }

            return;
        }

        if (line && !line.gameObject.activeSelf)
        {
            line.gameObject.SetActive(true);
        }

        if (lineRender)
        {
            lineRender.SetPosition(0, transform.position + selfOffset);
            lineRender.SetPosition(1, targetTans.position + targetOffset);
        }
    }

    public void SetEnable(bool b)
    {
        isEnable = b;
        if (!isEnable)
        {
            if (line && line.gameObject.activeSelf)
            {
                line.gameObject.SetActive(false);
            }

            targetTans = null;
            timer = 0;
        }
    }
}
