// Stand-in for the cash-register host's Front API, which no registry serves. It holds only the
// type that the library names; the host supplies the real one when it loads the plug-in.
namespace Resto.Front.Api.Data.Kitchen
{
    /// <summary>
    /// Processing status of a kitchen order item. No value is named by the library, so none is
    /// declared here.
    /// </summary>
    public enum KitchenOrderItemProcessingStatus
    {
    }
}
