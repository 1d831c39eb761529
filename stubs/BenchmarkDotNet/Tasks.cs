// Stand-in for the early BenchmarkDotNet API that this project's benchmarks are written against
// (NuGet serves none that old): the types that describe a run, and the environment helper.
// The stand-in runs in-process, so only the iteration counts are kept: the mode, platform, JIT,
// framework, toolchain and runtime given are not enforced.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace BenchmarkDotNet.Tasks
{
    public enum BenchmarkMode { Throughput }

    public enum BenchmarkPlatform { X86 }

    public enum BenchmarkJitVersion { LegacyJit }

    public enum BenchmarkFramework { HostFramework }

    public enum BenchmarkToolchain { Classic }

    public enum BenchmarkRuntime { Clr }

    public class BenchmarkTask
    {
        public BenchmarkTask(int processCount, BenchmarkConfiguration configuration, BenchmarkParametersSets parametersSets)
        {
            Configuration = configuration;
        }

        public BenchmarkConfiguration Configuration { get; }
    }

    public class BenchmarkConfiguration
    {
        public BenchmarkConfiguration(BenchmarkMode mode, BenchmarkPlatform platform, BenchmarkJitVersion jitVersion, BenchmarkFramework framework, BenchmarkToolchain toolchain, BenchmarkRuntime runtime, int warmupIterationCount, int targetIterationCount)
        {
            WarmupIterationCount = warmupIterationCount;
            TargetIterationCount = targetIterationCount;
        }

        public int WarmupIterationCount { get; }

        public int TargetIterationCount { get; }
    }

    public class BenchmarkParametersSets
    {
        public BenchmarkParametersSets(string name, bool isSet, int[] values)
        {
        }
    }
}

namespace BenchmarkDotNet.Tasks.Helpers
{
    public static class EnvironmentHelper
    {
        /// <summary>
        /// The environment of the running process as text: <paramref name="title"/> first when it
        /// is not empty, then the OS and the processor, and the .NET runtime when
        /// <paramref name="includeRuntime"/> is set.
        /// </summary>
        public static string GetFullEnvironmentInfo(string title, bool includeRuntime)
        {
            var info = new StringBuilder();

            if (!string.IsNullOrEmpty(title))
            {
                info.AppendLine("// " + title);
            }

            info.AppendLine("// OS: " + RuntimeInformation.OSDescription);
            info.AppendLine("// Processor: " + RuntimeInformation.ProcessArchitecture + ", " + Environment.ProcessorCount + " logical cores");

            if (includeRuntime)
            {
                info.AppendLine("// Runtime: " + RuntimeInformation.FrameworkDescription);
            }

            return info.ToString();
        }
    }
}
