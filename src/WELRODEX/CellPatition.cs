/*
 * Wraps the native spatial partition selected by idx, for unit queries and updates. The
 * constructor allocates an unmanaged buffer of 256 four-byte ints, and every query on this
 * instance reuses it. Each query has the native call fill the buffer, copies all 256 ints into the
 * caller's output array, and returns the count found. The finalizer frees the buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRODEX
{
    public class CellPatition
    {
        IntPtr pMemAlloc;
        public const int MAX_NEIBORS = 256;
        int idx;
        CSGameObjMgr mgr;

        static double deg2Rad = Math.PI / 180.0;

        public CellPatition(int idx, CSGameObjMgr mgr)
        {
            pMemAlloc = Marshal.AllocHGlobal(MAX_NEIBORS * 4);
            this.idx = idx;
            this.mgr = mgr;
        }

        ~CellPatition()
        {
            Marshal.FreeHGlobal(pMemAlloc);
        }

        public int GetUnitInCircle(double center_x, double center_y, double radius, ref int[] output, int teamFilter, int unitFilter, int filterFlag = 0)
        {
            int cnt = CellDLL.CGetUnitInCircle(center_x, center_y, radius, pMemAlloc, MAX_NEIBORS, teamFilter, unitFilter, filterFlag, idx);
            // Copies all MAX_NEIBORS entries whatever cnt is, so output needs at least 256
            // elements or Marshal.Copy throws; entries at cnt and beyond hold whatever the buffer
            // held before.
            Marshal.Copy(pMemAlloc, output, 0, MAX_NEIBORS);

            mgr.csLog.LogBtlDetail("GetUnitInCircle count ({0},{1}) {2}, {3}", center_x, center_y, radius, cnt);
            // Logs each id twice, once from the copied array and once read straight from the
            // buffer.
            for (int i = 0; i < cnt; ++i)
                mgr.csLog.LogBtlDetail("GetUnitInCircle {0} {1}", output[i], Marshal.ReadInt32(pMemAlloc, i * Marshal.SizeOf(typeof(int))));

            return cnt;
        }

        public int GetUnitsInRect(double center_x, double center_y, double rectWidth, double rectHeight, double rectRotateX, double rectRotateY, ref int[] output, int teamFilter, int unitFilter, int filterAnd)
        {
            var cnt = CellDLL.CGetUnitInRect(center_x, center_y, rectWidth, rectHeight, rectRotateX, rectRotateY, pMemAlloc, MAX_NEIBORS, teamFilter, unitFilter, filterAnd, idx);
            Marshal.Copy(pMemAlloc, output, 0, MAX_NEIBORS);
            return cnt;
        }

        public int GetUnitInSector(double center_x, double center_y, double radius, double fatest_x, double fatest_y, double theta, ref int[] output, int teamFilter, int unitFilter, int filterAnd)
        {
            // theta arrives in degrees and is converted; for example, 90 becomes about 1.5708
            // radians.
            var cnt = CellDLL.CGetUnitInSector(center_x, center_y, radius, fatest_x, fatest_y, theta * deg2Rad, pMemAlloc, MAX_NEIBORS, teamFilter, unitFilter, filterAnd, idx);
            Marshal.Copy(pMemAlloc, output, 0, MAX_NEIBORS);
            return cnt;
        }

        public void SetUnitFilter(int netID, int newFilter)
        {
            CellDLL.CSetUnitFilter(netID, newFilter, idx);
        }

        public void UpdateUnitPos(int netID, CSPoint2D newPos, CSPoint2D oldPos)
        {
            CellDLL.CUpdateUnitPos(netID, newPos.x, newPos.y, oldPos.x, oldPos.y, idx);
        }

        public void RemoveUnit(int netID)
        {
            CellDLL.CRemoveUnit(netID, idx);
        }

        public void AddUnit(double posX, double posY, int netId, double radius, int objType, int teamIdx)
        {
            CellDLL.CAddUnit(posX, posY, netId, radius, objType, teamIdx, idx);
        }

        public void SetUnitTeam(int netID, int teamIdx)
        {
            CellDLL.CSetUnitTeam(netID, teamIdx, idx);
        }
    }
}
