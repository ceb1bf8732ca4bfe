namespace IBRenderLib
{
    public static class IBSystemUtils
    {
        //Temporary folder used by the computations, with a trailing '/'
        public static string TemporaryComputeDirectory()
        {
            return Module1.IBNATIVE_SystemUtils_TemporaryComputeDirectory();
        }
    }
}
