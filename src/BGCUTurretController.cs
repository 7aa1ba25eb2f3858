/*
 * Turns a unit's turret bone toward targets. It finds a named anchor joint through the data
 * controller, keeps the wanted rotation in curRotation, and writes it onto the joint in
 * OnLateUpdate after animation has posed the bone. A four-state machine (idle, attack, freeze,
 * siege), driven by triggers from the public event methods, decides each late update whether to
 * turn through TurnTurret or hold the last written rotation. A turn is either a per-frame Slerp
 * toward targetDir or a timed elastic ease started by OnEaseTurnToTarget. Separately, OnProjectile
 * queues projectiles that OnUpdate launches once their delay has passed.
 */
using System.Collections.Generic;
using UnityEngine;

public class BGCUTurretController : BGCUCompElement
{
    /// <summary>
    /// Set by OnBorn. Idle scans aim here.
    /// </summary>
    public Vector3 enemyBasePos = Vector3.zero;

    /// <summary>
    /// AutoScan, the default, makes idle ease toward the enemy base from time to time. WithoutScan
    /// only keeps Slerping toward the last targetDir.
    /// </summary>
    private ActionType actionType;

    private BGCUDataController dataCtrl;

    /// <summary>
    /// Counts lookups made while the joint is still null.
    /// </summary>
    private int jointFindCount;

    public Transform turretJoint;

    /// <summary>
    /// The rotation written onto the joint each late update.
    /// </summary>
    private Quaternion curRotation = Quaternion.identity;

    /// <summary>
    /// Seconds until the next idle scan.
    /// </summary>
    private float idleTurnTimer;

    public Vector3 target = Vector3.zero;

    public float turnSpeed = 100f;

    public string jointName = "Bip01 Spine1";

    private bool turretEnable = true;

    /// <summary>
    /// Passed to the attack state's action that leads back to idle.
    /// </summary>
    public float idleTime = 5f;

    /// <summary>
    /// Passed to the ease's Init for idle scans and OnTurretEaseTurn.
    /// </summary>
    public float defaultAdjustment = 0.6f;

    /// <summary>
    /// Pause in seconds after an idle ease before the next one starts.
    /// </summary>
    public float idleTurnCD = 0.8f;

    /// <summary>
    /// Largest random yaw in degrees, either side, for idle scans.
    /// </summary>
    public float idleDir = 30f;

    /// <summary>
    /// The running elastic ease. When null, TurnTurret Slerps instead.
    /// </summary>
    BGCUEaseOutElasticRotation easeRotation;

    FSMInst stateMachine;

    /// <summary>
    /// Set by OnEnable so that the next OnUpdate starts the state machine.
    /// </summary>
    private bool resetFSM;

    /// <summary>
    /// Joint rotation written last late update. Freeze and siege copy it back into curRotation to
    /// hold the pose.
    /// </summary>
    Quaternion lastRotation = Quaternion.identity;

    /// <summary>
    /// Yaw offset on top of the aim. Ease scans set it; direct turns and leaving idle clear it.
    /// </summary>
    Quaternion randomRot = Quaternion.identity;

    /// <summary>
    /// Start of the current ease, copied from lastAddRotation.
    /// </summary>
    Quaternion scanStartRotation;

    Quaternion lastAddRotation = Quaternion.identity;

    /// <summary>
    /// The joint rotation as animation posed it this frame. The final rotation is the aim
    /// multiplied by this.
    /// </summary>
    Quaternion frameLateRotation = Quaternion.identity;

    /// <summary>
    /// Horizontal unit vector from the unit toward the target.
    /// </summary>
    Vector3 targetDir;

    int triggerAttack;

    int triggerSiegeStart;

    int triggerSiegeEnd;

    int triggerFreezeStart;

    int triggerFreezeEnd;

    private List<ProjectileInfo> projectileInfos = new List<ProjectileInfo>();

    private float easeProgress;

    private bool startPause;

    enum ActionType
    {
        AutoScan = 0,
        WithoutScan = 1
    }

    public BGCUTurretController(BGCUCompCache compCache) : base(compCache)
    {
    }

    public void SetTurnType(int type)
    {
        // Type 5 gives WithoutScan and any other value gives AutoScan.
        if (type == 5)
        {
            actionType = ActionType.WithoutScan;
        }
        else
        {
            actionType = ActionType.AutoScan;
        }
    }

    BGCUDataController DataCtrl
    {
        get
        {
            if (dataCtrl == null)
            {
                dataCtrl = compCache.CDataController;
            }
            return dataCtrl;
        }
    }

