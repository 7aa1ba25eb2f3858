/*
 * Moves an escort unit through a state machine that goes from born, to patrol, then attack, then
 * dead, with the FSM_ callbacks doing the per-state work. OnBorn places the unit at center plus an
 * offset and starts or restarts the machine. Born picks the loop shape and period, and patrol
 * traces that loop around center every frame. HitTarget or HitCSBUTarget records the target and
 * flight time and fires the attack trigger. Attack builds one curved path and follows it for
 * hitDelay seconds, then dead shows the pooled hit effect.
 */
using System;
using UnityEngine;

public class OrbitFlyController : GSEMonoBehaviour, IBGCUDroneController
{
    public Transform root;
    public Transform center;

    [Header("飞行相关")]
    public float attackFlyP1Rate = 0.3f;
    public Vector3 attackFlyP2 = Vector3.zero;
    public AnimationCurve attackFlySpeedCurve;

    [Header("巡航相关")]
    public float patrolA = 1f;
    public float patrolB = 1f;
    public float patrolC = 1f;
    public float patrolOffset = 0f;
    public float patrolSpeed = 1f;
    public float patrolPhase = 0.5f;
    public bool randomPatrolParam = true;
    public Vector2 ranA = new Vector2(2f, 3f);
    public Vector2 ranB = new Vector2(2f, 3f);
    public Vector2 ranC = new Vector2(-6f, 6f);
    public Vector2 ranZOffset = new Vector2(-5f, 5f);
    public Vector2 ranSpeed = new Vector2(3f, 5f);
    private float cycleTime = 3f;
    private float timer = 0f;
    private Vector3 moveDir = Vector3.zero;
    private Vector3 newPos = Vector3.zero;
    private Bezier path;


    [Header("状态机相关")]
    public float bornTime = 0.5f;
    public float hitDelay = 3f;
    private FSMInst stateMachine;
    private int triggerAttack, triggerDead;
    public GameObject target;
    public WELRODEX.CSBattleUnit csbuTarget;
    private float flyDuration = 0f;
    private float hitOffset = 0f;
    public bool reset = false;

    public int smoothFrame = 3;

    //撞击特效
    GameObject hitEfx;
    float hitEfxLifeTime = 1f;

    #region FSM

    /**
     * 出生
     * */

    private void FSM_OnBornStart()
    {
        if (randomPatrolParam)
        {
            patrolA = UnityEngine.Random.Range(ranA.x, ranA.y);
            patrolB = UnityEngine.Random.Range(ranB.x, ranB.y);
            patrolC = UnityEngine.Random.Range(ranC.x, ranC.y);
            patrolOffset = UnityEngine.Random.Range(ranZOffset.x, ranZOffset.y);
            patrolSpeed = UnityEngine.Random.Range(ranSpeed.x, ranSpeed.y);
        }

        // Sets the loop period from the size of the loop. With A=B=1 this gives 2π ≈ 6.28, and
        // with patrolSpeed 2 the period becomes 3.14 s.
        cycleTime = Mathf.PI * 2f * patrolB + 4.0f * (patrolA - patrolB);
        patrolSpeed = Mathf.Abs(patrolSpeed);
        // Clamping the speed to at least 0.1 keeps the division below from giving an infinite or
        // negative period.
        patrolSpeed = Mathf.Max(0.1f, patrolSpeed);
        cycleTime = cycleTime / patrolSpeed;//越大飞行速度越慢
    }

    private void FSM_OnBornUpdate(float deltaTime)
    {

    }


    /**
    * 巡航
    * */
    private void FSM_OnPatrolStart()
    {
        timer = 0f;
        // Seeding newPos with a nonzero point lets the averaging start from the center instead of
        // snapping.
        newPos = center.position;
        moveDir = Vector3.forward;
    }

