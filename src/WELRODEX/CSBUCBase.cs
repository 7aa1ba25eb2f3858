/*
 * Base for components attached to a battle object: Init stores the owner and its manager's log,
 * SendMsg forwards to the owner, and subclasses override Update, OnMessage and OnActive.
 */
namespace WELRODEX
{
	public class CSBUCBase
	{
		//normal 
		internal CSBattleObj owner { get; set; }
		internal CSCLog logger { get; set; }
		public bool isActive { get; protected set; } //may turned off by control

		//base function & interface
		internal void SendMsg(int msg, object param)
		{
			owner.SendMsg(msg, param);
		}

		//virtual
		internal virtual void Update(double delta)
		{ }
		internal virtual void OnMessage(int msg, object param)
		{ }
		internal virtual void Init(CSBattleObj owner)
		{
			this.owner = owner;
			this.logger = owner.mgr.csLog;
		}
		internal virtual void OnActive(bool active)
		{
			this.isActive = active;
		}

	}
}
