/*
 * Static helpers that count the units a skill summons from the game database, force a full garbage
 * collection, report process figures and hash a file with MD5.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Diagnostics;

namespace WELRODEX
{
    public class CSLuaUtil
    {
		/// <summary>
		/// Stage IDs are skillID * 100 + stage, counting from 1, and the walk stops at the first
		/// missing stage; skill 52 reads 5201, 5202 and so on. Each stage with effect type 11 adds
		/// one for the unit in effect_param1. Counts add to whatever the dictionary already held.
		/// </summary>
		internal static void GetAllSummonUnitBySkill(int skillID,ref Dictionary<int,int> outSummonUnits)
		{
			int nSkillStageId = 1;
            CSCSkillStageDesc desc = CSCGameDB.GetInstance().GetSkillStageDesc(skillID * 100 + nSkillStageId);
            while (desc != null)
            {
                if (desc.effect_type == 11)
				{
					int unitID = desc.effect_param1;
					if (!outSummonUnits.ContainsKey(unitID))
					{
						outSummonUnits[unitID] = 0;
					}
					outSummonUnits[unitID]++;
                }
				nSkillStageId ++;
               desc = CSCGameDB.GetInstance().GetSkillStageDesc(skillID * 100 + nSkillStageId);
            }
		}
        private static string ProcessName(System.Diagnostics.Process process)
        {
            return process.ProcessName;
        }

        public static void DetectLeakFullGC()
        {
            System.GC.Collect();
        }
        public static void GetProcessInfo(out double gcMemUse, out double curTotalmemUse, out double cpuUsage, out double peakMemUse)
        {
            // All four outputs are set to zero.
            gcMemUse = 0;
            curTotalmemUse = 0;
            cpuUsage = 0;
            peakMemUse = 0;
        }

        public static string GetFileMD5(string file) //可用于单文件校验
        {
            FileStream fileStream = null;
            try
            {
                // FileShare.ReadWrite lets the hash read a file that another handle still has open
                // for writing.
                fileStream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(fileStream);

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    // Two lowercase hex digits per byte give a 32-character digest.
                    sb.Append(retVal[i].ToString("x2"));
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                // Any failure, including a missing file, is rethrown as a plain Exception that
                // carries only the message; the finally block still closes the stream.
                throw new Exception("md5file() fail, error:" + ex.Message);
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }
    }
}
