/*
 * Defines a configuration store keyed by name whose values are all strings, where lists are read
 * back through a caller-supplied converter per element, and an interface for objects that write
 * themselves to and restore themselves from such a store.
 */
using System;
using System.Collections.Generic;

namespace Anops.Configuration.Storage
{
    /// <summary>
    /// Turns one stored string into a list element for ParseList.
    /// </summary>
    public delegate T ToTypeConverter<T>(String value);

    public interface IConfigurationSerializable
    {
        void Serialize(IConfigurationStorage storage);

        void Deserialize(IConfigurationStorage storage);
    }

    public interface IConfigurationStorage
    {
        String this[String keyName] { get; set; }

        Boolean containsKey(String keyName);

        List<T> ParseList<T>(String keyName, ToTypeConverter<T> converter);
        void StoreList<T>(String keyName, List<T> values);
    }
}
