-- A small battle set up from Lua through the bound C# classes, as the game's scripts do it:
-- descriptors pushed into CSCGameDB, a battle instance made by CSGameObjMgr, units added, their
-- shared tables pinned, and the battle ticked each frame. Unit 1 is a monster whose behaviour tree
-- (NormalRedBTree) walks it to its enemy and casts its skill; unit 2 walks in on Lua's order and
-- shoots at its target by itself.
-- Each unit also gets its presentation object: a GameObject registered with the object-ID manager
-- and made a unit by GObjInitAsUnit; U1G's frame update then moves it after its battle unit, and on
-- death the unit's death display (Disappear) hides its body. Its animator's run parameter (Ver, from an
-- animator controller asset in the shipped Resources) follows its movement.
-- The battle runs as a Lua case of the game's auto-test runner, which calls GSETestLuaUpdate(dt)
-- every frame; the case ends when a unit dies.
-- Run: dotnet run --project host/Host.csproj -- --seconds 20 --lua examples/battle.lua

local RACE_ID = 1
local FRAME = 1 / 15                    -- the battle's own frame time (CSConst.SVR_FRAME_TIME)
-- unit attribute ids (CSGSU2 CSATTR_*)
local HP, HP_MAX, ATK, DEF, MSPD, ACC, ASPD, COOLDOWN_SPD = 1, 4, 7, 8, 10, 11, 12, 32
local BLOCK_RADIUS, VISION_RANGE, RADIUS, TEAM_IDX, SKILL_RANGE, ASPD_MUL2 = 37, 38, 40, 52, 53, 240
-- sizes of the per-unit tables shared with C# (slot -> last index), pinned before PinTableFromLua
local PIN_SIZES = { [1] = 241, [2] = 9, [3] = 25, [4] = 5, [5] = 8, [6] = 21, [8] = 8, [9] = 16,
                    [10] = 4096, [11] = 8, [13] = 16, [14] = 4 }

local db = CSCGameDB.GetInstance()
db:InitBehaviac("", false, false, false, false, false, false, 0, 60636)
WELRODEX.CSDataUtil.SetMapCenter(0, 0, 1000, 1000)

local scene = CSCSceneDesc.New()
scene.id = 1
scene.monster_active_distance = 1000
db:AddSceneDesc(1, scene)

-- Two skills that shoot within 3 m once a second; their one stage deals damage (effect 1) of 100%
-- attack. Skill 1000 has no trigger: a behaviour tree casts it (CastBestSkill). Skill 2000 fires
-- at the current target by itself (trigger 11).
local function AddSkillDesc(skillID, trigger)
    local skill = CSCSkillSDesc.New()
    skill.id = skillID
    skill.range = 3
    skill.cooldown = 1
    skill.attacktime = 0.5                  -- the caster stands while it shoots
    skill.trigger_event = trigger
    skill.target_filter = 128 + 4
    db:AddSkillSDesc(skillID, skill)
    local stage = CSCSkillStageDesc.New()
    stage.id = skillID * 100 + 1
    stage.hit_count = 1
    stage.target_filter = 128 + 4
    stage.effect_type = 1
    stage.effect_param1 = 10000
    stage.armor_eff_mods = {}
    db:AddSkillStageDesc(stage.id, stage)
end
AddSkillDesc(1000, 0)
AddSkillDesc(2000, 11)

-- a descriptor's strings, empty as the table loader leaves them
local function Blank(row, ...)
    for _, field in ipairs({ ... }) do row[field] = "" end
    return row
end

local function AddUnitDesc(resID, skillID, tree)
    local desc = CSCUnitSDesc.New()
    desc.id = resID
    desc.radius = 0.5
    desc.unit_type = 2                     -- a soldier (CSGSU2.UNITTYPE_SMALL_UNIT)
    desc.skills = { skillID }
    desc.skills_priorities = { 1 }
    if tree then
        desc.use_csharp = 1
        desc.bt_name_monster_red = tree
    end
    db:AddUnitSDesc(resID, desc)
    local attr = CSCUnitAttrDesc.New()
    attr.id = resID
    db:AddUnitAttrDesc(resID, attr)
    local look = Blank(CSCUnitCDesc.New(), "hit_efx", "res_prefix", "respath")
    look.id = resID
    look.scale = 1
    look.move_type = 2                      -- moved by its movement controller, so the animator runs
    look.base_speed = 2                     -- the speed its run animation plays at 1
    look.height = 2
    db:AddUnitCDesc(resID, look)
    local death = Blank(CSCUnitEffectCDesc.New(), "anim_name", "efx1", "efx1_anchor", "efx2", "efx2_anchor", "efx3", "name")
    death.id = resID * 100                 -- the display of death reason 0
    death.uefxclass = "Disappear"
    db:AddUnitEffectCDesc(death.id, death)
end
AddUnitDesc(100, 1000, "NormalRedBTree")
AddUnitDesc(200, 2000, nil)

