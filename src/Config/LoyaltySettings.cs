namespace Plugin.App.Models.Config
{
    /// <summary>
    /// Настройки лояльности для Guest Screen.
    /// </summary>
    public class LoyaltySettings
    {
        /// <summary>Включить отображение программы лояльности.</summary>
        public bool LoyaltyEnabled { get; set; }

        /// <summary>Показывать начисление бонусов.</summary>
        public bool BonusEarnEnabled { get; set; }

        /// <summary>Показывать списание бонусов.</summary>
        public bool BonusSpendEnabled { get; set; }
    }
}
