/*
 * Singleton that drives a Lua-side showcase simulation from the inspector. Lua registers reset,
 * start and unit-setup functions through RegShowcaseMgr, and toggling the start flag runs or
 * resets the simulation. On start, every unit of team 1 and then of team 2 is sent to the
 * unit-setup function with its team number, resource ID, count and position, and the start
 * function is then called with the duration.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShowcaseSimulator : U1MonoSingleton<ShowcaseSimulator>
{
    [System.Serializable]
    [NoToLuaAttribute]
    public class ShowcaseUnitInfo
    {
        public int resID;
        public int num;
        public Vector2 pos = Vector2.zero;
        public ShowcaseUnitInfo(int _resID, int _num, Vector2 _pos)
        {
            this.resID = _resID;
            this.num = _num;
            this.pos = _pos;
        }
    }

    [NoToLuaAttribute]
    public List<ShowcaseUnitInfo> team1Units = new List<ShowcaseUnitInfo>();
    [NoToLuaAttribute]
    public List<ShowcaseUnitInfo> team2Units = new List<ShowcaseUnitInfo>();
    public float duration = 15;

    /// <summary>
    /// Inspector switch; Update compares it with running, so each change causes exactly one start
    /// or one reset.
    /// </summary>
    public bool start = false;
    private bool running = false;

    public LuaInterface.LuaFunction ShowcaseMgr_SimulateReset = null;
    public LuaInterface.LuaFunction ShowcaseMgr_SimulateStart = null;
    public LuaInterface.LuaFunction ShowcaseMgr_SetSimulateUnit = null;

    public static ShowcaseSimulator GetInstance()
    {
        return U1MonoSingleton<ShowcaseSimulator>.Instance;
    }

    void Start()
    {
        // Each team gets one default entry on Start, added after any entries already in the lists.
        team1Units.Add(new ShowcaseUnitInfo(2010,5,Vector2.zero));
        team2Units.Add(new ShowcaseUnitInfo(1010, 3, Vector2.zero));
    }

    void Update()
    {   
        if (running && !start) {
            running = false;
            ResetSim();
        } else if (!running && start) {
            running = true;
            StartSim();
        }
    }

    public void RegShowcaseMgr(LuaInterface.LuaFunction resetSim, LuaInterface.LuaFunction startSim, LuaInterface.LuaFunction setSimUnit)
    {
        ShowcaseMgr_SimulateReset = resetSim;
        ShowcaseMgr_SimulateStart = startSim;
        ShowcaseMgr_SetSimulateUnit = setSimUnit;
    }

    private void ResetSim()
    {
        // Lua calls are made while holding a lock on GSEG.LuaScriptMgr, which serializes them with
        // any other code that locks the same object.
        lock (GSEG.LuaScriptMgr){

            if (ShowcaseMgr_SimulateReset != null) {
                ShowcaseMgr_SimulateReset.Call();    
            }
        }
    }

    private void StartSim()
    {
        lock (GSEG.LuaScriptMgr){

            if (ShowcaseMgr_SetSimulateUnit != null) {
                foreach(ShowcaseUnitInfo ui in team1Units) {
                    ShowcaseMgr_SetSimulateUnit.Call(1, ui.resID, ui.num, ui.pos);    
                }

                foreach(ShowcaseUnitInfo ui in team2Units) {
                    ShowcaseMgr_SetSimulateUnit.Call(2, ui.resID, ui.num, ui.pos);
                }
            }

            if (ShowcaseMgr_SimulateStart != null) {
                ShowcaseMgr_SimulateStart.Call(duration);
            }
        }
    }
}
