/*
 * Battle-unit component whose constructor, Init, SwichWeapon and Update all have empty bodies.
 */
namespace WELRODEX
{
	public class CSBUCWeaponCtrl : CSBUCBase
	{
		public CSBUCWeaponCtrl()
		{
		}

		internal override void Init(CSBattleObj owner)
		{
		}

		internal void SwichWeapon(int weaponid)
		{
		}

		internal override void Update(double deltaTime)
		{
		}
	}
}
