/*
 * Derives an animation speed factor for a unit from how far it moves per frame. OnLateUpdate sets
 * frameMovement: zero while state 2 holds, the drag lead-in distance from BGCUMovement, one 1/15 s
 * step at the speed attribute while a player hero has stick input, or else the logic's per-frame
 * move length. OnThreadUpdate then passes that value to OnUnitMove, which writes DataCtrl.speed.
 * OnMinTurn and OnLookAt turn toward a target for rotationType 1, using curRotation, which OnBorn
 * seeds from the transform.
 */
using UnityEngine;

public class BGCUMovementController : BGCUCompElement
{
	private BGCUDataController DataCtrl
	{
		get
		{
			return this.compCache.CDataController;
		}
	}

	private BGCUMovement Movement
	{
		get
		{
			return this.compCache.CMovment;
		}
	}

	public BGCUMovementController(BGCUCompCache compCache) : base(compCache)
	{
		// Field initializers run before this body, so the buffer gets smoothFrame slots (3 by
		// default); changing smoothFrame later does not resize it.
		this.historyMovement = new BGCUMovementController.FrameMovementInfo[this.smoothFrame];
	}

	public override void OnEnable()
	{
		this.lastPos = Vector3.zero;
		this.frameMovement = 0f;
	}

	public override void OnDestroy()
	{
		this.compCache = null;
	}

	public override void OnUpdate()
	{
		if (this.compCache == null)
		{
			return;
		}
	}

	public void OnThreadUpdate(float deltaTime)
	{
		if (this.compCache == null || this.compCache.CDataController == null)
		{
			return;
		}
		this.OnUnitMove(this.frameMovement);
	}

	public void OnLateUpdate()
	{
		if (!this.Enable || object.ReferenceEquals(this.compCache, null))
		{
			return;
		}
		// Attack state outranks the drag lead-in and stick input.
		if (this.DataCtrl.BUHasState(2))
		{
			this.frameMovement = 0f;
			return;
		}
		if (this.compCache.CMovment.InClientDragSmothTime())
		{
			this.frameMovement = this.compCache.CMovment.dragPosDelta;
			return;
		}
		if (this.compCache.CDataController.IsHeroContrlByPlayer())
		{
			float xAxis = 0f;
			float yAxis = 0f;
			LuaUtil.GetAxis(out xAxis, out yAxis);
			// The summed absolute axes act as a dead zone; with input, frameMovement is attribute
			// 10 times 1/15, e.g. 3 gives 0.2.
			if (Mathf.Abs(xAxis) + Mathf.Abs(yAxis) > 0.001f)
			{
				this.frameMovement = (float)(BattleLogicUtil.GetUnitAttr(this.DataCtrl.netID, 10) * 0.066666666666667);
				return;
			}
			this.frameMovement = (float)BattleLogicUtil.GetUnitFrameMoveLength(this.DataCtrl.netID);
			return;
		}
		else
		{
			this.frameMovement = (float)BattleLogicUtil.GetUnitFrameMoveLength(this.DataCtrl.netID);
		}
	}

	/// <summary>
	/// Returns the slot before historyIndex, wrapping to the last slot when the index is 0.
	/// </summary>
	private BGCUMovementController.FrameMovementInfo GetLastFrameInfo()
	{
		int targetIdx = this.historyIndex - 1;
		if (targetIdx < 0)
		{
			targetIdx = this.historyMovement.Length - 1;
		}
		return this.historyMovement[targetIdx];
	}

	/// <summary>
	/// Averages a velocity over the ring buffer as total distance over total time. Until the
	/// previous slot is used it stores timestamp entries and returns the input unchanged. E.g. one
	/// used entry of 0.1 s covering (0.1,0,0) plus input (1,0,0) arriving 0.1 s later gives
	/// (0.2,0,0) / 0.2 = (1,0,0).
	/// </summary>
	private Vector3 SmoothFramePos(Vector3 frameMovement)
	{
		if (this.historyMovement.Length <= 1)
		{
			return frameMovement;
		}
		BGCUMovementController.FrameMovementInfo lastFrameInfo = this.GetLastFrameInfo();
		if (lastFrameInfo == null || !lastFrameInfo.used)
		{
			BGCUMovementController.FrameMovementInfo frameMovementInfo = new BGCUMovementController.FrameMovementInfo();
			this.historyMovement[this.historyIndex++] = frameMovementInfo;
			frameMovementInfo.timeStamp = Time.time;
			if (lastFrameInfo != null && lastFrameInfo.timeStamp > 1E-05f)
			{
				frameMovementInfo.frameTime = Time.time - lastFrameInfo.timeStamp;
				frameMovementInfo.frameDistance = frameMovement * frameMovementInfo.frameTime;
				frameMovementInfo.used = true;
			}
			return frameMovement;
		}
		float time = Time.time;
		float lastFrameTime = time - lastFrameInfo.timeStamp;
		Vector3 thisFrameDistance = frameMovement * lastFrameTime;
		Vector3 totalDistance = Vector3.zero;
		totalDistance += thisFrameDistance;
		float totalTime = lastFrameTime;
		for (int index = 0; index < this.historyMovement.Length; index++)
		{
			if (this.historyMovement[index] != null && this.historyMovement[index].used)
			{
				totalDistance += this.historyMovement[index].frameDistance;
				totalTime += this.historyMovement[index].frameTime;
			}
		}
		if (this.historyIndex >= this.historyMovement.Length)
		{
			this.historyIndex = 0;
		}
		BGCUMovementController.FrameMovementInfo newFrameInfo = new BGCUMovementController.FrameMovementInfo();
		this.historyMovement[this.historyIndex++] = newFrameInfo;
		newFrameInfo.timeStamp = time;
		newFrameInfo.frameDistance = thisFrameDistance;
		newFrameInfo.used = true;
		return totalDistance / totalTime;
	}

