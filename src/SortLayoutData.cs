/*
 * Generic node holding a data value and layout index, with parent and child links to neighbouring
 * nodes.
 */
using UnityEngine;

public class SortLayoutData<M> {
    public SortLayoutData<M> parent;
    public SortLayoutData<M> child;
    public M data;
    public int layoutIndex;

    public SortLayoutData(M data, int layoutIndex)
    {
        this.data = data;
        this.layoutIndex = layoutIndex;
    }
}
