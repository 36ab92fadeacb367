/*
 * Exception thrown when Maybe<T>.Value is read on an empty instance.
 */
using System;

namespace Griffon.Lorlavik {
  public class NoValueException : ApplicationException {
    public NoValueException() : base() {}
  }
}
