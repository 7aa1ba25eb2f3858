/*
 * Keeps unique items in a doubly linked list ordered by layout index, with items of equal index
 * kept in insertion order. head and end mark the two ends, and dataHash gives Count and rejects
 * duplicates. spriteAndSpPairDic finds an item's node, and layoutEndIndexDic records the last node
 * of each index so a new item can join its group without a scan. InsertData and RemoveData keep
 * all four in step through InsertBefore, InsertAfter and RemovePair.
 */
using System.Collections.Generic;

public class SortLayoutList<T>
{
    public SortLayoutData<T> head;
    public SortLayoutData<T> end;
    HashSet<T> dataHash = new HashSet<T>();
    /// <summary>
    /// Holds the last node of each layout index; an index absent here has no nodes.
    /// </summary>
    Dictionary<int, SortLayoutData<T>> layoutEndIndexDic = new Dictionary<int, SortLayoutData<T>>();
    Dictionary<T, SortLayoutData<T>> spriteAndSpPairDic = new Dictionary<T, SortLayoutData<T>>();

    public SortLayoutList()
    {
    }

    public int Count
    {
        get { return dataHash.Count; }
    }

    public void InsertData(T sprite, int layoutIndex)
    {
        if (dataHash.Contains(sprite))
            return;

        dataHash.Add(sprite);

        SortLayoutData<T> pair = new SortLayoutData<T>(sprite, layoutIndex);
        spriteAndSpPairDic.Add(sprite, pair);
        if (head == null)
        {
            head = pair;
            end = pair;
            layoutEndIndexDic[layoutIndex] = pair;
        }
        else
        {
            // For example, inserting A(1), B(3) and then C(1) gives A,B and then A,C,B, because C
            // goes straight after A, the recorded end of group 1.
            if (layoutEndIndexDic.ContainsKey(layoutIndex))
            {
                InsertAfter(layoutEndIndexDic[layoutIndex], pair);
            }
            else
            {
                //先找插入位置
                SortLayoutData<T> pos = head;
                // When there is no group for this index, the new node goes before the first node
                // with a higher index, or at the end if there is none; inserting D(2) into A,C,B
                // puts it between C and B.
                bool found = false;
                while (pos != null)
                {
                    if (pos.layoutIndex > layoutIndex)
                    {
                        found = true;
                        InsertBefore(pos, pair);
                        break;
                    }
                    pos = pos.child;
                }

                if (!found)
                {
                    InsertAfter(end, pair);
                }
            }
        }

        // Whichever branch ran, the new node is now the last of its group.
        layoutEndIndexDic[layoutIndex] = pair;
    }

    public void RemoveData(T sprite)
    {
        if (!dataHash.Contains(sprite))
            return;

        dataHash.Remove(sprite);
        SortLayoutData<T> curPair = spriteAndSpPairDic[sprite];
        // RemovePair leaves curPair's own parent link set, and the group-end update below reads
        // it.
        RemovePair(curPair);
        int curIndex = curPair.layoutIndex;
        if (layoutEndIndexDic[curIndex] == curPair)
        {
            if (curPair.parent != null)
            {
                // If the removed node ended its group, the previous node takes over when it shares
                // the index; otherwise the group is now empty. Removing C from A,C,B makes A the
                // end of group 1.
                if (curPair.parent.layoutIndex == curIndex)
                {
                    layoutEndIndexDic[curIndex] = curPair.parent;
                }
                else
                {
                    layoutEndIndexDic.Remove(curIndex);
                }
            }
            else
            {
                layoutEndIndexDic.Remove(curIndex);
            }
        }
        spriteAndSpPairDic.Remove(sprite);
    }

    void InsertBefore(SortLayoutData<T> position, SortLayoutData<T> insert)
    {
        // Inserting before the head makes the new node the head.
        if (position.parent == null)
        {
            insert.parent = null;
            insert.child = position;

            position.parent = insert;
            head = insert;
        }
        else
        {
            insert.parent = position.parent;
            insert.child = position;

            position.parent.child = insert;
            position.parent = insert;
        }
    }

    void InsertAfter(SortLayoutData<T> position, SortLayoutData<T> insert)
    {
        // Inserting after the tail makes the new node the tail.
        if (position.child == null)
        {
            position.child = insert;

            insert.parent = position;
            insert.child = null;
            end = insert;
        }
        else
        {
            insert.child = position.child;
            insert.parent = position;

            position.child.parent = insert;
            position.child = insert;
        }
    }

    void RemovePair(SortLayoutData<T> position)
    {
        if (position.parent != null)
        {
            if (position.child != null)
            {
                position.parent.child = position.child;
                position.child.parent = position.parent;
            }
            else
            {
                position.parent.child = null;
                end = position.parent;
            }
        }
        else
        {
            // Removing the head promotes its child; once the list is empty, both head and end are
            // null.
            if (position.child != null)
            {
                position.child.parent = null;
            }

            head = position.child;
            if (head == null)
            {
                end = null;
            }
        }
    }

    public void Clear()
    {
        // Nodes are not unlinked one by one; dropping head, end and the lookups releases them all.
        dataHash.Clear();
        layoutEndIndexDic.Clear();
        spriteAndSpPairDic.Clear();
        head = null;
        end = null;
    }
}
