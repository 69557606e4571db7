internal sealed class ObjectValue : ValueNode
{
    private object data;
    public object GetValue()
    {
        return data;
    }
    public void SetValue2(object newValue)
    {
        data = newValue;
    }

    public override object GetContent() { return GetValue(); }
    public override void SetValue(object newValue) { SetValue2(newValue); }

    public override ModuleTypes Kind() { return ModuleTypes.UnKnownSenser; }

    public override ValueNode CopyFrom(ValueNode other)
    {
        SetParameterNumber(other.GetParameterNumber());
        SetValue2(other.GetContent());
        return this;
    }
    public override ValueNode Clone()
    {
        var copy = new ObjectValue();
        copy.SetValue2(this.GetValue());
        copy.SetParameterNumber(GetParameterNumber());
        return copy;
    }
}
