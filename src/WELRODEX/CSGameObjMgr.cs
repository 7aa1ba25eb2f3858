/*
 * Holds the battle units of one battle instance per raseID, with a static registry that CreateInst
 * fills, GetInst reads, and DestroyInst or OnGameRestart empties. New units first sit in a
 * born-delay table, where lookups already find them. They move to the main table and the cell
 * partition only on OnBornDelayFinish. The per-frame Update methods walk only the main table. They
 * use the hero found by UpdateUnits to run units of other teams only within the scene's monster
 * active distance, and stop or cancel those units' work otherwise. Player data arrays hold two
 * slots per battle mode and are addressed with 1-based player indices.
 */
namespace WELRODEX
{
using System.Collections.Generic;
using WELLANO;

public class CSGameObjMgr
    {
        /// <summary>
        /// Creation data passed whole to the CSBattleUnit constructor. AddUnit itself reads only
        /// netID, teamIdx and blockType.
        /// </summary>
        public struct AddUnitParam
        {
            public int netID;
            public int teamIdx;
            public double posX;
            public double posY;
            public double posZ;
            
            public double speed;
            public double radius;
            public double blockRadius;
            public double skillRange;
            public double visionRange;
            
            public bool isBuilding;
            public bool isNPC;
            public int blockType;
            public int targetFilter;
            public bool isFightUnit;
            
            public int unitType;
            public int updateCollideFilter;
            public double followSaveDis;        //跟随保持距离
            public int resID;
            public int targetTeamFilter;//寻找目标队伍的过滤规则
            public int level;//单位等级
            public int playerIdx;
            public bool isPet;
            public int cageNetID; //宠物的话拥有的orcid
            public int randSeed;
            public int npcid;
            public int resourcetype;
        }

        //得到一个战场实例，在战场实例捷毅结束时调用DestoryInst销毁该实例
        public static CSGameObjMgr CreateInst(int raseID, int randSeed, int mapMemIndex, CSharpAITemplatesHelper luaAITemplatessDelegate, int battleMode, string navDataPath, int sceneID)
        {
            // An existing instance for raseID is returned as is. The other arguments, including
            // the AI template helper, only take effect on the first call for that id.
            CSGameObjMgr gameObjMgr = null;
            dictInsts.TryGetValue(raseID, out gameObjMgr);

            if (gameObjMgr == null)
            {
                gameObjMgr = new CSGameObjMgr(raseID, randSeed, mapMemIndex, battleMode, navDataPath, sceneID);
                dictInsts.Add(raseID, gameObjMgr);
                
                gameObjMgr.luaAITemplates = luaAITemplatessDelegate;
            }

            return gameObjMgr;
        }

        public static CSGameObjMgr GetInst(int raseID)
        {
            CSGameObjMgr gameObjMgr = null;
            dictInsts.TryGetValue(raseID, out gameObjMgr);
            return gameObjMgr;
        }


        public static void DestroyInst(int raseID, int mapMemIndex)
        {
            // An unknown raseID is ignored. The log is closed and the units are cleared before the
            // entry is removed, so a caller still holding the instance has an emptied object.
            if (dictInsts.ContainsKey(raseID))
            {
                CSGameObjMgr gameObjMgr = dictInsts[raseID];

                gameObjMgr.csLog.CloseLog();
                gameObjMgr.Clear();
                dictInsts.Remove(raseID);
            }
        }

        public static void OnGameRestart()
        {
            // Instances are destroyed in a second loop because DestroyInst removes entries from
            // dictInsts, which cannot change while it is being enumerated.
            Dictionary<int, int> dictRase2Map = new Dictionary<int, int>();
            foreach (KeyValuePair<int, CSGameObjMgr> kvpGameObjs in dictInsts)
            {
                dictRase2Map.Add(kvpGameObjs.Key, kvpGameObjs.Value.GetMapMemIndex());
                // The key lists are copied first because RemoveUnit removes from dictUnits and
                // dictBornDelayUnits during the loop.
                List<int> removeUnitIDs = new List<int>(kvpGameObjs.Value.dictUnits.Keys);
                foreach (int removeIt in removeUnitIDs)
                {
                    kvpGameObjs.Value.RemoveUnit(removeIt);
                }

                List<int> removeBornUnitIDs = new List<int>(kvpGameObjs.Value.dictBornDelayUnits.Keys);
                foreach (int removeIt in removeBornUnitIDs)
                {
                    kvpGameObjs.Value.RemoveUnit(removeIt);
                }

                kvpGameObjs.Value.cellpartition = null;
            }

            foreach (KeyValuePair<int, int> kvpRaseInfo in dictRase2Map)
            {
                DestroyInst(kvpRaseInfo.Key, kvpRaseInfo.Value);
            }
        }


