/*
 * Describes a named item with an integer ID and a set of tuning values: priority, weight,
 * capacity, threshold, depth and offset. It also records the list that owns it. The constructor
 * fills every tuning value with a default, while Name starts unset. Items order themselves by
 * Name, so sorting a collection of them gives alphabetical order.
 */
using System;

public sealed class NamedItem : IComparable
{
    private int id;

    private string name;
    /// <summary>
    /// Defaults are ID 0, priority 0, weight 0, capacity from ChannelMember's default, threshold
    /// 0xf (15), depth 5 and offset 10. Name is not assigned here and stays null until set.
    /// </summary>
    public NamedItem()
    {
        ID=0;
        SetPriority(0);
        SetWeight(0);
        SetCapacity(ChannelMember.GetDefaultCapacity());
        SetThreshold(0xf);
        SetDepth(5);
        SetOffset(10);
    }
    /// <summary>
    /// Returns the fixed value 255 regardless of any instance state.
    /// </summary>
    internal static int GetLimit()
    {
        return 255;
    }
    public int ID
    {
        get
        {
            return this.id;
        }
        set
        {
            this.id = value;
        }
    }
    public string Name
    {
        get
        {
            return this.name;
        }
        set
        {
            this.name = value;
        }
    }
    private int priority;
    internal int GetPriority()
    {
        return this.priority;
    }
    internal void SetPriority(int value)
    {
        priority = value;
    }
    private int weight;
    internal int GetWeight()
    {
        return this.weight;
    }
    internal void SetWeight(int value)
    {
        weight = value;
    }
    private int capacity;
    internal int GetCapacity()
    {
        return this.capacity;
    }
    internal void SetCapacity(int value)
    {
        capacity = value;
    }
    private int threshold;
    internal int GetThreshold()
    {
        return this.threshold;
    }
    internal void SetThreshold(int value)
    {
        threshold = value;
    }
    private int depth;
    internal int GetDepth()
    {
        return this.depth;
    }
    internal void SetDepth(int value)
    {
        depth = value;
    }
    private EntryList owner;
    internal void SetOwner(EntryList value)
    {
        owner = value;
    }
    private int offset;
    internal int GetOffset()
    {
        return this.offset;
    }
    internal void SetOffset(int value)
    {
        offset = value;
    }
    /// <summary>
    /// Compares by Name using string comparison. Any object that is not a NamedItem, including
    /// null, makes this item sort after it because 1 is returned. Name must be set on this item
    /// first, otherwise the call throws NullReferenceException.
    /// </summary>
    public int CompareTo(object obj)
    {
        NamedItem other = obj as NamedItem;
        if (other != null)
        {
            return this.Name.CompareTo(other.Name);
        }
        return 1;
    }
}
