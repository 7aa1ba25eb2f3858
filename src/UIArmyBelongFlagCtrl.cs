/*
 * Keeps a unit's faction flag on the map. Display looks up the unit and starts the flag. Each
 * frame, Update moves the foot line to the unit and shrinks the UI with camera distance. It then
 * puts the UI over the line's weld point through screen space. It also grows the line's height
 * until it reaches the target.
 */
using UnityEngine;

public class UIArmyBelongFlagCtrl : MonoBehaviour
{
	/// <summary>
	/// Between camera-space z 70 and 106 the UI shrinks linearly; nearer than 70 it stays at full
	/// size, and farther than 106 it stays at the smallest size.
	/// </summary>
	private static float BarScaleZNearPosInCameraSpace = 70f;	//摄像机推进位置，血条开始缩放
	private static float BarScaleZFarPosInCameraSpace = 106f;	//摄像机拉远位置，血条缩放结束
	private static float BarScalePosInCameraSpaceDist = BarScaleZFarPosInCameraSpace - BarScaleZNearPosInCameraSpace;
	private bool isDisplay = false;
	private int mU3DObjID;
	private Transform mUnitTr;				//缓存Unit的Transform
	private Transform mFootLineTr;			//底线父节点
	private Transform mLineWeldPointTr;		//底线相对父节点的焊接点
	private Transform mUITeamTr;			//UI绘制旗帜的父节点
	private Transform mUIRootTr;			//UI绘制旗帜节点
	private Camera mUICamera;				//UI画图的相机
	private Transform mLineRootTr;			//底线根节点
	private Vector3 mLineRootOriginScale;	//底线初始化长度
	private bool mNeedScale;				//是否需要底线真高度的缩放
	private float mScaleEnd = 1;			//底线缩放长度
	private float mScaleSpeed = 1;			//底线缩放速度
	private float mUIZoomScale = 0.6f;		//UI缩小比例，1为缩小100%，0为不缩小

	/// <summary>
	/// The line root's y scale starts at 0 so that the line grows from nothing once Display starts
	/// it.
	/// </summary>
	private void Start()
	{
		mFootLineTr = transform;
		mLineRootTr = mFootLineTr.Find("line_root");
		mLineRootOriginScale = mLineRootTr.localScale;
		mLineWeldPointTr = mLineRootTr.Find("line/weld_point");
		mLineRootTr.localScale = new Vector3(mLineRootOriginScale.x, 0, mLineRootOriginScale.z);
	}

	private void OnEnable()
	{
		// OnEnable runs before Start on first activation, so the cached root can still be null
		// here.
		if (mLineRootTr != null)
		{
			mLineRootTr.localScale = new Vector3(mLineRootOriginScale.x, 0, mLineRootOriginScale.z);
		}
	}

	private void OnDisable()
	{
		Clear();
	}

	/// <summary>
	/// Stops all per-frame work; Display must be called again to show the flag.
	/// </summary>
	public void Clear()
	{
		mUnitTr = null;
		isDisplay = false;
		mNeedScale = false;
	}

	/// <summary>
	///  显示旗帜模块
	/// </summary>
	/// <param name="u3dObjID">需要被显示的旗帜所属的unit对象id</param>
	/// <param name="uiCamera">UI绘制相机</param>
	/// <param name="uiRootTr">UI绘制根节点</param>
	/// <param name="uiTeamTr">旗帜所属队伍的绘制节点 </param>
	/// <param name="heightScale">从0到满的挺进高度</param>
	/// <param name="duration">旗帜生长时长</param>
	/// <param name="uiZoomScaleMin">UI缩放的系数</param>
	public void Display(int u3dObjID, Camera uiCamera, Transform uiRootTr, Transform uiTeamTr, float heightScale, float duration, float uiZoomScaleMin)
	{
		BGCUCompCache unitComp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(u3dObjID);
		// An unknown unit id leaves the earlier state untouched.
		if (unitComp == null)
		{
			return;
		}

		isDisplay = true;
		mU3DObjID = u3dObjID;
		mUnitTr = unitComp.CTransform;
		mUICamera = uiCamera;
		mUIRootTr = uiRootTr;
		mUITeamTr = uiTeamTr;
		mNeedScale = true;
		// Height 1 over duration 0.5 gives a speed of 2 per second, so the line is full after 0.5
		// s.
		mScaleSpeed = heightScale / duration;
		mScaleEnd = heightScale;
		// A uiZoomScaleMin of 0.4 gives 0.6 here, so the far scale is 1 - 0.6 = 0.4, the passed-in
		// minimum.
		mUIZoomScale = 1 - uiZoomScaleMin;
	}

