/*
 * Pairs a unit's net id with its threat value, which is zero unless given.
 */
namespace WELRODEX
{
	internal class ThreatUnit
	{
		public int netID;
		public double threat;

		public ThreatUnit(int netID, int threat = 0)
		{
			this.netID = netID;
			this.threat = threat;
		}
	}
}
