namespace IBRenderLib
{
    public partial class IBTLConstante
    {
        //Translation key of an engine string
        public static string GetDataKey(M_TLDATA key)
        {
            return Module1.IBNATIVE_TLConstante_GetDataKey((int)key);
        }

        //Gives the engine the translation of one of its strings
        public static void TranslateData(M_TLDATA key, string translation)
        {
            Module1.IBNATIVE_TLConstante_TranslateData((int)key, translation);
        }
    }
}
