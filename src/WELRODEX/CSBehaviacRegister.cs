namespace WELRODEX
{
	// Kinds of units given a behaviour tree; CSBUCBehaviacAI turns them into the agent's id flag.
	public static class CSBehaviacRegister
	{
		public enum AIType
		{
			Unit = CSConst.UNIT_TYPE_CRIL,
			Pet = CSConst.UNIT_TYPE_PET,
			Building = CSConst.UNIT_TYPE_BUILDING,
			Monster = CSConst.UNIT_TYPE_MONSTER,
		}
	}
}
