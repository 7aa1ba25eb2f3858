/*
 * Turns battle-logic state into the visual position and facing of a unit on each frame.
 * OnLateUpdate first calls OnThreadUpdateToMain, which advances yaw, handles the short lead-in of
 * a player drag, and picks one lazily created mover for the move mode, resetting it on a mode
 * change and calling its OnThreadUpdate. While a born mover is unfinished it runs alone; otherwise
 * OnLateUpdate applies realRotation and calls the active mover's OnUpdate. Movers report back
 * through SetPosition, SetRotate2DSmooth and SetRotateZ, so realPosition, realRotation and
 * tmpRotate are the shared state, and the transform is copied from them only while isInCamera
 * holds.
 */
using UnityEngine;

public class BGCUMovement : BGCUCompElement
{
	/// <summary>
	/// dataCtrl must be assigned before Init, because Init reads the unit descriptor and resID
	/// through it.
	/// </summary>
	public BGCUMovement(BGCUCompCache compCache) : base(compCache)
	{
		this.dataCtrl = compCache.CDataController;
		this.Init();
	}

	/// <summary>
	/// This and the following LazyInit methods build their mover on the first request and return
	/// that same instance afterwards, so a mover's fields survive mode switches until its Reset is
	/// called.
	/// </summary>
	private BGURunMover LazyInitBGURunMover()
	{
		if (this.runMover == null)
		{
			this.runMover = new BGURunMover(this);
		}
		return this.runMover;
	}

	private BGUFlyMover LazyInitBGUFlyMover()
	{
		if (this.flyMover == null)
		{
			this.flyMover = new BGUFlyMover(this);
		}
		return this.flyMover;
	}

	private BGUTeleportMover LazyInitBGUTeleportMover()
	{
		if (this.teleportMover == null)
		{
			this.teleportMover = new BGUTeleportMover(this);
		}
		return this.teleportMover;
	}

	private BGUStabbedMover LazyInitBGUStabbedMover()
	{
		if (this.stabbedMover == null)
		{
			this.stabbedMover = new BGUStabbedMover(this);
		}
		return this.stabbedMover;
	}

	private BGUDontTurnMover LazyInitBGUDontTurnMover()
	{
		if (this.dontTurnMover == null)
		{
			this.dontTurnMover = new BGUDontTurnMover(this);
		}
		return this.dontTurnMover;
	}

	private BGUJumpUpMover LazyInitBGUJumpUpMover()
	{
		if (this.jumpUpMover == null)
		{
			this.jumpUpMover = new BGUJumpUpMover(this);
		}
		return this.jumpUpMover;
	}

	private BGUFixedTimeTargetMover LazyInitBGUFixedTimeTargetMover()
	{
		if (this.fixedTimeTargetMover == null)
		{
			this.fixedTimeTargetMover = new BGUFixedTimeTargetMover(this);
		}
		return this.fixedTimeTargetMover;
	}

	/// <summary>
	/// Wraps an angle into [0, 360): negatives have 360 added until they are non-negative, then the
	/// remainder is taken; e.g. -30 gives 330 and 725 gives 5.
	/// </summary>
	public static float AngleTo360(float input)
	{
		while (input < 0f)
		{
			input += 360f;
		}
		return input % 360f;
	}

	private void Init()
	{
		// A display_priority of 1 or less sets disableCameraCull; bornDelay stays 0 unless the
		// game database has a summon descriptor for this resID.
		CSCUnitCDesc unitCDesc = this.dataCtrl.unitCDesc;
		if (unitCDesc.display_priority <= 1)
		{
			this.disableCameraCull = true;
		}
		this.bornDelay = 0f;
		CSCSummonUnitSDesc summonUnitSDesc = CSCGameDB.GetInstance().GetSummonUnitSDesc(this.dataCtrl.resID);
		if (summonUnitSDesc != null)
		{
			this.bornDelay = summonUnitSDesc.born_delay;
		}
	}

	public override void OnEnable()
	{
		// Seeds the real pose from the transform and clears the mover choice, so the next update
		// selects a mover afresh; with lastMoveMode at 0, any non-zero first mode triggers a
		// Reset.
		this.realPosition = base.transform.localPosition;
		this.realRotation = base.transform.localRotation;
		this.lastMoveMode = 0;
		this.activeMover = null;
		this.isInCamera = true;
		// The camera transform is static, so it is looked up once and then shared by every
		// instance.
		if (BGCUMovement.camTrans == null && Camera.main != null)
		{
			BGCUMovement.camTrans = Camera.main.transform;
		}
		this.bornDelayTimer = this.bornDelay;
	}

