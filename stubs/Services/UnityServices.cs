// Stands in for Unity gaming services core (Unity.Services.Core, its Environments option and the
// Authentication namespace): InitializeAsync runs every package initialiser registered with
// CoreRegistry, handing them the options.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Unity.Services.Core.Internal;

namespace Unity.Services.Core
{
    public static class UnityServices
    {
        /// <summary>
        /// Runs the registered initialisers in order. One that throws at once makes this call throw;
        /// one whose task fails faults the returned task.
        /// </summary>
        public static Task InitializeAsync(InitializationOptions options)
        {
            CoreRegistry registry = CoreRegistry.Instance;
            registry.Options = options;
            List<Task> running = new List<Task>();
            foreach (IInitializablePackage package in registry.Packages)
                running.Add(package.Initialize(registry));
            return Task.WhenAll(running);
        }
    }

    /// <summary>Options given at initialisation, by key.</summary>
    public class InitializationOptions
    {
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
    }

    public class InvalidProjectConfigurationException : Exception
    {
        public InvalidProjectConfigurationException(string message) : base(message) { }
    }
}

namespace Unity.Services.Core.Environments
{
    public static class EnvironmentsOptionsExtensions
    {
        public const string EnvironmentNameKey = "environment-name";

        public static InitializationOptions SetEnvironmentName(this InitializationOptions options, string environmentName)
        {
            options.Values[EnvironmentNameKey] = environmentName;
            return options;
        }
    }
}

// Authentication: only named in a `using`; a namespace exists in an assembly only through a type.
namespace Unity.Services.Authentication
{
    static class NamespaceMarker { }
}
