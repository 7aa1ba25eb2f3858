/*
 * Keeps per-player edited copies of buff, summon unit, skill stage, skill and unit descriptors, so
 * stats can be scaled without editing the objects held by CSCGameDB.GetInstance(). Each Modify
 * method first deep-copies the shared descriptor into its dictionary on first use. It then reads a
 * field by name through reflection, applies val * (1 + valPer / 10000) + valAbs or an override,
 * and writes the result back to the copy. Each Get method returns the copy when one exists and
 * otherwise falls through to the shared descriptor. ClearDB drops every copy, so later reads see
 * shared data again.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

namespace WELRODEX
{
    public class CSPlayerGameDBModifier
    {
        /// <summary>
        /// These five dictionaries map a descriptor id to this player's private copy. An id is
        /// present only after a Modify call for it found a shared descriptor, so absence means
        /// unmodified.
        /// </summary>
        public Dictionary<int,CSCBuffSDesc> buffSDesc;
        public Dictionary<int, CSCSummonUnitSDesc> summonUnitSDesc;
        public Dictionary<int, CSCSkillStageDesc> skillStageDescs;
        public Dictionary<int, CSCSkillSDesc> skillSDescs;
        public Dictionary<int, CSCUnitSDesc> unitSDescs;
        public CSPlayerGameDBModifier()
        {
            InitDB();
        }
        /// <summary>
        /// Replaces all dictionaries with new empty ones rather than clearing them. Objects already
        /// handed out by the Get methods stay with their holders but are no longer reachable here.
        /// </summary>
        protected void InitDB()
        {
            buffSDesc = new Dictionary<int, CSCBuffSDesc>();
            summonUnitSDesc = new Dictionary<int, CSCSummonUnitSDesc>();
            skillStageDescs = new Dictionary<int, CSCSkillStageDesc>();
            skillSDescs = new Dictionary<int, CSCSkillSDesc>();
            unitSDescs = new Dictionary<int, CSCUnitSDesc>();
        }
        public void ClearDB()
        {
            InitDB();
        }
        /// <summary>
        /// Scales range parameters by valPer in units of 1/10000. Types 1 and 7 scale only the
        /// first parameter, type 2 scales both, and the listed types and any unlisted type leave
        /// both unchanged. For example, type 2 with params {5, 2} and valPer 2000 gives {6, 2.4}.
        /// </summary>
        private void ModifyRange(int rangeType, double valPer, double[] rangeParamIn, out double[] rangeParamOut)
        {
            // Needs at least two input elements. The output starts as a separate copy so writes to
            // it leave the caller's input array intact.
            rangeParamOut = new double[]{rangeParamIn[0],rangeParamIn[1]};
            if(rangeType == 0 || rangeType == 3 || rangeType == 4 || rangeType == 5 
                || rangeType == 6 || rangeType == 8 || rangeType == 9)
            {
                // Here the output is the input array itself; the callers in this class only read
                // the result back into fields.
                rangeParamOut = rangeParamIn;
            }
            else if(rangeType == 1)
            {
                double one = rangeParamIn[0];
                double two = one * (1 + valPer / 10000);
                rangeParamOut[0] = two;
            }
            else if(rangeType == 2)
            {
                double one = rangeParamIn[0];
                double two = one * (1 + valPer / 10000);
                rangeParamOut[0] = two;
                one = rangeParamIn[1];
                two = one * (1 + valPer / 10000);
                rangeParamOut[1] = two;
            }
            else if(rangeType == 7)
            {
                double one = rangeParamIn[0];
                double two = one * (1 + valPer / 10000);
                rangeParamOut[0] = two;
            }
        }

        /// <summary>
        /// Deep-copies a descriptor by serializing it into memory and reading it back, so nested
        /// arrays such as effects and armor_eff_mods are separate from the shared ones. The type
        /// and everything it references must be serializable by BinaryFormatter, or Serialize
        /// throws.
        /// </summary>
        private static void CloneDesc(object src, out object dest)
        {
            MemoryStream memoryStream = new MemoryStream();
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            binaryFormatter.Serialize(memoryStream, src);
            memoryStream.Position = 0;
            dest = binaryFormatter.Deserialize(memoryStream);
        }

        /// <summary>
        /// Sets a public field by exact name. It does nothing when the field is missing or when the
        /// boxed value's runtime type is not exactly the field type, so an int passed for a long or
        /// float field is dropped silently. This is why callers convert to int or double before
        /// writing.
        /// </summary>
        private static void ReflectSetDescFiled(Object desc, Object newVal, string filed)
        {
            Type type = desc.GetType();
            FieldInfo fi = type.GetField(filed);
            if (fi != null && fi.FieldType == newVal.GetType())
            {
                fi.SetValue(desc, newVal);
            }
        }

        private static object ReflectGetDescFiled(Object desc, string filed, out TypeCode fieldTypeCode)
        {
            Type type = desc.GetType();
            FieldInfo fi = type.GetField(filed);
            if (fi != null)
            {
                var value = fi.GetValue(desc);
                fieldTypeCode = Type.GetTypeCode(fi.FieldType);
                return value;
            }
            fieldTypeCode = TypeCode.Object;
            return null;
        }

        /// <summary>
        /// valPer is in 1/10000 and valAbs is added after scaling. For example, field 100 with
        /// valPer 1500 and valAbs 5 gives 100 * 1.15 + 5 = 120. A positive valPut replaces the
        /// computed value, and zero or a negative valPut means no override.
        /// </summary>
        public void ModifyBuffSDesc(int buffID, string field, double valAbs, double valPer, double valPut)
        {
            // Creates the private copy on first use. If the shared lookup yields null, the method
            // returns and nothing is stored.
            if(!buffSDesc.ContainsKey(buffID))
            {
                CSCBuffSDesc od = CSCGameDB.GetInstance().GetBuffSDesc(buffID);
                if (od == null)
                    return;

                object newOD = null;
                CloneDesc(od, out newOD);
                buffSDesc[buffID] = newOD as CSCBuffSDesc;
            }

            TypeCode typeCode;
            double val = Convert.ToDouble(ReflectGetDescFiled(buffSDesc[buffID],field, out typeCode));
            double newVal = val * (1 + valPer / 10000) + valAbs;
            if (valPut > 0)
            {
                newVal = valPut;
            }

            // Any non-double field gets the value rounded up and boxed as int, so only int fields
            // accept it. For example, 120.2 becomes 121 and -2.5 becomes -2.
            if(typeCode != TypeCode.Double)
            {
                int newVali = (int)Math.Ceiling(newVal);
                ReflectSetDescFiled(buffSDesc[buffID], newVali, field);
            }
            else
            {
                ReflectSetDescFiled(buffSDesc[buffID], newVal, field);
            }
        }

        /// <summary>
        /// Both indexes are 1-based: effectIdx selects effects[effectIdx - 1], and effectParamIdx
        /// 1..8 selects field param1..param8. Out-of-range indexes and null effects return without
        /// change, but the private copy is still created.
        /// </summary>
        public void ModifyBuffSDescEffectParam(int buffID,int effectIdx, int effectParamIdx, double valAbs, double valPer)
        {
            if (!buffSDesc.ContainsKey(buffID))
            {
                CSCBuffSDesc od = CSCGameDB.GetInstance().GetBuffSDesc(buffID);
                if (od == null)
                    return;

                object newOD = null;
                CloneDesc(od, out newOD);
                buffSDesc[buffID] = newOD as CSCBuffSDesc;
            }
            CSCBuffEffectDesc ef = null;
            if(effectParamIdx <= 0 || effectParamIdx > 8)
            {
                return;
            }
            if (effectIdx <= 0 || effectIdx > buffSDesc[buffID].effects.Length)
            {
                return;
            }

            ef = buffSDesc[buffID].effects[effectIdx - 1];

            if (ef == null)
                return;

            TypeCode typeCode;
            double val = Convert.ToDouble(ReflectGetDescFiled(ef, "param" + effectParamIdx, out typeCode));
            // Always rounds up and writes an int, so the target param field has to be int to take
            // the value. This method has no override argument.
            int newVal = (int)Math.Ceiling(val * (1 + valPer / 10000) + valAbs);
            ReflectSetDescFiled(ef, newVal, "param" + effectParamIdx.ToString());
        }

        /// <summary>
        /// Applies ModifyRange according to the copy's range_type. It copies range_param1 and
        /// range_param2 into an array and writes both back, even when the type leaves them
        /// unchanged.
        /// </summary>
        public void ModifyBuffRange(int buffID, double valPer)
        {
            if (!buffSDesc.ContainsKey(buffID))
            {
                CSCBuffSDesc od = CSCGameDB.GetInstance().GetBuffSDesc(buffID);
                if (od == null)
                    return;

                object newOD = null;
                CloneDesc(od, out newOD);
                buffSDesc[buffID] = newOD as CSCBuffSDesc;
            }
            double[] rangeIn = { buffSDesc[buffID].range_param1, buffSDesc[buffID].range_param2 };
            double[] rangeOut = { 0, 0 };
            ModifyRange(buffSDesc[buffID].range_type, valPer, rangeIn, out rangeOut);
            buffSDesc[buffID].range_param1 = rangeOut[0];
            buffSDesc[buffID].range_param2 = rangeOut[1];
        }

        /// <summary>
        /// Without a prior successful Modify for this id, this returns the shared descriptor
        /// itself, not a copy.
        /// </summary>
        public CSCBuffSDesc GetBuffSDesc(int buffID)
        {
            if (!buffSDesc.ContainsKey(buffID))
                return CSCGameDB.GetInstance().GetBuffSDesc(buffID);

            return buffSDesc[buffID];
        }

        /// <summary>
        /// Same scaling and rounding as ModifyBuffSDesc, but with no override value.
        /// </summary>
        public void ModifySummonUnitSDesc(int id, string field, double valAbs, double valPer)
        {
            if (!summonUnitSDesc.ContainsKey(id))
            {
                CSCSummonUnitSDesc od = CSCGameDB.GetInstance().GetSummonUnitSDesc(id);
                if (od == null) return;
                object newOD = null;
                CloneDesc(od, out newOD);
                summonUnitSDesc[id] = newOD as CSCSummonUnitSDesc;
            }

            TypeCode typeCode;
            double val = Convert.ToDouble(ReflectGetDescFiled(summonUnitSDesc[id], field, out typeCode));
            double newVal = val * (1 + valPer / 10000) + valAbs;

            if (typeCode != TypeCode.Double)
            {
                int newVali = (int)Math.Ceiling(newVal);
                ReflectSetDescFiled(summonUnitSDesc[id], newVali, field);
            }
            else
            {
                ReflectSetDescFiled(summonUnitSDesc[id], newVal, field);
            }
        }
        public CSCSummonUnitSDesc GetSummonUnitSDesc(int id)
        {
            if (!summonUnitSDesc.ContainsKey(id))
                return CSCGameDB.GetInstance().GetSummonUnitSDesc(id);

            return summonUnitSDesc[id];
        }
        /// <summary>
        /// The index is 1-based into armor_eff_mods, and v is read and written directly without
        /// reflection. For example, v 50 with valPer -2000 gives ceil(40.0) = 40.
        /// </summary>
        public void ModifySkillStageArmorEffMods(int id, int armod_eff_mods_idx, double valAbs, double valPer)
        {
            if(!skillStageDescs.ContainsKey(id))
            {
                CSCSkillStageDesc od = CSCGameDB.GetInstance().GetSkillStageDesc(id);
                if (od == null)
                    return;

                object newOD = null;
                CloneDesc(od, out newOD);
                skillStageDescs[id] = newOD as CSCSkillStageDesc;
            }
            if (armod_eff_mods_idx > skillStageDescs[id].armor_eff_mods.Length || armod_eff_mods_idx <= 0)
                return;
            

            int val = skillStageDescs[id].armor_eff_mods[armod_eff_mods_idx - 1].v;
            double newVal = val * (1 + valPer / 10000) + valAbs;
            int newVal_i = (int)Math.Ceiling(newVal);
            skillStageDescs[id].armor_eff_mods[armod_eff_mods_idx - 1].v = newVal_i;
        }

        public void ModifySkillStageRange(int id, double valPer)
        {
            if (!skillStageDescs.ContainsKey(id))
            {
                CSCSkillStageDesc od = CSCGameDB.GetInstance().GetSkillStageDesc(id);
                if (od == null)
                    return;

                object newOD = null;
                CloneDesc(od, out newOD);
                skillStageDescs[id] = newOD as CSCSkillStageDesc;
            }
            double[] rangeIn = { skillStageDescs[id].range_param1, skillStageDescs[id].range_param2 };
            double[] rangeOut = { 0, 0 };
            ModifyRange(skillStageDescs[id].range_type, valPer, rangeIn, out rangeOut);
            skillStageDescs[id].range_param1 = rangeOut[0];
            skillStageDescs[id].range_param2 = rangeOut[1];
        }

        /// <summary>
        /// effectParamIdx 1..8 names effect_param1..effect_param8 on the stage itself.
        /// </summary>
        public void ModifySkillStageEffectParam(int id, int effectParamIdx, double valAbs, double valPer)
        {
            if (!skillStageDescs.ContainsKey(id))
            {
                CSCSkillStageDesc od = CSCGameDB.GetInstance().GetSkillStageDesc(id);
                if (od == null)
                    return;

                object newOD = null;
                CloneDesc(od, out newOD);
                skillStageDescs[id] = newOD as CSCSkillStageDesc;
            }
            if (effectParamIdx <= 0 || effectParamIdx > 8)
                return;

            TypeCode typeCode;
            // The unboxing cast requires the field to exist and to be an int. A missing field
            // gives null and the cast throws.
            int val = (int)ReflectGetDescFiled(skillStageDescs[id], "effect_param" + effectParamIdx, out typeCode);
            double newVal = val * (1 + valPer / 10000) + valAbs;
            int newVal_i = (int)Math.Ceiling(newVal);
            ReflectSetDescFiled(skillStageDescs[id], newVal_i, "effect_param" + effectParamIdx);
        }

        /// <summary>
        /// A positive valPut is applied first and skips scaling entirely. On that path a non-double
        /// field gets the int directly, with no rounding.
        /// </summary>
        public void ModifySkillStage(int id, string field, double valAbs, double valPer, int valPut)
        {
            if (!skillStageDescs.ContainsKey(id))
            {
                CSCSkillStageDesc od = CSCGameDB.GetInstance().GetSkillStageDesc(id);
                if (od == null)
                    return;

                object newOD = null;
                CloneDesc(od, out newOD);
                skillStageDescs[id] = newOD as CSCSkillStageDesc;
            }

            TypeCode typeCode;
            object val = ReflectGetDescFiled(skillStageDescs[id], field, out typeCode);
            double newVal = 0;
            if (valPut > 0)
            {
                newVal = valPut;
                if (typeCode != TypeCode.Double)
                {
                    ReflectSetDescFiled(skillStageDescs[id], (int)newVal, field);
                }
                else
                {
                    ReflectSetDescFiled(skillStageDescs[id], newVal, field);
                }

                return;
            }

            if (typeCode != TypeCode.Double)
            {
                // (int)val unboxes, so non-double fields must be exactly int. A float or long
                // field throws InvalidCastException here.
                newVal = (int)val * (1 + valPer / 10000) + valAbs;
                int newVali = (int)Math.Ceiling(newVal);
                ReflectSetDescFiled(skillStageDescs[id], newVali, field);
            }
            else
            {
                newVal = (double)val * (1 + valPer / 10000) + valAbs;
                ReflectSetDescFiled(skillStageDescs[id], newVal, field);
            }
        }

        public CSCSkillStageDesc GetSkillStageDesc(int id)
        {
            if (!skillStageDescs.ContainsKey(id))
                return CSCGameDB.GetInstance().GetSkillStageDesc(id);

            return skillStageDescs[id];
        }

        public void ModifySkillSDesc(int id, string field, double valAbs, double valPer, double valPut)
        {
            if (!skillSDescs.ContainsKey(id))
            {
                CSCSkillSDesc od = CSCGameDB.GetInstance().GetSkillSDesc(id);
                if (od == null) return;
                object newOD = null;
                CloneDesc(od, out newOD);
                skillSDescs[id] = newOD as CSCSkillSDesc;
            }

            TypeCode typeCode;
            object val = ReflectGetDescFiled(skillSDescs[id], field, out typeCode);
            // This result is kept only as the basis before valPut replaces it; the non-override
            // branch below recomputes from the raw value.
            double newVal = Convert.ToDouble(val) * (1 + valPer / 10000) + valAbs;

            // On the override path a non-double field is truncated rather than rounded up. For
            // example, valPut 3.7 is stored as 3.
            if(valPut > 0)
            {
                newVal = valPut;
                if (typeCode == TypeCode.Double)
                {
                    ReflectSetDescFiled(skillSDescs[id], newVal, field);
                }
                else
                {
                    ReflectSetDescFiled(skillSDescs[id], (int)newVal, field);
                }
            }
            else
            {
                if (typeCode == TypeCode.Double)
                {
                    newVal = (double)val * (1 + valPer / 10000) + valAbs;
                    ReflectSetDescFiled(skillSDescs[id], newVal, field);
                }
                else
                {
                    // Rounds up after scaling and, as in ModifySkillStage, unboxes val as int, so
                    // the field must be int.
                    int newVali = (int)Math.Ceiling((int)val * (1 + valPer / 10000) + valAbs);
                    ReflectSetDescFiled(skillSDescs[id], newVali, field);
                }
            }

            
        }
        public CSCSkillSDesc GetSkillSDesc(int id)
        {
            if (!skillSDescs.ContainsKey(id))
                return CSCGameDB.GetInstance().GetSkillSDesc(id);

            return skillSDescs[id];
        }

        /// <summary>
        /// Same flow as ModifyBuffSDesc. A positive valPut is also rounded up for non-double
        /// fields, so 3.2 is stored as 4.
        /// </summary>
        public void ModifyUnitSDesc(int id, string field, double valAbs, double valPer, double valPut)
        {
            if (!unitSDescs.ContainsKey(id))
            {
                CSCUnitSDesc od = CSCGameDB.GetInstance().GetUnitSDesc(id);
                if (od == null) return;
                object newOD = null;
                CloneDesc(od, out newOD);
                unitSDescs[id] = newOD as CSCUnitSDesc;
            }

            TypeCode typeCode;
            object val = ReflectGetDescFiled(unitSDescs[id], field, out typeCode);
            double newVal = Convert.ToDouble(val) * (1 + valPer / 10000) + valAbs;
            if (valPut > 0)
            {
                newVal = valPut;
            }
            if(typeCode == TypeCode.Double)
            {
                ReflectSetDescFiled(unitSDescs[id], newVal, field);
            }
            else
            {
                int newVali = (int)Math.Ceiling(newVal);
                ReflectSetDescFiled(unitSDescs[id], newVali, field);
            }
        }
        public CSCUnitSDesc GetUnitSDesc(int id)
        {
            if (!unitSDescs.ContainsKey(id))
                return CSCGameDB.GetInstance().GetUnitSDesc(id);

            return unitSDescs[id];
        }
    }
}
