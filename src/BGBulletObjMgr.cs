/*
 * Pools and drives bullet objects for the game loop. CreateBullet takes an instance from
 * BulletInstPool and tracks it as active, while CreateBulletWithDelay queues a request whose
 * countdown OnUpdate reduces by Time.deltaTime each frame. OnUpdate first spawns queued bullets
 * whose time has run out, then updates every active bullet and hands inactive ones back to the
 * pool. Reset and OnGameRestart drop pending requests and start over with a fresh pool.
 */
using System.Collections.Generic;
using UnityEngine;

public class BGBulletObjMgr
{
    private BulletInstPool bulletPool = new BulletInstPool();

    private List<BulletInst> activeBulletArr = new List<BulletInst>();

    private List<BGBulletObjMgr.BulletDelayCreate> delayCreateArr = new List<BGBulletObjMgr.BulletDelayCreate>();

    public BGBulletObjMgr()
    {
    }

    public static BGBulletObjMgr GetInstance()
    {
        return U1G.s_bulletMgr;
    }

    public BulletInst CreateBullet(BULLET_TYPE type, BulletConf conf)
    {
        // The pool has already called OnCreate with conf, so the returned bullet is ready to
        // update in this frame.
        BulletInst bulletInst = this.bulletPool.CreateBullet(type, conf);
        this.activeBulletArr.Add(bulletInst);
        return bulletInst;
    }

    public void CreateBulletWithDelay(BULLET_TYPE type, BulletConf conf, float delay)
    {
        // A zero or negative delay spawns at once instead of waiting for the next OnUpdate.
        if (delay <= 0f)
        {
            this.CreateBullet(type, conf);
        }
        else
        {
            BGBulletObjMgr.BulletDelayCreate bulletDelayCreate = new BGBulletObjMgr.BulletDelayCreate();
            bulletDelayCreate.type = type;
            bulletDelayCreate.conf = conf;
            bulletDelayCreate.time = delay;
            this.delayCreateArr.Add(bulletDelayCreate);
        }
    }

    public void OnUpdate()
    {
        float deltaTime = Time.deltaTime;
        // Walks backwards so RemoveAt(i) does not shift entries not yet visited. Example: a delay
        // of 0.5 with frames of 0.2 s leaves 0.3, then 0.1, then -0.1, so the bullet spawns on the
        // third update.
        for (int i = this.delayCreateArr.Count - 1; i >= 0; i--)
        {
            BGBulletObjMgr.BulletDelayCreate bulletDelayCreate = this.delayCreateArr[i];
            bulletDelayCreate.time -= deltaTime;
            if (bulletDelayCreate.time <= 0f)
            {
                this.CreateBullet(bulletDelayCreate.type, bulletDelayCreate.conf);
                this.delayCreateArr.RemoveAt(i);
            }
        }
        // Bullets spawned by the loop above are appended to the list and so are updated in this
        // same frame; a bullet flagged inactive is recycled here rather than at the moment it is
        // deactivated.
        for (int j = this.activeBulletArr.Count - 1; j >= 0; j--)
        {
            if (this.activeBulletArr[j].isActive)
            {
                this.activeBulletArr[j].OnUpdate(deltaTime);
            }
            else
            {
                this.bulletPool.RecycleBullet(this.activeBulletArr[j]);
                this.activeBulletArr.RemoveAt(j);
            }
        }
    }

    public void Reset()
    {
        // A new pool discards all idle instances, and its bullet numbering starts again at 1.
        this.bulletPool = new BulletInstPool();
        this.activeBulletArr.Clear();
        this.delayCreateArr.Clear();
    }

    public void OnGameRestart()
    {
        // Active bullets are recycled first, then the pool itself is replaced, so neither they nor
        // older idle bullets carry over into the restarted game.
        for (int i = this.activeBulletArr.Count - 1; i >= 0; i--)
        {
            this.bulletPool.RecycleBullet(this.activeBulletArr[i]);
            this.activeBulletArr.RemoveAt(i);
        }
        this.activeBulletArr.Clear();
        this.delayCreateArr.Clear();
        this.bulletPool = new BulletInstPool();
    }

    /// <summary>
    /// One queued spawn; time holds the seconds left and is decremented in place by OnUpdate.
    /// </summary>
    private class BulletDelayCreate
    {
        public BULLET_TYPE type;

        public BulletConf conf;

        public float time;

        public BulletDelayCreate()
        {
        }
    }
}
