namespace Redemption
{
    /// <summary>
    /// The base interface of IRDOMail. The add-in calls none of its members, so none is declared,
    /// and without them it takes no embedded interop identity of its own.
    /// </summary>
    public interface _MAPIProp
    {
    }
}