        public CSGameObjMgr(int raseID, int randSeed, int inMapMemIndex, int battleMode, string navDataPath, int sceneID)
        {
            Dictionary<int, int> dict1 = new Dictionary<int, int>();
            sceneDesc = CSCGameDB.GetInstance().GetSceneDesc(sceneID);
            for (int i = 0; i < 10; i++)
            {
                dict1[i * 10] = i;
            }
            
            // Each array has two slots per battleMode; battleMode 2 gives 4 slots for players 1 to
            // 4. Only playerLuaData is filled here, so the modifier and commander slots start
            // null.
            playerLuaData = new CSPlayerAttrLuaData[2 * battleMode];
            playerGameDBmodifier = new CSPlayerGameDBModifier[2 * battleMode];
            commanderUnits = new CSBattleUnit[2 * battleMode];
            for(int i = 0; i < 2 * battleMode; i++) { playerLuaData[i] = new CSPlayerAttrLuaData(); }
            randomSeed = randSeed;
            dictUnits = new Dictionary<int, CSBattleUnit>();
            dictBornDelayUnits = new Dictionary<int, CSBattleUnit>();

            mapMemIndex = inMapMemIndex;

            this.raseID = raseID;
            csLog = new CSCLog();
            cellpartition = new CellPatition(raseID, this);
            navigation = new CSNavigation();
            // The navigation data path is resolved under /RecastData/ through GSEFileSystem before
            // it is loaded.
            navigation.Init(GSEG.GSEFileSystem.GetAbsPath("/RecastData/" + navDataPath));
            SpellFieldMgr = new CSSpellFieldMgr();
        }

        public int raseID { get; protected set; }
        public int randomSeed { get; protected set; }

        public CSCSceneDesc sceneDesc { get; protected set; }
        
        public CSCLog csLog { get; protected set; }

        internal CSBattleUnit GetCommanderUnitByPlayerIdx(int playerIdx)
        {
            // playerIdx is 1-based. With 4 slots, indices 1 to 4 map to 0 to 3, and anything else
            // gives null.
            if (playerIdx > 0 && playerIdx <= commanderUnits.Length)
            {
                return commanderUnits[playerIdx - 1];
            }

            return null;
        }

        internal CSPoint2D PopPlayerClientPoint(int playerIdx)
        {
            // An out-of-range player index returns a default CSPoint2D instead of throwing. The
            // other player accessors below follow the same 1-based range rule with their own
            // fallback values.
            if (playerIdx < 1 || playerIdx > playerLuaData.Length)
            {
                return new CSPoint2D();
            }

            return playerLuaData[playerIdx - 1].PopClientPoint();
        }

        public bool PlayerhasRune(int playerIdx, int runeID)
        {
            if (playerIdx < 1 || playerIdx > playerLuaData.Length)
            {
                return false;
            }

            return playerLuaData[playerIdx - 1].HasRune(runeID);
        }

        public void AddPlayerClientPoint(int playerIdx, double x, double y)
        {
            if (playerIdx < 1 || playerIdx > playerLuaData.Length)
            {
                return;
            }

            playerLuaData[playerIdx - 1].AddClientPoint(x, y);
        }

        public CSPlayerAttrLuaData GetPlayerAttrLuaData(int playerIdx)
        {
            if (playerIdx < 1 || playerIdx > playerLuaData.Length)
            {
                return null;
            }

            return playerLuaData[playerIdx-1];
        }

        public int GetMapMemIndex()
        {
            return mapMemIndex;
        }

        public void SetPlayerGameDBmodifier(int playerIdx, CSPlayerGameDBModifier modifier)
        {
            // Out-of-range indices are silently ignored.
            if (playerIdx >= 1 && playerIdx <= playerGameDBmodifier.Length)
            {
                playerGameDBmodifier[playerIdx - 1] = modifier;
            }
        }

