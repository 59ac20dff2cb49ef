namespace Plugin.App.Models.GuestScreen
{
    /// <summary>
    /// Карточка промо-акции на экране гостя (см. UiConstants.Promotions).
    /// </summary>
    public class Promotion
    {
    }
}
