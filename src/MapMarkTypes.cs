using System;

// Kind of a monster marker; the numbers are the RESOURCE_TYPE_* values of the same kinds.
public enum MonsterInfoMarkType
{
    MONSTER = 1,
    GATER = 2,
    NPC = 3,
    BOSS = 5,
    ELITES = 6,
    ELITES2 = 7,
}

// An id fill entry of an area marker; no member of it is used.
[Serializable]
public class MARK_ID_FILL
{
}
