/*
 * Declares P/Invoke entry points into the native library named by LUADLL, all using the Cdecl
 * calling convention. The query functions write up to outputMax unit net IDs into an unmanaged
 * buffer the caller supplies, and return how many they found. The other functions add, move,
 * retag, refilter or remove a unit in the native structure. Every call ends with an idx argument,
 * which CellPatition fills with its own idx.
 */
using System;
using System.Runtime.InteropServices;      // DllImport

namespace WELRODEX
{

    /// <summary>
    /// Skips the runtime security stack walk on calls into this unmanaged code.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public class CellDLL
    {
        private const String LUADLL = "ulua";

        public static int LUA_MULTRET = -1;

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl,EntryPoint ="CGetNeighbors")]
        public static extern int CGetNeighbors(int netID, double range, IntPtr output, int outputMax, int teamFilter, int unitFilter, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl,EntryPoint ="CGetUnitInCircle")]
        public static extern int CGetUnitInCircle(double center_x, double center_y, double radius, IntPtr output, int outputMax, int teamFilter, int unitFilter, int filterAnd, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl,EntryPoint ="CGetUnitInRect")]
        public static extern int CGetUnitInRect(double center_x, double center_y, double rectWidth, double rectHeight, double rectRotateX, double rectRotateY, IntPtr output, int outputMax, int teamFilter, int unitFilter, int filterAnd, int idx);

        /// <summary>
        /// CellPatition converts theta from degrees to radians before calling, so the native side
        /// receives radians.
        /// </summary>
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl,EntryPoint ="CGetUnitInSector")]
        public static extern int CGetUnitInSector(double center_x, double center_y, double radius, double fatest_x, double fatest_y, double theta, IntPtr output, int outputMax, int teamFilter, int unitFilter, int filterAnd, int idx);

        /// <summary>
        /// Takes both the new and the previous position of the unit, so the native side gets the
        /// old location along with the new one.
        /// </summary>
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl,EntryPoint ="CUpdateUnitPos")]
        public static extern void CUpdateUnitPos(int netId, double newX, double newY, double oldX, double oldY, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl,EntryPoint ="CSetUnitFilter")]
        public static extern void CSetUnitFilter(int netID, int newFilter, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl,EntryPoint ="CRemoveUnit")]
        public static extern void CRemoveUnit(int netId, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "CSetUnitTeam")]
        public static extern void CSetUnitTeam(int netId, int teamIdx, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl,EntryPoint ="CAddUnit")]
        public static extern void CAddUnit(double posX, double posY, int netId, double radius, int objType, int teamIdx, int idx);

    }
}
