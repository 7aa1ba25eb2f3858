/*
 * Spins an effect ring about its local y axis while isRotate is set.
 */
using UnityEngine;

public class UIRotate_effect : MonoBehaviour {

    public bool isRotate;  //开启或者关闭旋转
    float rotay = 0;        //默认旋转y轴的度数为0
    public float rotateSpeed;   //控制光圈旋转的速度
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (!isRotate)//不旋转
            return;

        // Adds rotateSpeed each frame, so the spin rate follows the frame rate.
        rotay = rotay + rotateSpeed;//y轴
        transform.localEulerAngles = new Vector3(0, rotay, 0);
        
    }
}
