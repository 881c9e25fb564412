// Stand-in for EPocalipse.IFilter.InfiniteLoopException, which the IFilter reader throws when a
// filter keeps returning the same text. The stand-in FilterReader never loops, so it never throws it;
// callers catch it and set FileName.
using System;

namespace EPocalipse.IFilter
{
    public class InfiniteLoopException : Exception
    {
        public string FileName { get; set; }
    }
}
