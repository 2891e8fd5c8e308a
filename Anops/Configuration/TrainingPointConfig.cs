/*
 * Exposes contrast and size settings kept as strings in a storage, remembering a value once it is
 * set here so later reads skip the storage.
 */
using Anops.Configuration.Storage;

namespace Anops.Configuration
{
    internal sealed class TrainingPointConfig
    {
        private readonly IConfigurationStorage storage;

        public TrainingPointConfig(IConfigurationStorage storage)
        {
            this.storage = storage;
        }

        public const float DefaultContrast = 1.0f;
        public const float DefaultSize = 1.0f;

        /// <summary>
        /// A negative value means nothing was set on this instance yet, so the getter hands the
        /// stored string and 1.0 as default to Formatter.Parse on every read; a value read from
        /// storage is not cached.
        /// </summary>
        private float contrast = -1.0f;

        public float Contrast
        {
            get
            {
                if (this.contrast >= 0.0f)
                    return this.contrast;

                return (float)Formatter.Parse(this.storage["Contrast"], DefaultContrast);
            }
            set
            {
                this.contrast = value;
                this.storage["Contrast"] = Formatter.ToString(value);
            }
        }

        private float size = -1.0f;

        public float Size
        {
            get
            {
                if (size >= 0.0f)
                    return size;

                return (float)Formatter.Parse(storage["Size"], DefaultSize);
            }
            set
            {
                this.storage["Size"] = Formatter.ToString(value);
                this.size = value;
            }
        }
    }
}
