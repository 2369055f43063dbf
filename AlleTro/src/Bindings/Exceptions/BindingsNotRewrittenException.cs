/*
 * Exception with a fixed message and no inner exception or other data.
 */
using System;

namespace AlleTro.Bindings.Exceptions
{
  public class BindingsNotRewrittenException : Exception
  {
    public BindingsNotRewrittenException() : base("Rewrite.exe has not been run.")
    {
    }
  }
}
