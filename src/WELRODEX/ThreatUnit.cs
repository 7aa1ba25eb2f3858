namespace WELRODEX
{
	internal class ThreatUnit
	{
		public int netID;
		public double threat;

		public ThreatUnit(int netID, int threat)
		{
			this.netID = netID;
			this.threat = threat;
		}
	}
}
