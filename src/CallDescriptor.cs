/*
 * Holds a one-touch call type together with a name. Both are assigned once in the constructor, and
 * the setters are private, so neither can be changed afterward from outside.
 */
using System;
using BFDX.DP015.BaseClass.Datas;

public sealed class CallDescriptor
{
    private OneTouchCallTypes callType;
    private string name;
    public CallDescriptor(OneTouchCallTypes type, string name)
    {
        Type = type;
        Name = name;
    }
    public OneTouchCallTypes Type
    {
        get
        {
            return this.callType;
        }
        private set
        {
            callType = value;
        }
    }
    public string Name
    {
        get
        {
            return this.name;
        }
        private set
        {
            name = value;
        }
    }
}
