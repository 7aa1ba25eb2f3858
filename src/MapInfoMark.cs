/*
 * Scene marker component that holds only a scene id.
 */
using UnityEngine;
using WELRODEX;

public class MapInfoMark : MonoBehaviour {

    public int scene_id = 0;

    public MapInfoMark()
    {
    }
}
