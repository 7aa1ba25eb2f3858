/*
 * Base battle object that owns its components in a dictionary keyed by concrete type, one instance
 * per type. The constructor sets mgr first and then registers the movement, event queue and
 * attribute components, so their Init can reach the manager. LuaData is created directly and is
 * not in the dictionary, so it gets no updates or messages. OnUpdate and SendMsg walk every
 * registered component. The manual-skill helpers look up a CSBUCManualSkillCtrl that must already
 * have been added with AddComp.
 */
using System;
using System.Collections.Generic;

namespace WELRODEX
{
    public class CSBattleObj
    {
        // objType 取值，同 CSConst.OBJ_TYPE_*
        public static class BattleObjType
        {
            public const int BOT_UNIT = CSConst.OBJ_TYPE_BATTLEUNIT;
            public const int BOT_TILE = CSConst.OBJ_TYPE_SPELL_FIELD;
        }

        //没有找到C#的静态多态
        public int objType;
        public CSMovement Movement;
        public CSBuffCtrl BuffCtrl;
        internal CSBUCEventQueue EventQueue;
        internal CSBUCLuaSharedData LuaData;
        public CSAttrContainer AttrContainer;
        public int playerIdx;

        /// <summary>
        /// 所有子组件
        /// </summary>
        protected Dictionary<Type, CSBUCBase> dictComps = new Dictionary<Type, CSBUCBase>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mgr"></param>
        public CSBattleObj(CSGameObjMgr mgr)
        {
            this.mgr = mgr;
            this.Movement = AddComp<CSMovement>();
            this.EventQueue = AddComp<CSBUCEventQueue>();
            this.LuaData = new CSBUCLuaSharedData();
            this.AttrContainer = AddComp<CSAttrContainer>();
        }

        public int cSharpID { get; set; }
        /// <summary>
        /// 战场里的对象ID，编号ID可重复使用
        /// </summary>
        public int netID { get; protected set; }

        /// <summary>
        /// 对应静态表里的ID
        /// </summary>
        public int resID { get; protected set; }

        /// <summary>
        /// 战场随机数
        /// </summary>
        public CSRandom csRamdom { get; protected set; }

        /// <summary>
        /// 战场管理器
        /// </summary>
        public CSGameObjMgr mgr { get; protected set; }

        //每逻辑帧调用
        public virtual void OnUpdate(double deltaTime)
        {
            // Components run in dictionary enumeration order; adding or removing a component
            // during this loop invalidates the enumerator, and MoveNext then throws
            // InvalidOperationException.
            var iter = dictComps.GetEnumerator();
            while (iter.MoveNext())
            {
                iter.Current.Value.Update(deltaTime);
            }
        }

        /// <summary>
        /// 设置目标点
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void SetAgentTargetPos(double x, double y)
        {
            // Wraps the coordinates in a new CSPoint2D and hands them to the movement component.
            Movement.SetPosForHero(new CSPoint2D(x, y));
        }

        /// <summary>
        /// 获取当前位置
        /// </summary>
        /// <returns></returns>
        public CSPoint2D GetCurPos()
        {
            return Movement.pos;
        }

        public int GetPlayerIdx()
        {
            return playerIdx;
        }

        /// <summary>
        /// Returns the registered component of type Comp, or creates and registers one; either way
        /// Init(this) runs, so a second call re-initializes the same instance.
        /// </summary>
        public Comp AddComp<Comp>() where Comp : CSBUCBase, new()
        {
            Type t = typeof(Comp);
            CSBUCBase comp = null;
            dictComps.TryGetValue(t, out comp);
            if (comp == null)
            {
                comp = new Comp();
                dictComps.Add(t, comp);
            }
            comp.Init(this);
            return (Comp)comp;
        }

        /// <summary>
        /// Sends msg, with the same param object, to every registered component.
        /// </summary>
        public void SendMsg(int msg, Object param = null)
        {
            var iter = dictComps.GetEnumerator();
            while (iter.MoveNext())
            {
                iter.Current.Value.OnMessage(msg, param);
            }
        }

        public void SendMsgToManualSkillCtrl(int msg, int resID, double delay_time)
        {
            CSBUCBase manualComp;
            // The message goes only to the manual-skill component, not to the other components
            // that SendMsg would reach.
            var ret = dictComps.TryGetValue(typeof(CSBUCManualSkillCtrl), out manualComp);
            ((CSBUCManualSkillCtrl)manualComp).OnMessagePlayerCastUnitSkill(msg, resID, delay_time);
        }

        public void SendMsgToManualSkillCtrlNoDelayTime(int msg, int resID)
        {
            CSBUCBase manualComp;
            // Same as SendMsgToManualSkillCtrl, except that the delay passed is -1.
            var ret = dictComps.TryGetValue(typeof(CSBUCManualSkillCtrl), out manualComp);
            ((CSBUCManualSkillCtrl)manualComp).OnMessagePlayerCastUnitSkill(msg, resID, -1);
        }

        public bool GetUnitManualSkillIsReady()
        {
            CSBUCBase manualComp;
            var ret = dictComps.TryGetValue(typeof(CSBUCManualSkillCtrl), out manualComp);
            return ((CSBUCManualSkillCtrl)manualComp).UnitManualSkillReady();
        }

    }
}