    public Transform TurretJoint
    {
        get
        {
            // Lookups happen only while the joint is null. After two failed lookups, the third and
            // later calls return null without searching, so every turn and late update then stops.
            // On success curRotation is seeded so that the first write does not jump.
            if (turretJoint == null)
            {
                jointFindCount += 1;
                if (jointFindCount > 2)
                {
                    return null;
                }
                Transform anchorPoint = DataCtrl.GetAnchorPoint(jointName);
                if (anchorPoint != null)
                {
                    turretJoint = anchorPoint;
                    curRotation = turretJoint.rotation;
                }
            }

            return turretJoint;
        }
    }


    #region FSM

    void FSM_OnIdleStart()
    {
        // Example: a 1.5 s ease gives a timer of 0.8 + 1.5 = 2.3 s, so the next scan waits for
        // this ease plus idleTurnCD.
        if (actionType == ActionType.AutoScan)
        {
            float duration = UnityEngine.Random.Range(0.8f, 2f);
            OnEaseTurnToTarget(duration, defaultAdjustment, enemyBasePos);
            idleTurnTimer = idleTurnCD + duration;
        }
    }

    void FSM_OnIdleUpdate(float deltaTime)
    {
        idleTurnTimer -= deltaTime;
        // WithoutScan never starts an ease here.
        if (idleTurnTimer <= 0 && actionType == ActionType.AutoScan)
        {
            float duration = UnityEngine.Random.Range(2f, 3.5f);
            idleTurnTimer = duration + idleTurnCD;
            OnEaseTurnToTarget(duration, defaultAdjustment, enemyBasePos, UnityEngine.Random.Range(-idleDir, idleDir));
        }

        TurnTurret();
    }

    void FSM_OnIdleEnd()
    {
        // Leaving idle drops the scan offset.
        randomRot = Quaternion.identity;
    }

    void FSM_OnAttackUpdate(float deltaTime)
    {
        TurnTurret();
    }

    void FSM_OnFreezeUpdate(float deltaTime)
    {
        // Holds the turret where it was last written, overriding the animated pose.
        curRotation = MathUtility.CopyQuaternion(curRotation, lastRotation);
    }

    void FSM_OnSiegeUpdate(float deltaTime)
    {
        curRotation = MathUtility.CopyQuaternion(curRotation, lastRotation);
    }

    /// <summary>
    /// Idle goes to attack, freeze or siege on their triggers. Attack re-enters itself on another
    /// attack trigger, goes to freeze or siege on triggers, and has an idleTime action back to
    /// idle. Freeze and siege return only to idle, on their end triggers.
    /// </summary>
    FSMInst CreateStateMachine()
    {
        FSMInst stateMachine = new FSMInst();
        FSMState idleState = new FSMState(FSM_OnIdleStart, FSM_OnIdleUpdate, FSM_OnIdleEnd);
        FSMState attackState = new FSMState(null, FSM_OnAttackUpdate, null);
        FSMState freezeState = new FSMState(null, FSM_OnFreezeUpdate, null);
        FSMState siegeState = new FSMState(null, FSM_OnSiegeUpdate, null);

        triggerAttack = stateMachine.CreateTrigger();
        triggerSiegeStart = stateMachine.CreateTrigger();
        triggerSiegeEnd = stateMachine.CreateTrigger();
        triggerFreezeStart = stateMachine.CreateTrigger();
        triggerFreezeEnd = stateMachine.CreateTrigger();

        idleState.AddAction(new FSMAction(triggerAttack, attackState));
        idleState.AddAction(new FSMAction(triggerFreezeStart, freezeState));
        idleState.AddAction(new FSMAction(triggerSiegeStart, siegeState));

        attackState.AddAction(new FSMAction(idleTime, idleState));
        attackState.AddAction(new FSMAction(triggerAttack, attackState));
        attackState.AddAction(new FSMAction(triggerFreezeStart, freezeState));
        attackState.AddAction(new FSMAction(triggerSiegeStart, siegeState));

        freezeState.AddAction(new FSMAction(triggerFreezeEnd, idleState));

        siegeState.AddAction(new FSMAction(triggerSiegeEnd, idleState));

        stateMachine.AddState(idleState);
        stateMachine.AddState(attackState);
        stateMachine.AddState(freezeState);
        stateMachine.AddState(siegeState);

        return stateMachine;
    }

    #endregion

    public override void OnDestroy()
    {
        this.compCache = null;

    }

