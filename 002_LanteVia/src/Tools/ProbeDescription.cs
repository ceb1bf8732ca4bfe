/*
 * Holds one probe as four Vector3 values and renders it as an indented JSON object whose
 * LookPosition, LookDirection, ScenePosition and SceneNormal members each hold x, y and z.
 * ProbeFileManager fills the vectors field by field and joins the rendered objects into its probe
 * list, so the text is built by hand with fixed indentation rather than by a serializer.
 */
using System.Globalization;
using System.Numerics;

namespace LanteVia.Tools
{
    class ProbeDescription
    {
        /// <summary>
        /// Twelve spaces place each object one level inside the ProbesList array that
        /// ProbeFileManager writes with eight-space indentation.
        /// </summary>
        private const string INSTANT_JSONPRESPACE = @"            ";

        public Vector3 LookPosition;
        public Vector3 LookDirection;
        public Vector3 ScenePosition;
        public Vector3 SceneNormal;

        /// <summary>
        /// Floats use ToString() with the invariant culture, so the decimal separator is always a
        /// point and the output stays valid JSON.
        /// </summary>
        public string ToInstantFileString()
        {
            string output = "";

            string space = INSTANT_JSONPRESPACE;

            // For ScenePosition (1, 2.5, 0) the member lines read "x": 1, "y": 2.5 and "z": 0,
            // with commas after x and y only.
            output += space + "{" + "\n";
            output += space + @"    " + "\"LookPosition\": {" + "\n";
            output += space + @"        " + "\"x\": " + LookPosition.X.ToString(CultureInfo.InvariantCulture) + "," + "\n";
            output += space + @"        " + "\"y\": " + LookPosition.Y.ToString(CultureInfo.InvariantCulture) + "," + "\n";
            output += space + @"        " + "\"z\": " + LookPosition.Z.ToString(CultureInfo.InvariantCulture) + "\n";
            output += space + @"    " + "}," + "\n";
            output += space + @"    " + "\"LookDirection\": {" + "\n";
            output += space + @"        " + "\"x\": " + LookDirection.X.ToString(CultureInfo.InvariantCulture) + "," + "\n";
            output += space + @"        " + "\"y\": " + LookDirection.Y.ToString(CultureInfo.InvariantCulture) + "," + "\n";
            output += space + @"        " + "\"z\": " + LookDirection.Z.ToString(CultureInfo.InvariantCulture) + "\n";
            output += space + @"    " + "}," + "\n";
            output += space + @"    " + "\"ScenePosition\": {" + "\n";
            output += space + @"        " + "\"x\": " + ScenePosition.X.ToString(CultureInfo.InvariantCulture) + "," + "\n";
            output += space + @"        " + "\"y\": " + ScenePosition.Y.ToString(CultureInfo.InvariantCulture) + "," + "\n";
            output += space + @"        " + "\"z\": " + ScenePosition.Z.ToString(CultureInfo.InvariantCulture) + "\n";
            output += space + @"    " + "}," + "\n";
            output += space + @"    " + "\"SceneNormal\": {" + "\n";
            output += space + @"        " + "\"x\": " + SceneNormal.X.ToString(CultureInfo.InvariantCulture) + "," + "\n";
            output += space + @"        " + "\"y\": " + SceneNormal.Y.ToString(CultureInfo.InvariantCulture) + "," + "\n";
            output += space + @"        " + "\"z\": " + SceneNormal.Z.ToString(CultureInfo.InvariantCulture) + "\n";
            output += space + @"    " + "}" + "\n";
            // The closing brace has no comma or newline; the caller appends a comma and newline,
            // or a newline alone, depending on whether another probe follows.
            output += space + "}";

            return output;
        }
    }
}
