/*
 * Moves this object each frame from the first touch and keeps it on the ground. OnEnable caches
 * the terrain found by the name "Terrain", the height of the first child renderer and the
 * Animator. Update turns the touch position into a flat step and takes the ground height from that
 * terrain or, if there is none, from raycasts against the "Terrain" layer. It then turns the
 * object to face the step, moves it and drives the Animator.
 */
using UnityEngine;

public class CharactorMovement : MonoBehaviour
{
    Terrain terrainComp;
    Animator animator;
    public float moveSpeed = 1.0f;
    public bool isHorAndVerMovement = false;
    public float radius = 0.1f;
    public float strength = 1.0f;
    private float height = 1.0f;
    public float heightOffset = 1.0f;
    private void OnEnable()
    {
        if(terrainComp == null)
        {
            var terrainGo = GameObject.Find("Terrain");
            if(terrainGo != null)
            {
                terrainComp = terrainGo.GetComponent<Terrain>();
            }
        }
        var t2mComp = GameObject.Find("T2MTerrain");
        var rd = GetComponentInChildren<Renderer>();
        // The world-space bounds height of the first Renderer on this object or its children; half
        // of it is added later so the centre sits above the ground. This line needs such a
        // renderer to exist.
        height = rd.bounds.max.y - rd.bounds.min.y;
        if(animator == null)
        {
            animator = GetComponent<Animator>();
        }
    }
    private void OnDisable()
    {

    }

    private void OnGUI()
    {
        GUI.Label(new Rect(100, 400, 200, 50), "Charactor Pos:" + transform.position.ToString());
    }

    // Update is called once per frame
    void Update()
    {
        float speed = moveSpeed * Time.deltaTime;
        float x = 0;
        float y = 0;
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            // Maps the touch pixel into -1..1 from screen centre: on a 1920-wide screen x = 1440
            // gives (0.75 - 0.5) * 2 = 0.5. With no touch, x and y stay 0 and the object does not
            // move.
            x = ((touch.position.x / Screen.width) - 0.5f) * 2;
            y = ((touch.position.y / Screen.height) - 0.5f) * 2;
        }
        var pos = transform.position + Vector3.forward * y * speed + Vector3.right * x * speed;
        if (terrainComp != null)
        {
            pos.y = terrainComp.SampleHeight(pos) + height * 0.5f;
        }
        else
        {
            // Rays start 100 units above the target and keep the highest hit, so the object stands
            // on the top surface. Only this path adds heightOffset. With no hit, pos.y keeps the
            // current height.
            var allHits = Physics.RaycastAll(pos + Vector3.up * 100, Vector3.down, Mathf.Infinity, 1 << LayerMask.NameToLayer("Terrain"));
            if (allHits.Length > 0)
            {
                var maxY = float.MinValue;
                for (int i = 0; i < allHits.Length; i++)
                {
                    var rh = allHits[i];
                    var rhy = rh.point.y + height * 0.5f + heightOffset;
                    maxY = Mathf.Max(maxY, rhy);
                }
                pos.y = maxY;
            }
        }
        var lookDir = pos - transform.position;
        lookDir.y = 0;
        // The threshold skips LookAt when the step is near zero, so a standing object keeps its
        // facing.
        if (lookDir.sqrMagnitude > 0.00001f)
        {
            transform.LookAt(transform.position + lookDir, Vector3.up);
        }
        transform.position = pos;
        if(animator != null)
        {
            if (isHorAndVerMovement)
            {
                animator.SetFloat("Ver", y);
                animator.SetFloat("Hor", x);
            }
            else
            {
                // Without separate axes, "Ver" gets the summed magnitude, from 0 to 2.
                animator.SetFloat("Ver", Mathf.Abs(y) + Mathf.Abs(x));
            }
        }
    }
}
