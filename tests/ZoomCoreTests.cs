/*
 * Checks that a ManagedRuleCondition built over a native wide string reports the type and text it
 * was given and that a Contains condition needs a value.
 */
using Xunit;

namespace JaltaTraZoom.Tests
{
    /// <summary>Values handed to the viewer core through the bridge's wrappers come back unchanged.</summary>
    public unsafe class ZoomCoreTests
    {
        [Fact]
        public void RuleConditionKeepsItsTextValue()
        {
            var text = (std.WideString*)Module1.@new(32);
            NativeString.InitWide(text, "Concrete wall C30/37, exterior");
            using (var condition = new ManagedRuleCondition(ConditionType.Contains, text))
            {
                Assert.Equal(ConditionType.Contains, condition.Type);
                Assert.Equal("Concrete wall C30/37, exterior", condition.StringValue);
                Assert.True(condition.ValueNeeded);
            }
            // Freed only after the using block has disposed the condition; 32 matches the size
            // passed to new.
            NativeString.DestroyWide(text);
            Module1.delete(text, 32);
        }
    }
}