	public override void OnDestroy()
	{
		this.compCache = null;
	}

	public void OnSetRotateType()
	{
		// Rotate types 2, 4 and 5 make DontTurn always true; the flag is recomputed only here, so
		// this must be called after rotateType changes.
		this.alwaysDontTurn = (this.dataCtrl.rotateType == 4 || this.dataCtrl.rotateType == 2 || this.dataCtrl.rotateType == 5);
	}

	/// <summary>
	/// Sets the yaw target without checking DontTurn; SetRotate2DSooth is the variant that drops
	/// the request. A target stored here while DontTurn holds is applied once DontTurn clears,
	/// because UpdateRotation2D returns before turning.
	/// </summary>
	public void SetRotate2DSmooth(float target)
	{
		this.targetRotate2D = target;
	}

	/// <summary>
	/// Steps the tilt toward targetZRotate at a third of maxMoveTurnSpeed along the shorter way,
	/// snaps once within one step, and then clears the target to 0, so the next calls tilt back to
	/// level. E.g. speed 300 and deltaTime 0.02 give 2 degrees per call; a target of 350 from 0
	/// gives deltaAngle 350, so z goes to 358.
	/// </summary>
	public void UpdateRotationZ(float deltaTime)
	{
		if (Mathf.Abs(this.tmpRotate.z) == 0f && Mathf.Abs(this.targetZRotate) == 0f)
		{
			return;
		}
		float zRotation = this.tmpRotate.z;
		float low = this.dataCtrl.maxMoveTurnSpeed / 3f;
		float deltaAngle = BGCUMovement.AngleTo360(this.targetZRotate - zRotation);
		if (deltaAngle <= low * deltaTime || 360f - deltaAngle <= low * deltaTime)
		{
			this.tmpRotate.z = this.targetZRotate;
			this.targetZRotate = 0f;
		}
		else if (deltaAngle < 180f)
		{
			this.tmpRotate.z = BGCUMovement.AngleTo360(zRotation + low * deltaTime);
		}
		else
		{
			this.tmpRotate.z = BGCUMovement.AngleTo360(zRotation - low * deltaTime);
		}
	}

	/// <summary>
	/// Turns yaw toward targetRotate2D at maxMoveTurnSpeed degrees per second (400 if that is not
	/// positive), snapping when within one step; e.g. 400 and delta 0.05 give 20 degrees, so a
	/// target of 90 from 0 moves y to 20. It returns the yaw change relative to the old
	/// realRotation, or 0 when already on target.
	/// </summary>
	public float UpdateRotation2DNorm(float delta)
	{
		float speed = this.dataCtrl.maxMoveTurnSpeed;
		if (speed <= 0f)
		{
			speed = 400f;
		}
		if (this.targetRotate2D != this.tmpRotate.y)
		{
			if (BGCUMovement.AngleTo360(this.targetRotate2D - this.tmpRotate.y) <= speed * delta || 360f - BGCUMovement.AngleTo360(this.targetRotate2D - this.tmpRotate.y) <= speed * delta)
			{
				this.tmpRotate.y = this.targetRotate2D;
			}
			else if (BGCUMovement.AngleTo360(this.targetRotate2D - this.tmpRotate.y) < 180f)
			{
				this.tmpRotate.y = this.tmpRotate.y + speed * delta;
			}
			else
			{
				this.tmpRotate.y = this.tmpRotate.y - speed * delta;
			}
			float degree = this.realRotation.eulerAngles.y - this.tmpRotate.y;
			float t = 1f;
			// Slow units only partly apply the turn: speed 0 gives t = 0.5, so realRotation moves
			// halfway and the returned degree is halved.
			if (this.dataCtrl.speed < 1f)
			{
				t = 0.5f + this.dataCtrl.speed * 0.5f;
				degree *= t;
			}
			this.realRotation = Quaternion.Lerp(this.realRotation, Quaternion.Euler(this.tmpRotate), t);
			return degree;
		}
		return 0f;
	}

