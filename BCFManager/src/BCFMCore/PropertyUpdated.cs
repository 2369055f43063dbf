/*
 * Declares the callback that reports a changed property through a PropertyChangedArgs value.
 */
namespace BCFMCore
{
    public delegate void PropertyUpdated(PropertyChangedArgs args);
}
