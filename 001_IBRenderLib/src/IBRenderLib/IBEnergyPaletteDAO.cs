/*
 * Keeps a managed copy of one palette's colour map. GetColorMap rebuilds it from the native map
 * and returns that same dictionary. The caller edits the IBVec3 colours in place, and
 * UpdateNativesData sends the edited copy back.
 */
using System;
using System.Collections.Generic;

namespace IBRenderLib
{
    /// <summary>
    /// One goal's palette: energy value to colour (channels 0 to 255). GetColorMap reloads the
    /// map from the engine; UpdateNativesData writes that same map back.
    /// </summary>
    public unsafe class IBEnergyPaletteDAO
    {
        private EnergyPaletteDAO* _nativeDAO;
        private readonly Dictionary<float, IBVec3> _colorMap = new Dictionary<float, IBVec3>();

        public IBEnergyPaletteDAO(EnergyPaletteDAO* nativeDAO)
        {
            _nativeDAO = nativeDAO;
        }

        public Dictionary<float, IBVec3> GetColorMap()
        {
            // Cleared first so that keys from an earlier read do not linger; the dictionary object
            // itself is reused, so a reference the caller already holds sees the new entries.
            _colorMap.Clear();
            foreach (KeyValuePair<float, vec3> entry in Module1.EnergyPaletteDAO_GetColorMap(_nativeDAO))
            {
                IBVec3 color = new IBVec3();
                color.GenerateNewPtr();
                color.x = entry.Value.x;
                color.y = entry.Value.y;
                color.z = entry.Value.z;
                _colorMap.Add(entry.Key, color);
            }
            GC.KeepAlive(this);
            return _colorMap;
        }

        public void UpdateNativesData()
        {
            // Each colour is copied into a value vec3: key 0.5 with colour (255, 0, 0) is sent as
            // 0.5 → {255, 0, 0}. If GetColorMap was never called, an empty map is sent.
            Dictionary<float, vec3> colorMap = new Dictionary<float, vec3>();
            foreach (KeyValuePair<float, IBVec3> entry in _colorMap)
                colorMap.Add(entry.Key, new vec3 { x = entry.Value.x, y = entry.Value.y, z = entry.Value.z });
            Module1.EnergyPaletteDAO_SetColorMap(_nativeDAO, colorMap);
            GC.KeepAlive(this);
        }
    }
}
