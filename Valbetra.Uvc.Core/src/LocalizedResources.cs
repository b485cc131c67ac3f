using System;
using System.Globalization;
using System.Resources;

namespace Valbetra.Uvc.Core
{
    /// <summary>
    /// Looks up the strings of a resource class in one culture.
    /// </summary>
    public class LocalizedResources
    {
        private readonly ResourceManager resourceManager;
        private readonly CultureInfo culture;

        public LocalizedResources(Type resourceType, CultureInfo culture)
        {
            resourceManager = new ResourceManager(resourceType);
            this.culture = culture;
        }

        public string this[string key]
        {
            get { return resourceManager.GetString(key, culture); }
        }
    }
}
