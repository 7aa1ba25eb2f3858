/*
 * Plain serializable data holder with two integer fields, id and num.
 */
using System;
using UnityEngine;
using FxAmazingBinary;

[Serializable]
public class CSCItemOne
{
    public int id;
    public int num;
}