	public float UpdateRotation2DAttacking(float delta)
	{
		// Faces the logic's current direction at once, ignoring delta and turn speed, and returns
		// that absolute yaw rather than a change; directions of length 0.5 or less keep the
		// current facing and return 0.
		WELRODEX.CSPoint2D point = BattleLogicUtil.GetUnitCurDir(base.compCache.CDataController.netID);
		if (point.Length() > 0.5)
		{
			float result = BGUBaseMover.CSPointToAngle(point);
			this.realRotation = Quaternion.Euler(this.realRotation.eulerAngles.x, result, this.realRotation.eulerAngles.z);
			return result;
		}
		return 0f;
	}

	/// <summary>
	/// Order of precedence: DontTurn, then move mode 4 (face the skill move target at once, checked
	/// before death), then an inactive unit, then attack state 2, then the smooth turn.
	/// </summary>
	public float UpdateRotation2D(float delta)
	{
		if (this.DontTurn())
		{
			return 0f;
		}
		if (this.dataCtrl.BUGetMoveMode() == 4)
		{
			Vector3 cur = this.realPosition;
			WELRODEX.CSPoint2D centerTarget = BattleLogicUtil.GetUnitSkillMoveTargetPos(this.dataCtrl.netID);
			Vector3 target = new Vector3((float)centerTarget.x, cur.y, (float)centerTarget.y);
			Quaternion quaternion = Quaternion.LookRotation(target - cur);
			float degree = quaternion.eulerAngles.y - this.realRotation.eulerAngles.y;
			if (this.realRotation != quaternion)
			{
				this.realRotation = quaternion;
			}
			return degree;
		}
		bool isAttacking = this.dataCtrl.BUHasState(2);
		bool isDie = !this.dataCtrl.BUIsActive();
		if (isDie)
		{
			return 0f;
		}
		if (isAttacking)
		{
			return this.UpdateRotation2DAttacking(delta);
		}
		return this.UpdateRotation2DNorm(delta);
	}

	public void OnLateUpdate()
	{
		// Captured before the camera check so that a return into view can be detected further
		// down.
		bool wasInCamera = this.isInCamera;
		this.CheckIsInCamera();
		float deltaTime = Time.deltaTime;
		// Runs before the born-mover check, so rotation and mover selection keep advancing while a
		// born mover is in control.
		this.OnThreadUpdateToMain(deltaTime);
		if (this.activeBornMover != null && !this.activeBornMover.IsFinished())
		{
			this.activeBornMover.OnUpdate(deltaTime);
			return;
		}
		if (this.isInCamera)
		{
			base.transform.localRotation = this.realRotation;
		}
		if (this.activeMover != null)
		{
			this.activeMover.OnUpdate(deltaTime);
			return;
		}
		// Reached only while no mover has been selected; it snaps the transform to the real pose
		// when the unit has come back into view.
		if (!wasInCamera && this.isInCamera)
		{
			base.transform.localPosition = this.realPosition;
			if (!this.DontTurn())
			{
				base.transform.localRotation = this.realRotation;
			}
		}
	}

	public void OnThreadUpdate(float delta)
	{
	}

	/// <summary>
	/// True with no data controller or while any of simple states 2, 1 or 5 holds.
	/// </summary>
	public bool CantMove()
	{
		return this.dataCtrl == null || (this.dataCtrl.BUHasSimpleState(2) || this.dataCtrl.BUHasSimpleState(1) || this.dataCtrl.BUHasSimpleState(5));
	}

	/// <summary>
	/// True during the first 1/15 s of a player drag while the unit can move;
	/// BGCUMovementController then uses dragPosDelta as its frame movement.
	/// </summary>
	public bool InClientDragSmothTime()
	{
		return this.lastInDrag && this.totalDragTime < 0.066666666666667 && !this.CantMove();
	}

