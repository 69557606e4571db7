namespace BFDX.DP015.BaseClass.Datas
{
    public enum OneTouchCallTypes
    {
        None
    }
}
