/*
 * Runs an animator state machine and feeds the chosen clip to a GPU skinning shader through a
 * MaterialPropertyBlock. Parameters are floats in paramValues, indexed by position in
 * animatorData.parameters and found by name through keyHash; the setters change them and raise
 * _needRefreshController. A state's Run plays its motion through PlayAnimation, which later writes
 * the clip's timing and texture offsets to the block. OnThreadUpdate advances time, samples prop
 * poses into arrays, leaves a clip after its first pass and runs the flagged transition search;
 * OnLateUpdate copies those poses onto Transforms. Awake must run first, since it caches the
 * renderer and prop root and then calls Init.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GPUSkinning
{

    /// <summary>
    /// 动画机
    /// </summary>
    public class GPUSkinning_Animator
    {
        /// <summary>
        /// Controller data for this animator; GPUSkinning_Com assigns it before Awake, because Init
        /// builds the parameters and the starting state from it. When it is null, paramValues is
        /// empty and InitState does nothing.
        /// </summary>
        [HideInInspector]
        public GPUSkinning_AnimatorData animatorData;

        /// <summary>
        /// Set by GPUSkinning_AnimatorState.Run. The blend checks in the setters and the transition
        /// searches read it, so it must be set before parameters change.
        /// </summary>
        public GPUSkinning_AnimatorState currentState;
        /// <summary>
        /// Set only when a non-blend motion plays, so it names the leaf motion that a blend tree
        /// chose.
        /// </summary>
        public GPUSkinning_AnimatorMotion currentMotion;
        /// <summary>
        /// Assigned in PlayAnimationOnMainThread after the clip's uniforms are written;
        /// OnThreadUpdate derives the frame index from it.
        /// </summary>
        public GPUSkinning_AnimationData currentAnimation;
        /// <summary>
        /// Last transition taken through ActiveTransition; its transDurTime bounds the
        /// in-transition phase in OnThreadUpdate.
        /// </summary>
        public GPUSkinning_AnimatorTransition currentTransition;

        /// <summary>
        /// Maps a parameter name to its index in both paramValues and animatorData.parameters; with
        /// duplicate names the later index wins.
        /// </summary>
        Dictionary<string, int> keyHash = new Dictionary<string, int>();
        /// <summary>
        /// One float per parameter: bools and triggers are stored as 1 or 0, and ints are converted
        /// to float.
        /// </summary>
        float[] paramValues;

        /// <summary>
        /// Raised by the setters and cleared by OnThreadUpdate after it runs the recursive
        /// transition search.
        /// </summary>
        bool _needRefreshController;

        #region 状态机操作

        /// <summary>
        /// Scratch fields for the transition searches, kept as members and reused on every call.
        /// </summary>
        GPUSkinning_AnimatorState tempCurState;
        List<int> activeIDs;

        GPUSkinning_AnimatorState nextStateTemp;
        GPUSkinning_AnimatorTransition nextActiveTrans;
        bool AT_oneStateAct;
        int AT_conditionTrueCount;
        /// <summary>
        /// AT_ fields belong to CanActiveTransition. AT_activeKeys gathers the parameter IDs of one
        /// transition's met conditions and is copied to the caller only when every condition holds.
        /// </summary>
        int AT_conditionID = -1;
        GPUSkinning_AnimatorCondition re_condition;
        List<int> AT_activeKeys;

        /// <summary>
        /// RC_ fields belong to the recursive search; RC_count is the number of unconditional hops
        /// the search may still follow.
        /// </summary>
        GPUSkinning_AnimatorTransition RC_recurityTrans;
        GPUSkinning_AnimatorTransition RC_recurityTrans_Fin;
        List<int> RC_activeIDs;
        int RC_count = 1;

        #endregion

        #region 属性挂点
        /// <summary>
        /// Children of the prop root, matched by name to the current clip's prop tracks;
        /// LoadPropData rebuilds the list when each clip starts.
        /// </summary>
        public List<Transform> propTrans = new List<Transform>();
        /// <summary>
        /// Parallel to propTrans: entry i is the index into animation.propAnimsList.props that
        /// drives propTrans[i].
        /// </summary>
        List<int> propAnimIndex = new List<int>();
        #endregion

        /// <summary>
        /// Time.timeSinceLevelLoad when the clip started, also sent to the shader; RePlayFrom moves
        /// it back to seek.
        /// </summary>
        float _startTime;
        Transform _transform;
        /// <summary>
        /// Parent of the skinned transform. Its children are the candidate prop attachments, and
        /// their names are cached in _propRootChildrenName at Awake.
        /// </summary>
        Transform _propRoot;
        string[] _propRootChildrenName;
        bool _isPlaying;
        MeshRenderer meshRender;
        int _frameIndex;
        /// <summary>
        /// Seconds elapsed since _startTime, scaled by _speed.
        /// </summary>
        float deltaTime;

        /// <summary> 获取指定KEY的值 </summary>
        /// <param name="key"></param> <returns></returns>
        public float GetValveByKey(string key)
        {
            // An unknown key reads as 0, the same result as a parameter whose value is 0.
            if (keyHash.ContainsKey(key))
            {
                 return (paramValues[keyHash[key]]);
            }
            return 0;
        }
        /// <summary> 通过ID获取指定参数的值 </summary>
        /// <param name="id"></param> <returns></returns>
        public float GetValveByID(int id)
        {
            // IDs outside 0..Length-1, including the -1 that GetKeyID returns for unknown names,
            // read as 0. A blend motion whose parameter ID is still -1 therefore blends on 0.
            if(paramValues.Length > id && id > -1)
            {
                return (paramValues[id]);
            }
            return 0;
        }

        /// <summary> 获取参数的Key </summary>
        /// <param name="key"></param> <returns></returns>
        public int GetKeyID(string key)
        {
            // Returns -1 for an unknown name; that value fails CheckID, so the ID-based setters
            // ignore it.
            if (keyHash.ContainsKey(key))
            {
                 return keyHash[key];
            }
            return -1;
        }

        #region 外部初始化
        public void Init()
        {
            // The order matters. InitFields creates the lists the searches use, CheckTextureFormat
            // needs the renderer that Awake cached, and InitParameters must fill paramValues
            // before InitState, because a blend state reads parameters when it runs.
            InitFields();
            CheckTextureFormat();
            InitParameters();
            InitState();

        }
        public void InitState()
        {
            if (animatorData == null)
            {
                return;
            }

            // Only the first entry transition is used, and its conditions are not checked.
            if (animatorData.entryTransitions.Length > 0)
                animatorData.entryTransitions[0].targetState.Run(this);

            // Runs after the entry target, so when both exist the default state is the one left in
            // currentState.
            if (animatorData.defaultState != null)
                animatorData.defaultState.Run(this);
        }
        void CheckTextureFormat()
        {
            GPUSkinning_GlobalMgr.CheckTextureFormat(meshRender);
        }

        void InitParameters()
        {

            if (animatorData == null)
            {
                // An empty array makes CheckID reject every ID, so the ID-based setters do
                // nothing.
                paramValues = new float[0];
                return;
            }

            // IDs are list positions: the parameter at index 2 is read and written as
            // paramValues[2].
            paramValues = new float[animatorData.parameters.Count];

            for (int i = 0; i < animatorData.parameters.Count; i++)
            {
                switch (animatorData.parameters[i].type)
                {
                    case GPUSkinning_Parameter.AnimatorControllerParameterType.Bool:
                        paramValues[i] = animatorData.parameters[i].defaultBool ? 1 : 0;
                        keyHash[animatorData.parameters[i].name] = i;
                        break;
                    case GPUSkinning_Parameter.AnimatorControllerParameterType.Float:
                        paramValues[i] = animatorData.parameters[i].defaultFloat;
                        keyHash[animatorData.parameters[i].name] = i;
                        break;
                    case GPUSkinning_Parameter.AnimatorControllerParameterType.Int:
                        paramValues[i] = animatorData.parameters[i].defaultInt;
                        keyHash[animatorData.parameters[i].name] = i;
                        break;
                    case GPUSkinning_Parameter.AnimatorControllerParameterType.Trigger:
                        paramValues[i] = 0;
                        keyHash[animatorData.parameters[i].name] = i;
                        break;
                    // A parameter of any other type keeps a slot holding 0 but gets no keyHash
                    // entry, so only ID-based calls reach it.
                    default:
                        break;
                }
            }
        }

        void InitFields()
        {
            _speed = 1;
            activeIDs = new List<int>();
            AT_activeKeys = new List<int>();
            RC_activeIDs = new List<int>();
            // Replaces the list created at the declaration, so any Transforms added to it before
            // Init are dropped.
            propTrans = new List<Transform>();

        }
        #endregion

        #region 动画参数接口

        /// <summary> 激活某动画触发器 </summary>
        /// <param name="trigger"></param>
        public void SetTrigger(string trigger)
        {
            if (!CheckKey(trigger))
                return;

            // The trigger stays at 1 until a transition that uses it fires and ResetActKeyTrigger
            // clears it, or until a ResetTrigger call clears it.
            paramValues[keyHash[trigger]] = 1;
            _needRefreshController = true;
        }

        /// <summary>通过ID激活某动画触发器</summary>
        /// <param name="id"></param>
        public void SetTrigger(int id)
        {
            if (!CheckID(id))
                return;

            paramValues[id] = 1;
            _needRefreshController = true;
        }

        /// <summary> 设置指定的浮点类型值 </summary>
        /// <param name="trigger"> 参数名称 </param>
        public void SetFloat(string trigger, float value)
        {
            if (!CheckKey(trigger))
                return;

            // An unchanged value returns here without raising the refresh flag.
            if (paramValues[keyHash[trigger]] == value)
            {
                return;
            }

            paramValues[keyHash[trigger]] = value;

            // If the playing state is a blend driven by this parameter, the state is run again at
            // once so that the child nearest the new value starts playing. This needs currentState
            // to be set.
            if (currentState.motion.isBlend)
            {
                if (currentState.motion.blendParameter.Equals(trigger, System.StringComparison.Ordinal) || currentState.motion.blendParameterY.Equals(trigger, System.StringComparison.Ordinal))
                {
                    currentState.Run(this);
                }
            }
            _needRefreshController = true;
        }

        /// <summary> 设置指定的浮点类型值 </summary>
        /// <param name="id"> 参数的ID </param>
        public void SetFloat(int id, float value)
        {
            if (!CheckID(id))
                return;

            if (paramValues[id] == value)
            {
                return;
            }

            paramValues[id] = value;

            if (currentState.motion.isBlend)
            {
                // Same check as the name overload, but it compares the stored parameter IDs
                // instead of names.
                if (currentState.motion.blendParameterID == id || currentState.motion.blendParameterYID == id)
                {
                    currentState.Run(this);
                }
            }
            _needRefreshController = true;
        }

        /// <summary> 设置指定的bool类型值 </summary>
        /// <param name="trigger"> 参数名称 </param>
        public void SetBool(string trigger, bool value)
        {
            if (!CheckKey(trigger))
                return;

            // Unlike SetFloat, this has no unchanged check, so setting a bool to its current value
            // still raises the refresh flag.
            paramValues[keyHash[trigger]] = value ? 1 : 0;
            _needRefreshController = true;
        }

        /// <summary> 设置指定的bool类型值 </summary>
        /// <param name="id"> 参数的ID </param>
        public void SetBool(int id, bool value)
        {
            if (!CheckID(id))
                return;

            paramValues[id] = value ? 1 : 0;
            _needRefreshController = true;
        }

        /// <summary> 设置指定的INT类型值 </summary>
        /// <param name="trigger"> 参数名称 </param>
        public void SetInteger(string trigger, int value)
        {
            if (!CheckKey(trigger))
                return;

            if (paramValues[keyHash[trigger]] == value)
            {
                return;
            }

            // Stored as float, so ints larger in magnitude than 16777216 lose precision.
            paramValues[keyHash[trigger]] = value;

            if (currentState.motion.isBlend)
            {
                if (currentState.motion.blendParameter.Equals(trigger, System.StringComparison.Ordinal) || currentState.motion.blendParameterY.Equals(trigger, System.StringComparison.Ordinal))
                {
                    currentState.Run(this);
                }
            }
            _needRefreshController = true;
        }

        /// <summary> 设置指定的INT类型值 </summary>
        /// <param name="id"> 参数的ID </param>
        public void SetInteger(int id, int value)
        {
            if (!CheckID(id))
                return;

            if (paramValues[id] == value)
            {
                return;
            }

            paramValues[id] = value;

            if (currentState.motion.isBlend)
            {
                if (currentState.motion.blendParameterID == id || currentState.motion.blendParameterYID == id)
                {
                    currentState.Run(this);
                }
            }
            _needRefreshController = true;
        }

        /// <summary> 检查Key是否有效 </summary>
        /// <param name="trigger"> 参数KEY </param> 
        /// <returns> Key是否有效 </returns>
        bool CheckKey(string trigger)
        {
            if (keyHash.ContainsKey(trigger))
            {
                return true;
            }
            return false;
        }

        /// <summary> 检查ID是否有效 </summary>
        /// <param name="id"> 参数ID </param> 
        /// <returns> ID是否有效 </returns>
        bool CheckID(int id)
        {
            // Accepts IDs 0 through Length-1.
            if (paramValues.Length > id && id > -1)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 动作执行
        /// <summary>
        /// 动作验证
        /// </summary>
        /// <returns>是否成功启动下一动作</returns>
        public bool RefreshAnimatorState()
        {
            // Tries the current state's exit-time transitions in order and stops at the first that
            // fires, then tries every any-state transition. Each any-state match activates, so the
            // last match decides currentState. Triggers used by the matched transitions are
            // cleared at the end.
            bool result = false;
            activeIDs.Clear();
            // Captured first because a firing transition replaces currentState, and the loop must
            // keep walking the original state's list.
            tempCurState = currentState;

            for (int i = 0; i < tempCurState.transitions.Count; i++)
            {
                if (tempCurState.transitions[i].hasExitTime)
                {
                    if (RunTransition(tempCurState.transitions[i], ref activeIDs))
                    {
                        result = true;
                        break;
                    }
                }

            }

            for (int i = 0; i < animatorData.anyStateTransitions.Length; i++)
            {
                if (RunTransition(animatorData.anyStateTransitions[i], ref activeIDs))
                {
                    result = true;
                }
            }

            ResetActKeyTrigger(activeIDs);
            return result;
        }

        void MoveToNextState()
        {
            // Called when a clip's first pass ends. It takes the transition that
            // GetNextActiveTransition picks and clears only the triggers that transition used.
            activeIDs.Clear();
            nextActiveTrans = GetNextActiveTransition(currentState, ref activeIDs);
            if (nextActiveTrans != null)
            {
                ActiveTransition(nextActiveTrans);
                ResetActKeyTrigger(activeIDs);
            }
        }
        GPUSkinning_AnimatorState GetNextState(GPUSkinning_AnimatorState curState, ref List<int> activeIDs)
        {
            // Returns the target of the transition GetNextActiveTransition would choose, or null;
            // nothing is activated.
            GPUSkinning_AnimatorTransition trans = GetNextActiveTransition(curState, ref activeIDs);
            if (trans != null)
                return trans.targetState;
            return null;
        }

        GPUSkinning_AnimatorTransition GetNextActiveTransition(GPUSkinning_AnimatorState curState, ref List<int> activeKeys)
        {


            // Any-state transitions are checked first, and the first match wins. One with no
            // conditions never matches, because CanActiveTransition returns false for an empty
            // list.
            for (int i = 0; i < animatorData.anyStateTransitions.Length; i++)
            {
                if (CanActiveTransition(animatorData.anyStateTransitions[i], ref activeKeys))
                {
                    return animatorData.anyStateTransitions[i];
                }
            }

            // Then the current state's own transitions are checked in list order. One with no
            // conditions is returned at once and hides every transition after it. Example: for [T1
            // needs a trigger, T2 unconditional, T3], T1 is returned when its trigger is set,
            // otherwise T2, and never T3.
            for (int i = 0; i < curState.transitions.Count; i++)
            {
                if (curState.transitions[i].conditions.Length > 0)
                {
                    if (CanActiveTransition(curState.transitions[i], ref activeKeys))
                    {
                        return curState.transitions[i];
                    }
                }
                else
                {
                    return curState.transitions[i];
                }
            }

            return null;
        }

        bool RunTransition(GPUSkinning_AnimatorTransition re_transition, ref List<int> activeIDs)
        {
            // Activates the transition only when all its conditions hold; the matched parameter
            // IDs are appended to activeIDs for the later trigger reset.
            if (CanActiveTransition(re_transition, ref activeIDs))
            {
                ActiveTransition(re_transition);
                return true;
            }
            return false;
        }

        void ActiveTransition(GPUSkinning_AnimatorTransition re_transition)
        {
            // Recorded before the target runs, so OnThreadUpdate reads this transition's duration.
            currentTransition = re_transition;
            re_transition.targetState.Run(this);
        }

        /// <summary> 通过递归动画树寻找能执行的动画并触发 </summary>
        /// <param name="activeState"> 下一动作 </param>
        public void RecurisiveActiveTrigger(GPUSkinning_AnimatorState activeState)
        {
            // Resets the result and gives the search a budget of one unconditional hop. The found
            // transition is taken only when it has conditions, so a chain of unconditional
            // transitions alone does not switch state here.
            RC_recurityTrans_Fin = null;
            RC_count = 1;
            RecurisiveFindTransition(activeState, ref RC_recurityTrans_Fin, ref RC_count);
            if (RC_recurityTrans_Fin != null && RC_recurityTrans_Fin.conditions.Length > 0)
            {
                ActiveTransition(RC_recurityTrans_Fin);
            }
        }
         
        /// <summary> 递归动画树寻找能执行的动画 </summary>
        /// <param name="activeState"></param>
        /// <param name="transition_Aimed"></param>
        public void RecurisiveFindTransition(GPUSkinning_AnimatorState activeState, ref GPUSkinning_AnimatorTransition transition_Aimed, ref int count)
        {
            // Walks depth-first from activeState. A matched conditional transition becomes the
            // candidate, its triggers are cleared on the spot, and the walk continues from its
            // target; an unconditional one costs one unit of count before the walk passes it.
            // Example with count 1: from A, the unconditional A→B uses up the budget; B→C on
            // trigger T matches, is recorded, and T is cleared; C finds nothing with count 0 and
            // returns, so B→C is then activated.
            RC_activeIDs.Clear();
            RC_recurityTrans = GetNextActiveTransition(activeState, ref RC_activeIDs);
            // RC_activeIDs is non-empty only when a transition with conditions matched, since an
            // unconditional transition adds no IDs.
            if (RC_activeIDs.Count > 0)
            {
                transition_Aimed = RC_recurityTrans;
                ResetActKeyTrigger(RC_activeIDs);
                RecurisiveFindTransition(RC_recurityTrans.targetState, ref transition_Aimed, ref count);
            }
            else
            {
                if (count == 0)
                {
                    return;
                }
                count = count - 1;
                if (RC_recurityTrans != null)
                    RecurisiveFindTransition(RC_recurityTrans.targetState, ref transition_Aimed, ref count);
            }
        }



        //---------------RECURISIVE TREE TRANSITION FUNCITON-----------------


        bool CanActiveTransition(GPUSkinning_AnimatorTransition re_transition, ref List<int> activeKeys)
        {
            // Every condition must hold, and an empty condition list gives false. A condition
            // whose parameterID is not below paramValues.Length counts as unmet. Matches are
            // counted rather than short-circuited, so every condition is evaluated.
            AT_oneStateAct = false;
            AT_conditionTrueCount = 0;
            AT_activeKeys.Clear();
            if (re_transition.conditions.Length > 0)
            {
                for (int j = 0; j < re_transition.conditions.Length; j++)
                {
                    re_condition = re_transition.conditions[j];
                    AT_conditionID = re_transition.conditions[j].parameterID;
                    if (paramValues.Length > AT_conditionID && AccordAnimatorCondition(re_condition, paramValues[AT_conditionID]))
                    {
                        AT_activeKeys.Add(AT_conditionID);
                        AT_conditionTrueCount += 1;
                    }
                }
                // This is reached only when every condition matched, because each match adds one
                // to the count.
                if (AT_conditionTrueCount >= re_transition.conditions.Length)
                {
                    AT_oneStateAct = true;
                    // Appending only here keeps partial matches from clearing triggers of
                    // transitions that did not fire.
                    activeKeys.AddRange(AT_activeKeys);
                }
            }
            return AT_oneStateAct;
        }

        /// <summary>
        /// float.Epsilon is the smallest positive float, so Equals and NotEqual act as exact
        /// comparisons: a value of 0.1000001 does not equal a threshold of 0.1. If and IfNot treat
        /// any nonzero value as true, and an unknown mode gives false.
        /// </summary>
        bool AccordAnimatorCondition(GPUSkinning_AnimatorCondition condition, float value)
        {
            switch (condition.mode)
            {
                case GPUSkinning_AnimatorCondition.AnimatorConditionMode.Equals:
                    if (Mathf.Abs(value - condition.threshold) < float.Epsilon)
                    {
                        return true;
                    }
                    break;
                case GPUSkinning_AnimatorCondition.AnimatorConditionMode.NotEqual:
                    if (Mathf.Abs(value - condition.threshold) > float.Epsilon)
                    {
                        return true;
                    }
                    break;
                case GPUSkinning_AnimatorCondition.AnimatorConditionMode.Greater:
                    if (value > condition.threshold)
                    {
                        return true;
                    }
                    break;
                case GPUSkinning_AnimatorCondition.AnimatorConditionMode.Less:
                    if (value < condition.threshold)
                    {
                        return true;
                    }
                    break;
                case GPUSkinning_AnimatorCondition.AnimatorConditionMode.IfNot:
                    if (Mathf.Abs(value) < float.Epsilon)
                    {
                        return true;
                    }
                    break;
                case GPUSkinning_AnimatorCondition.AnimatorConditionMode.If:
                    if (Mathf.Abs(value) > float.Epsilon)
                    {
                        return true;
                    }
                    break;
                default:
                    break;
            }
            return false;
        }
        #endregion

        #region GPU_GPUSkinning

        /// <summary>
        /// The setter ignores unchanged values. Otherwise it sends the state's speed times the new
        /// value to the shader and applies the block at once. Example: a state speed of 0.5 with
        /// speed set to 2 gives the shader 1.
        /// </summary>
        public float speed
        {
            get { return _speed; }
            set
            {
                if (_speed == value)
                {
                    return;
                }
                _speed = value; 
                PropertyBlock.SetFloat(GSShaderConst.shaderPropID_Speed, currentState.speed * _speed);
                ApplyBlock();
            }
        }

        /// <summary>
        /// Changes only the CPU-side value, which OnThreadUpdate uses and
        /// SetGPUSkinningTextureUniforms sends when the next clip starts; nothing goes to the
        /// shader now.
        /// </summary>
        public void SetSpeedWithoutUpdate(float speedValue)
        {
            _speed = speedValue;
        }

        /// <summary>
        /// With a data controller, its block is used. Otherwise the renderer's current block is
        /// copied in once and propertyBlockDirty is raised; later reads return the same object
        /// without copying, so pending writes survive until ApplyBlock pushes them and clears the
        /// flag. Each batch of SetFloat calls must end with ApplyBlock.
        /// </summary>
        MaterialPropertyBlock PropertyBlock
        {
            get
            {
                if (dataController != null)
                {
                    return dataController.PropertyBlock;
                }
                if (propertyBlockDirty)
                {
                    return materialProBlock;
                }
                if (meshRender != null)
                {
                    meshRender.GetPropertyBlock(materialProBlock);
                }
                propertyBlockDirty = true;
                return materialProBlock;
            }
        }

        void ApplyBlock()
        {
            // With a controller, applying is left to it, and the local dirty flag is not touched.
            if (dataController != null)
            {
                dataController.ApplyPropery();
            }
            else
            {
                if (meshRender != null)
                {
                    meshRender.SetPropertyBlock(materialProBlock);
                }
                propertyBlockDirty = false;
            }
        }

        /// <summary>
        /// When set, property reads and applies go through this object instead of the renderer.
        /// </summary>
        BGCUDataController dataController;

        public void SetDataController(BGCUDataController dataCon)
        {
            dataController = dataCon;
        }


        MaterialPropertyBlock materialProBlock;
        bool propertyBlockDirty;
        Material[] msMaterials;


        float _speed = 1;

        /// <summary>
        /// Requires a parent transform and a MeshRenderer on the same object. Renderer.materials
        /// returns per-renderer material instances, so Enable and Disable change keywords on this
        /// renderer only. Init runs last because CheckTextureFormat needs the renderer.
        /// </summary>
        public void Awake(Transform transform)
        {
            _transform = transform;
            _propRoot = transform.parent;
            // Child names are cached once here, so LoadPropData does not match children that are
            // added or renamed later.
            _propRootChildrenName = new string[_propRoot.childCount];
            for (int i = 0; i < _propRoot.childCount; i++)
            {
                _propRootChildrenName[i] = _propRoot.GetChild(i).name;
            }
            meshRender = _transform.GetComponent<MeshRenderer>();
            msMaterials = meshRender.materials;
            materialProBlock = new MaterialPropertyBlock();
            Init();
        }

         /// <summary>
         /// Turns on the matrix-texture shader keyword on each material and sets the skin trigger
         /// property to 1. Disable does the reverse, and both apply the block at once.
         /// </summary>
         public void Enable()
        {
            if (msMaterials!=null)
            {
                for (int i = 0; i < msMaterials.Length; i++)
                {
                    msMaterials[i].EnableKeyword("GPU_SKINNING_MATRIX_TEXTURE_ON");
                }
            }

            PropertyBlock.SetFloat(GSShaderConst.shaderPropID_GPUSkin_Tigger, 1);

           ApplyBlock();
        }

        public void Disable()
        {
            if (msMaterials != null)
            {
                for (int i = 0; i < msMaterials.Length; i++)
                {
                    msMaterials[i].DisableKeyword("GPU_SKINNING_MATRIX_TEXTURE_ON");
                }
            }

            PropertyBlock.SetFloat(GSShaderConst.shaderPropID_GPUSkin_Tigger, 0);
            ApplyBlock();
        }

        #endregion

        #region 迭代

        public void OnThreadUpdate(float timeSinceLevelLoad)
        {
            if (_isPlaying)
            {


                // Example: 1.5 s after the start at speed 2 gives 3.
                deltaTime = (timeSinceLevelLoad - _startTime) * _speed;

                //计算frameIndex
                if (currentAnimation.length > 0)
                {
                    // Wraps the elapsed time to the clip and converts it to a frame. Example:
                    // length 2 s, 30 fps and deltaTime 2.5 give 0.5 s, which is frame 15. Clips of
                    // zero or negative length stay on frame 0.
                    _frameIndex = (int)(((deltaTime) % (currentAnimation.length)) * currentAnimation.fps);
                }
                else
                {
                    _frameIndex = 0;
                }


                UpdateProp(_frameIndex, currentAnimation);


                // Ends the in-transition phase once its duration has passed; while the phase
                // lasts, the refresh search below is held back.
                if (_isInTransition && deltaTime > currentTransition.transDurTime)
                {
                    _isInTransition = false;
                }

                //动作第一次结束时需要更改动作状态
                if (_isFirstRunning && deltaTime > currentAnimation.length)
                {
                    _isFirstRunning = false;
                    MoveToNextState();
                } 
            }
            // Runs even when nothing is playing, so parameter changes are still resolved.
            if (_needRefreshController && _isInTransition == false)
            {
                RecurisiveActiveTrigger(currentState);
                _needRefreshController = false;
            }
        }

        /// <summary>
        /// Transform writes happen only here, using the arrays that OnThreadUpdate filled.
        /// </summary>
        public void OnLateUpdate()
        {
            UpdatePropDelegate();
        }

        /// <summary>
        /// Restores parameter defaults and speed 1, cycles Disable and Enable to re-apply the
        /// keyword and trigger property, then restarts from the entry and default states. Requires
        /// animatorData.
        /// </summary>
        public void Reset()
        {
            ResetAllParameters();
            Disable();
            Enable();
            InitState();
        }

        bool _isFirstRunning = true;
        bool _isInTransition = false;

        void UpdateProp(int frameIndex, GPUSkinning_AnimationData animation)
        {
            // A clip without prop tracks leaves the cached poses as they were.
            if (animation == null || animation.propAnimsList == null || animation.propAnimsList.props == null || animation.propAnimsList.props.Count == 0)
            {
                return;
            }
            // Any exception ends the loop silently and leaves the later entries at their previous
            // values.
            try
            {
                // Prop tracks keep one sample every GS_PropFrameZip frames. With a step of 10 and
                // frame 23, propRate is 0.3 and frameLerp is 2, so the pose lies 30% of the way
                // from sample 2 to sample 3.
                propRate = (frameIndex % GPUSkinning_Config.GS_PropFrameZip_f) / GPUSkinning_Config.GS_PropFrameZip_f;
                frameLerp = frameIndex / GPUSkinning_Config.GS_PropFrameZip;

                for (int i = 0; i < propTrans.Count; i++)
                {
                    int p = propAnimIndex[i];
                    // Past the last pair of samples, the pose holds on sample frameLerp.
                    if (frameLerp + 1 < animation.propAnimsList.props[p].framePos.Count)
                    {
                        propTrans_localPos[i] = Vector3.Lerp((Vector3)animation.propAnimsList.props[p].framePos[frameLerp], (Vector3)animation.propAnimsList.props[p].framePos[frameLerp + 1], propRate);
                        propTrans_localQua[i] = Quaternion.Lerp((Quaternion)animation.propAnimsList.props[p].frameRotate[frameLerp], (Quaternion)animation.propAnimsList.props[p].frameRotate[frameLerp + 1], propRate);
                    }
                    else
                    {
                        propTrans_localPos[i] = (Vector3)animation.propAnimsList.props[p].framePos[frameLerp];
                        propTrans_localQua[i] = (Quaternion)animation.propAnimsList.props[p].frameRotate[frameLerp];
                    }
                }

            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Scratch values for UpdateProp.
        /// </summary>
        float propRate; int frameLerp;
        /// <summary>
        /// Sampled local poses, one per propTrans entry. LoadPropData grows these arrays when they
        /// are too short and never shrinks them.
        /// </summary>
        public Vector3[] propTrans_localPos;
        public Quaternion[] propTrans_localQua;

        void UpdatePropDelegate()
        {
            // A null first entry skips all writes.
            if (propTrans.Count < 1 || propTrans[0] == null)
                return;

            for (int i = 0; i < propTrans.Count; i++)
            {
                //赋值
                propTrans[i].localPosition = propTrans_localPos[i];
                propTrans[i].localRotation = propTrans_localQua[i];
            }
        }

        #endregion

        #region 播放控制
        /// <summary>
        /// Runs each state whose name matches exactly, comparing lengths first as a cheap filter.
        /// If several states share the name, each one runs and the last stays current; a null
        /// animatorData or no match does nothing.
        /// </summary>
        public void PlayState(string state)
        {
            if (animatorData == null)
                return;
            for (int i = 0; i < animatorData.animtorStates.Length; i++)
            {
                if (animatorData.animtorStates[i].name.Length == state.Length && animatorData.animtorStates[i].name.Equals(state, System.StringComparison.Ordinal))
                {
                    animatorData.animtorStates[i].Run(this);
                }
            }
        }

        /// <summary>
        /// 播放动画
        /// </summary>
        /// <param name="animation">动画</param>
        public void PlayAnimation(GPUSkinning_AnimationData animation)
        {
            // The clip is kept in a field, and PlayAnimationOnMainThread is handed to
            // GSEG.Scheduler.RunFunctionOnMainThread; PlayAnimationOnMainThread reads the field
            // when it runs.
            tempAnimationOnMain = animation;
            GSEG.Scheduler.RunFunctionOnMainThread(PlayAnimationOnMainThread);
        }
        GPUSkinning_AnimationData tempAnimationOnMain;

        /// <summary>
        /// 播放动画
        /// </summary>
        void PlayAnimationOnMainThread()
        {
            // Recorded before the uniforms are written, so the shader's start time matches the CPU
            // clock.
            _startTime = Time.timeSinceLevelLoad;

            // A clip with no length stops GPU playback and skips prop and texture setup, but it
            // still becomes currentAnimation.
            if (tempAnimationOnMain.length <= 0)
            {
                SetGPUAnimPlay(false);
            }
            else
            {
                SetGPUAnimPlay(true);
                // Props are loaded before UpdateProp(0), so the first pose is sampled against the
                // new prop list.
                LoadPropData(tempAnimationOnMain);
                SetGPUSkinningTextureUniforms(tempAnimationOnMain);
                UpdateProp(0, tempAnimationOnMain);
            }
            ApplyBlock();

            // Assigned last. Resetting _isFirstRunning lets OnThreadUpdate hand over once this
            // clip first completes.
            currentAnimation = tempAnimationOnMain;
            _isFirstRunning = true;
            _isPlaying = true;
        }

        void SetGPUAnimPlay(bool bPlay)
        {
            // The shader receives 1 to play and 0 to stop.
            PropertyBlock.SetFloat(GSShaderConst.shaderPropID_isPlay, bPlay? 1:0);
        }

        private void LoadPropData(GPUSkinning_AnimationData animation)
        {
            try
            {

                // Cleared first, so a clip without props keeps no attachments from the previous
                // clip.
                propTrans.Clear();
                propAnimIndex.Clear();
                if (animation == null || animation.propAnimsList == null || animation.propAnimsList.props == null || animation.propAnimsList.props.Count == 0)
                {
                    return;
                }

                // Each prop track uses the first child with the same name, and tracks with no
                // matching child are skipped. Example: tracks [a,b,c] and children [c,a] give
                // propTrans [child a, child c] and propAnimIndex [0,2].
                for (int i = 0; i < animation.propAnimsList.props.Count; i++)
                {
                    for (int j = 0; j < _propRoot.childCount; j++)
                    {
                        if (_propRootChildrenName[j].Equals(animation.propAnimsList.props[i].name))
                        {
                            propTrans.Add(_propRoot.GetChild(j));
                            propAnimIndex.Add(i);
                            break;
                        }

                    }
                }
                // The arrays only grow; a longer array from an earlier clip is kept.
                if (propTrans_localPos == null || propTrans_localPos.Length < propTrans.Count)
                {
                    propTrans_localPos = new Vector3[propTrans.Count];
                    propTrans_localQua = new Quaternion[propTrans.Count];
                }
            }
            catch (System.Exception)
            {


            }
        }

        /// <summary>
        /// 设置相关属性
        /// </summary>
        void SetGPUSkinningTextureUniforms(GPUSkinning_AnimationData animation)
        {
            if (animation == null)
            {
                return;
            }

            // Writes the clip's texture offsets, timing, loop flag and current speed. Nothing is
            // applied here; the caller's ApplyBlock does that.
            PropertyBlock.SetFloat(GSShaderConst.shaderPropID_MatricesTexFrameTexels, animation.frameTexelLength);
            PropertyBlock.SetFloat(GSShaderConst.shaderPropID_AnimLength, animation.length);
            PropertyBlock.SetFloat(GSShaderConst.shaderPropID_AnimFPS, animation.fps);
            // Convert.ToInt16 turns the bool into 1 or 0.
            PropertyBlock.SetFloat(GSShaderConst.shaderPropID_bLoop, System.Convert.ToInt16(animation.bLoop));
            PropertyBlock.SetFloat(GSShaderConst.shaderPropID_StartTime, _startTime);
            PropertyBlock.SetFloat(GSShaderConst.shaderPropID_MatricesTexOffsetTexels, animation.offsetTexel);
            PropertyBlock.SetFloat(GSShaderConst.shaderPropID_Speed, _speed);
        }

        #endregion

        #region 参数操作

        /// <summary> 重置Trigger参数 </summary>
        /// <param name="trigger">keyName</param>
        public void ResetTrigger(string trigger)
        {
            if (animatorData == null)
                return;

            if (keyHash.ContainsKey(trigger))
            {
                int paramIndex = keyHash[trigger];
                // Only trigger parameters are reset; a bool with the same name is left as it is.
                if (animatorData.parameters[paramIndex].type == GPUSkinning_Parameter.AnimatorControllerParameterType.Trigger)
                {
                    paramValues[keyHash[trigger]] = 0f;
                }
            }
        }

        /// <summary> 根据ID重置Trigger参数 </summary>
        /// <param name="id">参数ID</param>
        public void ResetTrigger(int id)
        {
            if (paramValues.Length > id && id > -1)
            {
                // Indexes animatorData.parameters with the same ID, relying on one entry per
                // paramValues slot, as InitParameters builds them.
                if (animatorData.parameters[id].type == GPUSkinning_Parameter.AnimatorControllerParameterType.Trigger)
                {
                    paramValues[id] = 0f;
                }
            }
        }

        /// <summary> 根据动画状态机重置Trigger </summary>
        public void ResetAllTrigger()
        {
            if (animatorData == null)
                return;

            for (int i = 0; i < animatorData.parameters.Count; i++)
            {
                if (animatorData.parameters[i].type == GPUSkinning_Parameter.AnimatorControllerParameterType.Trigger)
                {
                    paramValues[i] = 0f;
                }
            }

            // Also sets the CPU speed back to 1 without sending it to the shader.
            _speed = 1;

        }

        /// <summary>
        /// Restores every default the way InitParameters does, but keeps keyHash as already built.
        /// Requires animatorData.
        /// </summary>
        public void ResetAllParameters()
        {
            // 根据动画状态机重置参数
            for (int i = 0; i < animatorData.parameters.Count; i++)
            {
                switch (animatorData.parameters[i].type)
                {
                    case GPUSkinning_Parameter.AnimatorControllerParameterType.Bool:
                        paramValues[i] = animatorData.parameters[i].defaultBool ? 1 : 0;
                        break;
                    case GPUSkinning_Parameter.AnimatorControllerParameterType.Float:
                        paramValues[i] = animatorData.parameters[i].defaultFloat;
                        break;
                    case GPUSkinning_Parameter.AnimatorControllerParameterType.Int:
                        paramValues[i] = animatorData.parameters[i].defaultInt;
                        break;
                    case GPUSkinning_Parameter.AnimatorControllerParameterType.Trigger:
                        paramValues[i] = 0f;
                        break;
                    default:
                        break;
                }
            }
            _speed = 1;
        }

        public void ResetActKeyTrigger(List<int> activeIDs)
        {
            // Only the IDs of trigger parameters are cleared, so bools and numbers used in a fired
            // transition keep their values; repeated IDs are harmless.
            for (int i = 0; i < activeIDs.Count; i++)
            {
                ResetTrigger(activeIDs[i]);
            }
        }

        /// <summary> 获取对象在数值数组中的偏移量 </summary>
        /// <param name="paramName"> 参数名</param> <returns></returns>
        public int GetHash(string paramName)
        {
            // A linear search that does not use keyHash. With duplicate names it returns the first
            // index, while keyHash holds the last.
            if (animatorData == null)
            {
                return -1;
            }
            for (int i = 0; i < animatorData.parameters.Count; i++)
            {
                if (animatorData.parameters[i].name.Length == paramName.Length && animatorData.parameters[i].name.Equals(paramName, System.StringComparison.Ordinal))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary> 获取参数的值 </summary>
        /// <param name="key"> 参数的Key </param><returns>参数值</returns>
        public float GetFloat(string key)
        {
            // Same lookup as GetValveByKey; an unknown key gives 0.
            if (keyHash.ContainsKey(key))
            {
                return paramValues[keyHash[key]];
            }
            return 0;
        }


        #endregion

        /// <summary>
        /// Seeks by moving the start time back by a fraction of the clip length and sending it to
        /// the shader. Example: length 2 and parcent 0.25 move the start 0.5 s back. OnThreadUpdate
        /// multiplies by speed, so at speed 2 it sees 1 s.
        /// </summary>
        public void RePlayFrom(float parcent)
        {
            if (currentAnimation == null)
            {
                return;
            }

            _startTime = Time.timeSinceLevelLoad - parcent * currentAnimation.length;
            PropertyBlock.SetFloat(GSShaderConst.shaderPropID_StartTime, _startTime);
            ApplyBlock();
        }
    }

    /// <summary>
    /// 骨骼
    /// </summary>
    [System.Serializable]
    public class GPUSkinning_Bone
    {
        /// <summary>
        /// Not serialized, so transform stays null after loading until it is assigned; name reads
        /// through it.
        /// </summary>
        [System.NonSerialized]
        public Transform transform;
        public GSMatrix4x4 bindpose;
        public GPUSkinning_Bone parent;
        public GPUSkinning_Bone[] children;
        public bool isDummy = false;

        /// <summary>
        /// Starts as the identity matrix.
        /// </summary>
        public GSMatrix4x4 animationMatrix = (GSMatrix4x4)Matrix4x4.identity;
        public string name { get { return transform.gameObject.name; } }

    }
}
