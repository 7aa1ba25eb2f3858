/*
 * Moves a unit in a straight line so that it reaches targetPos as leftTime runs out, then marks
 * itself finished so that BGCUMovement hands control back.
 */
using System;
using UnityEngine;

internal class BGUFixedTimeTargetMover : BGUBaseMover
{
	public BGUFixedTimeTargetMover(BGCUMovement parent) : base(parent)
	{
		// Requests a 180 degree tilt on construction; SetRotateZ ignores it while DontTurn holds.
		this.parent.SetRotateZ(180f);
	}

	public override void Reset()
	{
		this.timer = this.leftTime;
		this.isFinished = false;
	}

	public override void OnUpdate(float delta)
	{
		if (this.leftTime > 0f)
		{
			this.leftTime -= delta;
			Vector3 netPos = this.parent.GetPosition();
			float distance = Vector3.Distance(netPos, this.targetPos);
			// Speed is recomputed each call as remaining distance over remaining time: leftTime
			// 0.6 and delta 0.1 leave 0.5, so 6 units give 12 per second and a move of 1.2.
			float speed = distance / this.leftTime;
			float nowMove = speed * delta;
			Vector3 dir = this.targetPos - netPos;
			dir.Normalize();
			if (this.leftTime > 0f && distance > nowMove)
			{
				netPos += dir * nowMove;
				this.parent.SetPosition(netPos);
			}
			else
			{
				// Snaps to the target when time is up or the step would overshoot; finished is set
				// on the next call.
				this.parent.SetPosition(this.targetPos);
			}
		}
		else
		{
			this.isFinished = true;
		}
	}

	private float timer;

	public float leftTime;

	public Vector3 targetPos = default(Vector3);
}
