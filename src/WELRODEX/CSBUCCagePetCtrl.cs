
/*
 * Component that adds no behavior: Init and Update defer to the base class and OnMessage ignores
 * all messages.
 */
namespace WELRODEX
{
	public class CSBUCCagePetCtrl : CSBUCBase
	{
		CSBUCLuaSharedData mLuaData = null;

		//ctor
		public CSBUCCagePetCtrl()
		{
			
		}

		internal override void Init(CSBattleObj owner)
		{
			base.Init(owner);
		}
		internal override void Update(double delta)
		{
			base.Update(delta);
		}
		internal override void OnMessage(int msg, object param)
		{
		}
	}
}
