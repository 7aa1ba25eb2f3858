/*
 * On mobile platforms, replaces this RectTransform's anchored position and size with mobilePos and
 * mobileSize once at Start; on other platforms the layout stays as authored.
 */
using UnityEngine;

public class UIMobileAdaptor : MonoBehaviour
{
    public Vector2 mobilePos = new Vector2(0,0);
    public Vector2 mobileSize = new Vector2(0, 0);
    RectTransform rectTrans;

    private bool isTest = false;
    private void OnEnable()
    {
        rectTrans = this.GetComponent<RectTransform>();
    }

    // Use this for initialization
    void Start()
    {
        if (rectTrans == null)
            return;

        if (Application.isMobilePlatform || isTest)
        {
            rectTrans.anchoredPosition = mobilePos;
            rectTrans.sizeDelta = mobileSize;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
