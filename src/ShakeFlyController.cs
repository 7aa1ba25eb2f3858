/*
 * Drives a drone that hovers around a center point and then flies a curve into a target, through a
 * four-state machine. OnBorn places the drone at center plus an offset and starts the machine.
 * Born leads to Patrol through an action built from bornTime, and Patrol wanders inside a circle
 * around center. HitTarget or HitCSBUTarget fire the attack trigger, and Attack follows a Bezier
 * curve for hitDelay seconds before firing the dead trigger. Dead shows the hit effect. Update
 * advances the machine each frame and restarts it when reset is set.
 */
using WELRODEX;
using System;
using UnityEngine;

public class ShakeFlyController : GSEMonoBehaviour , IBGCUDroneController
{
    public Transform root;
    public Transform center;
    private float timer;
    Bezier path;
    public AnimationCurve attackFlySpeedCurve;
    public float dirChgTimer;
    /// <summary>
    /// Angle in radians around center for the next wander point. It drifts by up to ±sitaRandRange
    /// at each change of direction.
    /// </summary>
    float curSita;

    int triggerAttack;
    int triggerDead;

    FSMInst stateMachine;
    public GameObject target;
    public CSBattleUnit csbuTarget;
    float flyDuration;
    float hitOffset;

    public bool reset;
    public float attackFlyP1Rate = 0.3f;
    public Vector3 attackFlyP2 = Vector3.zero ;

    /// <summary>
    /// Smoothed heading. Attack uses it to face the drone, and CreateBezierImpl uses it to place
    /// the curve's first control point.
    /// </summary>
    Vector3 moveDir = Vector3.zero;
    Vector3 newPos = Vector3.zero;

    float DIR_CHG_TIME = 2.0f;

    public float radius = 1.5f;

    float RADIUS_RAND_RANGE_MIN = 1.0f;
    float RADIUS_RAND_RANGE_MAX = 2.0f;

    Vector3 curDir = Vector3.zero;
    public float sitaRandRange = 1.2f;
    public float yRandRange = 1.0f;

    /// <summary>
    /// Offset from center in root's frame, kept inside a circle of the current radius in the XZ
    /// plane.
    /// </summary>
    public Vector3 curPos = Vector3.zero;
    public float moveSpeed = 1.2f;

    float MOVE_SPEED_RAND_RANGE_MIN = 0.5f;
    float MOVE_SPEED_RAND_RANGE_MAX = 1.5f;

    public float bornTime = 0.5f;
    public float hitDelay = 3.0f;
    public int smoothFrame = 3;

    GameObject hitEfx;
    float hitEfxLifeTime = 1.0f;

    void FSM_OnBornStart()
    {
        // Wander state is reset, and a fresh radius and speed are drawn for each spawn.
        dirChgTimer = 0.0f;
        curDir = Vector3.zero;
        curSita = 0.0f;
        curPos = Vector3.zero;

        radius = UnityEngine.Random.Range(RADIUS_RAND_RANGE_MIN, RADIUS_RAND_RANGE_MAX);
        moveSpeed = UnityEngine.Random.Range(MOVE_SPEED_RAND_RANGE_MIN, MOVE_SPEED_RAND_RANGE_MAX); ;
    }

    void FSM_OnBornUpdate(float deltaTime)
    {
    }

    void FSM_OnPatrolStart()
    {
        timer = 0.0f;

        newPos = center.position;
        moveDir = Vector3.forward;
    }

