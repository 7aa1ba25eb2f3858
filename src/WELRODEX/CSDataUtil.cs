/*
 * Stores shared static map data: base and retreat positions for each team (1-based team numbers),
 * the map center and size with derived bounds, and a list of path-find tick levels; the setters
 * only write these fields.
 */
using System.Collections.Generic;
using UnityEngine;

namespace WELRODEX
{
    public static class CSDataUtil
    {
        public struct STPathFindTickLV
        {
            public int maxUnit;
            public double minTick;
            public double maxTick;
        };

        public static int MAX_TEAM_COUNT = 2;
        public static CSPoint2D[] s_enemyBasePos = { new CSPoint2D(), new CSPoint2D() };
        public static List<CSPoint2D>[] s_retreatRandomPos = { new List<CSPoint2D>(), new List<CSPoint2D>() };
        public static CSPoint2D s_mapCenter;
        public static CSPoint2D s_mapSize;
        public static bool isSet = false;

        public static double s_mapXmin = 0;
        public static double s_mapXmax = 0;
        public static double s_mapYmin = 0;
        public static double s_mapYmax = 0;

        /// <summary>
        /// Entries stay in the order they are added, without sorting or de-duplication.
        /// </summary>
        public static List<STPathFindTickLV> s_findPathTickLv = new List<STPathFindTickLV>();

        public static void AddPathFindTick(int maxUnit, double minTick, double maxTick)
        {
            s_findPathTickLv.Add(new STPathFindTickLV { maxUnit = maxUnit, minTick = minTick, maxTick = maxTick });
        }

        public static void SetBasePos(int teamIdx, int x, int y)
        {
            // Accepts team numbers 1 through MAX_TEAM_COUNT and silently ignores any other value;
            // team 1 maps to slot 0.
            if (teamIdx > MAX_TEAM_COUNT || teamIdx < 1)
            {
                return;
            }

            s_enemyBasePos[teamIdx - 1].x = x;
            s_enemyBasePos[teamIdx - 1].y = y;
        }

        public static void AddRetreatRandomPos(int teamIdx, double x, double y)
        {
            if (teamIdx > 2 || teamIdx < 1)
                return;

            // Points are appended without limit, and duplicates are kept.
            s_retreatRandomPos[teamIdx - 1].Add(new CSPoint2D(x, y));
        }

        public static void SetMapCenter(double x, double y, double width, double height)
        {
            s_mapCenter.x = x;
            s_mapCenter.y = y;
            s_mapSize.x = width;
            s_mapSize.y = height;

            // The bounds span half the size on each side of the center, e.g. center (100, 50) with
            // size 40×20 gives x 80–120 and y 40–60.
            s_mapXmin = x - width / 2;
            s_mapXmax = x + width / 2;
            s_mapYmin = y - height / 2;
            s_mapYmax = y + height / 2;
        }
    }

}//namespace WELRODEX