        public CSPlayerGameDBModifier GetPlayerGameDBModifier(int playerIdx)
        {
            if (playerIdx < 1 || playerIdx > playerGameDBmodifier.Length)
            {
                return null;
            }
            return playerGameDBmodifier[playerIdx - 1];
        }

        public double GetPlayerMiscVal(int playerIdx, int valID)
        {
            if (playerIdx < 1 || playerIdx > playerLuaData.Length)
            {
                return 0.0;
            }

            return playerLuaData[playerIdx - 1].GetMiscVal(valID);
        }

        public CSCUnitSDesc GetUnitSDescFromPlayerDBModifier(int playerIdx, int id)
        {
            return CSCGameDB.GetInstance().GetUnitSDesc(id);
        }

        public CSCBuffSDesc GetBuffSDescDescFromPlayerDBModifier(int playerIdx, int id)
        {
            return CSCGameDB.GetInstance().GetBuffSDesc(id);
        }

        public CSCSkillStageDesc GetSkillStageDescFromPlayerDBModifier(int playerIdx, int id)
        {
            return CSCGameDB.GetInstance().GetSkillStageDesc(id);
        }

        public CSCSummonUnitSDesc GetSummonUnitSDescFromPlayerDBModifier(int playerIdx, int id)
        {
            return CSCGameDB.GetInstance().GetSummonUnitSDesc(id);
        }

        public CSCSkillSDesc GetSkillSDescFromPlayerDBModifier(int playerIdx, int id)
        {
            return CSCGameDB.GetInstance().GetSkillSDesc(id);
        }

        void Clear()
        {
            // Each unit is cleared before the tables are emptied. Clear is private and only
            // DestroyInst calls it, right before the instance leaves the registry. After it runs,
            // the nulled members such as cellpartition, playerLuaData and SpellFieldMgr leave most
            // other methods without the objects they use.
            foreach (KeyValuePair<int, CSBattleUnit> unitPair in dictUnits)
            {
                unitPair.Value.Clear();
            }

            dictUnits.Clear();

            foreach (KeyValuePair<int, CSBattleUnit> unitPair in dictBornDelayUnits)
            {
                unitPair.Value.Clear();
            }

            dictBornDelayUnits.Clear();

            luaAITemplates = null;
            luaSkillEffects = null;
            luaBuffEffectsTrigger = null;
            luaBuffEffectsRemove = null;
            targetsBlackList = null;
            cellpartition = null;
            EventTrigger = null;
            BattleIDAlloc = null;
            playerLuaData = null;
            playerGameDBmodifier = null;
            commanderUnits = null;
            SpellFieldMgr = null;
            battleLuaData = null;
        }

        public CSBattleUnit AddUnit(AddUnitParam parm)
        {
            // Adding a netID that already exists, whether live or still delayed, returns the
            // existing unit unchanged. Repeated adds therefore have no further effect.
            if (dictUnits.ContainsKey(parm.netID))
            {
                return dictUnits[parm.netID];
            }

            if (dictBornDelayUnits.ContainsKey(parm.netID))
            {
                return dictBornDelayUnits[parm.netID];
            }
            CSBattleUnit u = new CSBattleUnit(this, parm);
            // The hero's netID is stored per teamIdx, so a later hero of the same team overwrites
            // it.
            if (u.IsHeroUnit())
            {
                heroNetIDs[parm.teamIdx] = parm.netID;
            }

            u.moveBlockFilter = parm.blockType;  // server unit block type
            // New units wait in the born-delay table. GetUnitByID finds them, but the per-frame
            // updates and the cell partition do not see them until OnBornDelayFinish.
            dictBornDelayUnits.Add(parm.netID, u);
            dictBornDelayUnits[parm.netID].SetActive(true);
            return u;
        }



        public int GetHeroNetID(int teamIdx)
        {
            // Returns -1 when no hero was added for teamIdx.
            int netID = -1;
            if (heroNetIDs.TryGetValue(teamIdx, out netID))
            {
                return netID;
            }

            return -1;
        }



