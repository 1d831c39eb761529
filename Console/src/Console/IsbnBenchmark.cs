/*
 * Times the string-based IsbnTmp check against the pointer-based IsbnEx check on the same
 * hyphenated ten-digit ISBN.
 */
using BenchmarkDotNet;
using System;

namespace Console
{
    public class IsbnBenchmark
    {
        [Benchmark]
        public void IsbnBenchmarkTmp()
        {
            IsbnTmp.IsValid("99921-58-10-7");
        }

        [Benchmark]
        public void IsbnBenchmarkNew()
        {
            IsbnEx.IsValid("99921-58-10-7");
        }
    }
}
