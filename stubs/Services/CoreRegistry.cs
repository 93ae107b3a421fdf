// Stands in for the registry of Unity gaming services core (Unity.Services.Core.Internal): package
// initialisers register here, and register the service components they create.
using System.Collections.Generic;
using System.Threading.Tasks;
using Unity.Services.Core;

namespace Unity.Services.Core.Internal
{
    /// <summary>A service a package offers to the others.</summary>
    public interface IServiceComponent
    {
    }

    /// <summary>A package's initialiser, run by UnityServices.InitializeAsync.</summary>
    public interface IInitializablePackage
    {
        Task Initialize(CoreRegistry registry);
    }

    public class CoreRegistry
    {
        public static CoreRegistry Instance { get; } = new CoreRegistry();

        internal readonly List<IInitializablePackage> Packages = new List<IInitializablePackage>();
        /// <summary>Registered components in registration order; a later one of the same type replaces the earlier.</summary>
        readonly List<IServiceComponent> Components = new List<IServiceComponent>();
        /// <summary>The options of the running (or last) initialisation.</summary>
        public InitializationOptions Options { get; internal set; }

        public void RegisterPackage(IInitializablePackage package)
        {
            Packages.Add(package);
        }

        public void RegisterServiceComponent<T>(T component) where T : IServiceComponent
        {
            Components.RemoveAll(c => c is T);
            Components.Add(component);
        }

        public T GetServiceComponent<T>() where T : IServiceComponent
        {
            return (T)Components.Find(c => c is T);
        }
    }
}
