/*
 * Wraps a single integer as a module value of the numeric up-down kind, so it can sit among other
 * value nodes. Content is exchanged as a boxed object. CopyFrom accepts only nodes of the same
 * kind, and Clone builds a separate node with the same number and parameter number.
 */
using System;

internal sealed class IntValue : ModuleTypeData
{
    private int number;
    public int GetNumber()
    {
        return this.number;
    }
    public void SetNumber(int value)
    {
        number = value;
    }
    public override ModuleTypes Kind() { return ModuleTypes.NumericUpDown; }
    public override object GetContent() { return GetNumber(); }
    /// <summary>
    /// Unboxes directly, so any value that is not a boxed int throws instead of converting.
    /// </summary>
    public override void SetValue(object newValue) { SetNumber((int)newValue); }

    public override ValueNode CopyFrom(ValueNode other)
    {
        // This check guards the cast below. A node of any other kind throws rather than being
        // copied.
        if (other.Kind() != ModuleTypes.NumericUpDown)
        {
            throw new ArgumentOutOfRangeException();
        }
        SetParameterNumber(other.GetParameterNumber());
        this.SetNumber(((IntValue)other).GetNumber());
        return this;
    }

    public override ValueNode Clone()
    {
        var copy = new IntValue();
        copy.SetNumber(this.GetNumber());
        copy.SetParameterNumber(GetParameterNumber());
        return copy;
    }

}
