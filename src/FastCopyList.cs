/*
 * Reusable array that is refilled from a List, allocating only when the list outgrows it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FastCopyList<T>
{
    private T[] array = new T[30];

    public FastCopyList()
    {
    }

    public T this[int index]
    {
        get
        {
            return this.array[index];
        }
    }

    public int Count { get; private set; }

    public void CopyFrom(List<T> list)
    {
        if (this.array.Length < list.Count)
        {
            // Grows with 30 spare slots, e.g. 45 items into 30 slots gives 75; it never shrinks,
            // and slots past Count keep old references.
            Array.Resize<T>(ref this.array, list.Count + 30);
        }
        list.CopyTo(this.array);
        this.Count = list.Count;
    }
}
