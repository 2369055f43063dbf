/*
 * Adapts the property-changed callback base class to a delegate by passing each
 * OnModelPropertyChanged argument to the PropertyUpdated delegate given at construction.
 */
namespace BCFMCore
{
    public class DNETPropertyChangedCallback : PropertyChangedCallback
    {
        private readonly PropertyUpdated _callback;

        public DNETPropertyChangedCallback(PropertyUpdated callback)
        {
            _callback = callback;
        }

        public override void OnModelPropertyChanged(PropertyChangedArgs eventArgs)
        {
            _callback(eventArgs);
        }
    }
}
