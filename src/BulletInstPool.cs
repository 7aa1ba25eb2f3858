/*
 * Keeps idle bullets in one list per bullet type, indexed by the type's integer value, and hands
 * them out again before allocating new ones. Every bullet CreateBullet returns goes through
 * OnCreate, so reused and new bullets are configured the same way.
 */
using System.Collections.Generic;

public class BulletInstPool
{
    private List<BulletInst>[] idleBulletArr = new List<BulletInst>[5];

    private int bulletIdx = 1;

    public BulletInstPool()
    {
        for (int i = 0; i < 5; i++)
        {
            this.idleBulletArr[i] = new List<BulletInst>();
        }
    }

    public void RecycleBullet(BulletInst inst)
    {
        this.idleBulletArr[(int)inst.bulletType].Add(inst);
    }

    public BulletInst CreateBullet(BULLET_TYPE type, BulletConf conf)
    {
        BulletInst bulletInst = null;
        // Only type values 0 to 4 have a list; anything higher returns null without allocating.
        if ((int)type >= 5)
        {
            return null;
        }
        List<BulletInst> list = this.idleBulletArr[(int)type];
        if (list.Count > 0)
        {
            // Takes the oldest idle bullet first.
            bulletInst = list[0];
            list.RemoveAt(0);
        }
        else
        {
            switch (type)
            {
                case BULLET_TYPE.NORM:
                default:
                    bulletInst = new BulletInst(this.bulletIdx);
                    break;
                case BULLET_TYPE.CURVE:
                    bulletInst = new CurveBullet(this.bulletIdx);
                    break;
                case BULLET_TYPE.TRACK:
                    bulletInst = new TrackBulletInst(this.bulletIdx);
                    break;
                case BULLET_TYPE.TAUNT:
                    bulletInst = new TruntBulletInst(this.bulletIdx);
                    break;
                case BULLET_TYPE.REAL:
                    bulletInst = new SeverRealBullet(this.bulletIdx);
                    break;
            }
            // Numbers start at 1 and grow only when a new object is made, so a reused bullet keeps
            // its old number.
            this.bulletIdx++;
        }
        bulletInst.OnCreate(conf);
        return bulletInst;
    }
}
