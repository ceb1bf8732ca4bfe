namespace LanteVia.EngineWrapper
{
    /// <summary>
    /// The same name as the global delegate, but this one lives in LanteVia.EngineWrapper, which
    /// is a different type.
    /// </summary>
    internal delegate void InternalUpdateDelegate();
}