        public void OnBornDelayFinish(int netID)
        {
            // Unknown netIDs are ignored.
            if (!dictBornDelayUnits.ContainsKey(netID))
            {
                return;
            }

            CSBattleUnit u = dictBornDelayUnits[netID];
            dictBornDelayUnits.Remove(netID);
            // The delayed entry is removed first. If the netID is already live, the delayed unit
            // is dropped without being registered in the cell partition.
            if (dictUnits.ContainsKey(netID))
            {
                return;
            }

            // The unit is registered in the cell partition at its current movement position. It
            // then joins dictUnits, which the update loops walk.
            cellpartition.AddUnit(u.Movement.pos.x, u.Movement.pos.y, u.netID, u.GetDouble(3), u.unitFilter, u.teamIdx);
            dictUnits.Add(netID, u);
        }

        public void RemoveUnit(int netID)
        {
            csLog.LogBtlDetail("removeunit {0}", netID);
            // The cell partition removal runs for any netID, even one found in neither table.
            cellpartition.RemoveUnit(netID);
            if (dictUnits.ContainsKey(netID))
            {
                // A live unit gets the UNITEXIT message and has its Lua data write-disabled before
                // it is deactivated and dropped. Delayed units are only deactivated.
                dictUnits[netID].SendMsg(CSBUCMessage.BUC_MSG_UNITEXIT, null);
                dictUnits[netID].LuaData.DisableWrite();
                dictUnits[netID].SetActive(false);
                dictUnits.Remove(netID);
            }

            if (dictBornDelayUnits.ContainsKey(netID))
            {
                dictBornDelayUnits[netID].SetActive(false);
                dictBornDelayUnits.Remove(netID);
            }
        }

        public void UpdateUnits(double delta)
        {
            U1Profile.BeginSample("CSUnitMgr.UpdateUnits");
            // The hero is looked up with the heroUnitID left by the previous call. A hero first
            // seen in this loop only affects distance culling from the next frame on. heroUnitID
            // is 0 until a hero is seen.
            CSBattleUnit heroUnit = GetUnitByID(heroUnitID);
            Dictionary<int, CSBattleUnit>.Enumerator it = dictUnits.GetEnumerator();
            // dictUnits must not gain or lose entries while this loop runs, or the enumerator
            // throws on the next MoveNext.
            while (it.MoveNext())
            {
                CSBattleUnit u = it.Current.Value;
                csLog.LogBtlDetail("updateunit {0} {1}", u.netID, u.resID);
                if (u.IsHeroUnit())
                {
                    heroUnitID = u.netID;
                }

                if (u.teamIdx == 2 || u.teamIdx == 4)  // For optimizaiton monster, only run when within the scene's active distance of the hero.
                {
                    // Squared distances avoid a square root. With monster_active_distance 20 the
                    // limit is 400, so a unit 25 away (625) is halted with MoveStop instead of
                    // being updated. With no hero, every unit updates.
                    if (heroUnit == null || heroUnit.GetCurPos().DistanceSqr(u.GetCurPos()) < sceneDesc.monster_active_distance * sceneDesc.monster_active_distance)
                    {
                        u.OnUpdate(delta);
                    }
                    else
                    {
                        u.Movement.MoveStop();
                    }
                }
                else
                {
                    u.OnUpdate(delta);
                }
            }

            U1Profile.EndSample();

            U1Profile.BeginSample("CSUnitMgr.navigation.Update");
            // Navigation steps once after all units, with delta narrowed to float.
            navigation.Update((float)delta);
            U1Profile.EndSample();
        }

        public void UpdateUnitsAI(double deltaTime)
        {
            Dictionary<int, CSBattleUnit>.Enumerator iter = dictUnits.GetEnumerator();
            CSBattleUnit heroUnit = GetUnitByID(heroUnitID);
            while (iter.MoveNext())
            {
                CSBattleUnit u = iter.Current.Value;
                // Unlike UpdateUnits, every team other than 1 is culled here, and units out of
                // range are simply skipped.
                if (u.teamIdx != 1 && heroUnit != null)
                {
                    if (heroUnit.GetCurPos().DistanceSqr(u.GetCurPos()) >= sceneDesc.monster_active_distance * sceneDesc.monster_active_distance)
                    {
                        continue;
                    }
                }

                // Units with a positive cageNetID or with no behaviac AI get no AI update.
                if (u.behaviacAI != null && u.cageNetID <= 0)
                {
                    u.behaviacAI.ManualUpdate(deltaTime);
                }
            }
        }

