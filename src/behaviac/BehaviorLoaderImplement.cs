/*
 * Exposes the properties and methods of three agent descriptors to the behaviac runtime, each
 * stored in AgentMeta._AgentMetas_ under a fixed numeric key. Load builds the descriptors in a
 * fixed order: a first one with only shared helper methods, then BaseAgent's, then RootAgent's.
 * Each descriptor gets property accessors and method wrappers under numeric IDs, and only at the
 * end are the three types registered by name. UnLoad undoes only those name registrations. The
 * private nested classes wrap the static list helpers on behaviac.Agent: Load turns parameter
 * strings into instance members once, and Run resolves them against a given agent on every call.
 */
namespace behaviac
{
using System;
using System.Collections;
using System.Collections.Generic;

using float_t = System.Single;

    
    /// <summary>
    /// BehaviorLoader subclass whose two overrides add and remove the type metadata. Every numeric
    /// key below is used exactly as written and must match the keys used by the behavior data that
    /// refers to these members.
    /// </summary>
    public class BehaviorLoaderImplement : BehaviorLoader {
        /// <summary>
        /// Builds and stores every descriptor before any type name is registered, and returns true
        /// without checking any step.
        /// </summary>
        public override bool Load()
        {
            // Set once as a fixed value before any descriptor is created.
            AgentMeta.TotalSignature = 3644443961u;
            // First descriptor: it gets no properties, only the logging method and the five list
            // helpers.
            AgentMeta classDesc_0 = new AgentMeta(24743406u);
            // Stored through the indexer of the shared static table, keyed by a number separate
            // from the one passed to the constructor.
            AgentMeta._AgentMetas_[2436498804u] = classDesc_0;
            // Wraps the static Agent.LogMessage as a one-string void method; the delegate takes no
            // agent, so it behaves the same for any instance.
            classDesc_0.RegisterMethod(1045109914u, new CAgentStaticMethodVoid<string>(delegate(string param0)
            {
                behaviac.Agent.LogMessage(param0);
            }));
            // The same five list-helper IDs are registered on each descriptor in this method, each
            // time with a new wrapper object rather than a shared one.
            classDesc_0.RegisterMethod(2521019022u, new CMethod_behaviac_Agent_VectorAdd());
            classDesc_0.RegisterMethod(2306090221u, new CMethod_behaviac_Agent_VectorClear());
            classDesc_0.RegisterMethod(3483755530u, new CMethod_behaviac_Agent_VectorContains());
            classDesc_0.RegisterMethod(505785840u, new CMethod_behaviac_Agent_VectorLength());
            classDesc_0.RegisterMethod(502968959u, new CMethod_behaviac_Agent_VectorRemove());


            // BaseAgent descriptor: the first descriptor's methods plus one int property.
            AgentMeta classDesc_BaseAgent = new AgentMeta(226735811u);
            AgentMeta._AgentMetas_[2774251291u] = classDesc_BaseAgent;
            // The same property key is reused for RootAgent's netID further down, so both
            // descriptors answer that key with their own accessors.
            classDesc_BaseAgent.RegisterMemberProperty(1383610177u, // propertyName "self.BaseAgent::netID"
                new CMemberProperty<int>("netID", delegate(behaviac.Agent self, int value)
                {
                    ((BaseAgent)self)._set_netID(value);
                },
                delegate(behaviac.Agent self)
                {
                    // The getter and setter cast the agent to BaseAgent, so calling them with an
                    // agent of another type throws InvalidCastException.
                    return ((BaseAgent)self)._get_netID();
                }));
            // Registrations are not carried over between descriptors here; each one repeats the
            // logging and list-helper entries with identical IDs.
            classDesc_BaseAgent.RegisterMethod(1045109914u,
                new CAgentStaticMethodVoid<string>(delegate(string param0)
            {
                behaviac.Agent.LogMessage(param0);
            }));
            classDesc_BaseAgent.RegisterMethod(2521019022u, new CMethod_behaviac_Agent_VectorAdd());
            classDesc_BaseAgent.RegisterMethod(2306090221u, new CMethod_behaviac_Agent_VectorClear());
            classDesc_BaseAgent.RegisterMethod(3483755530u, new CMethod_behaviac_Agent_VectorContains());
            classDesc_BaseAgent.RegisterMethod(505785840u, new CMethod_behaviac_Agent_VectorLength());
            classDesc_BaseAgent.RegisterMethod(502968959u, new CMethod_behaviac_Agent_VectorRemove());

            

            // register class RootAgent
            AgentMeta classDesc_RootAgent = new AgentMeta(4102205719u);
            // RootAgent descriptor: four properties, the shared methods, and a long list of
            // RootAgent methods that each return an EBTStatus.
            AgentMeta._AgentMetas_[2693422719u] = classDesc_RootAgent;

            // Reads and writes hasPosTarget directly on the instance, unlike netID and transferID,
            // which go through getter and setter methods.
            classDesc_RootAgent.RegisterMemberProperty(1433759433u, // propertyName "self.RootAgent::hasPosTarget"            
                 new CMemberProperty<bool>("hasPosTarget",
                delegate(behaviac.Agent self, bool value) {
                    ((RootAgent)self).hasPosTarget = value;
                },
                delegate(behaviac.Agent self) {
                    return ((RootAgent)self).hasPosTarget;
                }
                ));

            // Goes through _set_netID and _get_netID after casting to RootAgent.
            classDesc_RootAgent.RegisterMemberProperty(1383610177u, // propertyName "self.RootAgent::netID"
                new CMemberProperty<int>("netID", delegate(behaviac.Agent self, int value) {
                    ((RootAgent)self)._set_netID(value);
                },
                delegate(behaviac.Agent self) {
                    return ((RootAgent)self)._get_netID();
                }
            ));
            // transferID is likewise reached only through its getter and setter methods.
            classDesc_RootAgent.RegisterMemberProperty(1040481826u, // propertyName "self.RootAgent::transferID"
                new CMemberProperty<int>("transferID", delegate(behaviac.Agent self, int value) {
                    ((RootAgent)self)._set_transferID(value);
                },
                delegate(behaviac.Agent self) {
                    return ((RootAgent)self)._get_transferID();
                }
            ));
            // The only double-typed property; it is read and written directly.
            classDesc_RootAgent.RegisterMemberProperty(2153011609u, // propertyName "self.RootAgent::transferTimer"
                new CMemberProperty<double>("transferTimer", delegate(behaviac.Agent self, double value) {
                    ((RootAgent)self).transferTimer = value;
                },
                delegate(behaviac.Agent self) {
                    return ((RootAgent)self).transferTimer;
                }
            ));

            // Repeats the shared registrations so this descriptor answers the same method IDs as
            // the other two.
            classDesc_RootAgent.RegisterMethod(1045109914u,
                new CAgentStaticMethodVoid<string>(delegate(string param0)
                {
                    behaviac.Agent.LogMessage(param0);
                }));
            classDesc_RootAgent.RegisterMethod(2521019022u, new CMethod_behaviac_Agent_VectorAdd());
            classDesc_RootAgent.RegisterMethod(2306090221u, new CMethod_behaviac_Agent_VectorClear());
            classDesc_RootAgent.RegisterMethod(3483755530u, new CMethod_behaviac_Agent_VectorContains());
            classDesc_RootAgent.RegisterMethod(505785840u, new CMethod_behaviac_Agent_VectorLength());
            classDesc_RootAgent.RegisterMethod(502968959u, new CMethod_behaviac_Agent_VectorRemove());
            // In each registration below, the generic arguments after EBTStatus list the parameter
            // types in call order, so a tree node must supply values of exactly those types in
            // that order. Here one int is passed through as distance.
            classDesc_RootAgent.RegisterMethod(676226126u, new CAgentMethod<behaviac.EBTStatus, int>(delegate(behaviac.Agent self, int distance) 
                { return ((RootAgent)self).IsPetFarAwayFromPlayer(distance); }));
            // Its distance is a double, while the similar check just above takes an int; the
            // arguments from the tree have to match each wrapper's own type.
            classDesc_RootAgent.RegisterMethod(3977422500u, new CAgentMethod<behaviac.EBTStatus, double>(delegate(behaviac.Agent self, double distance) 
                { return ((RootAgent)self).IsPetTargetFarawayFromHero(distance); }));
            classDesc_RootAgent.RegisterMethod(2679746996u, new CAgentMethod<behaviac.EBTStatus>(delegate(behaviac.Agent self)
                { return ((RootAgent)self).TriggerLiveSkill(); }));
            // Passes the skill ID straight through; the variant registered next takes the same
            // single int.
            classDesc_RootAgent.RegisterMethod(3415733825u, new CAgentMethod<behaviac.EBTStatus,int>(delegate (behaviac.Agent self,int skillID)
                { return ((RootAgent)self).CastSkill(skillID); }));
            classDesc_RootAgent.RegisterMethod(138259879u, new CAgentMethod<behaviac.EBTStatus, int>(delegate (behaviac.Agent self, int skillID)
                { return ((RootAgent)self).CastSkillNoCountCD(skillID); }));
            classDesc_RootAgent.RegisterMethod(431196052u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).TriggerInteract(); }));
            classDesc_RootAgent.RegisterMethod(1348252526u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).TriggerHeroSkill(); }));
            classDesc_RootAgent.RegisterMethod(3212294751u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).CastBestSkill(); }));
            // Registered with no parameters; the next registration, TransferToHero, likewise takes
            // none.
            classDesc_RootAgent.RegisterMethod(989064432u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).Transfer(); }));
            classDesc_RootAgent.RegisterMethod(1855792748u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).TransferToHero(); }));
            // Takes a double updateTime and passes it unchanged.
            classDesc_RootAgent.RegisterMethod(2506205207u, new CAgentMethod<behaviac.EBTStatus, double>(delegate (behaviac.Agent self,double updateTime)
                { return ((RootAgent)self).UpdateTransferID(updateTime); }));
            // Takes a double lockTime.
            classDesc_RootAgent.RegisterMethod(4166304479u, new CAgentMethod<behaviac.EBTStatus, double>(delegate (behaviac.Agent self, double lockTime)
                { return ((RootAgent)self).GetHeroTarget(lockTime); }));
            // Two parameters in this order: an int isLessThan flag, then a double value. Three
            // more comparison methods below use the same int-then-double shape.
            classDesc_RootAgent.RegisterMethod(3910918323u, new CAgentMethod<behaviac.EBTStatus, int, double>(delegate (behaviac.Agent self, int isLessThan, double value)
                { return ((RootAgent)self).TimeSinceLastBeAttackTimeCmp(isLessThan, value); }));
            classDesc_RootAgent.RegisterMethod(1338470384u, new CAgentMethod<behaviac.EBTStatus, int, double>(delegate (behaviac.Agent self, int isLessThan, double value)
                { return ((RootAgent)self).TargetTimeSinceLastBeAttackTimeCmp(isLessThan, value); }));
            classDesc_RootAgent.RegisterMethod(3727565597u, new CAgentMethod<behaviac.EBTStatus, int, double>(delegate (behaviac.Agent self, int isLessThan, double value)
                { return ((RootAgent)self).TimeSinceLastAttackTimeCmp(isLessThan, value); }));
            // Takes a double minDist.
            classDesc_RootAgent.RegisterMethod(1675005932u, new CAgentMethod<behaviac.EBTStatus, double>(delegate (behaviac.Agent self, double minDist)
                { return ((RootAgent)self).MoveToPosTarget(minDist); }));
            classDesc_RootAgent.RegisterMethod(3713312750u, new CAgentMethod<behaviac.EBTStatus, int>(delegate (behaviac.Agent self, int distance)
                { return ((RootAgent)self).IsFarAwayFromBornPos(distance); }));
            // Three ints in order: attribute ID, isLessThan flag and value, so a tree call with
            // (5, 1, 100) arrives as attrID=5, isLessThan=1, value=100.
            classDesc_RootAgent.RegisterMethod(1322232755u, new CAgentMethod<behaviac.EBTStatus, int, int, int>(delegate (behaviac.Agent self, int  attrID, int  isLessThan, int value)
                { return ((RootAgent)self).IsUnitAttrOverOrLess(attrID, isLessThan, value); }));
            classDesc_RootAgent.RegisterMethod(24898175u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).IsNotTargetInRange(); }));
            classDesc_RootAgent.RegisterMethod(2967063638u, new CAgentMethod<behaviac.EBTStatus, int>(delegate (behaviac.Agent self, int distance)
                { return ((RootAgent)self).IsTargetFarAwayFromBornPos(distance); }));
            classDesc_RootAgent.RegisterMethod(1888007216u, new CAgentMethod<behaviac.EBTStatus, int, double>(delegate (behaviac.Agent self, int isLessThan, double value)
                { return ((RootAgent)self).TargetTimeSinceLastAttackTimeCmp(isLessThan, value); }));
            classDesc_RootAgent.RegisterMethod(2918208484u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).IsTargetPassiveMonster(); }));
            // Takes a buff ID as an int; HasBuff further down has the same shape.
            classDesc_RootAgent.RegisterMethod(4122996965u, new CAgentMethod<behaviac.EBTStatus, int>(delegate (behaviac.Agent self, int buffID)
                { return ((RootAgent)self).Targethasbuff(buffID); }));
            classDesc_RootAgent.RegisterMethod(665238690u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).IsTargetInRange(); }));
            // Three parameters in order: longDis and shortDis as doubles, then toleration as an
            // int.
            classDesc_RootAgent.RegisterMethod(4013380859u, new CAgentMethod<behaviac.EBTStatus, double, double, int>(delegate (behaviac.Agent self, double longDis, double shortDis, int toleration)
                { return ((RootAgent)self).IsTargetInSpecialRange(longDis, shortDis,toleration); }));
            // The only wrapper in this method with a float parameter.
            classDesc_RootAgent.RegisterMethod(3449143992u, new CAgentMethod<behaviac.EBTStatus, float>(delegate (behaviac.Agent self, float rangeScale)
                { return ((RootAgent)self).IsTargetInVisionRange(rangeScale); }));
            classDesc_RootAgent.RegisterMethod(2373902204u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).TargetInHeroSkillRange(); }));
            // Passes one int, universalRatio, unchanged.
            classDesc_RootAgent.RegisterMethod(3000088740u, new CAgentMethod<behaviac.EBTStatus, int>(delegate (behaviac.Agent self, int universalRatio)
                { return ((RootAgent)self).ProbalityInRange(universalRatio); }));
            classDesc_RootAgent.RegisterMethod(299907559u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).MoveStop(); }));
            // Takes one int task ID.
            classDesc_RootAgent.RegisterMethod(4161554085u, new CAgentMethod<behaviac.EBTStatus, int>(delegate (behaviac.Agent self, int taskID)
                { return ((RootAgent)self).PlayerHasTask(taskID); }));
            classDesc_RootAgent.RegisterMethod(1331075578u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).MoveForwordBornPos(); }));
            classDesc_RootAgent.RegisterMethod(326064719u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).MoveToInteractTarget(); }));
            classDesc_RootAgent.RegisterMethod(1793645156u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).MoveToTarget(); }));
            classDesc_RootAgent.RegisterMethod(2910590812u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).MoveToHero(); }));
            classDesc_RootAgent.RegisterMethod(2634803401u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).SelectLiveSkillTarget(); }));
            // Takes a double distance.
            classDesc_RootAgent.RegisterMethod(2195904101u, new CAgentMethod<behaviac.EBTStatus, double>(delegate (behaviac.Agent self, double distance)
                { return ((RootAgent)self).HasReachInteractTarget(distance); }));
            classDesc_RootAgent.RegisterMethod(2905050395u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).HeroSkillNeedReachTargetToCast(); }));
            classDesc_RootAgent.RegisterMethod(2367131707u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).HasInteractTarget(); }));
            classDesc_RootAgent.RegisterMethod(1603892327u, new CAgentMethod<behaviac.EBTStatus, int>(delegate (behaviac.Agent self, int buffID)
                { return ((RootAgent)self).HasBuff(buffID); }));
            classDesc_RootAgent.RegisterMethod(618819132u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).HasHeroSkillToCast(); }));
            classDesc_RootAgent.RegisterMethod(2530566754u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).HasLiveSkillToCast(); }));
            classDesc_RootAgent.RegisterMethod(601210929u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).InDayliInst(); }));
            classDesc_RootAgent.RegisterMethod(3850648591u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).IsHeroInMainCity(); }));
            classDesc_RootAgent.RegisterMethod(3118369015u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).HeroPathFinding(); }));
            classDesc_RootAgent.RegisterMethod(4102994901u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).HeroIsFightting(); }));
            // This method and the hasPosTarget property registered above are separate entries with
            // different keys, so the tree can call one or read the other.
            classDesc_RootAgent.RegisterMethod(3859490108u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).HasPosTarget(); }));
            classDesc_RootAgent.RegisterMethod(415273535u, new CAgentMethod<behaviac.EBTStatus>(delegate (behaviac.Agent self)
                { return ((RootAgent)self).IsPassiveMonster(); }));
            // Name registration comes only after all descriptors and their members are in place.
            AgentMeta.Register<Agent>("behaviac.Agent");
            AgentMeta.Register<BaseAgent>("BaseAgent");
            AgentMeta.Register<RootAgent>("RootAgent");
            // Always reports success.
            return true;
        }
        /// <summary>
        /// Removes the three name registrations in the same order they were added. The descriptors
        /// stored in _AgentMetas_ and TotalSignature are left as they are.
        /// </summary>
        public override bool UnLoad()
        {
            AgentMeta.UnRegister<Agent>("behaviac.Agent");
            AgentMeta.UnRegister<BaseAgent>("BaseAgent");
            AgentMeta.UnRegister<RootAgent>("RootAgent");
            // Always reports success.
            return true;
        }

        /// <summary>
        /// Void wrapper for Agent.VectorAdd, taking a list and one element.
        /// </summary>
        private class CMethod_behaviac_Agent_VectorAdd : CAgentMethodVoidBase
        {
            /// <summary>
            /// List argument, resolved from its parameter string when Load runs.
            /// </summary>
            private IInstanceMember _param0;
            /// <summary>
            /// The element to add, parsed as a plain object.
            /// </summary>
            private IInstanceMember _param1;
            public CMethod_behaviac_Agent_VectorAdd() {}
            /// <summary>
            /// The copy constructor passes only to the base class; the parameter fields are filled
            /// in by Load.
            /// </summary>
            public CMethod_behaviac_Agent_VectorAdd(CMethod_behaviac_Agent_VectorAdd rhs) : base(rhs)
            {}
            /// <summary>
            /// Returns a new wrapper built through the copy constructor.
            /// </summary>
            public override IMethod Clone() { return new CMethod_behaviac_Agent_VectorAdd(this); }
            /// <summary>
            /// Needs at least two strings in paramStrs; with fewer, indexing them throws
            /// IndexOutOfRangeException.
            /// </summary>
            public override void Load(string instance, string[] paramStrs)
            {
                // Keeps the instance string in the base-class field before parsing the arguments.
                _instance = instance;
                // The first string is parsed as an IList member and the second as an object
                // member.
                _param0 = AgentMeta.ParseProperty<IList>(paramStrs[0]);
                _param1 = AgentMeta.ParseProperty<object>(paramStrs[1]);
            }
            /// <summary>
            /// Both members are resolved against self on every call, so the call sees the agent's
            /// current values rather than values cached at load time.
            /// </summary>
            public override void Run(Agent self)
            {
                // Casts the resolved list to IList, which fails if the member holds something
                // else.
                behaviac.Agent.VectorAdd((IList)(_param0.GetValueObject(self)), (object)(_param1.GetValueObject(self)));
            }
        }
        /// <summary>
        /// Void wrapper for Agent.VectorClear, with a single list argument.
        /// </summary>
        private class CMethod_behaviac_Agent_VectorClear : CAgentMethodVoidBase
        {
            private IInstanceMember _param0;
            public CMethod_behaviac_Agent_VectorClear() {}
            public CMethod_behaviac_Agent_VectorClear(CMethod_behaviac_Agent_VectorClear rhs) : base(rhs)
            {}
            public override IMethod Clone() { return new CMethod_behaviac_Agent_VectorClear(this); }
            /// <summary>
            /// Reads only paramStrs[0], so one string is enough.
            /// </summary>
            public override void Load(string instance, string[] paramStrs)
            {
                _instance = instance;
                _param0 = AgentMeta.ParseProperty<IList>(paramStrs[0]);
            }
            /// <summary>
            /// Resolves the list from the agent at call time and clears it.
            /// </summary>
            public override void Run(Agent self)
            {
                behaviac.Agent.VectorClear((IList)(_param0.GetValueObject(self)));
            }
        }
        /// <summary>
        /// Bool-returning wrapper for Agent.VectorContains.
        /// </summary>
        private class CMethod_behaviac_Agent_VectorContains : CAgentMethodBase<bool>
        {
            private IInstanceMember _param0;
            private IInstanceMember _param1;
            public CMethod_behaviac_Agent_VectorContains() {}
            public CMethod_behaviac_Agent_VectorContains(CMethod_behaviac_Agent_VectorContains rhs) : base(rhs)
            {}
            public override IMethod Clone() { return new CMethod_behaviac_Agent_VectorContains(this); }
            /// <summary>
            /// Needs two strings, parsed the same way as for VectorAdd.
            /// </summary>
            public override void Load(string instance, string[] paramStrs)
            {
                _instance = instance;
                _param0 = AgentMeta.ParseProperty<IList>(paramStrs[0]);
                _param1 = AgentMeta.ParseProperty<object>(paramStrs[1]);
            }
            public override void Run(Agent self)
            {
                // Stores the answer in the base class's _returnValue rather than returning it, so
                // callers read it after Run.
                _returnValue.value = behaviac.Agent.VectorContains((IList)(_param0.GetValueObject(self)), (object)(_param1.GetValueObject(self)));
            }
        }
        /// <summary>
        /// Int-returning wrapper for Agent.VectorLength.
        /// </summary>
        private class CMethod_behaviac_Agent_VectorLength : CAgentMethodBase<int>
        {
            private IInstanceMember _param0;
            public CMethod_behaviac_Agent_VectorLength() {}
            public CMethod_behaviac_Agent_VectorLength(CMethod_behaviac_Agent_VectorLength rhs) : base(rhs)
            {}
            public override IMethod Clone() { return new CMethod_behaviac_Agent_VectorLength(this); }
            /// <summary>
            /// Needs only the list string.
            /// </summary>
            public override void Load(string instance, string[] paramStrs)
            {
                _instance = instance;
                _param0 = AgentMeta.ParseProperty<IList>(paramStrs[0]);
            }
            public override void Run(Agent self)
            {
                // The length is stored in _returnValue and refreshed on every Run.
                _returnValue.value = behaviac.Agent.VectorLength((IList)(_param0.GetValueObject(self)));
            }
        }
        /// <summary>
        /// Void wrapper for Agent.VectorRemove, taking a list and one element.
        /// </summary>
        private class CMethod_behaviac_Agent_VectorRemove : CAgentMethodVoidBase
        {
            private IInstanceMember _param0;
            private IInstanceMember _param1;
            public CMethod_behaviac_Agent_VectorRemove() {}
            public CMethod_behaviac_Agent_VectorRemove(CMethod_behaviac_Agent_VectorRemove rhs) : base(rhs)
            {}
            public override IMethod Clone() { return new CMethod_behaviac_Agent_VectorRemove(this); }
            /// <summary>
            /// Needs two strings: the list, then the element.
            /// </summary>
            public override void Load(string instance, string[] paramStrs)
            {
                _instance = instance;
                _param0 = AgentMeta.ParseProperty<IList>(paramStrs[0]);
                _param1 = AgentMeta.ParseProperty<object>(paramStrs[1]);
            }
            public override void Run(Agent self)
            {
                // Both arguments are resolved against self at call time before the removal.
                behaviac.Agent.VectorRemove((IList)(_param0.GetValueObject(self)), (object)(_param1.GetValueObject(self)));
            }
        }
    }

}
