/*
 * Wraps a native navigation library through P/Invoke. Init loads a navigation mesh by path, keeps
 * the returned handle in navIndex, creates an agent crowd and sets avoidance presets, and Update
 * must then run each frame to advance the native simulation. Queries, obstacle calls and
 * crowd-agent calls forward to native functions with that handle, negating X on every position
 * going in and coming back, so callers work in Unity space while native data uses mirrored X. Path
 * data returned as a native pointer is copied into the shared tmpData buffer before use. When the
 * static drawPath flag is on, obstacles and agent paths are shown as debug GameObjects kept in two
 * dictionaries.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WELRODEX
{
    public class CSNavigation
    {
        /// <summary>
        /// A plain triple of floats in caller space; FindStraightPath adds one boxed value per path
        /// corner.
        /// </summary>
        public struct Vec3Float
        {
            public float x;
            public float y;
            public float z;
        }

        /// <summary>
        /// Sequential layout: a length followed by 256 Vec3Float values marshalled inline, 3076
        /// bytes in all.
        /// </summary>
        public struct NavPath
        {
            public float len;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 256)]
            public Vec3Float[] astPoints;
        }

        string dataPath = string.Empty;
        /// <summary>
        /// 32*8*3 = 768 floats, room for 256 x, y, z points. FindStraightPath, GetPathDistance and
        /// DrawCrowdAgentPath all copy native results here, so the contents hold only until the
        /// next such call. A native count above 256 would make Marshal.Copy throw.
        /// </summary>
        float[] tmpData = new float[32*8*3];

		/// <summary>
		/// Init passes both crowd limits to CreateCrowd.
		/// </summary>
		private const int NAV_MAX_CROWD_AGENTS = 300;   // 群组代理的最大数量(<2048)
        private const float  NAV_MAX_CROWD_RADIUS = 2;  // 群组代理的最大半径

        /// <summary>
        /// These are the same codes DrawObstacle branches on: cylinder, axis-aligned box and
        /// oriented box.
        /// </summary>
        private const int DT_OBSTACLE_CYLINDER = 0;
        private const int DT_OBSTACLE_BOX = 1;
        private const int DT_OBSTACLE_ORIENTED_BOX = 2;

        /// <summary>
        /// Library name that every extern below binds to.
        /// </summary>
        private const string DLLNAME = "ulua";

		/// <summary>
		/// Handle from loadNavigation, passed as the first argument to every per-mesh native call.
		/// It is negative after a failed load and 0 before Init.
		/// </summary>
		private int navIndex = 0; // 导航索引
        /// <summary>
        /// Static, so it switches debug objects for every instance; obstacles added while it is off
        /// get no object until something redraws them.
        /// </summary>
        public static bool drawPath = false;

        /// <summary>
        /// Maps an agent index to the line and sphere objects last drawn for its path; each
        /// DrawCrowdAgentPath replaces the entry.
        /// </summary>
        Dictionary<int, ArrayList> dictAgentLineObjects = new Dictionary<int, ArrayList>();
        /// <summary>
        /// Maps an obstacle reference to its debug primitive; add, move and remove destroy the old
        /// entry first, so each reference has at most one object.
        /// </summary>
        Dictionary<int, GameObject> dictObstacleObjects = new Dictionary<int, GameObject>();

        public static bool outputLog = false;

		public delegate void DebugCallback (string message);

        /// <summary>
        /// Order matters: all native meshes are dropped before loading, so only the new mesh stays
        /// loaded across all instances, and the crowd and presets are then built on the new handle.
        /// A failed load is logged, but Init carries on with the negative handle.
        /// </summary>
        public void Init(string navDataPath)
        {
            dataPath = navDataPath;
            // Static, so it records the path from the latest Init of any instance.
            s_dataPathlast = navDataPath;
            CSNavigation.navRemoveAllNavigation();
            navIndex = CSNavigation.loadNavigation(dataPath);
            if (navIndex < 0)
            {
                GSELogBase.LogErr("CSNavigation.LoadNavigation failed. " + dataPath);
            }
            CreateCrowd(NAV_MAX_CROWD_AGENTS, NAV_MAX_CROWD_RADIUS);
            // 设置导航阻碍物像素参数
            SetObstacleAvoidanceParams(1, 0.5f, 100, 10, 1);
            // Slot 2 samples far more coarsely than slot 1 (5 divisions and 2 rings against 100
            // and 10), with the same velocity bias and depth.
            SetObstacleAvoidanceParams(2, 0.5f, 5, 2, 1);
        }
        public void UnInit()
        {
        }

        public void Update(float delta)
        {
            // navUpdate takes no handle; it advances the native state as a whole by delta.
            CSNavigation.navUpdate(delta);
        }

        //获取指定位置(posX,posY,posZ)最近的地面
        public int GetNearestGround(float posX, float posY, float posZ, ref float x, ref float y, ref float z)
        {
            // X is negated going in and coming out: posX 3 is sent as -3, and a native x of -3.2
            // comes back as 3.2. On a result of 0 or less, the error is logged and the input point
            // is echoed back, so callers still get a position.
            var ret = CSNavigation.navGetNearestGround(navIndex, -posX, posY, posZ, ref x, ref y, ref z);
            if (ret <= 0)
            {
                GSELogBase.LogErr("CSNavigation.GetNearestGround failed. " + ret + " (" + posX + ", " + posY + ", " + posZ + ") ");
                x = posX;
                y = posY;
                z = posZ;
            }
            else
            {
                x = -x;
            }
            return ret;
        }

        //在指定点的指定半径范围内，随机返回一点
        public int FindRandomPointAroundCircle(float posX, float posY, float posZ, float radius, ref float x, ref float y, ref float z)
        {
            // Same mirroring and fallback as GetNearestGround, but a failure is not logged.
            var ret = CSNavigation.navFindRandomPointAroundCircle(navIndex, -posX, posY, posZ, radius, ref x, ref y, ref z);
            if (ret <= 0)
            {
                x = posX;
                y = posY;
                z = posZ;
            }
            else
            {
                x = -x;
            }
            return ret;
        }

        // 寻路
        public int FindStraightPath(float posBeginX, float posBeginY, float posBeginZ, float posEndX, float posEndY, float posEndZ, ref ArrayList output)
        {
            System.IntPtr ptr = System.IntPtr.Zero;
            // The return value is the corner count, and ptr points at num x, y, z float triples in
            // native memory, which are copied straight away.
            int num = CSNavigation.navFindStraightPath(navIndex, -posBeginX, posBeginY, posBeginZ, -posEndX, posEndY, posEndZ, out ptr);
            // On failure, output keeps whatever it held; it is cleared only when num is 0 or more,
            // so 0 yields an empty list.
            if (num < 0)
            {
                GSELogBase.LogErr("CSNavigation.FindStraightPath failed. " + num + ". " + dataPath);
            }
            else
            {
                output.Clear();
                Marshal.Copy(ptr, tmpData, 0, num * 3);
                for (int i = 0; i < num; ++i)
                {
                    Vec3Float v;
                    v.x = -tmpData[i * 3 + 0];
                    v.y = tmpData[i * 3 + 1];
                    v.z = tmpData[i * 3 + 2];
                    output.Add(v);
                }
            }
            return num;
        }

        // 路径长度
        public double GetPathDistance(float posBeginX, float posBeginY, float posBeginZ, float posEndX, float posEndY, float posEndZ)
        {
            System.IntPtr ptr = System.IntPtr.Zero;
            int num = CSNavigation.navFindStraightPath(navIndex, -posBeginX, posBeginY, posBeginZ, -posEndX, posEndY, posEndZ, out ptr);
            // Fewer than one corner counts as failure and gives 0. Callers must tell this apart
            // from the -1 the helper returns when the path stops short of the end.
            if (num < 0 || num<1)
            {
                GSELogBase.LogErr("CSNavigation.GetPathDistance failed. " + num + ". " + dataPath);
                return 0;
            }
            Marshal.Copy(ptr, tmpData, 0, num * 3);
            return GetPathDistanceFromData(tmpData, num, posBeginX, posBeginY, posBeginZ, posEndX, posEndY, posEndZ);
        }

        /// <summary>
        /// Reads tmpData directly; GetPathDistance passes that same buffer as data. The length is
        /// begin to first corner, plus last corner to end, plus the corner polyline; if the last
        /// corner is more than 1 unit from the requested end, -1 is returned. Example: begin
        /// (0,0,0), corners (0,0,1) and (0,0,4), end (0,0,4.5) gives 1 + 0.5 + 3 = 4.5.
        /// </summary>
        double GetPathDistanceFromData(float[] data, int count, float posBeginX, float posBeginY, float posBeginZ, float posEndX, float posEndY, float posEndZ)
        {
            // Corner X is negated back to caller space so it can be compared with the begin and
            // end arguments.
            float x = -tmpData[0];
            float y = tmpData[1];
            float z = tmpData[2];

            float x1 = -tmpData[(count - 1) * 3];
            float y1 = tmpData[(count - 1) * 3 + 1];
            float z1 = tmpData[(count - 1) * 3 + 2];

            float beginDx = (float)(x - posBeginX);
            float beginDy = (float)(y - posBeginY);
            float beginDz = (float)(z - posBeginZ);

            double ret = System.Math.Sqrt(beginDx * beginDx + beginDy * beginDy + beginDz * beginDz);

            float endDx = (float)(x1 - posEndX);
            float endDy = (float)(y1 - posEndY);
            float endDz = (float)(z1 - posEndZ);

            double dis2 = System.Math.Sqrt(endDx * endDx + endDy * endDy + endDz * endDz);
            if (dis2 > 1.0f)
            {
                return -1;
            }

            double len = ret + dis2;

            // Starting at i = 0 makes the first step run from the first corner to itself, adding
            // zero, so only later corners add length.
            for (int i = 0; i < count; ++i)
            {
                float vx = -tmpData[i * 3];
                float vy = tmpData[i * 3 + 1];
                float vz = tmpData[i * 3 + 2];
                float dx = (float)(vx - x);
                float dy = (float)(vy - y);
                float dz = (float)(vz - z);
                len += System.Math.Sqrt(dx * dx + dy * dy + dz * dz);
                x = vx;
                y = vy;
                z = vz;
            }
            return len;
        }



		// 射线碰撞，常用于军棋类3D寻路
		public float Raycast (float posBeginX, float posBeginY, float posBeginZ, float posEndX, float posEndY, float posEndZ, ref float x, ref float y, ref float z)
		{
			// A result of 0 or less returns the begin point and a result above 1 returns the end
			// point; only results in (0, 1] use the native hit point, with X negated back.
			float ret = CSNavigation.navRaycast (navIndex, -posBeginX, posBeginY, posBeginZ, -posEndX, posEndY, posEndZ, ref x, ref y, ref z);
			if (ret <= 0) {
				x = posBeginX;
				y = posBeginY;
				z = posBeginZ;
			} else if (ret > 1) {
				x = posEndX;
				y = posEndY;
				z = posEndZ;
			} else {
				x = -x;
			}
			return ret;
		}

        // 设置导航阻碍物像素参数
        public void SetObstacleAvoidanceParams(int idx, float velBias, int adaptiveDivs, int adaptiveRings, int adaptiveDepth)
        {
            CSNavigation.navsetObstacleAvoidanceParams(navIndex, idx, velBias, adaptiveDivs, adaptiveRings, adaptiveDepth);
        }

        // 添加圆柱型阻碍物
        public int AddObstacle(float x, float y, float z, float radius, float height)
        {
            // A result of 0 or more counts as an added obstacle, and its debug cylinder replaces
            // any object already under that reference. Unity's cylinder primitive is 1 unit wide
            // and 2 tall, hence radius*2 and height*0.5, and it is centred on the given point.
            int ret = (int)CSNavigation.navAddObstacle(navIndex, -x, y, z, radius, height);
            if (ret >= 0 && drawPath)
            {
                GameObject go;
                if (dictObstacleObjects.TryGetValue(ret, out go))
                {
                    dictObstacleObjects.Remove(ret);
                    GameObject.DestroyObject(go);
                }
				go = GameObject.CreatePrimitive (PrimitiveType.Cylinder);
                go.transform.position = new Vector3(x, y, z);
				go.transform.localScale = new Vector3 (radius*2, height*0.5f, radius*2);
                dictObstacleObjects.Add(ret, go);
            }
            return ret;
        }

        // 添加box形阻碍物(AABB方法绘制)
        public int AddBoxObstacleAABB(float bminX, float bminY, float bminZ, float bmaxX, float bmaxY, float bmaxZ)
        {
            // Negating X swaps which bound is smaller, so the native box gets -bmaxX as its
            // minimum and -bminX as its maximum; bminX 1 and bmaxX 3 become native -3 to -1. The
            // debug unit cube sits at the box centre, scaled by the box extents.
            int ret = (int)CSNavigation.navAddBoxObstacleAABB(navIndex, -bmaxX, bminY, bminZ, -bminX, bmaxY, bmaxZ);
            if (ret >= 0 && drawPath)
            {
                GameObject go;
                if (dictObstacleObjects.TryGetValue(ret, out go))
                {
                    dictObstacleObjects.Remove(ret);
                    GameObject.DestroyObject(go);
                }
                go = GameObject.CreatePrimitive(PrimitiveType.Cube);
                go.transform.position = new Vector3(((bminX + bmaxX) * 0.5f), ((bminY + bmaxY) * 0.5f), ((bminZ + bmaxZ) * 0.5f));
                go.transform.localScale = new Vector3((bmaxX - bminX), (bmaxY - bminY), (bmaxZ - bminZ));
                dictObstacleObjects.Add(ret, go);
            }
            return ret;
        }

        // 添加box形阻碍物
        public int AddBoxObstacle(float x, float y, float z, float halfsizeX, float halfsizeY, float halfsizeZ, float yRadians)
        {
            // Only the centre X is negated; yRadians passes through unchanged, and the debug cube
            // is drawn without that rotation.
            int ret = (int)CSNavigation.navAddBoxObstacle(navIndex, -x, y, z, halfsizeX, halfsizeY, halfsizeZ, yRadians);
            if (ret >= 0 && drawPath)
            {
                GameObject go;
                if (dictObstacleObjects.TryGetValue(ret, out go))
                {
                    dictObstacleObjects.Remove(ret);
                    GameObject.DestroyObject(go);
                }
                go = GameObject.CreatePrimitive(PrimitiveType.Cube);
                go.transform.position = new Vector3(x, y, z);
                go.transform.localScale = new Vector3(halfsizeX * 2, halfsizeY * 2, halfsizeZ * 2);
                dictObstacleObjects.Add(ret, go);
            }
            return ret;
        }

        // 移除阻碍物
        public void RemoveObstacle(int index)
        {
            // The debug object is destroyed whether or not drawPath is on, so objects drawn
            // earlier do not outlive the obstacle.
            CSNavigation.navRemoveObstacle(navIndex, (uint)index);
            GameObject go;
            if (dictObstacleObjects.TryGetValue(index, out go))
            {
                dictObstacleObjects.Remove(index);
                GameObject.DestroyObject(go);
            }
        }

        // 移动阻碍物
        public void MoveObstacle(int index, float x, float y, float z)
        {
            CSNavigation.navMoveObstacle(navIndex, (uint)index, -x, y, z);
            // DrawObstacle rebuilds the debug object from the moved obstacle's native data.
            DrawObstacle(index);
        }


		public void CreateCrowd(int maxAgents,float maxAgentRadius)
		{
			// Init calls this with the class limits; agents added later join this crowd.
			CSNavigation.navCreateCrowd(navIndex, maxAgents, maxAgentRadius);
		}

		public int AddCrowdAgent(float x,float y,float z,float radius,float height,float maxAcceleration,float maxSpeed,float pathOptimizationRange,float collisionQueryRange)
		{
			// Returns the native agent index that every other agent method takes as idx.
			return CSNavigation.navAddCrowdAgent(navIndex,-x,y,z,radius,height,maxAcceleration,maxSpeed,pathOptimizationRange,collisionQueryRange);
		}

		public bool GetCrowdAgentTarget(int idx, ref float x, ref float y, ref float z)
		{
			// X is un-mirrored only on success; on failure, x, y and z hold whatever the native
			// call left.
			bool ret = CSNavigation.navGetCrowdAgentTarget(navIndex, idx, ref x, ref y, ref z);
			if (ret) {
                x = -x;
			}
			return ret;
		}

        public bool SetCrowdAgentObstacleAvoidanceType(int idx, int newType)
        {
            return CSNavigation.navSetCrowdAgentObstacleAvoidanceType(navIndex, idx, newType);
        }

        public bool SetCrowdAgentTarget(int idx, float x, float y, float z)
		{
			// X is mirrored going in, as for every position sent to native code.
			return CSNavigation.navSetCrowdAgentTarget(navIndex,idx,-x,y,z);
		}

		public bool GetCrowdAgentPos(int idx, ref float x, ref float y, ref float z)
		{
			bool ret = CSNavigation.navGetCrowdAgentPos(navIndex, idx, ref x, ref y, ref z);
			if (ret) {
                x = -x;
			}
			return ret;
		}

		public void ResetCrowdAgentTarget(int idx)
		{
			CSNavigation.navResetCrowdAgentTarget(navIndex,idx);
            // Clearing the target is followed by zero speed, so the agent halts instead of
            // coasting.
            CSNavigation.navSetCrowdAgentSpeed(navIndex, idx, 0);
		}

		public void RemoveCrowdAgent(int idx)
		{
			CSNavigation.navRemoveCrowdAgent(navIndex,idx);
		}

		public void SetCrowdAgentPos(int idx,float x, float y, float z)
		{
			CSNavigation.navSetCrowdAgentPos(navIndex,idx,-x,y,z);
		}

        public void SetCrowdAgentSpeed(int idx, float speed)
        {
            CSNavigation.navSetCrowdAgentSpeed(navIndex, idx, speed);
        }

		/// <summary>
		/// Logs native debug messages as errors; its signature fits DebugCallback for
		/// RegisterDebugCallback.
		/// </summary>
		static void DebugMethod(string message)
		{
			GSELogBase.LogErr(message);
		}



        public void SetCrowdAgentUpdateFlag(int idx,int newFlag)
        {
            CSNavigation.navSetCrowdAgentUpdateFlag(navIndex, idx, newFlag);
        }

        // 绘制寻路路径
        public void DrawCrowdAgentPath(int idx)
        {
            if (!CSNavigation.drawPath)
            {
                return;
            }
            ArrayList list;
            // Earlier objects for this agent are destroyed along with their renderers' materials,
            // since each line got its own new Material that destroying the GameObject would leave
            // in memory.
            if (!dictAgentLineObjects.TryGetValue(idx, out list))
            {
                list = new ArrayList();
            }
            else
            {
                for (int i = 0; i < list.Count; ++i)
                {
                    LineRenderer oldLr = ((GameObject)list[i]).GetComponent<LineRenderer>();
                    if (oldLr != null)
                    {
                        Object.Destroy(oldLr.sharedMaterial);
                    }
                    Object.Destroy((GameObject)list[i]);
                }
                list.Clear();
            }
            System.IntPtr ptr = System.IntPtr.Zero;
            int num = CSNavigation.navGetCrowdAgentPath(navIndex, idx, out ptr);
            // With fewer than two corners nothing is drawn, and the empty list stored below still
            // clears the old drawing.
            if (num > 1)
            {
                Marshal.Copy(ptr, tmpData, 0, num * 3);
                Vector3 vBegin = new Vector3(-tmpData[0], tmpData[1], tmpData[2]);
                for (int i = 1; i < num; ++i)
                {
                    // Each segment runs from the previous point to the next corner raised 0.5, so
                    // after the first segment every start point is raised as well.
                    Vector3 vEnd = new Vector3(-tmpData[i * 3 + 0], tmpData[i * 3 + 1] + 0.5f, tmpData[i * 3 + 2]);
                    GameObject go = new GameObject();
                    go.transform.position = vBegin;
                    go.AddComponent<LineRenderer>();
                    LineRenderer lr = go.GetComponent<LineRenderer>();

                    lr.material = new Material (Shader.Find ("Particles/Alpha Blended Premultiply"));

                    lr.startColor = Color.red;
                    lr.endColor = Color.yellow;
                    lr.widthCurve = new AnimationCurve(new Keyframe(0, 0.1f), new Keyframe(0.85f, 0.1f), new Keyframe(0.9f, 0.2f), new Keyframe(1, 0f));
                    lr.SetPosition(0, vBegin);
                    lr.SetPosition(1, vEnd);
                    vBegin = vEnd;

                    list.Add(go);
                }

                float x = 0, y = 0, z = 0;
                // GetCrowdAgentTarget already returns caller-space X, so the target sphere uses it
                // unchanged.
                if (GetCrowdAgentTarget(idx, ref x, ref y, ref z))
                {
                    GameObject go = GameObject.CreatePrimitive (PrimitiveType.Sphere);
                    go.transform.position = new Vector3(x, y, z);
                    list.Add(go);
                }
            }
            dictAgentLineObjects[idx] = list;
        }

        // 绘制阻碍物
        public void DrawObstacle(int index)
        {
            if (!CSNavigation.drawPath)
            {
                return;
            }
            GameObject go;
            if (dictObstacleObjects.TryGetValue(index, out go))
            {
                dictObstacleObjects.Remove(index);
                GameObject.DestroyObject(go);
            }
            // Type codes match the DT_OBSTACLE constants: 0 is a cylinder, 1 an axis-aligned box
            // and 2 an oriented box; other codes leave no object.
            int type = CSNavigation.navGetObstacleType(navIndex, (uint)index);
            if (type == 0)
            {
                float x = 0, y = 0, z = 0, height = 0, radius = 0;
                // Native data is in mirrored space, so X is negated when placing the object; the
                // getter must return above 0 for anything to be drawn.
                if (CSNavigation.navGetObstacleCylinder(navIndex, (uint)index, ref x, ref y, ref z, ref height, ref radius) > 0)
                {
                    go = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                    go.transform.position = new Vector3(-x, y, z);
					go.transform.localScale = new Vector3 (radius*2, height*0.5f, radius*2);
                    dictObstacleObjects.Add(index, go);
                }
            }
            else if(type == 1)
            {
                float bminX = 0, bminY = 0, bminZ = 0, bmaxX = 0, bmaxY = 0, bmaxZ = 0;
                if (CSNavigation.navGetObstacleBox(navIndex, (uint)index, ref bminX, ref bminY, ref bminZ, ref bmaxX, ref bmaxY, ref bmaxZ) > 0)
                {
                    go = GameObject.CreatePrimitive(PrimitiveType.Cube);
                    // The centre X is the negated midpoint of the native bounds, which gives the
                    // box centre in caller space.
                    go.transform.position = new Vector3(-(bminX+bmaxX)*0.5f, (bminY+bmaxY)*0.5f, (bminZ+bmaxZ)*0.5f);
					go.transform.localScale = new Vector3 ((bmaxX-bminX),(bmaxY-bminY),(bmaxZ-bminZ));
                    dictObstacleObjects.Add(index, go);
                }
            }
            else if (type == 2)
            {
                float posX=0,posY=0,posZ=0,halfsizeX=0,halfsizeY=0,halfsizeZ=0,rotX=0,rotY=0;
                // rotX and rotY are read but not applied, so the oriented box is drawn
                // axis-aligned.
                if (CSNavigation.navGetObstacleOrientedBox(navIndex, (uint)index, ref posX, ref posY, ref posZ, 
                    ref halfsizeX, ref halfsizeY, ref halfsizeZ, 
                    ref rotX, ref rotY) > 0)
                {
                    go = GameObject.CreatePrimitive(PrimitiveType.Cube);
                    go.transform.position = new Vector3(-posX,posY,posZ);
                    go.transform.localScale = new Vector3(halfsizeX*2,halfsizeY*2,halfsizeZ*2);
                    dictObstacleObjects.Add(index, go);
                }
            }
        }

		// 加载导航数据
		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int loadNavigation(string szResPath);

		// 获取最近的可导航的地方
		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int navGetNearestGround(int index, float posX, float posY, float posZ
			,ref float x, ref float y, ref float z);

		// 导航寻路
		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int navFindStraightPath(int index, float posBeginX, float posBeginY, float posBeginZ
			,float posEndX, float posEndY, float posEndZ
			,out System.IntPtr output);

		// 得到随机点
		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int navFindRandomPointAroundCircle(int navIndex, float centerX, float centerY, float centerZ
		                                                        , float maxRadius
		                                                        , ref float x, ref float y, ref float z);

		// 射线碰撞，常用于军棋类3D寻路 
		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern float navRaycast(int index, float posBeginX, float posBeginY, float posBeginZ
			,float posEndX, float posEndY, float posEndZ
			,ref float x, ref float y, ref float z);

		// 导航更新
		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void navUpdate(float dt);

		// 添加导航阻碍物的接口 
		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern uint navAddObstacle(int index, float x, float y, float z, float radius, float height);

		// 添加立方体状阻碍物的接口
		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern uint navAddBoxObstacleAABB(int index, float bminX, float bminY, float bminZ
		                                                , float bmaxX, float bmaxY, float bmaxZ);

		// 添加立方体状阻碍物的接口
		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern uint navAddBoxObstacle(int index, float x, float y, float z
		                                            , float halfsizeX, float halfsizeY, float halfsizeZ, float yRadians);

		// 移除阻碍物接口
		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void navRemoveObstacle(int index, uint reference);
		
		// 移动阻碍物接口
		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void navMoveObstacle(int index, uint reference, float x, float y, float z);

        // 获取阻碍物的类型
        [DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int navGetObstacleType(int navIndex, uint reference);

        // 获取圆柱形阻碍物的数据
        [DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int navGetObstacleCylinder(int navIndex, uint reference, ref float x, ref float y, ref float z, ref float h, ref float r);

        // 获取盒子型阻碍物的数据
        [DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int navGetObstacleBox(int navIndex, uint reference, ref float bminX, ref float bminY, ref float bminZ, ref float bmaxX, ref float bmaxY, ref float bmaxZ);

        // 获取修饰过的盒子型阻碍物的数据
        [DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int navGetObstacleOrientedBox(int navIndex, uint reference, ref float x, ref float y, ref float z, ref float rx, ref float ry, ref float rz, ref float rot1, ref float rot2);

		// 创建群组
        [DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void navCreateCrowd(int navIndex, int maxAgents, float maxAgentRadius);

		// 增加群组代理单元
        [DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int navAddCrowdAgent(int navIndex, float x,float y,float z,float radius,float height,float maxAcceleration,float maxSpeed,
			float pathOptimizationRange,float collisionQueryRange);

		// 得到目标点
        [DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern bool navGetCrowdAgentTarget(int navIndex, int idx, ref float x, ref float y, ref float z);

		// 设置目标点
        [DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern bool navSetCrowdAgentTarget(int navIndex, int idx, float x, float y, float z);

		// 设置阻碍物检测方式
        [DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool navSetCrowdAgentObstacleAvoidanceType(int navIndex, int idx, int newType);

		// 得到位置
        [DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern bool navGetCrowdAgentPos(int navIndex, int idx, ref float x, ref float y, ref float z);

		// 重置目标点
        [DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void navResetCrowdAgentTarget(int navIndex, int idx);

		// 移除群组代理单元
        [DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void navRemoveCrowdAgent(int navIndex, int idx);

		// 设置真实向量位置
        [DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern bool navSetCrowdAgentPos(int navIndex, int idx,float x,float y,float z);

		// 设置速度
        [DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern bool navSetCrowdAgentSpeed(int navIndex, int idx, float speed);

		// 影响重寻路径
        [DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern bool navSetCrowdAgentUpdateFlag(int navIndex, int idx, int newflag);

		// 卸载导航
        [DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern bool navRemoveNavigation(string szResPath);
		
		/// <summary>
		/// Init calls this before every load, which drops every loaded mesh, not just this
		/// instance's.
		/// </summary>
		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern bool navRemoveAllNavigation();

		// 路径搜索调试信息
		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void RegisterDebugCallback(DebugCallback callback);

        // 调试时画出Unity NAV的寻路路径
        [DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int navGetCrowdAgentPath(int index, int idx, out System.IntPtr output);

        /// <summary>
        /// Backs SetObstacleAvoidanceParams; index selects the preset slot.
        /// </summary>
        [DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void navsetObstacleAvoidanceParams(int navIndex, int index, float velBias, int adaptiveDivs, int adaptiveRings, int adaptiveDepth);


        /// <summary>
        /// Being static, it is set by Init of any instance.
        /// </summary>
        static string s_dataPathlast = string.Empty;
    }
}