        public void UpdateUnitsSkill(double deltaTime)
        {
            CSBattleUnit heroUnit = GetUnitByID(heroUnitID);
            Dictionary<int, CSBattleUnit>.Enumerator it = dictUnits.GetEnumerator();
            while (it.MoveNext())
            {
                CSBattleUnit u = it.Current.Value;
                // Units with cageNetID above 0 run no skill update and keep their skill instances
                // untouched.
                if (u.cageNetID > 0)
                {
                    continue;
                }

                if (u.teamIdx == 1 || heroUnit == null || heroUnit.GetCurPos().DistanceSqr(u.GetCurPos()) < sceneDesc.monster_active_distance * sceneDesc.monster_active_distance)
                {
                    u.SkillInstPool.ManualUpdate(deltaTime);
                }
                else
                {
                    // Units out of range have all their running skill instances broken instead of
                    // paused.
                    u.SkillInstPool.BreakAll();
                }
            }
        }

        public void UpdateUnitsBuff(double deltaTime)
        {
            CSBattleUnit heroUnit = GetUnitByID(heroUnitID);
            Dictionary<int, CSBattleUnit>.Enumerator it = dictUnits.GetEnumerator();
            while (it.MoveNext())
            {
                CSBattleUnit u = it.Current.Value;
                if (u.teamIdx == 1 || heroUnit == null || heroUnit.GetCurPos().DistanceSqr(u.GetCurPos()) < sceneDesc.monster_active_distance * sceneDesc.monster_active_distance)
                {
                    u.BuffCtrl.ManualUpdate(deltaTime);
                }
                else
                {
                    // Units out of range get ClearNoForerverBuff instead of a buff tick.
                    u.BuffCtrl.ClearNoForerverBuff();
                }
            }
        }

        public void UpdateUnitsTargetLogic(double deltaTime)
        {
            CSBattleUnit heroUnit = GetUnitByID(heroUnitID);
            Dictionary<int, CSBattleUnit>.Enumerator it = dictUnits.GetEnumerator();
            while (it.MoveNext())
            {
                CSBattleUnit u = it.Current.Value;
                // Units without TargetLogic are skipped. The range rule matches UpdateUnitsAI.
                if (u.TargetLogic != null)
                {
                    if (u.teamIdx != 1 && heroUnit != null)
                    {
                        if (heroUnit.GetCurPos().DistanceSqr(u.GetCurPos()) >= sceneDesc.monster_active_distance * sceneDesc.monster_active_distance)
                        {
                            continue;
                        }
                    }

                    u.TargetLogic.ManualUpdate(deltaTime);
                }
            }
        }

        public void UpdateSpellField(double deltaTime)
        {
            SpellFieldMgr.Update(deltaTime);
        }

        public CSBattleUnit GetUnitByID(int netID)
        {
            CSBattleUnit u = null;
            // The born-delay table is checked first, so units still in their born delay are found
            // by netID. The result is null when the netID is in neither table.
            if (dictBornDelayUnits.TryGetValue(netID, out u))
            {
                return u;
            }

            dictUnits.TryGetValue(netID, out u);
            return u;
        }


        public CSBattleUnit GetTeamFrontUnit(int teamIdx, int filter = 0)
        {
            // Only teams 1 and 2 have front slots. Filter 0 gives the front fight unit, bit 1 the
            // front ground unit and bit 2 the front air unit. Ground wins when both bits are set,
            // so filter 3 returns the ground unit, and a filter with neither bit, such as 4, gives
            // null. Only dictUnits is searched.
            if (teamIdx < 1 || teamIdx > 2)
            {
                return null;
            }

            if (filter == 0)
            {
                int unitID = teamFrontFightUnits[teamIdx - 1];
                CSBattleUnit u = null;
                dictUnits.TryGetValue(unitID, out u);
                return u;
            }
            else if ((filter & GROUND_FILTER) != 0)
            {
                int unitID = teamFrontGroundUnits[teamIdx - 1];
                CSBattleUnit u = null;
                dictUnits.TryGetValue(unitID, out u);
                return u;
            }
            else if ((filter & AIR_FILTER) != 0)
            {
                int unitID = teamFrontAirUnits[teamIdx - 1];
                CSBattleUnit u = null;
                dictUnits.TryGetValue(unitID, out u);
                return u;
            }

            return null;
        }

