/*
 * Plain data holders for material libraries. A library carries an id, a name, string attributes
 * such as type (instant, user or project) and its materials keyed by name, and a material file
 * lists the names of the materials it holds. Both constructors start with empty collections, so
 * callers can add entries at once.
 */
using System;
using System.Collections.Generic;

using LanteVia.Tools.MultiLanguage;
using LanteVia.Properties;

namespace LanteVia.Tools
{
    public class MaterialLibraryAttribute
    {
        public const string TYPE = "type";
        public class TYPE_VALUE
        {
            public const string Instant = "instant";
            public const string User = "user";
            public const string Project = "project";
        }

    }

    public class MaterialLibrary
    {
        public int Id;
        public string Name;
        public Dictionary<string /* Attribute */ , string> Attribute;
        public Dictionary<string /* Material name */ , Material> MaterialDict;
        public MaterialLibrary()
        {
            MaterialDict = new Dictionary<string, Material>();
            Attribute = new Dictionary<string, string>();
        }
    }

    public class MaterialFile
    {
        public string FileName;
        public List<string /* Material name */> MaterialList;

        public MaterialFile()
        {
            MaterialList = new List<string>();
        }
    }

}