    private void FSM_OnPatrolUpdate(float deltaTime)
    {
        if (timer < cycleTime)
        {
            timer += deltaTime;
        }
        if (timer >= cycleTime)
        {
            timer = 0f;
        }
        // Progress runs from 1 down to 0, so the angle falls each cycle. The default patrolPhase
        // of 0.5 starts z at -patrolC, because cos(3π) = -1.
        float progress = 1f - timer / cycleTime;
        float phase = 1f - timer / cycleTime + patrolPhase;

        //轨迹x, y轴方程
        float r = Mathf.PI * 2f * progress;
        float zWave = (Mathf.Cos(phase * Mathf.PI * 2f) + 1f) * 0.5f;
        float z = Mathf.Lerp(-patrolC, patrolC, zWave);
        float x = patrolA * Mathf.Cos(r);
        float y = patrolB * Mathf.Sin(r);
        z = z + patrolOffset;

        Vector3 pos = new Vector3(x, y, z);
        if (root != null)
        {
            // The Vector3 is widened to a Vector4 with w = 0, so only the root's rotation and
            // scale apply. The center position is added separately afterwards.
            pos = root.localToWorldMatrix * pos;
        }
        pos = pos + center.position;

        // This smooths over about smoothFrame frames. With 3, each step keeps two thirds of the
        // old point and adds one third of the new one.
        newPos = CalcAverageValue(newPos, pos, smoothFrame);
        Vector3 newMoveDir = (newPos - this.transform.position).normalized;

        this.transform.position = newPos;
        moveDir = CalcAverageValue(moveDir, newMoveDir, smoothFrame);
        Quaternion rotation = Quaternion.LookRotation(moveDir);

        this.transform.rotation = rotation;
    }

    Vector3 CalcAverageValue(Vector3 avgValue, Vector3 value, int count)
    {
        // A zero vector counts as having no history, so the raw value is taken whole. This covers
        // the first frame and a zero heading.
        if (avgValue.magnitude < 0.000001f)
        {
            return value;
        }
        return (avgValue * (count - 1) + value) / count;
    }

    /**
    * 攻击
    * */
    private void FSM_OnAttackStart()
    {
        CreateBezierImpl();
        flyDuration = 0f;
    }

    private void FSM_OnAttackUpdate(float deltaTime)
    {
        flyDuration += deltaTime;
        // A null path means CreateBezierImpl found no target, so the unit goes to dead at once.
        if (flyDuration > hitDelay || path == null)
        {
            stateMachine.SetTrigger(triggerDead);
            return;
        }
        // The time fraction grows from near 0 to 1 over hitDelay seconds.
        Vector3 pos = path.GetPointAtTime(flyDuration / hitDelay);
        Vector3 moveDir = (pos - this.transform.position).normalized;

        this.transform.position = pos;
        this.moveDir = CalcAverageValue(this.moveDir, moveDir, smoothFrame);
        Quaternion rotation = Quaternion.LookRotation(this.moveDir);

        this.transform.rotation = rotation;
    }

    /**
    * 死亡
    * */
    private void FSM_OnDeadStart()
    {
        // With no effect assigned, dead does nothing further.
        if (hitEfx == null)
            return;

        hitEfx.SetActive(true);
        hitEfx.transform.position = this.gameObject.transform.position;
        // Hands the effect back to the pool manager with the configured lifetime.
        BGObjectPoolManager.Instance.Destroy(hitEfx, hitEfxLifeTime);
    }

    private FSMInst CreateStateMachine()
    {
        FSMInst inst = new FSMInst();

        FSMState state_born = new FSMState(FSM_OnBornStart, FSM_OnBornUpdate, null);
        FSMState state_patrol = new FSMState(FSM_OnPatrolStart, FSM_OnPatrolUpdate, null);
        FSMState state_attack = new FSMState(FSM_OnAttackStart, FSM_OnAttackUpdate, null);
        FSMState state_dead = new FSMState(FSM_OnDeadStart, null, null);

        triggerAttack = inst.CreateTrigger();
        triggerDead = inst.CreateTrigger();

        // Born can jump straight to attack when triggered, or move to patrol through the bornTime
        // action.
        state_born.AddAction(new FSMAction(triggerAttack, state_attack));
        state_born.AddAction(new FSMAction(bornTime, state_patrol));

        state_patrol.AddAction(new FSMAction(triggerAttack, state_attack));

        // Dead has no outgoing actions, so only Start() leaves it again.
        state_attack.AddAction(new FSMAction(triggerDead, state_dead));

        inst.AddState(state_born);
        inst.AddState(state_patrol);
        inst.AddState(state_attack);
        inst.AddState(state_dead);

        return inst;
    }
    #endregion

