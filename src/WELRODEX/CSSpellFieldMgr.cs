/*
 * Tracks live spell fields by id, with ids handed out from 1 upward, and retires them in two
 * steps. RemoveSpellField only sends the destroy event and marks a field inactive. Update runs
 * each field and drops inactive ones after notifying the owner's SummonCtrl and EventQueue. Clear
 * tears down every field regardless of state and restarts ids at 1.
 */
using System.Collections.Generic;

namespace WELRODEX
{
    public class CSSpellFieldMgr
    {
        int spellFieldID = 1;
        UnorderedDict<int, CSSpellfield> spellFields = new UnorderedDict<int, CSSpellfield>();
        public CSSpellFieldMgr()
        {

        }

        /// <summary>
        /// Takes the current counter value as the id and then advances it, so ids are unique until
        /// Clear resets the counter. The id is stored in the field after insertion.
        /// </summary>
        public int AddSpellField(CSSpellfield sf)
        {
            int num_id = spellFieldID;
            ++spellFieldID;
            spellFields.Set(num_id, sf);
            sf.SetID(num_id);

            return num_id;
        }

        public CSSpellfield GetSpellField(int id)
        {
            CSSpellfield csls = null;

            spellFields.Find(id, out csls);

            return csls;
        }

        /// <summary>
        /// Marks the field inactive instead of removing it, so it stays in the dictionary and keeps
        /// receiving OnUpdate until the next Update removes it. Unknown ids are ignored.
        /// </summary>
        public void RemoveSpellField(int id)
        {
            CSSpellfield csls = null;
            if (spellFields.Find(id, out csls))
            {
                csls.owner.EventQueue.LuaDestroySpellfield(csls.netID);
                csls.isActive = false;
            }
        }

        public void Update(double deltaTime)
        {

            spellFields.BeginItr();
            CSSpellfield ld = null;
            while (spellFields.NextItr(out ld))
            {
                // OnUpdate runs before the isActive check, so a field that deactivates itself
                // during its own update is removed in the same pass.
                ld.OnUpdate(deltaTime);
                if (!ld.isActive)
                {
                    ld.owner.SummonCtrl.SpellFieldRemoved(ld.id);
                    ld.owner.EventQueue.LuaDestroySpellfield(ld.netID);
                    ld.Clear();
                    // Remove is called inside the BeginItr/NextItr loop with no key, so removal is
                    // tied to the current iteration position.
                    spellFields.Remove();
                }
            }
        }

        public void Clear()
        {
            spellFieldID = 1;
            spellFields.BeginItr();
            CSSpellfield ld = null;
            while (spellFields.NextItr(out ld))
            {
                ld.owner.SummonCtrl.SpellFieldRemoved(ld.id);
                ld.owner.EventQueue.LuaDestroySpellfield(ld.netID);
                ld.Clear();
                spellFields.Remove();
            }
        }


        public List<int> GetSpellFiledInCircle(CSPoint2D pos, double radius)
        {
            spellFields.BeginItr();
            CSSpellfield ld = null;

            List<int> found=new List<int>();
            while (spellFields.NextItr(out ld))
            {
                if (ld.isActive)
                {
                    // Compares squared distances to avoid a square root, and the boundary counts
                    // as inside. For example, radius 3 accepts DistanceSqr up to 9. Inactive
                    // fields awaiting removal are skipped.
                    if ((ld.GetCurPos().DistanceSqr(pos)) <= radius * radius)
                    {
                        found.Add(ld.id);
                    }
                }
            }

            return found;
        }
    }
}
