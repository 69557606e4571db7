/// <summary>
/// Mutable holder for two independent integers, exposed through explicit get and set methods with
/// no validation.
/// </summary>
public sealed class IntPair
{
    private int first;
    private int second;
    public int GetFirst()
    {
        return this.first;
    }
    public void SetFirst(int value)
    {
        first = value;
    }

    public int GetSecond()
    {
        return this.second;
    }
    public void SetSecond(int value)
    {
        second = value;
    }
    
}