	public void OnThreadUpdateToMain(float delta)
	{
		int netId = this.dataCtrl.netID;
		float degree = this.UpdateRotation2D(delta);
		// Rotation is updated before this return, so buildings and units with a negative team
		// index still turn but get no mover.
		if (this.dataCtrl.BUIsBuilding() || this.dataCtrl.BUGetTeamIdx() < 0)
		{
			return;
		}
		float moveSpeed = (float)BattleLogicUtil.GetUnitAttr(this.dataCtrl.netID, 10);
		// Drag lead-in: applies only to a player-controlled hero with touch-axis input and no
		// movement-blocking state.
		if (this.dataCtrl.IsHeroContrlByPlayer() && LuaUtil.s_bUseTouchAnxis && LuaUtil.s_anxis.sqrMagnitude > 0f && !this.CantMove())
		{
			Vector2 axis = LuaUtil.s_anxis.normalized;
			if (!this.lastInDrag)
			{
				this.lastInDrag = true;
				this.totalDragTime = 0f;
				this.dragStartPos = this.dataCtrl.transform.position;
				// Atan2(x, y) in degrees makes stick-up 0 and stick-right 90; adding 360 and
				// taking the remainder maps e.g. stick-left (-90) to 270.
				float axisDegree = 57.295773f * Mathf.Atan2(axis.x, axis.y);
				this.SetRotate2DSmooth((axisDegree + 360f) % 360f);
			}
			else
			{
				this.totalDragTime += delta;
			}
			if (this.totalDragTime < 0.066666666666667)
			{
				// Distance grows as 15 * moveSpeed * t squared, easing in and reaching moveSpeed /
				// 15 at t = 1/15; e.g. moveSpeed 3 gives 0.05 at t = 1/30 and 0.2 at 1/15.
				// Returning here skips mover selection and leaves lastMoveMode unchanged.
				float pow = moveSpeed / 0.06666667f * this.totalDragTime * this.totalDragTime;
				Vector3 curPos = this.dragStartPos + new Vector3(axis.x, 0f, axis.y) * pow;
				this.dragPosDelta = (curPos - this.realPosition).magnitude;
				this.SetPosition(curPos);
				return;
			}
		}
		else
		{
			this.lastInDrag = false;
		}
		// Modes 1 to 7, 10, 13 and 15 to 17 use the run mover on the ground (flyHeight 0 or less)
		// and the fly mover otherwise; 8 teleports, 9 is stabbed, 11 jumps up, and any other mode
		// falls back to the don't-turn mover.
		int moveMode = this.dataCtrl.BUGetMoveMode();
		switch (moveMode)
		{
		case 1:
		case 2:
		case 3:
		case 6:
		case 7:
		case 10:
		case 13:
		case 15:
		case 16:
		case 17:
			if (this.dataCtrl.flyHeight <= 0f)
			{
				this.activeMover = this.LazyInitBGURunMover();
			}
			else
			{
				this.activeMover = this.LazyInitBGUFlyMover();
			}
			break;
		case 4:
			if (this.dataCtrl.flyHeight <= 0f)
			{
				this.activeMover = this.LazyInitBGURunMover();
			}
			else
			{
				this.activeMover = this.LazyInitBGUFlyMover();
			}
			break;
		case 5:
			if (this.dataCtrl.flyHeight <= 0f)
			{
				this.activeMover = this.LazyInitBGURunMover();
			}
			else
			{
				this.activeMover = this.LazyInitBGUFlyMover();
			}
			break;
		case 8:
			this.activeMover = this.LazyInitBGUTeleportMover();
			break;
		case 9:
			this.activeMover = this.LazyInitBGUStabbedMover();
			break;
		case 11:
			this.activeMover = this.LazyInitBGUJumpUpMover();
			break;
		default:
			this.activeMover = this.LazyInitBGUDontTurnMover();
			break;
		}
		if (this.activeMover != null)
		{
			if (this.activeMoverBefore == null || !object.ReferenceEquals(this.activeMoverBefore, this.activeMover))
			{
				this.activeMoverBefore = this.activeMover;
			}
			// Reset is triggered by a change of mode rather than of mover: going from mode 1 to 2
			// resets the shared run mover even though the instance is the same.
			if (this.lastMoveMode != moveMode)
			{
				this.activeMover.Reset();
			}
			this.activeMover.OnThreadUpdate(delta);
		}
		this.lastMoveMode = moveMode;
	}

	private bool CheckIsInCamera()
	{
		// Marks the data controller as in camera on every call, which
		// BGCUMovementController.OnUnitMove checks; this.isInCamera is not changed here.
		this.dataCtrl.isInCamera = true;
		return true;
	}

	/// <summary>
	/// True when rotation is locked by rotate type or while simple state 12 or 19 holds.
	/// </summary>
	private bool DontTurn()
	{
		if (this.alwaysDontTurn)
		{
			return true;
		}
		if (this.dataCtrl.BUHasSimpleState(12))
		{
			return true;
		}
		if (this.dataCtrl.BUHasSimpleState(19))
		{
			return true;
		}
		return false;
	}

	public Vector3 GetPosition()
	{
		return this.realPosition;
	}