    private void OnEnable()
    {
        target = null;
        csbuTarget = null;
    }

    private void Update()
    {
        if (stateMachine != null)
        {
            // Runs the state machine before the reset check, so a reset restarts it after this
            // frame's update.
            stateMachine.OnUpdate(Time.deltaTime);
        }

        if (reset)
        {
            reset = false;
            stateMachine.Start();
        }
    }

    #region interface

    public void OnBorn(Transform _root, Transform _center, Vector3 _bornOffset)
    {
        root = _root;
        center = _center;
        this.transform.position = center.position + _bornOffset;

        // Creating the machine only once lets a reused unit keep its triggers, while Start() still
        // restarts it on every spawn.
        if (stateMachine == null)
        {
            stateMachine = CreateStateMachine();
        }
        stateMachine.Start();
    }

    public void HitTarget(GameObject _target, float _hitDelay, float _offset)
    {
        // Only the GameObject target is set here. CreateBezierImpl prefers it over any csbuTarget
        // still recorded.
        target = _target;
        hitDelay = _hitDelay;
        hitOffset = _offset;

        if (stateMachine != null)
        {
            stateMachine.SetTrigger(triggerAttack);
        }
    }

    public void HitCSBUTarget(WELRODEX.CSBattleUnit _target, float _hitDelay)
    {
        csbuTarget = _target;
        hitDelay = _hitDelay;
        if (stateMachine != null)
        {
            stateMachine.SetTrigger(triggerAttack);
        }
    }

    public void SetHitEfx(GameObject _hitEfx, float lifeTime)
    {
        hitEfx = _hitEfx;
        hitEfxLifeTime = lifeTime;
    }
    #endregion

    #region Bezier
    protected void CreateBezierImpl()
    {
        Vector3 startPos = this.transform.position;
        Vector3 endPos = Vector3.zero;
        if (target == null)
        {
            if (csbuTarget == null)
            {
                GSELog.LogInfo("target and csbutarget null");
                return;
            }

            var curPos = csbuTarget.GetCurPos();
            // The unit's 2D position maps x to world x and y to world z. The height is then taken
            // from the terrain.
            endPos = new Vector3((float)curPos.x, 0f, (float)curPos.y);
            endPos.y = LuaUtil.TerrainSampleHeight(endPos);
            // 血条位置
            CSCUnitCDesc ud = CSCGameDB.GetInstance().GetUnitCDesc(csbuTarget.resID);
            if (ud != null)
            {
                // Raising the point by fly height and half the unit height aims at its middle.
                endPos.y += ud.fly_height;
                endPos.y += ud.height * 0.5f;
            }
        }
        else
        {
            endPos = target.transform.position;
            if (hitOffset > 0f)
            {
                // An angle in [0, π/2] makes sin and cos non-negative. The shift therefore only
                // adds 0 to hitOffset on x and on z.
                float rp = UnityEngine.Random.Range(0f, Mathf.PI * 0.5f);
                endPos.x += hitOffset * Mathf.Sin(rp);
                rp = UnityEngine.Random.Range(0f, Mathf.PI * 0.5f);
                endPos.z += hitOffset * Mathf.Cos(rp);
            }
        }

        float distance = Vector3.Distance(startPos, endPos);
        // The averaged heading may not be unit length, and the first control point needs it to be.
        moveDir.Normalize();

        // The first control point lies ahead along the current heading. At a distance of 10 and a
        // rate of 0.3, it is 3 units ahead.
        Vector3 bezierPoint1 = moveDir * distance * attackFlyP1Rate + this.transform.position;

        // The second control point is offset from the end by attackFlyP2 scaled by distance,
        // measured in this unit's local axes.
        Vector3 bezierPoint2 = this.transform.InverseTransformPoint(endPos) + attackFlyP2 * distance;
        bezierPoint2 = this.transform.TransformPoint(bezierPoint2);
        path = new Bezier(this.transform.position, bezierPoint1, bezierPoint2, endPos, attackFlySpeedCurve);
    }
    #endregion


}