    public override void OnEnable()
    {
        // Built once and reused across enables. Start is deferred to OnUpdate.
        if (stateMachine == null) { stateMachine = CreateStateMachine(); }
        resetFSM = true;
        startPause = false;
    }

    void TurnTurret()
    {
        if (TurretJoint == null)
        {
            return;
        }
        float deltaTime = Time.deltaTime;
        float progress = 0;
        // rot turns the body's world forward onto targetDir, and randomRot then adds the scan yaw.
        Vector3 forward = transform.TransformDirection(Vector3.forward);
        Quaternion rot = Quaternion.FromToRotation(forward, targetDir);
        rot = randomRot * rot;
        if (easeRotation != null)
        {
            // When the ease reports it has ended, that frame's progress is still applied before
            // the ease is dropped.
            if (!easeRotation.OnUpdate(deltaTime, out progress))
            {
                easeRotation = null;
            }
            easeProgress = progress;
            // Unclamped, so progress outside 0 to 1 from the elastic curve overshoots past the
            // target and back.
            rot = Quaternion.SlerpUnclamped(scanStartRotation, rot, progress);
            curRotation = rot * frameLateRotation;
        }
        else
        {
            Quaternion target = rot * frameLateRotation;
            // Example: turnSpeed 100 at 0.0167 s per frame gives t = 1.67, clamped to 1, so the
            // turret snaps to the target.
            curRotation = Quaternion.Slerp(curRotation, target, Mathf.Clamp01(turnSpeed * deltaTime));
        }
        if (IsDebug())
        {
            GSELogBase.LogErr("TurnTurret " + Quaternion.Angle(lastAddRotation, rot) + ","+frameLateRotation);
        }
        // Stored without the animation pose so that a later ease starts from this aim.
        lastAddRotation = MathUtility.CopyQuaternion(lastAddRotation, rot);
    }

    bool IsDebug()
    {
        return false;
    }

    bool OnTurnToTarget(Vector3 _target)
    {
        if (TurretJoint == null)
        {
            return false;
        }
        Vector3 v3Dir = GetTargetDir(_target);
        // Near zero when the target has the same horizontal position as the unit. Returning here
        // keeps the previous targetDir.
        if (v3Dir.magnitude < 0.00001)
        {
            return false;
        }
        targetDir = v3Dir;
        randomRot = Quaternion.identity;
        // Keeps the Slerp rate at 1 or more.
        turnSpeed = Mathf.Max(turnSpeed, 1);

        if (IsDebug())
        {
            GSELog.LogInfo("OnTurnToTarget " + _target);
        }
        return true;
    }

    void OnEaseTurnToTarget(float duration, float adjustment, Vector3 targetPos, float randomDir = 0)
    {
        if (TurretJoint == null)
        {
            return;
        }
        Vector3 v3Dir = GetTargetDir(targetPos);
        if (v3Dir.magnitude < 0.00001)
        {
            return;
        }
        targetDir = v3Dir;
        randomRot = Quaternion.AngleAxis(randomDir, Vector3.up);
        easeRotation = new BGCUEaseOutElasticRotation();
        easeRotation.Init(adjustment, duration);
        scanStartRotation = MathUtility.CopyQuaternion(scanStartRotation, lastAddRotation);

        if (IsDebug())
        {
            GSELog.LogInfo("OnEaseTurnToTarget " + targetPos);
        }
    }

    [NoToLua]
    public override void OnUpdate()
    {
        if (resetFSM)
        {
            resetFSM = false;
            stateMachine.Start();
        }
        for (int i = projectileInfos.Count - 1; i >= 0; --i)
        {
            if (projectileInfos[i].time < Time.timeSinceLevelLoad)
            {
                LaunchProjectile(projectileInfos[i]);
                projectileInfos.RemoveAt(i);
            }
        }
    }

    [NoToLua]
    public void OnLateUpdate()
    {
        if (!turretEnable)
        {
            return;
        }

        if (TurretJoint == null)
        {
            return;
        }
        // Order matters: capture the animated pose, let the state machine compute curRotation from
        // it through TurnTurret, then write. Capturing after the update would use last frame's
        // pose.
        frameLateRotation = MathUtility.CopyQuaternion(frameLateRotation, TurretJoint.rotation);
        if (stateMachine != null) { stateMachine.OnUpdate(Time.deltaTime); }
        if (IsDebug())
        {
           GSELogBase.LogErr("LateUpdate " + Quaternion.Angle(lastRotation, curRotation));
        }

        TurretJoint.rotation = MathUtility.CopyQuaternion(TurretJoint.rotation, curRotation);
        // Remembered for freeze and siege to hold.
        lastRotation = MathUtility.CopyQuaternion(lastRotation, TurretJoint.rotation);
    }

