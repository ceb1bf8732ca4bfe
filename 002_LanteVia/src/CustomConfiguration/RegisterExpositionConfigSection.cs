/*
 * Defines a custom configuration section made of exposition steps, each pairing a maximum
 * exposition value with a maximum track bar position. The section's only property is the unnamed
 * default collection, so steps sit directly inside the section element as add, remove and clear
 * entries. Steps are keyed by MaxExpositionValue.
 */
using System.Configuration;

namespace LanteVia.CustomConfiguration
{
    public class ExpositionTrackBarStep : ConfigurationElement
    {
        [ConfigurationProperty("MaxExpositionValue", IsKey = true, IsRequired = true)]
        public float MaxExpositionValue
        {
            get { return (float)this["MaxExpositionValue"]; }
            set { this["MaxExpositionValue"] = value; }
        }

        /// <summary>
        /// The property is named MaxTrackBarStep, but it reads and writes the attribute called
        /// MaxTrackBarPosition, and that is the name the configuration file must use.
        /// </summary>
        [ConfigurationProperty("MaxTrackBarPosition", IsRequired = true)]
        public float MaxTrackBarStep
        {
            get { return (float)this["MaxTrackBarPosition"]; }
            set { this["MaxTrackBarPosition"] = value; }
        }
    }

    [ConfigurationCollection(typeof(ExpositionTrackBarStepCollection),AddItemName = "add",ClearItemsName = "clear",RemoveItemName = "remove")]
    public class ExpositionTrackBarStepCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new ExpositionTrackBarStep();
        }

        /// <summary>
        /// The float exposition value is itself the key, so two steps with the same
        /// MaxExpositionValue count as the same entry.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ExpositionTrackBarStep)element).MaxExpositionValue;
        }

        public void Add(ExpositionTrackBarStep element)
        {
            this.LockItem = false;
            this.BaseAdd(element);
        }

        public void Remove(ExpositionTrackBarStep element)
        {
            this.LockItem = false;
            // Removal goes by key, so any element with the same MaxExpositionValue removes the
            // stored step, not only the identical instance.
            this.BaseRemove(GetElementKey(element));
        }

        public void Clear()
        {
            this.LockItem = false;
            this.BaseClear();
        }
    }

    public class RegisterExpositionConfigSection : ConfigurationSection
    {
        [ConfigurationProperty("", IsRequired = true, IsDefaultCollection = true)]
        public ExpositionTrackBarStepCollection Instances
        {
            get { return (ExpositionTrackBarStepCollection)this[""]; }
            set { this[""] = value; }
        }
    }
}
