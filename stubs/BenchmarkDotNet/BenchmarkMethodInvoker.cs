// Stand-in for the early BenchmarkDotNet API that this project's benchmarks are written against
// (NuGet serves none that old): measures a method's throughput in-process with a Stopwatch.
using System;
using System.Diagnostics;
using BenchmarkDotNet.Tasks;

namespace BenchmarkDotNet
{
    public class BenchmarkMethodInvoker
    {
        // How long one iteration runs, in seconds, to be long enough to time.
        private const double IterationSeconds = 0.1;

        /// <summary>
        /// Runs <paramref name="setupAction"/> once, then measures the operations per second of
        /// <paramref name="targetAction"/> with the cost of <paramref name="idleAction"/> taken away.
        /// Prints each iteration and the mean, and returns the mean.
        /// </summary>
        public double Throughput(BenchmarkTask task, long operationsPerInvoke, Action setupAction, Action targetAction, Action idleAction)
        {
            setupAction();

            var invokeCount = 1L;
            while (Measure(targetAction, invokeCount) < IterationSeconds)
            {
                invokeCount *= 2;
            }

            var operations = invokeCount * operationsPerInvoke;
            var targetSeconds = RunIterations("", targetAction, invokeCount, operations, task.Configuration);
            var idleSeconds = RunIterations("Idle", idleAction, invokeCount, operations, task.Configuration);
            var seconds = targetSeconds - idleSeconds;

            Print("Mean", "(idle taken away)", operations, seconds);
            return operations / seconds;
        }

        // Runs the warmup and then the target iterations and returns the mean time of the target ones.
        private static double RunIterations(string label, Action action, long invokeCount, long operations, BenchmarkConfiguration configuration)
        {
            for (var i = 1; i <= configuration.WarmupIterationCount; i++)
            {
                Print(label + "Warmup", i, operations, Measure(action, invokeCount));
            }

            var total = 0.0;

            for (var i = 1; i <= configuration.TargetIterationCount; i++)
            {
                var seconds = Measure(action, invokeCount);
                Print(label + "Target", i, operations, seconds);
                total += seconds;
            }

            return total / configuration.TargetIterationCount;
        }

        private static double Measure(Action action, long invokeCount)
        {
            var stopwatch = Stopwatch.StartNew();

            for (var i = 0L; i < invokeCount; i++)
            {
                action();
            }

            return stopwatch.Elapsed.TotalSeconds;
        }

        private static void Print(string label, object iteration, long operations, double seconds)
        {
            Console.WriteLine("{0} {1}: {2} op, {3:F3} ms, {4:F0} op/s", label, iteration, operations, seconds * 1000, operations / seconds);
        }
    }
}