    Vector3 GetTargetDir(Vector3 _target)
    {
        // Target height is flattened to the unit's own y, so the turret only yaws.
        Vector3 _target1 = new Vector3(_target.x, transform.position.y, _target.z);
        return (_target1 - transform.position).normalized;
    }

    [NoToLua]
    public void OnTurretTurn(Vector3 _target)
    {
        // The attack trigger fires only when the direction is valid.
        if (OnTurnToTarget(_target))
        {
            stateMachine.SetTrigger(triggerAttack);
        }
    }

    [NoToLua]
    public void OnTurretEaseTurn(float duration, Vector3 _target)
    {
        // Fires before the ease, even when the ease then bails out.
        stateMachine.SetTrigger(triggerAttack);

        OnEaseTurnToTarget(duration, defaultAdjustment, _target);
        startPause = true;
    }

    [NoToLua]
    public void OnBorn(Vector3 targetPos)
    {
        enemyBasePos = targetPos;
        // Turning is re-enabled only for a valid direction. OnDead's flag makes OnLateUpdate
        // return early, so the state machine stops ticking.
        if (OnTurnToTarget(enemyBasePos))
        {
            turretEnable = true;
        }
    }

    [NoToLua]
    public void OnDead()
    {
        turretEnable = false;
    }

    [NoToLua]
    public void OnSiegeMode(int mode, float duration)
    {
        // Any nonzero mode starts siege, and 0 ends it.
        if (mode != 0)
        {
            stateMachine.SetTrigger(triggerSiegeStart);
        }
        else
        {
            stateMachine.SetTrigger(triggerSiegeEnd);
        }
    }

    [NoToLua]
    public void OnSimpleStateOp(int stateID, int op)
    {

        // Other state IDs and ops are ignored. Op 1 starts the freeze and op 3 ends it.
        if (stateID == 2) // freeze
        {
            if (op == 1)
            {
                stateMachine.SetTrigger(triggerFreezeStart);
            }
            else if (op == 3)
            {
                stateMachine.SetTrigger(triggerFreezeEnd);
            }
        }
    }

    [NoToLua]
    public void OnProjectile(GameObject projectileObj, GameObject explosionEfx, Vector3 targetPos, string launchPoint, float launchSpeed, float gravity, float delayTime)
    {
        // With no projectile, the effect goes back to the pool and nothing is queued.
        if (projectileObj == null)
        {
            if (explosionEfx != null)
            {
                BGObjectPoolManager.Instance.Destroy(explosionEfx, -1);
            }
            return;
        }
        ProjectileInfo projectileInfo = new ProjectileInfo();
        projectileInfo.projectileObj = projectileObj;
        projectileInfo.explosionEfx = explosionEfx;
        projectileInfo.targetPos = targetPos;
        projectileInfo.launchPoint = launchPoint;
        projectileInfo.launchSpeed = launchSpeed;
        projectileInfo.gravity = gravity;
        // Absolute level time. Example: at 12.0 with a 0.5 delay, the first OnUpdate after 12.5
        // launches it.
        projectileInfo.time = Time.timeSinceLevelLoad + delayTime;
        projectileInfo.controller = projectileObj.GetComponent<ProjectileController>();
        projectileInfos.Add(projectileInfo);
    }

    [NoToLua]
    public void LaunchProjectile(ProjectileInfo projectileInfo)
    {
        if (projectileInfo == null)
        {
            return;
        }
        if (projectileInfo.projectileObj == null)
        {
            return;
        }

        // Placed at the named anchor, or at the unit's origin if there is none, with the unit's
        // scale.
        Transform bornPoint = DataCtrl.GetAnchorPoint(projectileInfo.launchPoint);
        if (bornPoint != null)
        {
            projectileInfo.projectileObj.transform.position = bornPoint.position;
        }
        else
        {
            projectileInfo.projectileObj.transform.position = transform.position;
        }
        projectileInfo.projectileObj.transform.localScale = this.gameObject.transform.localScale;
        projectileInfo.projectileObj.SetActive(true);
        if (projectileInfo.controller != null)
        {
            projectileInfo.controller.Launch(projectileInfo);
        }
        else
        {
            GSELogBase.LogErr("没有找到发射组件");
        }
    }
}
