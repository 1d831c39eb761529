/*
 * Times IsbnEx1.IsValid against IsbnEx.IsValid on one hyphenated ISBN-10 string.
 */
using BenchmarkDotNet;

public class IsbnBenchmark
{
    [Benchmark]
    public void IsbnEx1Test()
    {
        IsbnEx1.IsValid("99921-58-10-7");
    }

    [Benchmark]
    public void IsbnExTest()
    {
        IsbnEx.IsValid("99921-58-10-7");
    }
}
