/*
 * Exception type with the three standard constructors, each passing its message and optional inner
 * exception straight to Exception.
 */
using System;

namespace JalbeRia;

public class CannotInstantiateWordException : Exception
{
    public CannotInstantiateWordException()
    {
    }

    public CannotInstantiateWordException(string message) : base(message)
    {
    }

    public CannotInstantiateWordException(string message, Exception inner) : base(message, inner)
    {
    }
}
