/*
 * Queues skill IDs whose casting is delayed on a battle unit and releases them in FIFO order, at
 * most one per Update, once the owner's skill instance pool reports that the head skill can be
 * cast. Init must run first, because it fetches the owner's pool and creates the queue that
 * PushConsumeSkillInQueue and Update use.
 */
using System.Collections.Generic;

namespace WELRODEX{
    public class CSBUCConsumeSkillCtrl : CSBUCBase
    {
        //延时释放的技能列表，保证延时技能在当前技能释放后执行
        Queue<int> consumeSkillIDs;
        public CSSkillInstPool SkillInstPool = new CSSkillInstPool();

        private CSSkillInstPool mSkillInstPool;

        CSBattleUnit ownerAsBattleUnit;
        
        internal override void Init(CSBattleObj owner)
        {
            base.Init(owner);

            //如果挂在非CSBattleUnit上，会有问题
            ownerAsBattleUnit = owner as CSBattleUnit;
            // The owner is cast with as, so a non-CSBattleUnit owner leaves ownerAsBattleUnit null
            // and this dereference throws.
            mSkillInstPool = ownerAsBattleUnit.SkillInstPool;

            consumeSkillIDs = new Queue<int>();
        }

        internal override void Update(double deltaTime)
        {
            // A head skill that cannot be cast yet blocks every entry queued behind it; the ID is
            // dequeued only after the pool has been notified.
            if (consumeSkillIDs.Count > 0 && mSkillInstPool.CanCastThisSkill(consumeSkillIDs.Peek()))
            {
                mSkillInstPool.NoticeTriggerConsumeSkill(consumeSkillIDs.Peek());
                consumeSkillIDs.Dequeue();
            }
        }

        public void PushConsumeSkillInQueue(int consumeSkillId)
        {
            consumeSkillIDs.Enqueue(consumeSkillId);
        }
    }
}
