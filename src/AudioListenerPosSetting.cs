using UnityEngine;

// Set fixed position for audio listener,which attatched on the camera gameObject
public class AudioListenerPosSetting : GSEMonoBehaviour
{
	private Transform  mCameraTrans;
	private Transform mListenerTrans;
	private Vector3 mPreCameraWorldPos;
	public float mDesignPercent=0.4f; // by the hint of art,the percent value should be 0.4, because by design,the focus position of camera is about 0.4 percent of rate
	
	void Start()
	{
		mCameraTrans=Camera.main.transform;
		mPreCameraWorldPos=mCameraTrans.position;


		mListenerTrans=this.transform;// the listener must be attatched on the camera gameObject
		SetListenerPos();
	}
	
	void Update()
	{
		if(mCameraTrans.position!=mPreCameraWorldPos)
		{
			SetListenerPos();
			mPreCameraWorldPos=mCameraTrans.position;
		}
	}
	
	void SetListenerPos()
	{
		Vector3 forward=  mCameraTrans.forward;
		Vector3 camPos=mCameraTrans.position;
		if(System.Math.Abs(forward.y)<=float.Epsilon)  return;
		float val=camPos.y/forward.y;
		float xyz=System.Math.Abs(val*mDesignPercent);
		
		Vector3 designFocusPos=camPos+xyz*forward;
		mListenerTrans.position=designFocusPos;
	}
}
