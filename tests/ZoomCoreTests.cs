using Xunit;

namespace JaltaTraZoom.Tests
{
    /// <summary>Values handed to the viewer core through the bridge's wrappers come back unchanged.</summary>
    public unsafe class ZoomCoreTests
    {
        [Fact]
        public void PropertyValueKeepsItsText()
        {
            var text = (std.WideString*)Module1.@new(32);
            NativeString.InitWide(text, "Concrete wall C30/37, exterior");
            using (var value = new ManagedPropertyValue(text, StateValue.Defined))
            {
                Assert.Equal("Concrete wall C30/37, exterior",
                    NativeInterop.WStringToManagedString(Module1.PropertyValue_GetStringValue(value.Unmanaged)));
            }
            NativeString.DestroyWide(text);
            Module1.delete(text, 32);
        }
    }
}
