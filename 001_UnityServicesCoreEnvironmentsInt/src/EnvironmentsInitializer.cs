using System.Threading.Tasks;
using Unity.Services.Core.Internal;
using UnityEngine;

namespace Unity.Services.Core.Environments.Internal
{
    /// <summary>
    /// Creates Environments when the services initialise: Current is the environment name given in
    /// the options, and the component is registered as IEnvironments.
    /// </summary>
    class EnvironmentsInitializer : IInitializablePackage
    {
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        static void Register()
        {
            CoreRegistry.Instance.RegisterPackage(new EnvironmentsInitializer());
        }

        public Task Initialize(CoreRegistry registry)
        {
            registry.Options.Values.TryGetValue(EnvironmentsOptionsExtensions.EnvironmentNameKey, out object name);
            if (string.IsNullOrEmpty(name as string))
                throw new InvalidProjectConfigurationException("No environment name was given at initialisation.");
            registry.RegisterServiceComponent<IEnvironments>(new Environments { Current = (string)name });
            return Task.CompletedTask;
        }
    }
}
