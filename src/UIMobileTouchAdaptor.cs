/*
 * Makes this Image fully transparent on enable, and at Start deactivates the object on non-mobile
 * platforms.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMobileTouchAdaptor : MonoBehaviour
{
    private void OnEnable()
    {
        Image image = this.GetComponent<Image>();
        image.color = new Color(1, 1, 1, 0);
    }
    // Use this for initialization
    void Start()
    {
        if (!Application.isMobilePlatform)
        {
            this.gameObject.SetActive(false);
        }
    }
}
