/*
 * MonoBehaviour base class whose static constructor, constructor and finalizer all have empty
 * bodies.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GSEMonoBehaviour : MonoBehaviour
{
    ICollection[] mSubClassColletions;
    string mTypeName;

    static GSEMonoBehaviour()
    {
    }

    protected GSEMonoBehaviour()
    {
    }

    ~GSEMonoBehaviour()
    {
    }
}