	/// <summary>
	/// A zero target means no target. For rotationType 1 it turns only by the part of the angle
	/// beyond maxSightAngle: a wrapped turn of 70 with sight 30 rotates 40 toward the target, and a
	/// turn within the cone leaves the rotation as it is. The result is pushed through SetRotation,
	/// which also resets the smooth-turn target.
	/// </summary>
	internal void OnMinTurn(Vector3 targetPos, float maxSightAngle)
	{
		if (targetPos == Vector3.zero)
		{
			return;
		}
		this.DataCtrl.TargetPos = targetPos;
		if (this.rotationType == 1)
		{
			Vector3 lookDir = targetPos - base.transform.position;
			Quaternion destQuaternion = Quaternion.LookRotation(lookDir.normalized);
			this.turnAngle = destQuaternion.eulerAngles.y - this.curRotation.eulerAngles.y;
			if (this.turnAngle < -180f)
			{
				this.turnAngle += 360f;
			}
			if (this.turnAngle > 180f)
			{
				this.turnAngle -= 360f;
			}
			float offset = Mathf.Abs(this.turnAngle) - Mathf.Abs(maxSightAngle);
			if (offset > 0f)
			{
				offset *= Mathf.Sign(this.turnAngle);
				this.destRotation = Quaternion.AngleAxis(offset, Vector3.up);
				this.destRotation = this.destRotation * this.curRotation;
				this.curRotation = this.destRotation;
			}
			else
			{
				this.destRotation = this.curRotation;
			}
			if (this.Movement != null)
			{
				this.Movement.SetRotation(this.curRotation);
			}
		}
	}

	/// <summary>
	/// Leaves curRotation unchanged and feeds animation: direction is the wrapped turn divided by
	/// animationTurnAngle and clamped to [-1, 1]; e.g. 30 over 45 gives 0.667 and -100 gives -1.
	/// </summary>
	internal void OnLookAt(Vector3 targetPos)
	{
		if (targetPos == Vector3.zero)
		{
			return;
		}
		this.DataCtrl.TargetPos = targetPos;
		if (this.rotationType == 1)
		{
			Vector3 lookDir = targetPos - base.transform.position;
			Quaternion destQuaternion = Quaternion.LookRotation(lookDir.normalized);
			this.turnAngle = destQuaternion.eulerAngles.y - this.curRotation.eulerAngles.y;
			this.destRotation = Quaternion.AngleAxis(this.turnAngle, Vector3.up);
			this.destRotation = this.destRotation * this.curRotation;
			if (this.turnAngle < -180f)
			{
				this.turnAngle += 360f;
			}
			if (this.turnAngle > 180f)
			{
				this.turnAngle -= 360f;
			}
			this.DataCtrl.direction = Mathf.Clamp(this.turnAngle / this.animationTurnAngle, -1f, 1f);
		}
	}

	internal void OnBorn()
	{
		this.curRotation = base.transform.rotation;
		this.destRotation = base.transform.rotation;
	}

	/// <summary>
	/// Skipped out of camera; under 0.001 the speed is 0. Otherwise speed is actual travel over
	/// nominal travel per 1/15 s: base_speed 3 and scale 1 give 0.2, so a frameMovement of 0.3
	/// yields 1.5. Rotation types other than 1, 2, 3 and 5 leave speed unchanged.
	/// </summary>
	internal void OnUnitMove(float frameMovement)
	{
		if (this.DataCtrl == null)
		{
			return;
		}
		if (!this.DataCtrl.isInCamera)
		{
			return;
		}
		if (frameMovement < 0.001)
		{
			this.DataCtrl.speed = 0f;
			return;
		}
		float moveSpeed = this.DataCtrl.unitCDesc.base_speed * this.DataCtrl.unitCDesc.scale;
		if (this.rotationType == 1 || this.rotationType == 3)
		{
			this.DataCtrl.speed = frameMovement / (moveSpeed * 0.06666667f);
		}
		else if (this.rotationType == 2 || this.rotationType == 5)
		{
			this.DataCtrl.speed = frameMovement / (moveSpeed * 0.06666667f);
		}
	}

	private BGCUMovement movement;

	public int smoothFrame = 3;

	public int rotationType = 1;

	private Quaternion destRotation = Quaternion.identity;

	private Quaternion curRotation = Quaternion.identity;

	public float turnSpeed = 40f;

	public float animationTurnAngle = 45f;

	private Vector3 lastPos = Vector3.zero;

	/// <summary>
	/// Ring buffer indexed by historyIndex; empty slots are null.
	/// </summary>
	private BGCUMovementController.FrameMovementInfo[] historyMovement;

	private int historyIndex;

	private float turnAngle;

	private float frameMovement;

	/// <summary>
	/// used stays false until an entry holds both a distance and a time worth summing.
	/// </summary>
	private class FrameMovementInfo
	{
		public FrameMovementInfo()
		{
		}

		public float timeStamp;

		public float frameTime;

		public Vector3 frameDistance = Vector3.zero;

		public bool used;
	}
}
