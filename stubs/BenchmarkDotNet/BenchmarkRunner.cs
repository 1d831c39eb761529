// Stand-in for the early BenchmarkDotNet API that this project's benchmarks are written against
// (NuGet serves none that old): the [Benchmark] attribute, the plugins type and the runner.
// It measures for real, in-process.
using System;
using System.Reflection;
using BenchmarkDotNet.Plugins;
using BenchmarkDotNet.Tasks;

namespace BenchmarkDotNet
{
    /// <summary>
    /// Marks a method that <see cref="BenchmarkRunner"/> measures.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class BenchmarkAttribute : Attribute
    {
    }

    public class BenchmarkRunner
    {
        public BenchmarkRunner(IBenchmarkPlugins plugins)
        {
        }

        /// <summary>
        /// Measures the throughput of every [Benchmark] method of <typeparamref name="T"/> on one
        /// instance of it and prints the result of each.
        /// </summary>
        public void Run<T>() where T : new()
        {
            var instance = new T();
            var task = new BenchmarkTask(
                1,
                new BenchmarkConfiguration(BenchmarkMode.Throughput, BenchmarkPlatform.X86, BenchmarkJitVersion.LegacyJit, BenchmarkFramework.HostFramework, BenchmarkToolchain.Classic, BenchmarkRuntime.Clr, 5, 10),
                new BenchmarkParametersSets("", false, new int[0]));

            foreach (var method in typeof(T).GetMethods())
            {
                if (method.GetCustomAttribute<BenchmarkAttribute>() == null)
                {
                    continue;
                }

                Console.WriteLine("// " + method.Name);
                var targetAction = (Action)method.CreateDelegate(typeof(Action), instance);
                var operationsPerSecond = new BenchmarkMethodInvoker().Throughput(task, 1, () => { }, targetAction, () => { });
                Console.WriteLine("{0}: {1:F0} op/s", method.Name, operationsPerSecond);
            }
        }
    }
}

namespace BenchmarkDotNet.Plugins
{
    /// <summary>
    /// The runner's plugins; the callers pass null and nothing reads them.
    /// </summary>
    public interface IBenchmarkPlugins
    {
    }
}
