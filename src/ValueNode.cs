/// <summary>
/// 参数值节点。
/// </summary>
internal abstract class ValueNode
{
    private int parameterNumber;

    public int GetParameterNumber()
    {
        return this.parameterNumber;
    }

    public void SetParameterNumber(int value)
    {
        parameterNumber = value;
    }

    public abstract ModuleTypes Kind();

    public abstract ValueNode Clone();

    public abstract ValueNode CopyFrom(ValueNode other);

    public abstract object GetContent();

    public abstract void SetValue(object newValue);
}

/// <summary>
/// 模块类型的参数值。
/// </summary>
internal abstract class ModuleTypeData : ValueNode
{
}

internal enum ModuleTypes
{
    NumericUpDown,
    UnKnownSenser
}
