namespace LanteVia.Vue.Main
{
    /// <summary>
    /// One row of the batch view list: a saved view or a probe view and the goals to render.
    /// </summary>
    public class BatchViewsData
    {
        public BATCHVIEW_TYPE Type { get; set; }
        public string Name { get; set; }
        public bool RenderLuminance { get; set; }
        public bool RenderIlluminance { get; set; }
        public bool RenderRadianceIlluminance { get; set; }
    }
}
