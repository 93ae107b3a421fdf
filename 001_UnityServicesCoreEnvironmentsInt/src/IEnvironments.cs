using Unity.Services.Core.Internal;

namespace Unity.Services.Core.Environments.Internal
{
    /// <summary>
    /// The environment the services were initialised for.
    /// </summary>
    public interface IEnvironments : IServiceComponent
    {
        string Current { get; }
    }
}
