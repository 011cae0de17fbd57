namespace ElteZo
{
    /// <summary>
    /// Named by WrapperConfig and YMLuaBinder (its wrap) only; nothing calls a member of it.
    /// </summary>
    public class AssetDescComparer
    {
    }
}
