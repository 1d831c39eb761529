/*
 * Entry point that runs the IsbnBenchmark benchmarks through BenchmarkRunner.
 */
using BenchmarkDotNet;
using System;

namespace Console
{
    class Program
    {
        static void Main(string[] args)
        {
            new BenchmarkRunner(null).Run<IsbnBenchmark>();
        }
    }
}