	public void SetPosition(Vector3 position)
	{
		// realPosition is updated even when the transform is not, so GetPosition always returns
		// the latest value.
		this.realPosition = position;
		if (this.isInCamera)
		{
			base.transform.localPosition = position;
		}
	}

	public void SetRotate2DSooth(float target)
	{
		if (this.DontTurn())
		{
			return;
		}
		this.targetRotate2D = target;
	}

	public void SetRotateZ(float angle)
	{
		if (this.DontTurn())
		{
			return;
		}
		this.targetZRotate = angle;
	}

	/// <summary>
	/// Hard-sets the pose and syncs tmpRotate and targetRotate2D, so the smooth turn does not pull
	/// the unit back toward an older target.
	/// </summary>
	public void SetRotation(Quaternion rotation)
	{
		this.realRotation = rotation;
		this.tmpRotate = rotation.eulerAngles;
		this.targetRotate2D = this.tmpRotate.y;
		if (this.isInCamera)
		{
			base.transform.localRotation = this.realRotation;
		}
	}

	/// <summary>
	/// Only mode 12 selects the fixed-time mover; for any other mode an existing born mover is kept
	/// and still reset. Reset clears its finished state, so a reused mover takes control again.
	/// </summary>
	public void SetActiveBornMover(int moveMode)
	{
		if (moveMode == 12)
		{
			this.activeBornMover = this.LazyInitBGUFixedTimeTargetMover();
		}
		if (this.activeBornMover != null)
		{
			this.activeBornMover.Reset();
		}
	}

	/// <summary>
	/// leftTime counts down in the mover's OnUpdate, and the mover arrives at targetPos as it
	/// reaches 0.
	/// </summary>
	public void SetFixedTimeTargetMoverInfo(float time, Vector3 targetPos)
	{
		this.LazyInitBGUFixedTimeTargetMover();
		this.fixedTimeTargetMover.leftTime = time;
		this.fixedTimeTargetMover.targetPos = targetPos;
	}

	public void SetNpcDialogRotate(int heroNetID, bool isRotate)
	{
		// isDialog stops BGUDontTurnMover from forcing its fixed facing.
		this.isDialog = isRotate;
		if (isRotate)
		{
			WELRODEX.CSPoint2D ownerPos = this.dataCtrl.BUGetCurPos();
			WELRODEX.CSPoint2D targetPos = BattleLogicUtil.GetUnitCurPos(heroNetID);
			WELRODEX.CSPoint2D direction = targetPos - ownerPos;
			// Atan2(dx, dy) in degrees: a hero straight ahead on +y gives 0 and one on +x gives
			// 90; results are not wrapped, so -x gives -90.
			float degree = 57.295773f * Mathf.Atan2((float)direction.x, (float)direction.y);
			this.SetRotate2DSmooth(degree);
		}
	}

	/// <summary>
	/// Chosen again on every OnThreadUpdateToMain from the move mode.
	/// </summary>
	private BGUBaseMover activeMover;

	private BGUBaseMover activeMoverBefore;

	private BGURunMover runMover;

	private BGUFlyMover flyMover;

	private BGUTeleportMover teleportMover;

	private BGUStabbedMover stabbedMover;

	private BGUDontTurnMover dontTurnMover;

	private BGUJumpUpMover jumpUpMover;

	/// <summary>
	/// While set and unfinished it takes over OnLateUpdate entirely.
	/// </summary>
	private BGUBaseMover activeBornMover;

	private BGUFixedTimeTargetMover fixedTimeTargetMover;

	public BGCUDataController dataCtrl;

	private static Transform camTrans;

	private bool disableCameraCull;

	private bool alwaysDontTurn;

	private float bornDelay;

	private int lastMoveMode;

	public bool lastInDrag;

	public float dragPosDelta;

	private float totalDragTime;

	private Vector3 dragStartPos;

	/// <summary>
	/// Euler angles being turned: y is the smoothed yaw and z the tilt.
	/// </summary>
	public Vector3 tmpRotate = default(Vector3);

	/// <summary>
	/// realPosition and realRotation hold the pose that movers compute; the transform copies them
	/// when in camera.
	/// </summary>
	private Vector3 realPosition = default(Vector3);

	private Quaternion realRotation = default(Quaternion);

	private float targetRotate2D;

	private bool isInCamera = true;

	public float bornDelayTimer = -1f;

	/// <summary>
	/// Tilt goal; cleared to 0 once reached, so the tilt then returns to level.
	/// </summary>
	private float targetZRotate;

	public bool isDialog;
}
