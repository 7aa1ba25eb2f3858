/*
 * Declares an empty public class with no members.
 */
using UnityEngine;


public class U1AutoTestMgr
{
}