	private void UpdateUIScale()
	{
		float cameraSpaceZPos = U1MonoSingleton<MainCameraTransformUtilMgr>.Instance.GetUnitZPosInCameraSpace(mU3DObjID);
		// Example: z 88 gives dist 18 and factor 0.5, then 1 - 0.5*0.6 = 0.7.
		cameraSpaceZPos = Mathf.Clamp(cameraSpaceZPos, BarScaleZNearPosInCameraSpace, BarScaleZFarPosInCameraSpace);
		float dist = cameraSpaceZPos - BarScaleZNearPosInCameraSpace;
		float scaleFactor = dist / BarScalePosInCameraSpaceDist;
		scaleFactor = 1 - scaleFactor * mUIZoomScale;
		mUIRootTr.localScale = new Vector3(scaleFactor, scaleFactor, scaleFactor);
	}

	private void UpdateUIPos()
	{
		if (Camera.main == null)
		{
			return;
		}

		//旗帜所属队伍相对于旗帜自身的偏移量
		Vector3 uiTeamOffset = new Vector3(mUIRootTr.position.x - mUITeamTr.position.x, mUIRootTr.position.y - mUITeamTr.position.y, mUIRootTr.position.z - mUITeamTr.position.z);
		//旗帜浮动画相对于底线的布局点进行投影，投射到屏幕坐标系上
		Vector3 screenPos = Camera.main.WorldToScreenPoint(mLineWeldPointTr.position);
		// Adding 0.5 then casting rounds non-negative values to the nearest pixel, e.g. 100.6
		// becomes 101.
		Vector3 newScreenPos = new Vector3((int)(screenPos.x + 0.5f), (int)(screenPos.y + 0.5f), (int)(screenPos.z + 0.5f));//截断小数点对齐像素
		//把物体在屏幕坐标系的位置转换成ui的世界坐标系上，而ui相机与在屏幕空间坐标系下的摄像机需要保持一致
		Vector3 uiWorldPos = mUICamera.ScreenToWorldPoint(newScreenPos);
		//把旗帜浮动画相对于旗帜所属队伍浮动画的位置作个排除
		mUIRootTr.position = new Vector3(uiWorldPos.x + uiTeamOffset.x, uiWorldPos.y + uiTeamOffset.y, uiWorldPos.z + uiTeamOffset.z);
	}

	//底线随着Unit的真实大小缩放
	private void UpdateLineScaleAnim()
	{
		if (!mNeedScale)
		{
			return;
		}

		// The growth is clamped, so the last frame stops at mScaleEnd, e.g. 0.98 + 0.05
		// gives 1.
		float rootScaleY = Mathf.Min(mLineRootTr.localScale.y + Time.deltaTime * mScaleSpeed, mScaleEnd);
		mLineRootTr.localScale = new Vector3(mLineRootOriginScale.x, rootScaleY, mLineRootOriginScale.z);
		if (rootScaleY >= mScaleEnd)
		{
			mNeedScale = false;
		}
	}

	void Update()
	{
		if (!isDisplay)
		{
			return;
		}

		// A destroyed unit Transform compares equal to null in Unity, so the flag then freezes
		// while isDisplay stays true.
		if (mUnitTr != null)
		{
			mFootLineTr.position = mUnitTr.position;
			UpdateUIScale(); //根据摄像机的推拉位置进行UI缩放
			UpdateUIPos();
			UpdateLineScaleAnim();//根据传入的时间长度来做底线生长的动画
		}
	}
}
