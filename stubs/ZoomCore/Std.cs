// Stands in for the C++ standard library types of the native viewer core (std::wstring,
// std::string, vector/list/map nodes, allocators, shared-pointer blocks) under the names the
// decompiled bridge code gives them. They are opaque blocks: the bridge reads them at fixed offsets.
// The views name the two string types without the namespace.
global using WideString = std.WideString;
global using Utf8String = std.Utf8String;
global using NativeConflictRangeHolder = std.NativeConflictRangeHolder;
using System.Runtime.InteropServices;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ArgHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct BlockHeader { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct BuhHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct BuiHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct BukHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ByeHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ByteCursor { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct CadPair { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct CarHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct CarSource { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct CarTarget { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct CauHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct CharPointerCell { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ClashesHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ConflictGroupBuffer { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ConflictRulesHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ConflictTrackerHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ConflictTypeBuffer { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct EntityAllocator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct EntityBlockAllocator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct EntityBlockHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct EntityNodeSlot { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct EntryAllocator32 { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct EntryAllocator40 { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct EntryBuffer { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct EntryRaw { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct FloatValue { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct FnSlot { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct FnSlotAlt { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct FoPair { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct FpWrapper { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct IndexBuffer { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ItemPtr { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct KeyedSlot { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct KeyedSource { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct LargeBuffer { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct LoadingControllerHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct MessageBoxStorage { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeBytePointerHolder { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeCharPointerHolder { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictGroupHolder { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictGroupList { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictGroupSet { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictGroupSetBase { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictGroupSetHead { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictGroupSetNode { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictGroupStorage { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictGroupVector { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictKeyValue { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictMapSet { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictRangeHolder { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictRecordBase { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictRecordHolder { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictRecordKey { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictRecordKeyBox { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictRecordMap { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictRecordSet { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictRecordSetBase { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictRecordSetNode { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictSetNode { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictTypeBaseVector { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictTypeGroupHolder { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictTypeHolder { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictTypeIterator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictTypeMapHolder { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictTypeNode { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictTypeSet { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeConflictVisitorHolder { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeContextMenuItemBase { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeDrawTarget { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeEntityBase { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeEntityTable { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeEqualityOperator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeOwnerHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativePropertyAllocator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativePropertyStorageProxy { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativePropertyValueIterator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativePropertyValueNode { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativePropertyValueProxy { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativePropertyValueStorage { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativePropertyVector { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativePropertyVectorBase { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativePropertyVectorIterator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativePropertyVectorProxy { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeRelationalOperatorA { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	public struct NativeStringNode { private long data;
		[StructLayout(LayoutKind.Sequential, Size = 32)]
		public struct NativeStringNodeBox { private long data; }
	 }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeStringProxy { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	public struct NativeWideStringNode { private long data;
		[StructLayout(LayoutKind.Sequential, Size = 32)]
		public struct NativeWideStringNodeBox { private long data; }
	 }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NativeWideStringProxy { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NodeAllocator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NodeBlockAllocator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NodeBlockHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NodeIterator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NodeRecord { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NodeRecordHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NodeSlotRef { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NullCheckBztHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct NullCheckHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ObjectTypeSlot { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct PointerCell { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct PointerSlot { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ProjectCacheHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ProjectInfoHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ProxySettingsHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct QkHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct RangeHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct RangeView { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct RawAllocator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct RawStorage { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ResultsControllerHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct RuleBuffer { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct SmartViewsHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct TreeNodeIterator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct TypesNodeAllocator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct TypesNodeBlockAllocator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct TypesNodeBlockHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct TypesNodeCursor { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct TypesNodeIterator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct UlongSlot { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	public struct Utf8String { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ValueRangeHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ValueRangeView { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ViewerAdapterRef { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ViewerAdapterSlot { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	public struct WideString { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct _Container_base0 { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct _Exact_args_t { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct _Fake_allocator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct _Fake_proxy_ptr_impl { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct _Nontrivial_dummy_type { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct _One_then_variadic_args_t { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct _Ref_count_base { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ale { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct asu { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct asv { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bap { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct blk { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct blp { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct blv { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bmh { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bnk { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bnl { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bnr { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bnt { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bnv { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bnw { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bnz { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct boa { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bob { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bod { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct boe { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bof { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bog { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct boi { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bom { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct boo { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct boq { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bor { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bov { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bow { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bpc { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bpj { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bpk { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bpl { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bpo { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bpw { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bqb { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bqd { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bqe { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bqh { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bqm { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bqn { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bqo { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bqp { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bqt { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bqz { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bra { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct brf { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bro { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct brp { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bsd { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bsl { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct btf { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bwh { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bwp { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bwq { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct bwt { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ccy { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cde { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cek { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cel { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cfj { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cge { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cgg { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cgm { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct chj { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cid { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ciy { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ciz { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cjn { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cka { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cke { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ckj { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ckz { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cla { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cli { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct clj { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct clk { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct clu { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct clw { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cly { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct clz { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cnt { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cnu { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cob { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct coc { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct coe { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cof { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cog { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct coh { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct coi { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct coj { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cok { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cos { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cot { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cou { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cov { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cow { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cox { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct coz { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cpa { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cpb { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cpc { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cpd { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct cpe { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ia { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct piecewise_construct_t { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct pq { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct qd { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct tt { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct uu { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct wf { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct xg { private long data; }

}
