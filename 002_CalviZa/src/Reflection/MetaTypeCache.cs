/*
 * Keeps one MetaType for each pair of config and type, looked up by config and then by type, so
 * the reflection runs once for each pair.
 */
using System;
using System.Collections.Generic;

namespace CalviZa.Reflection
{
    public class MetaTypeCache
    {
        static Dictionary<SerialisationConfig, Dictionary<Type, MetaType>> _configMetaTypes;

        static MetaTypeCache()
        {
            _configMetaTypes = new Dictionary<SerialisationConfig, Dictionary<Type, MetaType>>();
        }

        /// <summary>
        /// Builds and stores the MetaType on the first request. A later call with the same pair
        /// returns the stored instance.
        /// </summary>
        public static MetaType Get(SerialisationConfig config, Type type)
        {
            if (!_configMetaTypes.TryGetValue(config, out var metaTypes))
            {
                metaTypes = new Dictionary<Type, MetaType>();
                _configMetaTypes[config] = metaTypes;
            }

            MetaType value;
            if (!metaTypes.TryGetValue(type, out value))
            {
                value = new MetaType(config, type);
                metaTypes[type] = value;
            }
            return value;
        }
    }
}
