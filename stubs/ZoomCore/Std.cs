// Stands in for the C++ standard library types of the native viewer core (std::wstring,
// std::string, vector/list/map nodes, allocators, shared-pointer blocks) under the names the
// decompiled bridge code gives them. They are opaque blocks: the bridge reads them at fixed offsets.
// The views name these types without their namespace (or under a second one).
global using WideString = std.WideString;
global using Utf8String = std.Utf8String;
global using NativeConflictRangeHolder = std.NativeConflictRangeHolder;
global using Table = IfcParamTables.Table;
global using TableSet = IfcParamTables.TableSet;
using System.Runtime.InteropServices;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ArgHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct BlockHeader { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct BuhHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct BuiHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct BukHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ByeHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ByteCursor { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct CadPair { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct CarHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct CarSource { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct CarTarget { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct CauHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct CharPointerCell { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ClashesHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ConflictGroupBuffer { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ConflictRulesHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ConflictTrackerHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ConflictTypeBuffer { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct EntityAllocator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct EntityBlockAllocator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct EntityBlockHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct EntityNodeSlot { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct EntryAllocator32 { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct EntryAllocator40 { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct EntryBuffer { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct EntryRaw { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct FloatValue { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct FnSlot { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct FnSlotAlt { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct FoPair { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct FpWrapper { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct IndexBuffer { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ItemPtr { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct KeyedSlot { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct KeyedSource { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct LargeBuffer { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct LoadingControllerHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct MessageBoxStorage { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeBytePointerHolder { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeCharPointerHolder { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictGroupHolder { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictGroupList { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictGroupSet { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictGroupSetBase { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictGroupSetHead { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictGroupSetNode { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictGroupStorage { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictGroupVector { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictKeyValue { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictMapSet { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictRangeHolder { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictRecordBase { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictRecordHolder { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictRecordKey { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictRecordKeyBox { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictRecordMap { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictRecordSet { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictRecordSetBase { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictRecordSetNode { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictSetNode { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictTypeBaseVector { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictTypeGroupHolder { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictTypeHolder { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictTypeIterator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictTypeMapHolder { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictTypeNode { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictTypeSet { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeConflictVisitorHolder { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeContextMenuItemBase { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeDrawTarget { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeEntityBase { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeEntityTable { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeEqualityOperator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeOwnerHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativePropertyAllocator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativePropertyStorageProxy { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativePropertyValueIterator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativePropertyValueNode { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativePropertyValueProxy { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativePropertyValueStorage { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativePropertyVector { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativePropertyVectorBase { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativePropertyVectorIterator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativePropertyVectorProxy { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeRelationalOperatorA { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	public struct NativeStringNode { private long data;
		[StructLayout(LayoutKind.Sequential, Size = 32)]
		public struct NativeStringNodeBox { private long data; }
	 }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeStringProxy { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	public struct NativeWideStringNode { private long data;
		[StructLayout(LayoutKind.Sequential, Size = 32)]
		public struct NativeWideStringNodeBox { private long data; }
	 }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeWideStringProxy { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NodeAllocator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NodeBlockAllocator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NodeBlockHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NodeIterator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NodeRecord { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NodeRecordHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NodeSlotRef { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NullCheckBztHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NullCheckHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ObjectTypeSlot { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct PointerCell { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct PointerSlot { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ProjectCacheHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ProjectInfoHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ProxySettingsHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct QkHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct RangeHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct RangeView { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct RawAllocator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct RawStorage { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ResultsControllerHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct RuleBuffer { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct SmartViewsHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct TreeNodeIterator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct TypesNodeAllocator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct TypesNodeBlockAllocator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct TypesNodeBlockHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct TypesNodeCursor { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct TypesNodeIterator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct UlongSlot { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	public partial struct Utf8String { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ValueRangeHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ValueRangeView { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ViewerAdapterRef { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ViewerAdapterSlot { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	public partial struct WideString { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct _Container_base0 { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct _Exact_args_t { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct _Fake_allocator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct _Fake_proxy_ptr_impl { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct _Nontrivial_dummy_type { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct _One_then_variadic_args_t { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct _Ref_count_base { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ale { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct asu { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct asv { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bap { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct blk { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct blp { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct blv { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bmh { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bnk { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bnl { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bnr { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bnt { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bnv { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bnw { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bnz { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct boa { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bob { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bod { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct boe { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bof { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bog { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct boi { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bom { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct boo { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct boq { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bor { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bov { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bow { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bpc { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bpj { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bpk { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bpl { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bpo { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bpw { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bqb { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bqd { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bqe { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bqh { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bqm { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bqn { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bqo { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bqp { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bqt { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bqz { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bra { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct brf { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bro { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct brp { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bsd { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bsl { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct btf { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bwh { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bwp { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bwq { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bwt { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ccy { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cde { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cek { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cel { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cfj { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cge { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cgg { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cgm { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct chj { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cid { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ciy { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ciz { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cjn { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cka { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cke { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ckj { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ckz { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cla { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cli { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct clj { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct clk { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct clu { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct clw { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cly { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct clz { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cnt { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cnu { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cob { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct coc { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct coe { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cof { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cog { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct coh { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct coi { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct coj { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cok { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cos { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cot { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cou { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cov { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cow { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cox { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct coz { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cpa { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cpb { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cpc { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cpd { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cpe { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ia { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct piecewise_construct_t { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct pq { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct qd { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct tt { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct uu { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct wf { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct xg { private long data; }

}
