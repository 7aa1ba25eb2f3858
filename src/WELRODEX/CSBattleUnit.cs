/*
 * Represents one unit on the battlefield, built from an add-unit parameter set plus its table
 * rows. The constructor seeds the unit's random generator, attaches its components in a fixed
 * order, picks and builds a behavior tree when the unit row asks for C# AI, and writes its
 * starting attributes through the data utility component. PinTableFromLua must run afterwards to
 * bind the unit to its Lua tables before Lua-backed reads such as the unit filter work. OnUpdate
 * ramps speed toward its base value and slowly decays the be-selected marks that target selection
 * uses to avoid piling onto one unit. The rest forwards to components and tracks targeting
 * filters, healing count, killer and temporary player overrides.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace WELRODEX {
    public class CSBattleUnit : CSBattleObj {
        public int teamIdx;
        public bool isPet;
        public int cageNetID;
        public double bornX;
        public double bornY;
        public int targetFilter;
        public int targetTeamFilter;
        public int moveBlockFilter;
        public int unitFilter;
        public int beSelectedTime;
        /// <summary>
        /// Upper bound taken from the unit attribute row in the constructor; the mark count below
        /// is kept separately per selector.
        /// </summary>
        public int beSelectedMax;

        /// <summary>
        /// Maps a selector's resID to a mark count; only selectors whose attribute row has
        /// reject_select_same_target set are tracked, and counts decay in OnUpdate.
        /// </summary>
        protected Dictionary<int, int> beSelectedMark;
        /// <summary>
        /// Seconds between decay passes over beSelectedMark.
        /// </summary>
        private const double AUTO_REMOVE_MARK_TICK = 0.2;
        private double autoRemoveMarkTimer;

        public bool IsActive;

        // double
        public double followSaveDis;

        // integer
        public int mainWeaponId;

        // structure
        public CSPoint2D skillMoveTargetPos;
        public CSPoint2D posMoveTargetPos;
        public CSPoint2D teleportTargetPos;

        // component
        public int targetHitType;

        private CSBUCDataUtil compDataUtil;

        internal CSBUCTargetLogic TargetLogic;

        internal CSBUCManualSkillCtrl ManualSkillCtrl;

        internal CSBUCBeSelectMarkCtrl BeSelectMarkCtrl;
        internal CSBUCShieldCtrl ShieldCtrl;
        public CSBUCBehaviacAI behaviacAI;
        public CSBUCSummonCtrl SummonCtrl;

        public CSBUCBulleteCtrl BulletCtrl;

        public CSSkillInstPool SkillInstPool;

        public CSStateCtrl StateCtrl;

        public CSMultTargetsLogic MultTargetsLogic;

        public CSBUCConsumeSkillCtrl ConsumeSkillCtrl;

        public CSBUCCagePetCtrl CagePetCtrl;

        // 当前单位可被治疗的次数
        private int mCanHealNum;

        private int attackerID;

        // 致死原因
        private int dmgReason;

        // 凶手
        private int murdererID; // 保存的是NetID => CSBattleUnit

        /// <summary>
        /// Used as a stack: GetTempPlayerIdx reads the most recent entry, while RemoveTempPlayerIdx
        /// may remove an entry from anywhere in the list.
        /// </summary>
        private List<int[]> tempPlayerIdx = new List<int[]>(); // 代表在某个效果实例内，被修改的playerIdx和teamIdx信息（支持多层嵌套），修改后此处记录修改前战斗单位的信息 int buffInstID, int playerIdx, int teamIdx 
        private int neutralUnitInfoID = -1;
        private int summonSkillID = -1;
        
        private bool isSummonUnit;
        private CSBattleUnit summonOwner;

        /// <summary>
        /// Component order matters: compDataUtil must exist before the SetVal and SetLevel calls,
        /// which write through it, and the behavior tree is built before the attribute container
        /// and other components are added.
        /// </summary>
        public CSBattleUnit(CSGameObjMgr mgr, CSGameObjMgr.AddUnitParam param) : base(mgr) {
            int netID = param.netID;
            CSPoint2D position = new CSPoint2D(param.posX, param.posZ);
            double speed = param.speed;
            int teamIdx = param.teamIdx;
            double skillRange = param.skillRange;
            double radius = param.radius;
            double blockRadius = param.blockRadius;
            double visionRange = param.visionRange;
            bool isBuilding = param.isBuilding;
            bool isNpc = param.isNPC;
            int npcID = param.npcid;
            int targetFilter = param.targetFilter;
            bool isFightUnit = param.isFightUnit;
            int unitType = param.unitType;
            int updateCollideFilter = param.updateCollideFilter;
            double followSaveDis = param.followSaveDis;
            int resID = param.resID;
            int targetTeamFilter = param.targetTeamFilter;
            int level = param.level;
            int playerIdx = param.playerIdx;
            bool isPet = param.isPet;
            int cageNetID = param.cageNetID;
            int rand = param.randSeed;
            // Each unit gets its own generator, reseeded from the parameter's seed.
            this.csRamdom = new CSRandom(0);
            this.csRamdom.SetSeed(rand);

            var unitDesc = CSCGameDB.GetInstance().GetUnitSDesc(resID);
            var unitAttrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(resID);
            this.netID = netID;
            this.resID = resID;
            this.playerIdx = playerIdx;
            this.teamIdx = teamIdx;
            this.isPet = isPet;
            this.cageNetID = cageNetID;
            this.isBuilding = isBuilding;
            this.isNPC = isNpc;
            this.npcid = npcID;

            this.mgr = mgr;
            bornX = position.x;
            bornY = position.y;

            this.TargetLogic = this.AddComp<CSBUCTargetLogic>();

            this.compDataUtil = this.AddComp<CSBUCDataUtil>();
            this.SummonCtrl = this.AddComp<CSBUCSummonCtrl>();

            if (isBuilding) {
                this.CagePetCtrl = this.AddComp<CSBUCCagePetCtrl>();
            }

            // Tree choice by kind: a pet or building uses its own tree name from the unit row,
            // falling back to a default tree with the Unit AI type when that name is empty; a hero
            // uses HeroBTree; an NPC uses its NPC row's tree; any other unit is a monster whose
            // tree depends on is_passive_monster.
            if (unitDesc.use_csharp > 0) {
                this.behaviacAI = this.AddComp<CSBUCBehaviacAI>();
                RootAgent bt = new RootAgent();
                string treeName = string.Empty;
                int aiType = (int)CSBehaviacRegister.AIType.Unit;

                if (isPet) {
                    treeName = unitDesc.bt_name_pet;
                    aiType = (int)CSBehaviacRegister.AIType.Pet;
                    if (treeName == null || treeName == string.Empty) {
                        treeName = "NormalPetBTree";
                        aiType = (int)CSBehaviacRegister.AIType.Unit;
                    }
                } else if (isBuilding) {
                    treeName = unitDesc.bt_name_building;
                    aiType = (int)CSBehaviacRegister.AIType.Building;
                    if (treeName == null || treeName == string.Empty) {
                        treeName = "NormalCageBTree";
                        aiType = (int)CSBehaviacRegister.AIType.Unit;
                    }
                } else if (IsHeroUnit()) {
                    treeName = "HeroBTree";
                } else if (isNpc) {
                    CSCNPCDesc npc = CSCGameDB.GetInstance().GetNPCDesc(npcID);
                    if (npc != null) {
                        treeName = npc.npc_ai_tree;
                    }
                } else {
                    if (unitDesc.is_passive_monster > 0) {
                        treeName = unitDesc.bt_name_monster_yellow;
                    } else {
                        treeName = unitDesc.bt_name_monster_red;
                    }
                    aiType = (int)CSBehaviacRegister.AIType.Monster;
                }

                // If no tree name results, for example an NPC with no NPC row, the AI component is
                // still added but no tree is built.
                if (treeName != null && treeName != string.Empty) {
                    behaviacAI.ReBuildBehaviorTreeWithAiType(bt, treeName, aiType);
                }
            }

            this.AttrContainer = this.AddComp<CSAttrContainer>();
            this.BuffCtrl = this.AddComp<CSBuffCtrl>();
            this.SkillInstPool = this.AddComp<CSSkillInstPool>();
            this.StateCtrl = this.AddComp<CSStateCtrl>();
            this.ManualSkillCtrl = this.AddComp<CSBUCManualSkillCtrl>();

            this.BeSelectMarkCtrl = this.AddComp<CSBUCBeSelectMarkCtrl>();
            this.MultTargetsLogic = this.AddComp<CSMultTargetsLogic>();
            this.ShieldCtrl = this.AddComp<CSBUCShieldCtrl>();
            this.ConsumeSkillCtrl = this.AddComp<CSBUCConsumeSkillCtrl>();
            this.BulletCtrl = this.AddComp<CSBUCBulleteCtrl>();

            Movement.baseHeight = (float) param.posY;
            wanderRadiusFactor = 1.0;
            wanderTick = 1.0;
            this.targetFilter = targetFilter;
            this.targetTeamFilter = targetTeamFilter;
            // The move block filter always starts as ground here, whatever the parameter says;
            // SetMoveBlockFilter and ChangeMoveBlockType change it later.
            this.moveBlockFilter = (int) CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_GROUND;
            this.isFightUnit = isFightUnit;
            this.unitType = unitType;
            this.updateCollideFilter = updateCollideFilter;
            this.isBuilding = isBuilding;
            this.skillRangeType = 1;
            this.targetHitType = unitDesc.target_type;
            // by default
            SetVal(5, skillRange);
            SetVal(3, radius);
            SetVal(4, blockRadius);
            SetVal(1, speed);
            SetVal(2, 0.0);
            SetVal(6, visionRange);
            SetVal(17, teamIdx);
            SetVal(19, 0.0);
            SetVal(20, 0.0);
            SetVal(27, 0.0);
            SetVal(29, 0.0);
            SetVal(30, 0.0);
            SetVal(31, 0.0);

            // The level is written through the data utility component, the same path as the SetVal
            // calls above.
            SetLevel(level);
            
            Movement.Init(position, teamIdx);
            this.followSaveDis = followSaveDis;

            if (unitAttrDesc != null) {
                beSelectedMax = unitAttrDesc.be_select_max;
            }
            beSelectedMark = new Dictionary<int, int>();
            autoRemoveMarkTimer = 0;

            // A cure limit of 0 or less in the unit row means the unit can be healed 10 times.
            if (unitDesc.cure_limits > 0) {
                mCanHealNum = unitDesc.cure_limits;
            } else {
                mCanHealNum = 10;
            }
        }

        public int targetSortingMethod { get; set; }

        public int targetSortingMethodParam { get; set; }

        public double wanderRadiusFactor { get; set; }

        public double wanderTick { get; set; }

        public double wanderDirFactor { get; set; }

        public int unitType { get; protected set; }

        public int updateCollideFilter { get; protected set; }

        public int beSelectTime { get; set; }
        
        public CSPoint2D realSpeed { get; private set; }

        public bool isFightUnit { get; protected set; }

        public bool wanderWhenReachTarget { get; protected set; }

        public bool moveToTeamFrontIncludeBuilding { get; protected set; }

        public bool isBuilding { get; protected set; }

        // 怪物获得Npc资源Id=>不建议使用
        public bool isNPC { get; protected set; }
        public int npcid { get; protected set; }

        /// <summary>
        /// Notifies Lua first and then stores the new direction locally; isSmooth is only passed
        /// through to the event.
        /// </summary>
        public void setCurDir(double x, double y, int isSmooth = 1) {
            this.EventQueue.LuaCSEID_ROTATE(x, y, isSmooth);
            this.Movement.curDir = new CSPoint2D(x, y);
        }

        // integer
        public int skillRangeType { get; protected set; }

        /// <summary>
        /// Only the hero unit can switch weapons. If the equipment row is missing, the weapon type
        /// falls back to GUN_DOWN, so targetFilter is always replaced from some weapon type row
        /// before message 51 is sent with the weapon and skill cooldown.
        /// </summary>
        public void SwitchWeapon(int weaponId, double skillCD) {
            if (!IsHeroUnit()) {
                return;
            }

            mainWeaponId = weaponId;

            EventQueue.LuaCSEID_WEAPON_CHG(weaponId);

            CSCEquipDesc equipDesc = CSCGameDB.GetInstance().GetEquipDesc(weaponId);
            CSCWeaponTypeDesc weaponTypeDesc = CSCGameDB.GetInstance().GetWeaponTypeDesc((int) CSCWeaponTypeDesc.eType.GUN_DOWN);
            if (equipDesc != null)
            {
                weaponTypeDesc = CSCGameDB.GetInstance().GetWeaponTypeDesc(equipDesc.weapon_type);
            }
            targetFilter = weaponTypeDesc.weapon_filter;
            SendMsg(51,
                CSBUCMsgParamWeaponChged.Alloc(weaponId, weaponTypeDesc, skillCD));
        }

        public bool IsHeroUnit() {
            return this.resID == (int)CSConstDefine.CS_CONSTVAL.HeroUnitID;
        }

        /// <summary>
        /// Copies Lua attribute 4 into attribute 1 directly, so the cap, floor and sync rules of
        /// the attribute container are not applied.
        /// </summary>
        public void Recover() {
            LuaData.SetUnitAttr(1, LuaData.GetUnitAttr(4));
        }

        internal void Sucide(int suicideReason, int deadEffectID, int skillID) {
            EventQueue.LuaUnitSuicide(suicideReason,  deadEffectID, skillID);
        }

        public void SetSkilMoveTargetPos(CSPoint2D pt) {
            skillMoveTargetPos = pt;
        }

        public double speed { get; protected set; }
        /// <summary>
        /// After this call the component fields are null and Lua writes are disabled, so members
        /// that use them (GetCurtarget, GetInt, SetVal and others) throw; GetCurTarget is the one
        /// that checks and returns null.
        /// </summary>
        internal void Clear() {
            IsActive = false;

            TargetLogic = null;

            compDataUtil = null;
            SummonCtrl = null;

            AttrContainer = null;
            BuffCtrl = null;
            SkillInstPool = null;
            StateCtrl = null;
            ManualSkillCtrl = null;

            BeSelectMarkCtrl = null;

            MultTargetsLogic = null;
            ShieldCtrl = null;
            ConsumeSkillCtrl = null;
            BuffCtrl = null;

            LuaData.DisableWrite();
        }

        // do not use lua get curPos anymore
        public double GetCurPosX() {
            return Movement.pos.x;
        }

        public double GetCurPosY() {
            return Movement.pos.y;
        }

        // do not use lua get curPos anymore
        public void GetPosInfo(out double x, out double y) {
            x = Movement.pos.x;
            y = Movement.pos.y;
        }

        public double GetCurDirX() {
            return Movement.curDir.x;
        }

        public double GetCurDirY() {
            return Movement.curDir.y;
        }

        /// <summary>
        /// Unlike GetCurTarget, this does not check TargetLogic for null.
        /// </summary>
        public CSBattleUnit GetCurtarget() {
            return TargetLogic.curTarget;
        }

        /// <summary>
        /// Returns 0 when there is no current target.
        /// </summary>
        public int GetCurtargetID() {
            if (TargetLogic.curTarget == null) {
                return 0;
            }
            return TargetLogic.curTarget.netID;
        }

        /// <summary>
        /// Speed ramping: with a positive speedup attribute the speed grows by speedup * delta each
        /// frame until it reaches the base speed, e.g. base 5, speedup 2, delta 0.5 gives 0, 1, 2
        /// and so on; once speed is at or above base it is set back to base. Without speedup it
        /// equals base at once.
        /// </summary>
        public override void OnUpdate(double delta) {
            base.OnUpdate(delta);

            double speedup = LuaData.GetUnitAttr(11);
            double baseSpeed = LuaData.GetUnitAttr(10);
            if (speedup > 0) {
                if (speed >= baseSpeed) {
                    speed = baseSpeed;
                } else {
                    speed += speedup * delta;
                }
            } else {
                speed = baseSpeed;
            }

            // Actual velocity this frame, from the movement since the last position divided by the
            // frame time.
            this.realSpeed = (this.Movement.pos - this.Movement.lastPos) / delta;

            autoRemoveMarkTimer += delta;
            // The timer is reset to 0 rather than reduced by the tick, so any time beyond 0.2 s is
            // dropped.
            if (autoRemoveMarkTimer > AUTO_REMOVE_MARK_TICK) {
                autoRemoveMarkTimer = 0;
                // The keys are copied first so values can be written while looping over the copy;
                // each positive count drops by 1, and counts never go below 0 here.
                List<int> keys = new List<int>(beSelectedMark.Keys);
                for (int i = 0; i < keys.Count; i++) {
                    int netId = keys[i];
                    if (beSelectedMark[netId] > 0) {
                        beSelectedMark[netId] = beSelectedMark[netId] - 1;
                    }
                }
            }
        }

        internal CSMovement GetMovement() {
            return this.Movement;
        }

        internal CSBUCDataUtil GetDataUtil() {
            return compDataUtil;
        }

        public CSBattleUnit GetCurTarget() {
            if (TargetLogic == null) {
                return null;
            }
            return TargetLogic.curTarget;
        }

        /// <summary>
        /// Every attached component is told about the new state.
        /// </summary>
        public void SetActive(bool active) {
            IsActive = active;
            foreach (var item in dictComps) {
                item.Value.OnActive(active);
            }
        }

        public int NeedReselectTarget() {
            return TargetLogic.NeedReselectTarget();
        }

        public int ReselectTarget() {
            return TargetLogic.ReselectTarget(1.0);
        }

        public void ReselectMultTargets(int total, double skillRange, int specialFilter, int rangeType) {
            TargetLogic.ReselectMultTargets(total, skillRange, specialFilter, rangeType);
        }

        public int GetAvalidMultTargetsCount() {
            return TargetLogic.GetAvalidMultTargetsCount();
        }

        public int[] GetMultTargets() {
            return TargetLogic.GetMultTargets();
        }

        public int[] GetMultTargetLogicMultiTarget() {
            return MultTargetsLogic.GetMultTargetsIDArray();
        }

        public CSPoint2D GetCurDir() {
            return Movement.curDir;
        }

        /// <summary>
        /// A target in stealth or hide state is ignored and the current lock is kept; an unknown
        /// netID also does nothing.
        /// </summary>
        public void SetAITarget(int netID, double reselectTargetTick) {
            var target = mgr.GetUnitByID(netID);
            if (target != null) {
                var tStateCtrl = target.StateCtrl;
                var stealthState = CSConstDefine.CS_SIMPLESTATE.SIMPLESTATE_STEALTH;
                var isHide = CSConstDefine.CS_SIMPLESTATE.SIMPLESTATE_HIDE;
                if (tStateCtrl.HasSimpleState(stealthState) || tStateCtrl.HasSimpleState(isHide)) {
                    return;
                }
            }

            if (target != null) {
                TargetLogic.LockTarget(target.netID, reselectTargetTick);
            }
        }

        // 此方法直接读取CS数据
        public int GetInt(int propertyID) {
            return compDataUtil.GetInt(propertyID);
        }

        // 此方法直接读取CS数据
        public bool GetBool(int propertyID) {
            return compDataUtil.GetBool(propertyID);
        }

        // 此方法直接读取CS数据
        public double GetDouble(int propertyID) {
            return compDataUtil.GetDouble(propertyID);
        }

        public void SetVal(int propertyID, double val) {
            compDataUtil.SetDouble(propertyID, val);
        }

        // 此方法直接读取Lua数据 与 CS.GetInt(,)的区别是 每帧与lua交互后缓存数据会读取到此函数。
        public double GetUnitAttr(int propertyID) {
            return LuaData.GetUnitAttr(propertyID);
        }

        public int GetUnitMoveMode() {
            return LuaData.GetUnitMoveMode();
        }

        public void SetLevel(int level) {
            compDataUtil.SetLevel(level);
        }

        /// <summary>
        /// Reads attribute 69 through the attribute container and truncates it to an int.
        /// </summary>
        public int GetLevel() {
            return (int)AttrContainer.GetVal(69);
        }

        /// <summary>
        /// Builds a hit-type bit mask. Any unit type other than SOLDIERUNIT gets the building bit;
        /// attributes 76 and 75 choose real/non-real and ground/air, with any value other than 1 or
        /// 2 setting both bits. An armorType of -1 means use the unit row's armor type.
        /// </summary>
        public int GenerateUnitFilter(CSCUnitSDesc unitSDesc, int armorType = -1) {
            int unitFilter = 0;
            if (armorType == -1) {
                armorType = unitSDesc.armor_type;
            }
            // Boss and animal types are not SOLDIERUNIT, so they get the building bit along with
            // their own bits below.
            if (unitSDesc.unit_type != (int)CSCEUNITCATETYPE.SOLDIERUNIT) {
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_BUILDING;
            } else {
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_UNIT;
            }
    

            if (unitSDesc.unit_type == (int)CSCEUNITCATETYPE.BOSSUNIT) {
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_BOSS;
            }
            if (unitSDesc.unit_type == (int)CSCEUNITCATETYPE.RAREANIMAL) {
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_ENEMY;
            }
            if (unitSDesc.unit_type == (int)CSCEUNITCATETYPE.NORMALANIMAL) {
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_ENEMY;
            }
            if (unitSDesc.unit_type == (int)CSCEUNITCATETYPE.ELITEANIMAL) {
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_ENEMY;
            }

            double isReal = AttrContainer.GetVal(76);
            if (isReal == 1) {
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_REAL;
            } else if (isReal == 2) {
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_NOREAL;
            } else {
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_REAL;
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_NOREAL;
            }

            double isStatic = AttrContainer.GetVal(75);
            if (isStatic == 1) {
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_GROUND;
            } else if (isStatic == 2) {
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_AIR;
            } else {
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_GROUND;
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_AIR;
            }

            // Armor bits are tested independently, so one armor type can set several of these
            // flags.
            if ((armorType & (int) CSCArmorTypeDesc.OUTERARMOR) != 0) {
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_OUTERARMOR;
            }

            if ((armorType & (int) CSCArmorTypeDesc.SPIRITARMOR) != 0) {
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_SPIRITARMOR;
            }

            if ((armorType & (int) CSCArmorTypeDesc.MAGICARMOR) != 0) {
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_MAGICARMOR;
            }

            int raceId = unitSDesc.race_id;

            // Only race IDs 1, 2 and 3 add a race bit; any other race adds none.
            if (raceId == 1) {
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_RACE1;
            } else if (raceId == 2) {
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_RACE2;
            } else if (raceId == 3) {
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_RACE3;
            }

            if (isPet) {
                unitFilter |= (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_PET;
            }

            return unitFilter;
        }

        public void SetUnitFilter(int unitFilter) {
            this.unitFilter = unitFilter;
        }

        public void SetMoveBlockFilter(int moveBlockFilter) {
            this.moveBlockFilter = moveBlockFilter;
        }

        public void SetTargetFilter(int targetFilter) {
            this.targetFilter = targetFilter;
        }

        public void SetTargetTeamFilter(int targetTeamFilter) {
            this.targetTeamFilter = targetTeamFilter;
        }

        /// <summary>
        /// Rebuilds the unit filter from the current attributes and pushes it to the cell partition
        /// before storing the new move block type.
        /// </summary>
        public void ChangeMoveBlockType(int t) {
            CSCUnitSDesc unitSDesc = CSCGameDB.GetInstance().GetUnitSDesc(this.GetResID());
            this.unitFilter = this.GenerateUnitFilter(unitSDesc);

            mgr.cellpartition.SetUnitFilter(this.netID, this.unitFilter);
            moveBlockFilter = t;
        }

        /// <summary>
        /// Same rebuild and cell partition update as ChangeMoveBlockType, then the target hit type
        /// is replaced.
        /// </summary>
        public void ChangeTargetType(int t) {
            CSCUnitSDesc unitSDesc = CSCGameDB.GetInstance().GetUnitSDesc(this.GetResID());
            this.unitFilter = this.GenerateUnitFilter(unitSDesc);
            mgr.cellpartition.SetUnitFilter(this.netID, this.unitFilter);
            targetHitType = t;
        }

        /// <summary>
        /// Both target filters are recomputed from attributes 77 and 52 and written straight into
        /// the fields through the out arguments.
        /// </summary>
        public void ChangeAITargetFilter(int t) {
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(
                (int) this.AttrContainer.GetVal(77), (int) this.AttrContainer.GetVal(52), out this.targetTeamFilter,
                out this.targetFilter);
        }

        /// <summary>
        /// Each value goes into the data utility component under a fixed property ID, in the order
        /// of the parameters.
        /// </summary>
        public void SetObjsInfos(double CS_PRO_SHIELD, double CS_PRO_IS_ATTACKING, double CS_PRO_MOVE_MODE,
            double CS_PRO_HP, double CS_PRO_MP, double CS_PRO_HP_MAX, double CS_PRO_LIFE_TIME) {
            this.compDataUtil.SetDouble(8, CS_PRO_SHIELD);
            this.compDataUtil.SetDouble(14, CS_PRO_IS_ATTACKING);
            this.compDataUtil.SetDouble(13, CS_PRO_MOVE_MODE);

            this.compDataUtil.SetDouble(16, CS_PRO_HP);
            this.compDataUtil.SetDouble(18, CS_PRO_MP);
            this.compDataUtil.SetDouble(20, CS_PRO_HP_MAX);

            this.compDataUtil.SetDouble(27, CS_PRO_LIFE_TIME);
        }

        /// <summary>
        /// Returns x and gives y through the out parameter, so callers get the position in one
        /// call.
        /// </summary>
        public double GetPackedPos(out double posY) {
            posY = Movement.pos.y;
            return Movement.pos.x;
        }

        public double GetPackedDir(out double dirY) {
            dirY = Movement.curDir.y;
            return Movement.curDir.x;
        }

        public void SetPosMoveTargetPos(double x, double y) {
            posMoveTargetPos.x = x;
            posMoveTargetPos.y = y;
        }

        public void SetRoundWanderInfos(double centerX, double centerY, double radius) {
            CSPoint2D roundCenterPos = new CSPoint2D(centerX, centerY);
            Movement.SetRoundWanderInfos(roundCenterPos, radius);
        }

        public void SetCircleMoverInfos(double centerX, double centerY, double speed) {
            CSPoint2D circleCenter = new CSPoint2D(centerX, centerY);
        }

        public void SetTeleportPos(double x, double y) {
            teleportTargetPos.x = x;
            teleportTargetPos.y = y;
        }

        /// <summary>
        /// beSelectedTime counts every selection, while the per-resID mark only grows for selectors
        /// whose row rejects selecting the same target.
        /// </summary>
        public void BeSelect(int selectorResID) {
            beSelectedTime++;
            AddBeSelectedMarkCountByResID(selectorResID, 1);
        }

        /// <summary>
        /// beSelectedTime always drops, but the mark only drops when the selector is tracked and
        /// its count is positive, so repeated calls cannot push it below 0.
        /// </summary>
        public void DisSelect(int selectorResID) {
            beSelectedTime--;

            // 防止DisSelect被连续调用
            CSCUnitAttrDesc RejectBySameSrc = CSCGameDB.GetInstance().GetUnitAttrDesc(selectorResID);
            if (RejectBySameSrc != null && RejectBySameSrc.reject_select_same_target > 0 && beSelectedMark.ContainsKey(selectorResID) && beSelectedMark[selectorResID] > 0) {
                beSelectedMark[selectorResID] -= 1;
            }
        }

        public int GetBeSelectedMarkCountByResID(int selectorResID) {
            if (beSelectedMark.ContainsKey(selectorResID)) {
                // 1代表本次轮询不能选择
                return beSelectedMark[selectorResID];
            } else {
                return 0;
            }
        }

        /// <summary>
        /// A selector without an attribute row, or without reject_select_same_target set, adds
        /// nothing, and GetBeSelectedMarkCountByResID then keeps returning 0 for it.
        /// </summary>
        public void AddBeSelectedMarkCountByResID(int selectorResID, int count) {
            CSCUnitAttrDesc RejectBySameSrc = CSCGameDB.GetInstance().GetUnitAttrDesc(selectorResID);
            if (RejectBySameSrc != null && RejectBySameSrc.reject_select_same_target > 0) {
                if (!beSelectedMark.ContainsKey(selectorResID)) {
                    beSelectedMark.Add(selectorResID, 0);
                }
                beSelectedMark[selectorResID] += count;
                // 1代表本次轮询不能选择
            }
        }

        /// <summary>
        /// XOR toggles the all-team bits, so a second call restores the original team filter.
        /// </summary>
        public void OnUnitMindCtrl() {
            targetTeamFilter = targetTeamFilter ^ (int)CSConstDefine.CSBATTLEUNIT_HITTYPE.HITTYPE_ALL_TEAM;
        }

        /// <summary>
        /// Each call lowers the target's Lua attribute 1 by 10 directly, with no floor or cap
        /// applied; an unknown target ID does nothing.
        /// </summary>
        public void BeginSkillInCSharp(int skillID, int targetID, int targetPosX, int targetPosY) {
            var sTarget = mgr.GetUnitByID(targetID);
            if (sTarget != null) {
                var targetMoveSpeed = sTarget.LuaData.GetUnitAttr(1);
                sTarget.LuaData.SetUnitAttr(1, targetMoveSpeed - 10);
            }
        }

        /// <summary>
        /// Order matters: the building flag is set before the Lua table is pinned, the event queue
        /// and components then bind to the pinned data, and the unit filter is generated last
        /// because GenerateUnitFilter reads attributes 75 and 76 through the attribute container's
        /// Lua data.
        /// </summary>
        public void PinTableFromLua() {
            this.LuaData.SetIsBuilding(this.isBuilding);
            this.LuaData.InitPinLuaTable();
            this.EventQueue.PinLuaMessageQueue(this.LuaData.GetCSharpEventQueue());
            this.ShieldCtrl.InitLuaData();
            this.Movement.InitLuaData();

            if ((int) LuaData.GetUnitAttr(84) ==
                (int) CSConstDefine.CS_CONSTVAL.SkillTargetFixedRangeOn) { // 定向怪物
                skillRangeType = (int) CSConstDefine.CS_CONSTVAL.SkillTargetFixedRangeOn; // 必须在inlua时才能修改
            }

            LuaData.SimpleStateSet(CSConstDefine.CS_SIMPLESTATE.SIMPLESTATE_IS_MOVING_LOCKED,
                (int) CSConstDefine.CS_CONSTVAL.False);

            CSCUnitSDesc unitSDesc = CSCGameDB.GetInstance().GetUnitSDesc(this.GetResID());
            this.unitFilter = this.GenerateUnitFilter(unitSDesc);
        }

        /// <summary>
        /// The camp comes from attribute 52; the enemy camp always gets (1, 0). Camp 1 uses entry 0
        /// as its own base and entry 1 as the other, camp 2 the reverse, and the result is the
        /// normalized vector from the other base toward its own.
        /// </summary>
        public CSPoint2D GetEnemyBaseDir() {
            int camp = (int) AttrContainer.GetVal(52);
            if (camp == (int)CSConstDefine.CSBATTLEUNIT_CAMPTYPE.CAMPTYPE_ENEMY) {
                return new CSPoint2D(1.0, 0.0);
            }

            CSPoint2D selfBaseCenter = CSDataUtil.s_enemyBasePos[camp - 1];
            CSPoint2D enemyBaseCenter = CSDataUtil.s_enemyBasePos[camp % 2];
            CSPoint2D dir = selfBaseCenter - enemyBaseCenter;
            dir.Normalize();
            return dir;
        }

        public int GetTeamIdx() {
            return (int) AttrContainer.GetVal(52);
        }

        public int GetResID() {
            return resID;
        }

        public void KeepFromDestroy() {
            
        }

        public int GetNetID() {
            return netID;
        }

        /// <summary>
        /// BeHealed and HealEnd must be called in pairs to give a heal back; the unit can be healed
        /// while the remaining count is above 0.
        /// </summary>
        public void BeHealed() {
            mCanHealNum--;
        }

        public void HealEnd() {
            mCanHealNum++;
        }

        public bool CanBeHealed() {
            return mCanHealNum > 0;
        }

        /// <summary>
        /// The attacker is stored locally and sent to Lua; SetMurderer below only stores its ID.
        /// </summary>
        public void SetAttacker(CSBattleUnit bu) {
            attackerID = bu.GetNetID();
            EventQueue.LuaUnitSetAttacker(GetNetID(), bu.GetNetID());
        }

        public void SetReasonCauseDeath(int dmgReason) {
            this.dmgReason = dmgReason;
            EventQueue.LuaUnitSetReasonCauseDeath(dmgReason);
        }

        /*
         * 获得单位死亡的原因
         * return CS_DMGREASON_NORMAL 
         */
        public int GetReasonCauseDeath() {
            return dmgReason;
        }

        public void SetMurderer(CSBattleUnit bu) {
            murdererID = bu.GetNetID();
        }

        public int GetMurderer() {
            return murdererID;
        }

        /// <summary>
        /// With no override the team comes from playerIdx, e.g. playerIdx 1 gives (1 + 1) % 2 + 1 =
        /// 1, playerIdx 2 gives 2 and playerIdx 0 gives 2, while a neutral player gets the invalid
        /// team. With overrides, the most recently pushed entry's player and team are returned.
        /// </summary>
        public int GetTempPlayerIdx(out int teamIdx) {
            if (tempPlayerIdx.Count == 0) {
                teamIdx = (int) CSConstDefine.CS_TEAM_IDX.INVALID;
                if (this.playerIdx != (int) CSConstDefine.CS_PLAYER_TEAM_ID.NEUTRAL) {
                    teamIdx = (this.playerIdx + 1) % 2 + 1;
                }
                return GetPlayerIdx();
            }

            int[] t = tempPlayerIdx[tempPlayerIdx.Count - 1];
            teamIdx = t[2];
            return t[1];
        }

        public void PushTempPlayerIdx(int buffInstID, int playerIdx, int teamIdx) {
            tempPlayerIdx.Add(new int[3]{buffInstID, playerIdx, teamIdx});
        }

        /// <summary>
        /// Removes only the first entry with this buff instance ID, even if it is not the most
        /// recent; an unknown ID leaves the list unchanged.
        /// </summary>
        public void RemoveTempPlayerIdx(int buffInstID) {
            int idx = -1;
            for (int i = 0; i < tempPlayerIdx.Count; i++) {
                if (tempPlayerIdx[i][0] == buffInstID) {
                    idx = i;
                    break;
                }
            }
            if (idx>=0) {
                tempPlayerIdx.RemoveAt(idx);
            }
        }

        public void SetNeutralUnitInfoID(int id) {
            neutralUnitInfoID = id;
        }

        /// <summary>
        /// Looks up the row for the stored ID, which is -1 until SetNeutralUnitInfoID is called.
        /// </summary>
        public CSCNeutralUnitDesc GetNeutralUnitInfo() {
            return CSCGameDB.GetInstance().GetNeutralUnitDesc(neutralUnitInfoID);
        }

        public int GetSummonSkillID() {
            return summonSkillID;
        }

        /// <summary>
        /// Marks this unit as summoned; the owner is resolved once here from its netID and is null
        /// if no such unit exists.
        /// </summary>
        public void SetSummonOwner(int ownerID, int summonSkillID) {
            summonOwner = mgr.GetUnitByID(ownerID);
            this.summonSkillID = summonSkillID;
            isSummonUnit = true;
        }

        public CSBattleUnit GetSummonOwner(out bool isSummonUnit) {
            isSummonUnit = this.isSummonUnit;
            return summonOwner;
        }

        public bool IsSummonUnit() {
            return isSummonUnit;
        }

        /// <summary>
        /// A unit counts as a base when its resID is one of the four camp crystal IDs.
        /// </summary>
        public bool IsBase() {
            return resID == (int)CSConstDefine.CS_RESID.CAMP_CRYSTAL || 
                   resID == (int)CSConstDefine.CS_RESID.CAMP_CRYSTAL_START ||
                   resID == (int)CSConstDefine.CS_RESID.CAMP_CRYSTAL_1v1 ||
                   resID == (int)CSConstDefine.CS_RESID.CAMP_CRYSTAL_START_1v1;
        }
    }
}
