/*
 * Moves a bullet from startPos to a target Transform while showing a trail line. Setting attack
 * fires a shot: the objects in needToDisApear are activated, the bullet is reset to startPos
 * facing the target, and the child line is shown. For lineDisappearDelay seconds the bullet only
 * stretches the line. After that the line hides and the bullet moves toward the target, which is
 * read again each frame. Within about 0.32 units the shot counts as a hit and those objects are
 * deactivated.
 */
using System.Collections.Generic;
using UnityEngine;

public class SnipeBulletController : GSEMonoBehaviour
{
    public Transform targetTans;
    public Vector3 startPos = Vector3.zero;
    public float speed = 0.25f;
    public float lineDisappearDelay = 0.5f;
    public bool attack;

    private bool isHit;
    public Vector3 targetOffset;

    private Transform line;
    private LineRenderer lineRender;
    private float timer;
    public List<GameObject> needToDisApear;

    private Vector3 targetPos;

    private void Start()
    {
        line = transform.Find("line");
        if (line)
        {
            lineRender = line.GetComponent<LineRenderer>();
        }

        isHit = false;
        timer = 0;
    }

    private void OnDisable()
    {
        targetPos = Vector3.zero;
    }
    private void Update()
    {
        // Nothing happens, including a pending attack, until a target is assigned.
        if (!targetTans)
        {
            return;
        }
        
        targetPos = targetTans.position + targetOffset;
        
        if (attack)
        {
            attack = false;
            isHit = false;

            foreach (var t in needToDisApear)
            {
                if (t != null)
                    t.SetActive(true);
            }

            transform.position = startPos;
            transform.LookAt(targetPos);
            timer = 0;

            if (line)
            {
                line.gameObject.SetActive(true);
            }

            float dist = Vector3.Distance(startPos, targetPos);

            if (lineRender)
            {
                // The line's second point goes on its z axis at the full start-to-target length.
                lineRender.SetPosition(1, new Vector3(0, 0, dist));
            }
        }

        if (isHit)
        {
            return;
        }

        // A squared distance of 0.1 is about 0.32 units.
        if ((targetPos - transform.position).sqrMagnitude < 0.1f)
        {
            isHit = true;


            foreach (var t in needToDisApear)
            {
                if (t != null)
                    t.SetActive(false);
            }

            return;
        }

        transform.LookAt(targetPos);

        float dist2 = Vector3.Distance(startPos, targetPos);

        if (lineRender)
        {
            lineRender.SetPosition(1, new Vector3(0, 0, dist2));
        }

        if (timer <= lineDisappearDelay)
        {
            timer += Time.deltaTime;
            return;
        }
        else
        {
            if (line)
            {
                line.gameObject.SetActive(false);
            }
        }
        // speed is a distance per frame, not scaled by deltaTime. For example, 0.25 covers 15
        // units in 60 frames.
        Vector3 newPos = Vector3.MoveTowards(transform.position, targetPos, speed);
        transform.position = newPos;
    }
}
