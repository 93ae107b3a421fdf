/*
 * Exposes a string Current that anyone can read but only this assembly can set.
 */
using Unity.Services.Core.Internal;

namespace Unity.Services.Core.Environments.Internal
{
    class Environments : IEnvironments, IServiceComponent
    {
        public string Current { get; internal set; }
    }
}