    void FSM_OnPatrolUpdate(float deltaTime)
    {
        dirChgTimer -= deltaTime;
        // Every DIR_CHG_TIME seconds a new point is drawn on a circle of a new radius, and the
        // drone heads toward it. The timer starts at 0, so the first patrol frame draws one at
        // once.
        if (dirChgTimer <= 0.0f)
        {
            dirChgTimer = DIR_CHG_TIME;
            radius = UnityEngine.Random.Range(RADIUS_RAND_RANGE_MIN, RADIUS_RAND_RANGE_MAX);
            moveSpeed = UnityEngine.Random.Range(MOVE_SPEED_RAND_RANGE_MIN, MOVE_SPEED_RAND_RANGE_MAX);

            curSita += UnityEngine.Random.Range(-sitaRandRange, sitaRandRange);

            float cosValue = Mathf.Cos(curSita) * radius;
            float sinValue = Mathf.Sin(curSita) * radius;
            float y = UnityEngine.Random.Range(-yRandRange, yRandRange);

            Vector3 randomPos = new Vector3(cosValue, y, sinValue);

            curDir = randomPos - curPos;
            curDir.Normalize();
        }

        Vector3 nextPos = curPos + curDir * moveSpeed * deltaTime;

        // Leaving the circle in XZ turns the heading straight back toward the center. Height is
        // not checked.
        if (nextPos.x * nextPos.x + nextPos.z * nextPos.z > radius * radius)
        {
            curDir = Vector3.zero - curPos; curDir.Normalize();
            nextPos = curPos + curDir * moveSpeed * deltaTime;
        }

        curPos = nextPos;

        Vector3 worldPos = curPos;

        if (root != null)
        {
            // The Vector3 is widened to a Vector4 with w = 0, so only root's rotation and scale
            // apply, and center supplies the position.
            worldPos = root.localToWorldMatrix * worldPos;
        }

        worldPos += center.position;

        // Running average toward the wander point. With smoothFrame 3 the new value is (2*old +
        // target)/3, which closes a third of the gap each frame.
        newPos = CalcAverageValue(newPos, worldPos, smoothFrame);
        Vector3 dir = (newPos - transform.position).normalized;

        transform.position = newPos;
        moveDir = CalcAverageValue(moveDir, dir, smoothFrame);
    }
    
	void FSM_OnAttackStart()
    {
        CreateBezierImpl();
        flyDuration = 0.0f;
    }

    void FSM_OnAttackUpdate(float deltaTime)
    {
        flyDuration += deltaTime;

        // The flight ends once hitDelay has passed, or at once when no curve could be built.
        if (flyDuration > hitDelay || path == null)
        {
            stateMachine.SetTrigger(triggerDead);
            return;
        }

        // The curve parameter runs from 0 to 1 over hitDelay. For example, 1.5 s into a 3 s flight
        // samples 0.5.
        Vector3 pos = path.GetPointAtTime(flyDuration / hitDelay);

        Vector3 dir = (pos - transform.position).normalized;

        transform.position = pos;
        moveDir = CalcAverageValue(moveDir, dir, smoothFrame);

        Quaternion rot = Quaternion.LookRotation(moveDir);
        transform.rotation = rot;
    }

    void FSM_OnDeadStart()
    {
        // Shows the effect at the drone's position and hands it to the pool manager for removal
        // after hitEfxLifeTime. The drone itself is not removed here.
        if (hitEfx != null)
        {
            hitEfx.SetActive(true);
            hitEfx.transform.position = this.gameObject.transform.position;
            BGObjectPoolManager.Instance.Destroy(hitEfx, hitEfxLifeTime);
        }
    }

    /// <summary>
    /// Born and Patrol go to Attack on the attack trigger, and Attack goes to Dead on the dead
    /// trigger. Dead gets no actions.
    /// </summary>
    FSMInst CreateStateMachine()
    {
        FSMInst fsm = new FSMInst();

        FSMState BornState = new FSMState(FSM_OnBornStart, FSM_OnBornUpdate, null);
        FSMState PatrolState = new FSMState(FSM_OnPatrolStart, FSM_OnPatrolUpdate, null);
        FSMState AttackState = new FSMState(FSM_OnAttackStart, FSM_OnAttackUpdate, null);
        FSMState DeadState = new FSMState(FSM_OnDeadStart, null, null);

        //trigger create
        triggerAttack = fsm.CreateTrigger();

        triggerDead = fsm.CreateTrigger();

        //action create
        BornState.AddAction(new FSMAction(triggerAttack, AttackState));

        BornState.AddAction(new FSMAction(bornTime, PatrolState));

        PatrolState.AddAction(new FSMAction(triggerAttack, AttackState));

        AttackState.AddAction(new FSMAction(triggerDead, DeadState));

        fsm.AddState(BornState);
        fsm.AddState(PatrolState);
        fsm.AddState(AttackState);
        fsm.AddState(DeadState);
        
        return fsm;
    }
    
    void OnEnable()
    {
        target = null;
        csbuTarget = null;
    }

