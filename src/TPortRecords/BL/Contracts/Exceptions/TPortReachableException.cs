/*
 * Empty Exception subclass; no message constructor, so none can be passed.
 */
using System;

namespace TPortRecords.BL.Contracts.Exceptions
{
    public class TPortReachableException : Exception
    {
    }
}
