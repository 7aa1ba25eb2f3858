using UnityEngine;

/*
 * The video player component that LuaBinder names for scripts (U1VideoPlayerWrap); nothing in the
 * C# files calls a member of it.
 */
public class U1VideoPlayer : MonoBehaviour
{
}
