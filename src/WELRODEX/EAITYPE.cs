namespace WELRODEX
{
	// Kind of a tree that replaces a unit's AI (CSSkillEffectReplaceAI); it is none of the unit
	// kinds of CSBehaviacRegister.AIType.
	public enum EAITYPE
	{
		EAITYPE_CONFIG = CSConst.UNIT_TYPE_UNKOWN,
	}
}
