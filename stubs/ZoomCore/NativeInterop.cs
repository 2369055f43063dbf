// Stands in for the bridge's NativeInterop helpers of the native viewer core: string reading and
// the destroy-and-free calls for native blocks the views own.
internal static unsafe class NativeInterop
{
	internal static string WStringToManagedString(std.WideString* s) => new string(Module1.acgz((std.NativeWideStringNode*)s));

	internal static void Delete(void* block, ulong size) => Module1.delete(block, size);

	internal static void DestroyClashRule(Zoom.ClashRule* rule) => NativeHeap.Drop(rule);

	internal static void DestroyClashRuleSet(Zoom.ClashRuleSet* ruleSet) => Module1.xxb(ruleSet);

	internal static void DestroyConflictRuleResults(Viewer.ConflictRuleResults* results) => Module1.xlq(results);
}
