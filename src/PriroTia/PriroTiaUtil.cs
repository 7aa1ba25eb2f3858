/*
 * Static logging and profiling helpers: Log writes to the Unity console, both LogError and LogImpt
 * log as errors, and the profile marker methods have empty bodies.
 */
using UnityEngine;

namespace PriroTia
{
    public class PriroTiaUtil
    {
        public PriroTiaUtil()
        {

        }
        public static void Log(string log)
        {
            Debug.Log(log);
        }
        public static void LogError(string log)
        {
            Debug.LogError(log);
        }
        public static void LogImpt(string log)
        {
            Debug.LogError(log);
        }

        public static void ProfileBegin(string name)
        {
        }
        public static void ProfileEnd()
        {
        }
    }
}
