/*
 * Applies the sortingOrder flag once at Start to the Canvas on the same object, if it has one.
 */
using UnityEngine;

public class OverrideSort : MonoBehaviour
{
    public  bool sortingOrder = false;
    // Use this for initialization
    void Start()
    {
        Canvas layer = this.GetComponent<Canvas>();
        if (layer != null)
        {
            layer.overrideSorting = sortingOrder;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