        /// <summary>
        /// Bit flags tested by GetTeamFrontUnit, where ground is tested before air.
        /// </summary>
        private static readonly int AIR_FILTER = 2;
        private static readonly int GROUND_FILTER = 1;

        public CSBattleUnit GetTeamFrontBuildings(int teamIdx)
        {
            // The same team range rule applies. A stored id not found in dictUnits yields null.
            if (teamIdx < 1 || teamIdx > 2)
            {
                return null;
            }

            int unitID = teamFrontBuildings[teamIdx - 1];
            CSBattleUnit u = null;
            dictUnits.TryGetValue(unitID, out u);
            return u;
        }

        public int GetUnitCount()
        {
            // Counts only live units; units still in born delay are not included.
            return dictUnits.Count;
        }

        public void SetUnitAITarget(int unitNetID, int targetNetID, double newReselectTargetTick)
        {
            CSBattleUnit u = GetUnitByID(unitNetID);
            CSBattleUnit target = GetUnitByID(targetNetID);
            // Both units must exist in one of the two tables, or the call does nothing.
            if (u == null || target == null)
            {
                return;
            }

            u.SetAITarget(targetNetID, newReselectTargetTick);
        }

        public int UnitReselectTarget(int unitNetID)
        {
            CSBattleUnit u = GetUnitByID(unitNetID);
            if (u == null)
            {
                // 0 is returned both for an unknown unit and when reselection finds no target.
                return 0;
            }

            u.ReselectTarget();
            CSBattleUnit ret = u.GetCurTarget();
            if (ret != null)
            {
                return ret.netID;
            }

            return 0;
        }

        public void UnitReselectMultTargets(int unitNetID, int total, double skillRange, int filter, int rangeType)
        {
            CSBattleUnit u = GetUnitByID(unitNetID);
            if (u == null)
            {
                return;
            }

            u.ReselectMultTargets(total, skillRange, filter, rangeType);
        }

        public int[] UnitGetMultTargets(int unitNetID)
        {
            CSBattleUnit u = GetUnitByID(unitNetID);
            if (u == null)
            {
                // Returns null for an unknown unit.
                return null;
            }

            return u.GetMultTargets();
        }

        public bool IsTeamFrontUnit(int unitID)
        {
            CSBattleUnit u = null;
            dictUnits.TryGetValue(unitID, out u);
            if (u != null)
            {
                // TEAMATTR is 1-based, so a team attribute of 1 reads slot 0 of teamFrontUnits and
                // teamFrontBuildings.
                int teamIdx = (int)u.LuaData.GetUnitAttr((int)eUnitAttr.TEAMATTR) - 1;
                if (teamFrontUnits[teamIdx] == unitID)
                {
                    // Units flagged to include buildings also need an existing front building and
                    // must not trail it by more than their radius squared. For example, building
                    // squared distance to the enemy base 100, unit 110, radius 4 (16): 110 - 100 =
                    // 10 is within 16, so the unit still counts as the front.
                    if (u.moveToTeamFrontIncludeBuilding == true)
                    {
                        CSBattleUnit frontBuilding = GetUnitByID(teamFrontBuildings[teamIdx]);
                        if (frontBuilding == null)
                        {
                            return false;
                        }

                        double distBuilding = CSPoint2D.DistanceSqr(frontBuilding.GetCurPos(), CSDataUtil.s_enemyBasePos[teamIdx]);
                        double distUnit = CSPoint2D.DistanceSqr(u.GetCurPos(), CSDataUtil.s_enemyBasePos[teamIdx]);

                        if (distUnit - distBuilding > u.LuaData.GetUnitAttr((int)eUnitAttr.RADIUS) * u.LuaData.GetUnitAttr((int)eUnitAttr.RADIUS))     // 误差，hit可能会改ATTR
                        {
                            return false;
                        }
                    }

                    return true;
                }
            }

            return false;
        }

