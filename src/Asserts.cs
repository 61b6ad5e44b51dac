/*
 * Throws a plain Exception whenever the given condition is false.
 */
using System;

namespace DALTETEC.Core;

public static class Asserts
{
    public static void Assert(bool condition)
    {
        if(!condition)
        {
            throw new Exception("Assertion failed");
        }
    }
}