local mgr = WELRODEX.CSGameObjMgr.CreateInst(RACE_ID, 1, 0, nil, 1, "flat", 1)
LuaUtil.SetCurrentRaceID(RACE_ID)
Battle = { mgr = mgr, units = {}, tables = {}, objs = {}, bodies = {}, anims = {}, time = 0, step = 0 }

local function AddUnit(netID, resID, team, x, y, attrs)
    local p = WELRODEX.CSGameObjMgr.AddUnitParam.New()
    p.netID = netID
    p.resID = resID
    p.teamIdx = team
    p.posX = x
    p.posZ = y
    p.radius = 0.5
    p.skillRange = 3
    p.visionRange = 20
    p.playerIdx = 1
    p.targetTeamFilter = team % 2 + 1       -- the other team
    p.targetFilter = 4 + 8                  -- units and buildings
    local unit = mgr:AddUnit(p)
    local t = {}
    for slot, size in pairs(PIN_SIZES) do t[slot] = gse_pin_array(slot, size) end
    t[10][1] = 2                            -- the event queue's write position
    local a = t[1]
    a[TEAM_IDX], a[RADIUS], a[BLOCK_RADIUS], a[VISION_RANGE], a[SKILL_RANGE] = team, 0.5, 0.5, 20, 3
    a[ASPD], a[ASPD_MUL2], a[COOLDOWN_SPD], a[ACC] = 10000, 1, 10000, 100
    for id, v in pairs(attrs) do a[id] = v end
    unit:PinTableFromLua()
    mgr:OnBornDelayFinish(netID)
    Battle.units[netID], Battle.tables[netID] = unit, t
    -- its presentation: a body under the unit's object, which U1G ticks each frame
    local go, body = UnityEngine.GameObject.New("unit" .. netID), UnityEngine.GameObject.New("body")
    body.transform:SetParent(go.transform)
    local anim = go:AddComponent(UnityEngine.Animator.GetClassType())
    anim.runtimeAnimatorController = UnityEngine.Resources.Load("Animator/unit_ctrl")
    BGObjectInstanceIDManager.GetInstance():AddObject(go)
    LuaObjectUtil.GObjInitAsUnit(go:GetInstanceID(), resID, netID, 0)
    LuaObjectUtil.GObjSetPosition(go:GetInstanceID(), x, 0, y)
    Battle.objs[netID], Battle.bodies[netID], Battle.anims[netID] = go, body, anim
    return unit
end

AddUnit(1, 100, 2, 0, 0, { [HP] = 120, [HP_MAX] = 120, [ATK] = 20, [DEF] = 5, [MSPD] = 2 })
local soldier = AddUnit(2, 200, 1, 12, 0, { [HP] = 80, [HP_MAX] = 80, [ATK] = 30, [DEF] = 10, [MSPD] = 1 })
soldier.Movement:MoveToPos(WELRODEX.CSPoint2D.New(9, 0))

local function Report()
    local line = string.format("battle %4.1f s:", Battle.step * FRAME)
    for id = 1, 2 do
        local u = Battle.units[id]
        local pos = Battle.objs[id].transform.position
        Battle.maxRun = math.max(Battle.maxRun or 0, Battle.anims[id]:GetFloat("Ver"))
        line = line .. string.format("  unit %d at (%5.2f, %5.2f) HP %3d shown at (%5.2f, %5.2f) run %.1f%s", id, u:GetCurPosX(), u:GetCurPosY(),
            Battle.tables[id][1][HP], pos.x, pos.z, Battle.anims[id]:GetFloat("Ver"), Battle.bodies[id].activeSelf and "" or " hidden")
    end
    print(line)
end

function GSETestLuaBegin(path)
    print("battle: two units, unit 1 thinks with NormalRedBTree")
    Report()
end

-- Ticks the battle in its own frames for the time the host's frame took; once a unit is dead its
-- death display starts, and the case is done a frame later, when the display has run.
function GSETestLuaUpdate(dt)
    if Battle.dead then
        Report()
        return true
    end
    Battle.time = Battle.time + dt
    while Battle.step * FRAME < Battle.time do
        Battle.step = Battle.step + 1
        mgr:UpdateUnitsTargetLogic(FRAME)
        mgr:UpdateUnitsAI(FRAME)
        mgr:UpdateUnitsSkill(FRAME)
        mgr:UpdateUnitsBuff(FRAME)
        mgr:UpdateUnits(FRAME)
        mgr:UpdateSpellField(FRAME)
        if Battle.step % 15 == 0 then Report() end
        for id = 1, 2 do
            if Battle.tables[id][1][HP] <= 0 then
                Report()
                print("battle: unit " .. id .. " dies")
                local objID = Battle.objs[id]:GetInstanceID()
                LuaUnitUtil.OnDead(objID)
                LuaObjectUtil.StartDeathDisplay(objID, 0, 0, 1, 1, 0, 0, 0, 0)
                Battle.dead = id
                return false
            end
        end
    end
    return false
end

function GSETestLuaDispose()
end

local runner = GSEAutoTestMgr.GetLuaInstance()
runner:AddLuaTestWithTimeout("examples/battle.lua", "two units fight", "example", 60)
runner:RunTests()