        public void SetUnitSkillMoveTargetPos(int unitNetID, double targetX, double targetY)
        {
            CSBattleUnit u = GetUnitByID(unitNetID);
            if (u == null)
            {
                return;
            }

            u.SetSkilMoveTargetPos(new CSPoint2D(targetX, targetY));
        }

        public double CalcDmgEffMods(int playerIdx, int targetResID, int casterResID)
        {
            CSPlayerAttrLuaData playerAttr = GetPlayerAttrLuaData(playerIdx);

            // A missing player gives a modifier of 0.0; CalcBeDmgEffMods below does the same.
            if (playerAttr == null)
            {
                return 0.0;
            }

            return playerAttr.CalcDmgEffMods(targetResID, casterResID);
        }

        public double CalcBeDmgEffMods(int playerIdx, int casterResID, int casterRangeType, int targetResID)
        {
            CSPlayerAttrLuaData playerAttr = GetPlayerAttrLuaData(playerIdx);
            if (playerAttr == null)
            {
                return 0.0;
            }

            return playerAttr.CalcBeDmgEffMods(casterResID, casterRangeType, targetResID);
        }

        // 判断当前场景是否有某个单位
        public bool HasUnitsInBattleByResID(int resID)
        {
            // Both live and born-delay units are searched.
            Dictionary<int, CSBattleUnit>.Enumerator iter = dictUnits.GetEnumerator();
            while (iter.MoveNext())
            {
                CSBattleUnit u = iter.Current.Value;
                if (u.resID == resID)
                {
                    return true;
                }
            }
            iter = dictBornDelayUnits.GetEnumerator();
            while (iter.MoveNext())
            {
                CSBattleUnit u = iter.Current.Value;
                if(u.resID == resID)
                {
                    return true;
                }
            }
            return false;
        }

        internal CSBattleIDAlloc BattleIDAlloc = new CSBattleIDAlloc();


        public CSharpAITemplatesHelper luaAITemplates;
        public CSharpSkillEffectHelper luaSkillEffects;
        public CSharpBuffEffectTriggerHelper luaBuffEffectsTrigger;
        public CSharpBuffEffectRemoveHelper luaBuffEffectsRemove;

        public CSBattleLuaData battleLuaData = new CSBattleLuaData();

        /// <summary>
        /// Registry shared by all instances and keyed by raseID. CreateInst, DestroyInst and
        /// OnGameRestart keep it in step.
        /// </summary>
        protected static Dictionary<int, CSGameObjMgr> dictInsts = new Dictionary<int, CSGameObjMgr>();

        /// <summary>
        /// Stays -1 until the constructor stores the map memory index. GetMapMemIndex returns it,
        /// and OnGameRestart passes it to DestroyInst.
        /// </summary>
        protected int mapMemIndex = -1;

        /// <summary>
        /// Live units. The update loops walk this table, and its units are registered in
        /// cellpartition.
        /// </summary>
        protected Dictionary<int, CSBattleUnit> dictUnits;
        /// <summary>
        /// Units added but not yet moved by OnBornDelayFinish.
        /// </summary>
        protected Dictionary<int, CSBattleUnit> dictBornDelayUnits;

        /// <summary>
        /// Maps teamIdx to hero netID and is filled by AddUnit.
        /// </summary>
        protected Dictionary<int, int> heroNetIDs = new Dictionary<int, int>();

        public Dictionary<int, List<int>> targetsBlackList;
        /// <summary>
        /// The team front arrays are indexed by team minus one and hold netIDs that are looked up
        /// in dictUnits.
        /// </summary>
        public int[] teamFrontUnits;
        public int[] teamFrontFightUnits;

        public int[] teamFrontBuildings;
        public int[] teamFrontGroundUnits;
        public int[] teamFrontAirUnits;

        /// <summary>
        /// netID of the last hero seen by UpdateUnits. Every update loop reads it for distance
        /// culling.
        /// </summary>
        public int heroUnitID;
        public CellPatition cellpartition;
        public CSNavigation navigation;
        public CSBUCEventTrigger EventTrigger;
        public CSPlayerAttrLuaData[] playerLuaData;
        
        private CSPlayerGameDBModifier[] playerGameDBmodifier;

        private CSBattleUnit[] commanderUnits;

        public CSSpellFieldMgr SpellFieldMgr;
        public bool IsCrashed = false;
    }
}
