// Stand-in for the client's configuration store (BrariVan.Core.Configuration): named sections holding
// parameters with attributes, kept in memory for the life of the process. A fresh store is empty.
using System;
using System.Collections.Generic;

namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// An attribute of a configuration parameter.
    /// </summary>
    public class ParameterAttribute
    {
        public ParameterAttribute(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public string Value { get; set; }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// A named configuration parameter with attributes.
    /// </summary>
    public class ConfigurationParameter
    {
        private readonly Dictionary<string, ParameterAttribute> _attributes = new Dictionary<string, ParameterAttribute>(StringComparer.OrdinalIgnoreCase);

        public ConfigurationParameter(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public ParameterAttribute GetAttribute(string name)
        {
            ParameterAttribute attribute;
            return _attributes.TryGetValue(name, out attribute) ? attribute : null;
        }

        public void SetAttribute(string name, string value)
        {
            _attributes[name] = new ParameterAttribute(name, value);
        }
    }

    /// <summary>
    /// A parameter holding one text.
    /// </summary>
    public class StringConfigurationParameter : ConfigurationParameter
    {
        public StringConfigurationParameter(string name, string value)
            : base(name)
        {
            Value = value;
        }

        public string Value { get; set; }
    }

    /// <summary>
    /// A parameter holding a list of texts.
    /// </summary>
    public class ListConfigurationParameter : ConfigurationParameter
    {
        public ListConfigurationParameter(string name, IEnumerable<string> value)
            : base(name)
        {
            Value = new List<string>(value ?? new string[0]);
        }

        public List<string> Value { get; private set; }
    }

    /// <summary>
    /// A named section of parameters and subsections.
    /// </summary>
    public class ConfigurationSection
    {
        private readonly Dictionary<string, ConfigurationParameter> _parameters = new Dictionary<string, ConfigurationParameter>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, ConfigurationSection> _subsections = new Dictionary<string, ConfigurationSection>(StringComparer.OrdinalIgnoreCase);

        public ConfigurationSection(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>
        /// The subsection with the given name, or null.
        /// </summary>
        public ConfigurationSection GetSubsection(string name)
        {
            ConfigurationSection section;
            return _subsections.TryGetValue(name, out section) ? section : null;
        }

        public Dictionary<string, ConfigurationParameter> GetParameters()
        {
            return _parameters;
        }

        public ConfigurationParameter GetParameter(string name)
        {
            ConfigurationParameter parameter;
            return _parameters.TryGetValue(name, out parameter) ? parameter : null;
        }

        public StringConfigurationParameter GetStringParameter(string name)
        {
            return GetParameter(name) as StringConfigurationParameter;
        }

        public void SetParameter(ConfigurationParameter parameter)
        {
            _parameters[parameter.Name] = parameter;
        }
    }

    /// <summary>
    /// The client configuration: its sections and the server's settings.
    /// </summary>
    public sealed class ClientConfiguration : IDisposable
    {
        private static readonly Dictionary<string, ConfigurationSection> Sections = new Dictionary<string, ConfigurationSection>(StringComparer.OrdinalIgnoreCase);

        internal ClientConfiguration()
        {
        }

        /// <summary>
        /// The section with the given name; an empty one is created when missing.
        /// </summary>
        public ConfigurationSection GetSection(string name)
        {
            lock (Sections)
            {
                ConfigurationSection section;
                if (!Sections.TryGetValue(name, out section))
                {
                    section = new ConfigurationSection(name);
                    Sections[name] = section;
                }
                return section;
            }
        }

        /// <summary>
        /// The time zone that the server runs in: this machine's.
        /// </summary>
        public string GetBrariVanServerTimeZoneName()
        {
            return TimeZoneInfo.Local.DisplayName;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Hands out the client configuration.
    /// </summary>
    public static class ConfigurationFactory
    {
        public static ClientConfiguration GetInstance()
        {
            return new ClientConfiguration();
        }
    }
}
