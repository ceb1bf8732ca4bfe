/*
 * Three status enums for the engine thread and its bridge; each starts at zero and ends with a
 * TOTAL entry equal to the number of entries before it.
 */
namespace LanteVia.EngineWrapper
{
    public enum ENGINE_THREAD_STATE
    {
        NONE = 0,
        LOAD_PROJECT,
        RUNNING,
        TOTAL
    }

    public enum ENGINE_THREAD_STATUS
    {
        NONE = 0,
        RUNNING,
        STOP_ASKED,
        TOTAL
    }


    public enum ENGINE_BRIDGE_ERRORCODE
    {
        NOERROR = 0,
        LOADCONTENTFAILED,
        INITIALISEFAILD,
        TOTAL
    }
}
