using System;

namespace AlleTro.Bindings.Attributes
{
  /// <summary>
  /// Attribute used to tag functions as C#-to-C++ proxy methods.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
  internal class SlotAttribute : Attribute
  {
    /// <summary>
    /// Index of the native proxy slot that this method is bound to.
    /// </summary>
    internal int Slot;

    public SlotAttribute(int index)
    {
      Slot = index;
    }
  }
}
