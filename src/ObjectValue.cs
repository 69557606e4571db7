/// <summary>
/// Value node holding an arbitrary object, reported as the unknown-sensor kind. Unlike typed nodes,
/// CopyFrom accepts any node kind and takes its boxed content plus its parameter number. Clone
/// copies only the reference, so a mutable object ends up shared between both nodes.
/// </summary>
internal sealed class ObjectValue : ValueNode
{
    private object data;
    public object GetData()
    {
        return data;
    }
    public void SetData(object newValue)
    {
        data = newValue;
    }

    public override object GetContent() { return GetData(); }
    public override void SetValue(object newValue) { SetData(newValue); }

    public override ModuleTypes Kind() { return ModuleTypes.UnKnownSenser; }

    public override ValueNode CopyFrom(ValueNode other)
    {
        SetParameterNumber(other.GetParameterNumber());
        SetData(other.GetContent());
        return this;
    }
    public override ValueNode Clone()
    {
        var copy = new ObjectValue();
        copy.SetData(this.GetData());
        copy.SetParameterNumber(GetParameterNumber());
        return copy;
    }
}