    // Update is called once per frame 
    void Update()
    {
        if (stateMachine != null)
        {
            stateMachine.OnUpdate(Time.deltaTime);
        }
        // The restart takes effect after this frame's update.
        if (reset && stateMachine != null)
        {
            reset = false;
            stateMachine.Start();
        }
    }

    public void OnBorn(Transform _root,Transform _center, Vector3 _bornOffset)
    {
        root = _root;
        center = _center;
        gameObject.transform.position = center.position + _bornOffset;

        // Built once and reused, so a later OnBorn on a pooled drone just restarts it.
        if (stateMachine == null)
        {
            stateMachine = CreateStateMachine();
        }
        stateMachine.Start();
    }

    /// <summary>
    /// A hitOffset above zero scatters the impact point. The trigger is skipped if OnBorn has not
    /// built the machine yet.
    /// </summary>
    public void HitTarget(GameObject _target,float _hitDelay, float _offset)
    {
        target = _target;
        hitDelay = _hitDelay;
        hitOffset = _offset;

        if (stateMachine != null)
        {
            stateMachine.SetTrigger(triggerAttack);
        }
    }

    public void HitCSBUTarget(CSBattleUnit _target, float _hitDelay)
    {
        csbuTarget = _target;
        hitDelay = _hitDelay;

        if (stateMachine != null)
        {
            stateMachine.SetTrigger(triggerAttack);
        }
    }

    public void SetHitEfx(GameObject _hitEfx,float lifeTime)
    {
        hitEfx = _hitEfx;
        hitEfxLifeTime = lifeTime;
    }        

    /// <summary>
    /// Builds the curve once, from the current position to where the target is at that moment, so
    /// later target movement is not followed. A GameObject target takes priority over a battle
    /// unit. With neither, path stays null and the next update ends the flight.
    /// </summary>
    protected void CreateBezierImpl()
    {
        Vector3 startPos = gameObject.transform.position;

        Vector3 endPos = Vector3.zero;

        if (target == null)
        {
            if (csbuTarget == null)
            {
                GSELog.LogInfo("target and csbutarget null");
                path = null;
                return;
            }

            CSPoint2D pos2D = csbuTarget.GetCurPos();

            // The unit's 2D x and y map to world x and z. Height is the terrain plus fly height
            // plus half the body height.
            endPos = new Vector3((float)pos2D.x, 0.0f, (float)pos2D.y);
            // 高度计算
            endPos.y = LuaUtil.TerrainSampleHeight(endPos);
            CSCUnitCDesc unitCDesc = CSCGameDB.GetInstance().GetUnitCDesc(csbuTarget.resID);
            if (unitCDesc != null)
            {
                endPos.y += unitCDesc.fly_height;
                endPos.y += unitCDesc.height * 0.5f;
            }
        }
        else
        {
            endPos = target.transform.position;
        
            if (hitOffset > 0.0f)
            {
                // Each axis gets its own random angle in [0, π/2], so the x and z offsets each
                // fall in [0, hitOffset] and are never negative.
                float sita = UnityEngine.Random.Range(0.0f, Mathf.PI * 0.5f);

                endPos.x += hitOffset * Mathf.Sin(sita);

                sita = UnityEngine.Random.Range(0.0f, Mathf.PI * 0.5f);

                endPos.z += hitOffset * Mathf.Cos(sita);
            }
        }

        float dist = Vector3.Distance(startPos, endPos);

        moveDir.Normalize();
        // The first control point lies ahead along the heading at attackFlyP1Rate of the straight
        // distance. For example, 10 units at 0.3 puts it 3 units ahead.
        Vector3 p1 = moveDir * dist * attackFlyP1Rate + gameObject.transform.position;
        // The second control point is the end point shifted by attackFlyP2 * dist along the
        // drone's local axes.
        Vector3 p2 = gameObject.transform.InverseTransformPoint(endPos) + attackFlyP2 * dist;
        Vector3 p2temp = gameObject.transform.TransformPoint(p2);

        path = new Bezier(gameObject.transform.position, p1, p2temp, endPos, attackFlySpeedCurve);
    }

    Vector3 CalcAverageValue(Vector3 avgValue,Vector3 value,int count)
    {
        // A near-zero average, such as the starting zero vectors, is replaced by the new value
        // instead of being blended with it.
        if (avgValue.magnitude < 0.000001f)
        {
            return value;
        }

        return (avgValue * (count - 1) + value) / count;
    }
}
