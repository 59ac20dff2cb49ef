namespace Plugin.App.Models.Config
{
    using System;
    using ReactiveUI;

    /// <summary>
    /// Одно подключение кассового приложения.
    /// TerminalId — attach-ключ для сервера
    /// ComponentKey — это guid
    /// DeviceName — имя маршрутизации экранов в кассовом плагине
    /// </summary>
    public class AppConnection
    {
        /// <summary>
        /// Guid.Empty until the connection has been assigned a terminal.
        /// </summary>
        public Guid TerminalId { get; set; }
        public string ComponentKey { get; set; }
        public DateTime LastOnline { get; set; }
        /// <summary>
        /// Kept together with LastOnline so the last state stays known after the connection goes
        /// offline.
        /// </summary>
        public bool Disconnected { get; set; }
        public string DeviceName { get; set; }
    }
}
