using UnityEngine;

public class ResolutionUtil : MonoBehaviour
{
    public int mobileResolutionW = 1280;
    public int mobileResolutionH = 720;

    // Start is called before the first frame update
    void Start()
    {
        Screen.SetResolution(mobileResolutionW, mobileResolutionH, true);
    }
}
