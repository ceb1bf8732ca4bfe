namespace LanteVia.Tools
{
    public static class ConsoleModule
    {
        /// <summary>
        /// The console mode value meaning "no console", i.e. the GUI mode.
        /// </summary>
        public const MODE NONE_KEYWORD = Data.EmContextConsoleMode.None;
    }
}
