using LanteVia.Tools.Vue.DataGridCells;

namespace LanteVia.Tools.Generic
{
    /// <summary>
    /// Same colour picker as ColorPickerControl, under the name the analyser parameter panel uses.
    /// </summary>
    public class ColorPicker : ColorPickerControl
    {
    }
}
