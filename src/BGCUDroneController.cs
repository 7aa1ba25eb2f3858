/*
 * Manages a unit's drones, which are pooled objects. Drones are spawned at the unit's center
 * anchor and kept in a live list until an attack command. The attack gives each drone a target and
 * a staggered hit delay, then moves it to a pending-destroy list. OnUpdate counts each pending
 * drone's delay down and returns it to the object pool once the delay passes below zero; OnDisable
 * returns every drone at once. The data controller and both anchor transforms are fetched lazily
 * through the shared component cache.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using WELRODEX;
using UnityEngine.Rendering;

public class BGCUDroneController : BGCUCompElement
{
	private BGCUDataController dataCtrl;
	private int centerFindCount;
	private Transform centerAnchor;
	private int rootFindCount;
	private Transform rootAnchor;
	public string centerAnchorName = "root";
	public string rootAnchorName = "root";
	public Vector3 spawnOffset = Vector3.zero;

	public string dronePath;

	/// <summary>
	/// Live drones waiting for an attack. An entry leaves this list only when it is given a target
	/// or when the unit is disabled.
	/// </summary>
	private List<DroneInfo> drones = new List<DroneInfo>(); 
	private class DroneInfo
	{
		public GameObject drone;
		public IBGCUDroneController ctrl;
		/// <summary>
		/// Seconds left before the drone goes back to the pool. It is zero from creation until an
		/// attack sets it to the drone's hit delay plus 0.1.
		/// </summary>
		public float destoryDelay;

		public DroneInfo(GameObject _drone, IBGCUDroneController _ctrl)
		{
			drone = _drone;
			ctrl = _ctrl;
			destoryDelay = 0;
		}
	}
	/// <summary>
	/// Drones that have been given a target and are waiting out their destoryDelay before they
	/// return to the pool.
	/// </summary>
	private List<DroneInfo> destroyDrones = new List<DroneInfo>();

	public float updateTime = 0.2f;
	private float checkTimer;

	public int fixDroneCount;
	public int dronePerShield = 100;
	public float costShieldPercent = 1f;

	public BGCUDroneController(BGCUCompCache compCache) : base(compCache)
	{
	}

	public void SetCompCache(BGCUCompCache _compCache)
	{
		compCache = _compCache;
	}

	public override void OnDestroy()
	{
		compCache = null;
	}

	public override void OnDisable()
	{
		// Both lists go back to the pool immediately with no delay, so no drone outlives the
		// disabled component.
		for (int i = 0; i < drones.Count; ++i)
		{
			BGObjectPoolManager.Instance.Destroy(drones[i].drone, -1f);
		}
		drones.Clear();

		for (int i = 0; i < destroyDrones.Count; ++i)
		{
			BGObjectPoolManager.Instance.Destroy(destroyDrones[i].drone, -1f);
		}
		destroyDrones.Clear();
	}

	BGCUDataController DataCtrl
	{
		get
		{
			if (dataCtrl == null)
			{
				dataCtrl = compCache.CDataController;
			}
			return dataCtrl;
		}
	}

	Transform CenterAnchor
	{
		get
		{
			// The lookup is tried at most twice. The counter reaches 1 and then 2 on the first two
			// misses; from the third miss on, null is returned without calling GetAnchorPoint
			// again.
			if (centerAnchor == null)
			{
				++centerFindCount;
				if (centerFindCount > 2)
				{
					return null;
				}

				centerAnchor = DataCtrl.GetAnchorPoint(centerAnchorName);
			}
			return centerAnchor;
		}
	}

	Transform RootAnchor
	{
		get
		{
			if (rootAnchor == null)
			{
				++rootFindCount;
				if (rootFindCount > 2)
				{
					return null;
				}

				rootAnchor = DataCtrl.GetAnchorPoint(rootAnchorName);

				// If the named root anchor is missing, the top transform of the center anchor's
				// hierarchy stands in as the root.
				if (rootAnchor == null && CenterAnchor != null)
				{
					rootAnchor = CenterAnchor.root;
				}
			}
			return rootAnchor;
		}
	}

	public override void OnUpdate()
	{
		checkTimer -= Time.deltaTime;
		if (checkTimer <= 0)
		{
			checkTimer = updateTime;
		}

		// Walks backward so that RemoveAt does not shift entries that have not been visited yet.
		for (int i = destroyDrones.Count - 1; i >= 0; --i)
		{
			if (destroyDrones[i].destoryDelay > 0)
			{
				destroyDrones[i].destoryDelay -= Time.deltaTime;
				// Only a delay that drops below zero during this countdown releases the drone. An
				// entry whose delay is already zero or less is skipped by the check above.
				if (destroyDrones[i].destoryDelay < 0)
				{
					BGObjectPoolManager.Instance.Destroy(destroyDrones[i].drone, -1f);
					destroyDrones.RemoveAt(i);
				}
			}
		}
	}

	[NoToLua]
	public void OnSpawnDrone()
	{
		// Spawning needs both a center anchor and a prefab path; if either is missing, nothing is
		// created.
		if (CenterAnchor == null || dronePath == null)
		{
			GSELog.LogInfo("DroneController:OnSpawnDrone centerAnchor null");
			return;
		}

		int quality = 0;
		GameObject droneGO = LuaUtil.CreateEffectByQuality(1, dronePath, -1f, out quality);
		if (droneGO != null)
		{
			IBGCUDroneController droneCtrl = droneGO.GetComponent<IBGCUDroneController>();
			// A spawned object without the drone interface goes straight back to the pool, so
			// every listed drone has a controller.
			if (droneCtrl == null)
			{
				GSELog.LogInfo("DroneController:OnSpawnDrone drone doesn't have controller");
				BGObjectPoolManager.Instance.Destroy(droneGO, -1f);
				return;
			}
			// The drone gets the root anchor, the center anchor and spawnOffset before it is
			// tracked.
			droneCtrl.OnBorn(RootAnchor, CenterAnchor, spawnOffset);
			drones.Add(new DroneInfo(droneGO, droneCtrl));
		}
	}

	[NoToLua]
	public void OnSpawnDroneToNumber(int count)
	{
		// Spawns (count minus the current drone count) times, and does nothing when count is not
		// larger. The bound is read once, so a spawn that fails leaves the total short and is not
		// retried.
		for (int i = drones.Count; i < count; ++i)
		{
			OnSpawnDrone();
		}
	}

	[NoToLua]
	public void OnAttackTarget(int targetID, float hitDelay, float hitInterval, float offset, string hitEfx, int quality, float hitLifeTime)
	{
		GameObject target = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(targetID);
		if (target == null)
		{
			return;
		}

		float maxDestoryDelay = 0.0f;
		int halfDroneCount = drones.Count / 2;
		if (hitInterval > 0)
		{
			maxDestoryDelay = hitInterval * halfDroneCount;
		}

		for (int i = drones.Count - 1; i >= 0; --i)
		{
			float finalHitDelay = hitDelay;
			if (hitInterval > 0)
			{
				// The stagger is symmetric around the middle index. With 5 drones, half is 2: i=2
				// hits at hitDelay, i=1 and i=3 at hitDelay+hitInterval, and i=0 and i=4 at
				// hitDelay+2*hitInterval.
				int delay = i - halfDroneCount;
				if (delay <= 0)
				{
					finalHitDelay = hitDelay - delay * hitInterval;
				}
				else
				{
					finalHitDelay = hitDelay + delay * hitInterval;
				}
			}

			// Each drone gets its own hit-effect instance, which is created inactive and handed
			// over together with its lifetime.
			if (hitEfx != string.Empty)
			{
				var q = 0;
				GameObject efxGO = LuaUtil.AsyncLoaderCreateEffectByQuality(quality, hitEfx, -1f, out q);
				if (efxGO != null)
				{
					efxGO.SetActive(false);
					drones[i].ctrl.SetHitEfx(efxGO, hitLifeTime);
				}
			}

			drones[i].ctrl.HitTarget(target, finalHitDelay, offset);
			// The drone is released 0.1 seconds after its hit is due. Every live drone is moved to
			// the pending list here, which empties the live list.
			drones[i].destoryDelay = finalHitDelay + 0.1f;
			destroyDrones.Add(drones[i]);
			drones.RemoveAt(i);
		}
	}

	[NoToLua]
	public void OnAttackMultiTarget(float hitDelay, float hitInterval, string hitEfx, int quality, float hitLifeTime)
	{
		CSGameObjMgr mgr = CSGameObjMgr.GetInst(LuaUtil.s_raceID);
		CSBattleUnit u = mgr.GetUnitByID(DataCtrl.netID);
		if (u == null)
		{
			return;
		}

		int[] iTargets = u.GetMultTargets();
		if (iTargets == null || iTargets.Length == 0)
		{
			return;
		}
		int size = iTargets.Length;
		// Drone i is paired with target i, so only as many drones fire as there are targets;
		// leftover drones stay live.
		if (size > drones.Count)
		{
			size = drones.Count;
		}

		float maxDestoryDelay = 0.0f;
		// Half is taken from the drone count before any removal, so the stagger for a given count
		// matches OnAttackTarget.
		int halfDroneCount = drones.Count / 2;
		if (hitInterval > 0)
		{
			maxDestoryDelay = hitInterval * halfDroneCount;
		}

		for (int i = size - 1; i >= 0; --i)
		{
			int iTargetID = iTargets[i];
			CSBattleUnit target = mgr.GetUnitByID(iTargetID);
			if (target != null)
			{
				float finalHitDelay = hitDelay;
				if (hitInterval > 0)
				{
					int delay = i - halfDroneCount;
					if (delay <= 0)
					{
						finalHitDelay = hitDelay - delay * hitInterval;
					}
					else
					{
						finalHitDelay = hitDelay + delay * hitInterval;
					}
				}

				drones[i].ctrl.HitCSBUTarget(target, finalHitDelay);

				if (hitEfx != string.Empty)
				{
					int q = 0;
					GameObject efxGO = LuaUtil.AsyncLoaderCreateEffectByQuality(quality, hitEfx, -1f, out q);
					if (efxGO != null)
					{
						efxGO.SetActive(false);
						drones[i].ctrl.SetHitEfx(efxGO, hitLifeTime);
					}
				}

				drones[i].destoryDelay = finalHitDelay + 0.1f;
				destroyDrones.Add(drones[i]);
				drones.RemoveAt(i);

				CSPoint2D pos = target.GetCurPos();
			}
			else
			{
				// If a target ID is not found in the unit manager, it is logged and its paired
				// drone stays in the live list.
				GSELog.LogInfo("AttackMultiTarget target " + iTargetID +" null");
			}
		}
	}
}
