using System;
using System.Runtime.CompilerServices;
using Xunit;

// The parts share process state (current folder, environment, Mono's stores): the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Enterprise.Tests
{
    static class TestProcess
    {
        // Mono keeps the certificate store folder of its first use for the whole process: the tests' private folder
        // is set before any test can open a store, so no certificate of an earlier run is found.
        [ModuleInitializer]
        internal static void UsePrivateStore()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ElmDistributorFixture.Home);
        }
    }
}
