/*
 * Looks up the energy palette of one rendering goal in the native palette set.
 */
using System;

namespace IBRenderLib
{
    /// <summary>
    /// The energy palettes, one per rendering goal.
    /// </summary>
    public unsafe class IBPaletteDAO
    {
        private PaletteDAO* _nativeDAO;

        public IBPaletteDAO(PaletteDAO* nativeDAO)
        {
            _nativeDAO = nativeDAO;
        }

        public IBEnergyPaletteDAO GetCorrepondingPalette(M_RENDERING_GOAL goal)
        {
            // The managed goal is cast to the native RENDERING_GOAL by number, so the two enums
            // must keep the same values.
            IBEnergyPaletteDAO result = new IBEnergyPaletteDAO(Module1.PaletteDAO_GetCorrepondingPalette(_nativeDAO, (RENDERING_GOAL)goal));
            GC.KeepAlive(this);
            return result;
        }
    }
}
