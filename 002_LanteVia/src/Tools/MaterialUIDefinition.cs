/*
 * Models one Radiance-style material (plastic, metal, glass, trans or mirror) for editing: it
 * parses and validates the four-line text form, keeps the numeric parameters in a fixed-size
 * array, and writes the same four-line form back out. Colour is read from array slots 1 to 3 for
 * every type. Reflectance and transmittance are derived values that
 * InitializeReflAndTransFromExistingValue, ApplyColor and
 * GenerateValuesFromTransmittanceAndReflectance recompute with type-specific formulas.
 * ChangeMaterialType chains these: it saves the colour, switches the type and slot count, rebuilds
 * the values from the stored reflectance and transmittance, then reapplies the colour.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Globalization;
using System.Drawing;
using LanteVia.Tools.MultiLanguage;
using LanteVia.Properties;

namespace LanteVia.Tools
{
    /// <summary>
    /// Raw material entry: Value is the whole multi-line definition text that GenerateMaterialUi
    /// splits, and MaterialLibId is copied into the resulting MaterialLib.
    /// </summary>
    public class Material
    {
        public string Value = null;
        public string Name = null;
        public int MaterialLibId;
    }

    public static class MATERIALTYPE_DESC
    {
        public const string PLASTIC = "plastic";
        public const string METAL = "metal";
        public const string GLASS = "glass";
        public const string TRANS = "trans";
        public const string MIRROR = "mirror";

        /// <summary>
        /// Length of every values array, equal to the largest count in Dict (trans, 8), so
        /// ChangeMaterialType can switch types without allocating a new array.
        /// </summary>
        public const int MAXMATSIZE = 8;


        /// <summary>
        /// Maps each supported type to the number of space-separated tokens on its values line,
        /// counting the leading count token: plastic 6 means a line such as 5 0.8 0.1 0.1 0 0.
        /// Parsing and the constructor both reject a type that is not a key here.
        /// </summary>
        public static readonly Dictionary<string, int> Dict = new Dictionary<string, int>
        {
        { PLASTIC, 6 },
        { METAL, 6 },
        { GLASS, 4 },
        { TRANS, 8 },
        { MIRROR, 4 }
        };

        public static readonly string MATERIAL_HEADER_FORMAT = @"[void|HIDDEN] materialtype materialname";
    }

    public class MaterialUIDefinition
    {

        // header ex : void mirror materialname
        public string _header;
        public string _materialName;
        public int _materialLib;
        public string _materialType;

        // integer containing the number of values ( next line in .rad file packed in an array with index 0 )
        public int _materialNbValues;
        /// <summary>
        /// Always MAXMATSIZE long; slot 0 holds the count of numbers that follow it, and only slots
        /// below _materialNbValues are written out, so slots left over from an earlier type stay in
        /// the array unseen.
        /// </summary>
        public double[] _materialValues;

        /// <summary>
        /// Derived, never parsed: stays 0 until one of the recompute methods runs, and
        /// ChangeMaterialType feeds it back in as input.
        /// </summary>
        private double _reflectance;
        private double _transmittance;

        public string Header { get { return _header; } }
        public string MaterialName { get { return _materialName; } }
        public int MaterialLib { get { return _materialLib; } }
        public string MaterialType { get { return _materialType; } }
        public int MaterialNbValues { get { return _materialNbValues; } }
        public double[] MaterialValues { get { return _materialValues; }
        set
            {
                _materialValues = value;
            }
        }
        public double Reflectance { get { return _reflectance; } }
        public double Transmittance { get { return _transmittance; } }

        /// <summary>
        /// Scales slots 1 to 3 by 255 and truncates, so 0.5 becomes 127; Color.FromArgb throws if a
        /// channel lands outside 0 to 255, so the slots must lie in 0..1 when this is called. An
        /// unknown type yields black.
        /// </summary>
        public Color GetColor()
        {
            Color color = Color.Black;

            switch(_materialType)
            {
                case MATERIALTYPE_DESC.PLASTIC:
                case MATERIALTYPE_DESC.METAL:
                case MATERIALTYPE_DESC.MIRROR:
                case MATERIALTYPE_DESC.TRANS:
                case MATERIALTYPE_DESC.GLASS:
                    color = System.Drawing.Color.FromArgb((int)(_materialValues[1] * 255), (int)(_materialValues[2] * 255), (int)(_materialValues[3] * 255));
                    break;
                default:
                    break;
            }
            return color;
        }
        /// <summary>
        /// Slot 1 for any known type, 0 otherwise; Green and Blue read slots 2 and 3 the same way.
        /// </summary>
        public double Red
        {
            get
            {
                double red = 0;
                switch (_materialType)
                {
                    case MATERIALTYPE_DESC.PLASTIC:
                    case MATERIALTYPE_DESC.METAL:
                    case MATERIALTYPE_DESC.MIRROR:
                    case MATERIALTYPE_DESC.TRANS:
                    case MATERIALTYPE_DESC.GLASS:
                        red= _materialValues[1];
                        break;
                    default:
                        break;
                }
                return red;
            }

        }
        public double Green
        {
            get
            {
                double green = 0;
                switch (_materialType)
                {
                    case MATERIALTYPE_DESC.PLASTIC:
                    case MATERIALTYPE_DESC.METAL:
                    case MATERIALTYPE_DESC.MIRROR:
                    case MATERIALTYPE_DESC.TRANS:
                    case MATERIALTYPE_DESC.GLASS:
                        green = _materialValues[2];
                        break;
                    default:
                        break;
                }
                return green;
            }
        }
        public double Blue
        {
            get
            {
                double blue = 0;
                switch (_materialType)
                {
                    case MATERIALTYPE_DESC.PLASTIC:
                    case MATERIALTYPE_DESC.METAL:
                    case MATERIALTYPE_DESC.MIRROR:
                    case MATERIALTYPE_DESC.TRANS:
                    case MATERIALTYPE_DESC.GLASS:
                        blue= _materialValues[3];
                        break;
                    default:
                        break;
                }
                return blue;
            }
        }

        /// <summary>
        /// Generate a valid MaterialUIDefinition from a string description
        /// the string given is the .rad file description of a material
        /// The output string containing the error (if one has found) or the empty string
        /// this function is failed safe by returning null ( and the string containing the error )
        /// </summary>
        /// <param name="errString"> the error string if on has been found during material parsing </param>
        public static MaterialUIDefinition GenerateMaterialUi(Material mat, out string errString)
        {
            // Expected input is four lines, such as void plastic red_paint / 0 / 0 / 5 0.8 0.1 0.1
            // 0 0: the header, two lines not checked here, and the values line. Each failed check
            // sets a translated message and leaves matUi null; on success errString stays empty.
            MultiLanguageTool mlt = MultiLanguageTool.GetInstance();
            MaterialUIDefinition matUi = null;
            // mat.Value must not be null. With CRLF text each line keeps its '\r', which ends up
            // in the material name taken from the header.
            string[] matDescSplitted = mat.Value.Split('\n');
            errString = "";

            if (matDescSplitted.Count() >= 4)
            {
                // Splitting on a single space means doubled or trailing spaces create empty
                // tokens, which then fail the count or number checks.
                string[] splitNewLentgh = matDescSplitted[3].Split(' ');
                string[] splitHeader = matDescSplitted[0].Split(' ');
                
                int lengthArray = splitNewLentgh.Count();
                int nbValuesInLine = lengthArray;

                // The header must have exactly three tokens; the first is not examined, and a name
                // containing a space fails here.
                if(splitHeader.Count() == 3 && splitHeader.Count() == 3 && nbValuesInLine > 2)
                {
                    if (!MATERIALTYPE_DESC.Dict.ContainsKey(splitHeader[1]))
                    {
                        errString = mlt.GetTranslateMsg(Resources.TL_MATERIALGENERATION_ERR_KNOWNMATERIAL);
                    }
                    else
                    {
                        // The token count must match the type exactly: for plastic, 6 tokens pass
                        // and 5 or 7 fail.
                        if(MATERIALTYPE_DESC.Dict[splitHeader[1]] != nbValuesInLine)
                        {
                            errString = mlt.GetTranslateMsg(Resources.TL_MATERIALGENERATION_ERR_FORMAT);
                        }
                        else
                        {
                            int nbValues = 0;
                            // The leading token must be an integer one less than the token count,
                            // such as 5 for plastic's 6 tokens.
                            if(!int.TryParse(splitNewLentgh[0], out nbValues) || (nbValues + 1) != nbValuesInLine)
                            {
                                errString = mlt.GetTranslateMsg(Resources.TL_MATERIALGENERATION_ERR_FORMAT);
                            }
                            else
                            {
                                List<double> matVars = new List<double>();

                                double currentValue = 0;
                                bool succeedInParsing = true;
                                for (int valId = 1; valId < nbValuesInLine ; valId++)
                                {
                                    // Every number must parse with en-US rules and lie in 0..1,
                                    // including the parameters that are not colour; the first bad
                                    // token stops the loop.
                                    if(!double.TryParse(splitNewLentgh[valId],NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out currentValue) || currentValue < 0 || currentValue > 1)
                                    {
                                        errString = mlt.GetTranslateMsg(Resources.TL_MATERIALGENERATION_ERR_FORMAT);
                                        succeedInParsing = false;
                                        break;
                                    }
                                    matVars.Add(currentValue);
                                }

                                if(succeedInParsing)
                                {
                                    // The constructor sets slot 0 to the count itself and zeroes
                                    // the rest, so the loop below only fills slots 1 onward;
                                    // Reflectance and Transmittance remain 0 here.
                                    matUi = new MaterialUIDefinition(splitHeader[2], splitHeader[1]);
                                    matUi._materialLib = mat.MaterialLibId;
                                    for (int valId = 0, l = matVars.Count; valId < l ; valId++)
                                    {
                                        // matVars[0] goes to slot 1: for 5 0.8 0.1 0.1 0 0 the
                                        // slots become 5, 0.8, 0.1, 0.1, 0, 0.
                                        matUi.MaterialValues[valId + 1] = matVars[valId];
                                    }
                                }

                            }
                        }
                    }
                }
                else
                {
                    errString = mlt.GetTranslateMsg(Resources.TL_MATERIALGENERATION_ERR_FORMAT);
                }
            }
            else
            {
                errString = mlt.GetTranslateMsg(Resources.TL_MATERIALGENERATION_ERR_FORMAT);
            }

            return matUi;
        }

        /// <summary>
        /// Check if a materiadefinition is valid yes or no 
        /// </summary>
        public static bool CheckMaterials(string[] matDescription, out string errString, string matName = "")
        {
            // Applies the same checks as GenerateMaterialUi, in the same order, to lines that are
            // already split, and builds nothing; only the first failure is reported.
            MultiLanguageTool mlt = MultiLanguageTool.GetInstance();
            bool succeedInParsing = false;
            errString = "";

            if (matDescription.Count() >= 4)
            {
                string[] splitNewLentgh = matDescription[3].Split(' ');
                string[] splitHeader = matDescription[0].Split(' ');

                int lengthArray = splitNewLentgh.Count();
                int nbValuesInLine = lengthArray;

                if (splitHeader.Count() == 3 && splitHeader.Count() == 3 && nbValuesInLine > 2)
                {
                    // A non-empty matName must equal the header's name token, so an edit that
                    // renames the material is refused; an empty matName skips this check.
                    if (matName != "" && splitHeader[2] != matName)
                    {
                        errString = mlt.GetTranslateMsg(Resources.TL_MATERIALGENERATION_ERR_NAMECHANGE);
                    }

                    else if (!MATERIALTYPE_DESC.Dict.ContainsKey(splitHeader[1]))
                    {
                        errString = mlt.GetTranslateMsg(Resources.TL_MATERIALGENERATION_ERR_KNOWNMATERIAL);
                    }
                    else
                    {
                        if (MATERIALTYPE_DESC.Dict[splitHeader[1]] != nbValuesInLine)
                        {
                            errString = mlt.GetTranslateMsg(Resources.TL_MATERIALGENERATION_ERR_FORMAT);
                        }
                        else
                        {
                            int nbValues = 0;
                            if (!int.TryParse(splitNewLentgh[0], out nbValues) || (nbValues + 1) != nbValuesInLine)
                            {
                                errString = mlt.GetTranslateMsg(Resources.TL_MATERIALGENERATION_ERR_FORMAT);
                            }
                            else
                            {
                                // Set before the loop and cleared on the first number that fails,
                                // so true means every check passed.
                                succeedInParsing = true;
                                double currentValue = 0;
                                for (int valId = 1; valId < nbValuesInLine; valId++)
                                {
                                    if (!double.TryParse(splitNewLentgh[valId], NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out currentValue) || currentValue < 0 || currentValue > 1)
                                    {
                                        errString = mlt.GetTranslateMsg(Resources.TL_MATERIALGENERATION_ERR_FORMAT);
                                        succeedInParsing = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    errString = mlt.GetTranslateMsg(Resources.TL_MATERIALGENERATION_ERR_FORMAT);
                }
            }
            else
            {
                errString = mlt.GetTranslateMsg(Resources.TL_MATERIALGENERATION_ERR_FORMAT);
            }

            return succeedInParsing;
        }

        /// <summary>
        /// Throws for a type that is not in Dict. Example for mirror: the count is 4, slot 0
        /// becomes 3 and slots 1 to 3 are zero.
        /// </summary>
        public MaterialUIDefinition (string matName, string matType)
        {
            if (!MATERIALTYPE_DESC.Dict.ContainsKey(matType))
                throw new Exception("unknow material type");

            _materialNbValues = MATERIALTYPE_DESC.Dict[matType];
            _materialValues = new double[MATERIALTYPE_DESC.MAXMATSIZE];
            

            _materialValues[0] = _materialNbValues - 1;

            // define initial values
            for (int i = 1; i < _materialNbValues; i++)
            {
                _materialValues[i] = 0;
            }

            _materialType = matType;
            // Runs after _materialType is set because Rename builds the header from it.
            Rename(matName);
        }

        /// <summary>
        /// Recomputes the two derived values from the current slots. The weights 0.265, 0.670 and
        /// 0.065 sum to 1, so a gray r = g = b gives that same reflectance; plastic 0.8 0.1 0.1
        /// gives 0.212 + 0.067 + 0.0065 = 0.2855.
        /// </summary>
        public void InitializeReflAndTransFromExistingValue()
        {
            double irrPlas = _materialValues[1];
            double igrPlas = _materialValues[2];
            double ibrPlas = _materialValues[3];

            switch (_materialType)
            {
                case MATERIALTYPE_DESC.PLASTIC:
                case MATERIALTYPE_DESC.METAL:
                case MATERIALTYPE_DESC.MIRROR:
                    _reflectance = 0.265 * irrPlas + 0.670 * igrPlas + 0.065 * ibrPlas;
                    _transmittance = 0;
                    break;
                case MATERIALTYPE_DESC.TRANS:
                    // Trans scales the colour down by slot 4 and slot 6: with gray 0.5, slot 4 at
                    // 0 and slot 6 at 0.5, each channel is 0.25, reflectance is 0.25 and
                    // transmittance is 0.25 * 0.5 / 0.5 = 0.25. Slot 6 equal to 1 makes the
                    // transmittance 0/0, so NaN.
                    double spec = _materialValues[4];
                    double trans = _materialValues[6];

                    double irrTrans = irrPlas * (1 - spec) * (1 - trans);
                    double igrTrans = igrPlas * (1 - spec) * (1 - trans);
                    double ibrTrans = ibrPlas * (1 - spec) * (1 - trans);
                    _reflectance = 0.265 * irrTrans + 0.670 * igrTrans + 0.065 * ibrTrans;
                    _transmittance = _reflectance * trans / (1 - trans);
                    break;
                case MATERIALTYPE_DESC.GLASS:
                    double rho = 0.265 * irrPlas + 0.670 * igrPlas + 0.065 * ibrPlas;
                    // Glass uses a fixed index of 1.52, giving a surface term of (0.52 / 2.52)^2 ≈
                    // 0.0426; a weighted colour of 0.9 yields transmittance ≈ 0.826 and
                    // reflectance ≈ 0.074.
                    double nRefr = 1.52;
                    double Rfone = Math.Pow((1 - nRefr) / (1 + nRefr), 2);
                    _transmittance = rho * (1 - Rfone) * (1 - Rfone) / (1 - Math.Pow(rho * Rfone, 2));
                    _reflectance = Rfone + Rfone * Math.Pow((1 - Rfone) * rho, 2) / (1 - Math.Pow(rho * Rfone, 2));
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the header from the current type, with void as its first token; a name
        /// containing a space produces a header that the three-token check rejects when it is read
        /// back.
        /// </summary>
        public void Rename(string newName)
        {
            _materialName = newName;
            _header = "void " + _materialType + " " + _materialName;
        }

        /// <summary>
        /// Formats with en-US so decimals use a point, and stops at _materialNbValues: a plastic
        /// holding 5, 0.8, 0.1, 0.1, 0, 0 prints "5 0.8 0.1 0.1 0 0" whatever the later slots hold.
        /// </summary>
        public string GetValuesString()
        {
            string valuesString = _materialValues[0].ToString(CultureInfo.GetCultureInfo("en-US"));
            for(int i = 1; i < _materialNbValues; i++)
            {
                valuesString += " " + _materialValues[i].ToString(CultureInfo.GetCultureInfo("en-US"));
            }
            return valuesString;
        }

        public string GetRadianceMaterialDefinition()
        {
            string description = "";
            description += _header + "\n";

            description += "0" + "\n";
            description += "0" + "\n";
            description += GetValuesString() + "\n";
            return description;
        }

        /// <summary>
        /// Red, Green and Blue are read first because the type switch and the value regeneration
        /// overwrite slots 1 to 3. ApplyColor then restores them and recomputes reflectance and
        /// transmittance with the new type's formulas. matType must be a key of Dict.
        /// </summary>
        public void ChangeMaterialType(string matType)
        {
            var red = Red;
            var green = Green;
            var blue = Blue;
            _materialType = matType;
            Rename(_materialName);
            _materialNbValues = MATERIALTYPE_DESC.Dict[matType];
            _materialValues[0] = _materialNbValues - 1;
            // Uses the stored derived values, which are 0 unless an earlier recompute ran, to fill
            // the new type's extra slots, such as 4 to 7 for trans.
            GenerateValuesFromTransmittanceAndReflectance(_transmittance, _reflectance);

            ApplyColor(red, green, blue);
        }

        /// <summary>
        /// Fills the slots of the current type from target values and records them; each type keeps
        /// only the argument it uses, and the other becomes 0 or is derived. An unrecognised type
        /// changes nothing.
        /// </summary>
        public void GenerateValuesFromTransmittanceAndReflectance(double trans, double refl)
        {
            switch (_materialType)
            {
                case MATERIALTYPE_DESC.PLASTIC:
                case MATERIALTYPE_DESC.METAL:
                    {
                        _transmittance = 0;
                        _reflectance = refl;
                        _materialValues[1] = _reflectance;
                        _materialValues[2] = _reflectance;
                        _materialValues[3] = _reflectance;
                        // Plastic and metal get a gray colour equal to the reflectance and zeros
                        // in slots 4 and 5; mirror has only slots 1 to 3.
                        _materialValues[4] = 0;
                        _materialValues[5] = 0;
                        break;
                    }
                case MATERIALTYPE_DESC.MIRROR:
                    {
                        _transmittance = 0;
                        _reflectance = refl;
                        _materialValues[1] = _reflectance;
                        _materialValues[2] = _reflectance;
                        _materialValues[3] = _reflectance;
                        break;
                    }
                case MATERIALTYPE_DESC.TRANS:
                    {
                        _transmittance = trans;
                        _reflectance = 0;
                        // Reflectance is derived from the transmittance, not taken from refl, and
                        // is clamped at 0. Example for trans 0.5: reflectance 0.45, slots 4 and 5
                        // zero, tspec 0.5, ratio 0.5 / 0.95 ≈ 0.526, and each colour slot 0.45 /
                        // (0.55 * 0.474) ≈ 1.727.
                        _reflectance = 1 - _transmittance * 1.1;
                        _reflectance = _reflectance < 0 ? 0 : _reflectance;
                        double mtd = _transmittance * 0.5;
                        double mrd = mtd;

                        double spec = 0;
                        double rough = 0;
                        // mrd equals mtd, so tspec is 0.5 whenever the transmittance is positive
                        // and 0 otherwise.
                        double tspec = (mrd + mtd) > 0 ? mtd / (mrd + mtd) : 0;
                        double transRatio = (mrd + mtd) / (_reflectance + mrd + mtd);
                        double irrPlas = _reflectance / ((1 - _reflectance) * (1 - transRatio));

                        _materialValues[1] = irrPlas;
                        _materialValues[2] = irrPlas;
                        _materialValues[3] = irrPlas;
                        _materialValues[4] = spec;
                        _materialValues[5] = rough;
                        _materialValues[6] = transRatio;
                        _materialValues[7] = tspec;
                        break;
                    }
                case MATERIALTYPE_DESC.GLASS:
                    {
                        _transmittance = trans;
                        _reflectance = 0;
                        // Maps the target transmittance to one gray value for slots 1 to 3: a
                        // transmittance near 0.826 returns about 0.9, which matches the glass
                        // formula run in the other direction. _transmittance is the divisor, so it
                        // must not be 0.
                        double irrPlas = (Math.Pow(0.8402528435 + 0.0072522239 * Math.Pow(_transmittance, 2), 0.5) - 0.9166530661) / 0.0036261119 / _transmittance;

                        _materialValues[1] = irrPlas;
                        _materialValues[2] = irrPlas;
                        _materialValues[3] = irrPlas;
                        break;
                    }
            }
        }

        /// <summary>
        /// Writes the colour into slots 1 to 3, then recomputes reflectance and transmittance
        /// exactly as InitializeReflAndTransFromExistingValue does, but from the arguments; for
        /// trans, slots 4 and 6 must already hold their values.
        /// </summary>
        public void ApplyColor(double r, double g, double b)
        {
            _materialValues[1] = r;
            _materialValues[2] = g;
            _materialValues[3] = b;

            switch (_materialType)
            {
                case MATERIALTYPE_DESC.PLASTIC:
                case MATERIALTYPE_DESC.METAL:
                case MATERIALTYPE_DESC.MIRROR:
                    _reflectance = 0.265 * r + 0.670 * g + 0.065 * b;
                    _transmittance = 0;
                    break;
                case MATERIALTYPE_DESC.TRANS:
                    double spec = _materialValues[4];
                    double trans = _materialValues[6];
                    double irrTrans = r * (1 - spec) * (1 - trans);
                    double igrTrans = g * (1 - spec) * (1 - trans);
                    double ibrTrans = b * (1 - spec) * (1 - trans);
                    _reflectance = 0.265 * irrTrans + 0.670 * igrTrans + 0.065 * ibrTrans;
                    _transmittance = _reflectance * trans / (1 - trans);
                    break;
                case MATERIALTYPE_DESC.GLASS:
                    double rho = 0.265 * r + 0.670 * g + 0.065 * b;
                    double nRefr = 1.52;
                    double Rfone = Math.Pow((1 - nRefr) / (1 + nRefr), 2);
                    _transmittance = rho * (1 - Rfone) * (1 - Rfone) / (1 - Math.Pow(rho * Rfone, 2));
                    _reflectance = Rfone + Rfone * Math.Pow((1 - Rfone) * rho, 2) / (1 - Math.Pow(rho * Rfone, 2));
                    break;
            }

        }
    }
}
