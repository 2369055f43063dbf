internal partial class Module1 {
    
    internal static unsafe std.PointerSlot** AssignPointer(std.PointerSlot** _Location, std.PointerSlot** a) {
        *(long*)_Location = *(long*)a;
        return _Location;
    }
    internal static unsafe std.RangeView* CastToRangeHandle(std.RangeHandle* a) {
        return (std.RangeView*)(std.RangeHandle*)a;
    }
    internal static unsafe std.ValueRangeView* CastToValueRangeHandle(std.ValueRangeHandle* a) {
        return (std.ValueRangeView*)(std.ValueRangeHandle*)a;
    }
    internal static unsafe ulong SizeTraitsMaxBytes(std.NativePropertyAllocator* A_0) {
        return 461168601842738790;
    }
    internal static unsafe ulong* ReadPointerCell(std.PointerCell* _Tuple) {
        return *(ulong**)_Tuple;
    }
    internal static unsafe std.PointerCell* IdentityPointerCell(std.PointerCell* _Arg) {
        return _Arg;
    }
    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, ab.__clr_placement_new_t __unnamed002) {
        return _Where;
    }
    internal static unsafe char* ReadCharPointerCell(std.CharPointerCell* a) {
        return *(char**)a;
    }
    internal static unsafe std.WideString* CastToFnHandle(std.NodeRecord* _Tuple) {
        return (std.WideString*)(std.NodeRecord*)_Tuple;
    }
    internal static unsafe std.NodeRecord* EmplaceNodeRecord(std.NodeAllocator* a, ulong* b, Viewer.IfcObjectType* c, std.WideString* e) {
        return utx(a, b, c, e);
    }
    internal static unsafe std.NodeRecord* ReadNodeIteratorTarget(std.NodeIterator* _It) {
        return *(std.NodeRecord**)_It;
    }
    internal static unsafe std.NodeRecord* LoadNodeIteratorTarget(std.NodeIterator* a) {
        return *(std.NodeRecord**)a;
    }
    internal static unsafe TreeNodeEntityInfo* InsertEntityInfo(std.EntityAllocator* a, TreeNodeEntityInfo* b) {
        return uuc(a, b);
    }
    internal static unsafe std.NodeRecord* NodeRecordAtIndex(std.NodeAllocator* a, ulong _Pos) {
        return (std.NodeRecord*)((long)(_Pos * 48UL) + *(long*)a);
    }
    internal static unsafe std.NodeIterator* StoreNodeIteratorTarget(std.NodeIterator* a, std.NodeRecord* A_0, std._Container_base0* A_1) {
        *(std.NodeRecord**)a = A_0;
        return a;
    }
    internal static unsafe std.NodeIterator* CopyNodeIterator(std.NodeAllocator* a, std.NodeIterator* b) {
        *(long*)b = *(long*)a;
        return b;
    }
    internal static unsafe void ReleaseNodeRecords(std.NodeAllocator* a) {
        uuo(a);
    }
    internal static unsafe TreeNodeEntityInfo* EntityInfoAtIndex(std.EntityAllocator* a, ulong _Pos) {
        return (TreeNodeEntityInfo*)((long)(_Pos * 64UL) + *(long*)a);
    }
    internal static unsafe TreeNodeEntityInfo* ReadEntityInfoTarget(std.EntityAllocator* a) {
        return *(TreeNodeEntityInfo**)a;
    }
    internal static unsafe void MoveEntityRangeIfDistinct(std.EntityAllocator* a, std.EntityAllocator* _Right) {
        if ((std.EntityAllocator*)a != (std.EntityAllocator*)_Right) {
            uur((std.btf*)a, (std.btf*)_Right);
        }
    }
    internal static unsafe void DestroyEntityBuffer(std.EntityAllocator* a) {
        uuu(a);
    }
    internal static unsafe void AssignFnIfDistinct(std.WideString* a, std.WideString* _Right) {
        if ((std.WideString*)a != (std.WideString*)_Right) {
            uux(a, _Right);
        }
    }
    internal static unsafe Viewer.IfcObjectType* IdentityObjectTypeRef(Viewer.IfcObjectType* _Arg) {
        return _Arg;
    }
    internal static unsafe void NoOpNodeIteratorRange(std.NodeIterator* _First, std.NodeIterator* _Last) { }
    internal static unsafe std.NodeRecord* IdentityNodeRecord(std.NodeRecord* _Ptr) {
        return _Ptr;
    }
    internal static unsafe TreeNodeEntityInfo* IdentityEntityInfoRef(TreeNodeEntityInfo* _Arg) {
        return _Arg;
    }
    internal static unsafe std.ArgHandle* IdentityArgHandle(std.ArgHandle* _Val) {
        return (std.ArgHandle*)_Val;
    }
    internal static unsafe TreeNodeEntityInfo* IdentityEntityInfoValue(TreeNodeEntityInfo* _Ptr) {
        return _Ptr;
    }
    internal static unsafe std.EntityAllocator* IdentityEntityAllocator(std.EntityAllocator* _Val) {
        return _Val;
    }
    internal static unsafe void NoOpEntityBlockPair(std.EntityBlockAllocator* _Left, std.EntityBlockAllocator* _Right) { }
    internal static unsafe void NoOpFoPair2(std.FoPair* _Left, std.FoPair* _Right) { }
    internal static unsafe std.NodeSlotRef* StoreNodeSlotRef(std.NodeSlotRef* a, std.NodeRecord* _Parg, std._Container_base0* _Pvector) {
        *(std.NodeRecord**)a = _Parg;
        return a;
    }
    internal static unsafe ulong MaxNodeRecordCount(std.NodeAllocator* a) {
        return 384307168202282325;
    }
    internal static unsafe std.EntityBlockAllocator* CastToEntityBlockAllocator(std.EntityAllocator* a) {
        return (std.EntityBlockAllocator*)(std.EntityAllocator*)a;
    }
    internal static unsafe ulong MaxEntityInfoCount(std.EntityAllocator* a) {
        return 288230376151711743;
    }
    internal static unsafe std.NodeRecord* AllocateNodeRecords(std.NodeBlockAllocator* _Al, ulong* _Count) {
        ulong count = *_Count;
        if (count > 384307168202282325) {
            ols();
        }
        return (std.NodeRecord*)AllocateBytesChecked(count * 48UL);
    }
    internal static unsafe std.NodeRecord* ReadNodeRecordCursor(std.NodeRecord** _It) {
        return *_It;
    }
    internal static unsafe TreeNodeEntityInfo* AllocateEntityInfos(std.EntityBlockAllocator* _Al, ulong* _Count) {
        ulong count = *_Count;
        if (count > 288230376151711743) {
            ols();
        }
        return (TreeNodeEntityInfo*)AllocateBytesChecked(count * 64UL);
    }
    internal static unsafe TreeNodeEntityInfo* ReadEntityCursor(TreeNodeEntityInfo** _It) {
        return *_It;
    }
    internal static unsafe TreeNodeEntityInfo* ReadEntitySentinel(TreeNodeEntityInfo** _Se) {
        return *_Se;
    }
    internal static unsafe void SwapEntityPointers(TreeNodeEntityInfo** _Left, TreeNodeEntityInfo** _Right) {
        TreeNodeEntityInfo* _Temp = *_Left;
        *_Left = *_Right;
        *_Right = _Temp;
    }
    internal static unsafe void SwapCharPointers(char** _Left, char** _Right) {
        char* _Temp = *_Left;
        *_Left = *_Right;
        *_Right = _Temp;
    }
    internal static unsafe ulong MaxNodeCountForBlock(std.NodeBlockAllocator* A_0) {
        return 384307168202282325;
    }
    internal static unsafe std.NodeBlockAllocator* CastToNodeBlockAllocator(std.NodeAllocator* a) {
        return (std.NodeBlockAllocator*)(std.NodeAllocator*)a;
    }
    internal static unsafe std.NodeBlockAllocator* CastToNodeBlockHandle(std.NodeAllocator* a) {
        return (std.NodeBlockAllocator*)a;
    }
    internal static unsafe void DeallocateNodeRecords(std.NodeBlockAllocator* a, std.NodeRecord* _Ptr, ulong _Count) {
        ooi((void*)_Ptr, _Count * 48UL);
    }
    internal static unsafe std.NodeBlockAllocator* IdentityNodeBlockAllocator(std.NodeBlockAllocator* a) {
        return a;
    }
    internal static unsafe std.EntityBlockAllocator* CastToEntityBlockHandle(std.EntityBlockHandle* a) {
        return (std.EntityBlockAllocator*)(std.EntityBlockHandle*)a;
    }
    internal static unsafe ulong MaxEntityInfoCountForBlock(std.EntityBlockAllocator* A_0) {
        return 288230376151711743;
    }
    internal static unsafe std.EntityBlockAllocator* CastToEntityBlockAllocator2(std.EntityAllocator* a) {
        return (std.EntityBlockAllocator*)a;
    }
    internal static unsafe void DeallocateEntityInfos(std.EntityBlockAllocator* a, TreeNodeEntityInfo* _Ptr, ulong _Count) {
        ooi((void*)_Ptr, _Count * 64UL);
    }
    internal static unsafe std.EntityBlockAllocator* IdentityEntityBlockAllocator(std.EntityBlockAllocator* a) {
        return a;
    }
    internal static unsafe std.FnSlot* CopyConstructFnSlot(std.FnSlot* a, std.FnSlot* A_0) {
        ache((std.WideString*)a, (std.WideString*)A_0);
        return a;
    }
    internal static unsafe std.FnSlotAlt* CopyConstructFnSlotAlt(std.FnSlotAlt* a, std.FnSlotAlt* A_0) {
        ache((std.WideString*)a, (std.WideString*)A_0);
        return a;
    }
    internal static unsafe void ConstructNodeInPlace(std.NodeRecord* _Obj, ulong* a, Viewer.IfcObjectType* b, std.WideString* c) {
        uya(_Obj, a, b, c);
    }
    internal static unsafe std.NodeRecord* IdentityNodeRecordRef(std.NodeRecord* _Ptr) {
        return _Ptr;
    }
    internal static unsafe void ConstructNodeAtPointer(std.NodeBlockAllocator* __unnamed000, std.NodeRecord* _Ptr, ulong* a, Viewer.IfcObjectType* b, std.WideString* c) {
        uya(_Ptr, a, b, c);
    }
    internal static unsafe std.NodeRecord* IdentityNodeRecordArg(std.NodeRecord* _Arg) {
        return _Arg;
    }
    internal static unsafe void SwapNodeRecords(std.NodeRecord* _Left, std.NodeRecord* _Right) {
        uyr(_Left, _Right);
    }
    internal static unsafe TreeNodeEntityInfo* IdentityEntityInfoPointer(TreeNodeEntityInfo* _Ptr) {
        return _Ptr;
    }
    internal static unsafe TreeNodeEntityInfo* ReadEntityTarget(TreeNodeEntityInfo** _It) {
        return *_It;
    }
    internal static unsafe TreeNodeEntityInfo** IdentityEntityCursor(TreeNodeEntityInfo** _Arg) {
        return _Arg;
    }
    internal static unsafe char** IdentityCharCursor(char** _Arg) {
        return _Arg;
    }
    internal static unsafe std.NodeBlockAllocator* CastToNodeBlockFromHandle(std.NodeBlockHandle* a) {
        return (std.NodeBlockAllocator*)(std.NodeBlockHandle*)a;
    }
    internal static unsafe std.NodeBlockAllocator* CastNodeBlockHandleToBlock(std.NodeBlockHandle* a) {
        return (std.NodeBlockAllocator*)a;
    }
    internal static unsafe void NoOpNodeRecordMove(std.NodeAllocator* a, std.NodeRecord* A_0, std.NodeRecord* A_1) { }
    internal static unsafe std.NodeRecord* AllocateNodeRecordsByCount(std.NodeBlockAllocator* a, ulong _Count) {
        if (_Count > 384307168202282325) {
            ols();
        }
        return (std.NodeRecord*)AllocateBytesChecked(_Count * 48UL);
    }
    internal static unsafe std.EntityBlockAllocator* CastEntityBlockHandleToBlock(std.EntityBlockHandle* a) {
        return (std.EntityBlockAllocator*)(std.EntityBlockHandle*)a;
    }
    internal static unsafe void NoOpEntityInfoRange(std.EntityAllocator* a, TreeNodeEntityInfo* A_0, TreeNodeEntityInfo* A_1) { }
    internal static unsafe TreeNodeEntityInfo* AllocateEntityInfosByCount(std.EntityBlockAllocator* a, ulong _Count) {
        if (_Count > 288230376151711743) {
            ols();
        }
        return (TreeNodeEntityInfo*)AllocateBytesChecked(_Count * 64UL);
    }
    internal static unsafe std.NodeRecord* IdentityNodeValue(std.NodeRecord* _Val) {
        return _Val;
    }
    internal static unsafe std.NodeRecord* ConstructNodeReturningRef(std.NodeRecord* _Location, ulong* a, Viewer.IfcObjectType* b, std.WideString* c) {
        return uya(_Location, a, b, c);
    }
    internal static unsafe std.NodeRecordHandle* IdentityNodeRecordHandle(std.NodeRecordHandle* _Arg) {
        return _Arg;
    }
    internal static unsafe std.NodeRecord* IdentityNodeArgument(std.NodeRecord* _Arg) {
        return _Arg;
    }
    internal static unsafe std.NodeRecord** IdentityNodeCursor(std.NodeRecord** _Arg) {
        return _Arg;
    }
    internal static unsafe TreeNodeEntityInfo* IdentityEntityArgument(TreeNodeEntityInfo* _Arg) {
        return _Arg;
    }
    internal static unsafe void MoveNodeRecordRange(std.NodeBlockAllocator* __unnamed000, std.NodeRecord* _Ptr, std.NodeRecord* a) {
        uyy(_Ptr, a);
    }
    internal static unsafe std.NodeRecordHandle* CastNodeRecordToHandle(std.NodeRecord* a) {
        return (std.NodeRecordHandle*)(std.NodeRecord*)a;
    }
    internal static unsafe std.FnSlot* IdentityFnSlotArg(std.FnSlot* _Arg) {
        return _Arg;
    }
    internal static unsafe std.FnSlot* AssignFnSlot(std.FnSlot* a, std.FnSlot* _Right) {
        AssignNodeLinks((std.WideString*)a, (std.WideString*)_Right);
        return a;
    }
    internal static unsafe TreeNodeEntityInfo* IdentityEntityInfoValueArg(TreeNodeEntityInfo* _Arg) {
        return _Arg;
    }
    internal static unsafe std.FnSlot* CastNodeRecordHandleToFnSlot(std.NodeRecordHandle* a) {
        return (std.FnSlot*)(std.NodeRecordHandle*)a;
    }
    internal static unsafe void SwapObjectTypes(Viewer.IfcObjectType* _Left, Viewer.IfcObjectType* _Right) {
        Viewer.IfcObjectType _Tmp = *_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)_Tmp;
    }
    internal static unsafe std.UlongSlot* CopyUlongIntoSlot(std.UlongSlot* a, ulong* _Arg) {
        *(ulong*)a = *_Arg;
        return a;
    }
    internal static unsafe std.QkHandle* CastFnSlotToQk(std.FnSlot* a) {
        return (std.QkHandle*)(std.FnSlot*)a;
    }
    internal static unsafe void AssignFnSlotFromSlot(std.FnSlot* a, std.FnSlot* _Right) {
        AssignFnIfDistinct((std.WideString*)a, (std.WideString*)_Right);
    }
    internal static unsafe void AssignFnHandle(std.WideString* _Left, std.WideString* _Right) {
        AssignFnIfDistinct(_Left, _Right);
    }
    internal static unsafe Viewer.IfcObjectType* IdentityObjectTypeArgument(Viewer.IfcObjectType* _Arg) {
        return _Arg;
    }
    internal static unsafe std.FnSlot* ConstructFnSlotFromFn(std.FnSlot* a, std._Exact_args_t __unnamed000, std.WideString* _This_arg) {
        ache((std.WideString*)a, _This_arg);
        return a;
    }
    internal static unsafe std.ObjectTypeSlot* CopyObjectTypeIntoSlot(std.ObjectTypeSlot* a, Viewer.IfcObjectType* _Arg) {
        *(int*)a = *(int*)_Arg;
        return a;
    }
    internal static unsafe std.FnSlotAlt* ConstructFnSlotAltFromFn(std.FnSlotAlt* a, std.WideString* _Arg) {
        ache((std.WideString*)a, _Arg);
        return a;
    }
    internal static unsafe void NoOpQkPair(std.QkHandle* a, std.QkHandle* A_0) { }
    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, cd.__clr_placement_new_t __unnamed002) {
        return _Where;
    }
    internal static unsafe TypesTreeConstructionTypeNodeInfo* ReadTypesNodeCursor(std.TypesNodeIterator* _It) {
        return *(TypesTreeConstructionTypeNodeInfo**)_It;
    }
    internal static unsafe TypesTreeConstructionTypeNodeInfo* ReadTypesNodeTarget(std.TypesNodeIterator* a) {
        return *(TypesTreeConstructionTypeNodeInfo**)a;
    }
    internal static unsafe TreeNodeEntityInfo* ReadTreeNodeCursor(std.TreeNodeIterator* _It) {
        return *(TreeNodeEntityInfo**)_It;
    }
    internal static unsafe TreeNodeEntityInfo* ReadTreeNodeTarget(std.TreeNodeIterator* a) {
        return *(TreeNodeEntityInfo**)a;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreTypesNodeCursorsEqual(std.TypesNodeCursor* a, std.TypesNodeCursor* _Right) {
        return (byte)(*(long*)a == *(long*)_Right ? 1 : 0) != 0;
    }
    internal static unsafe std.TypesNodeCursor* AdvanceTypesNodeCursor(std.TypesNodeCursor* a) {
        *(long*)a += 40L;
        return a;
    }
    internal static unsafe TypesTreeConstructionTypeNodeInfo* ReadTypesNodeCursorTarget(std.TypesNodeCursor* a) {
        return *(TypesTreeConstructionTypeNodeInfo**)a;
    }
    internal static unsafe std.TreeNodeIterator* StoreTreeNodeTarget(std.TreeNodeIterator* a, TreeNodeEntityInfo* A_0, std._Container_base0* A_1) {
        *(TreeNodeEntityInfo**)a = A_0;
        return a;
    }
    internal static unsafe std.TreeNodeIterator* CopyEntityAllocatorToTreeNode(std.EntityAllocator* a, std.TreeNodeIterator* b) {
        *(long*)b = *(long*)a;
        return b;
    }
    internal static unsafe std.BuiHandle* ReadBuhTarget(std.BuhHandle* a) {
        return *(std.BuiHandle**)a;
    }
    internal static unsafe std.TypesNodeIterator* StoreTypesNodeTarget(std.TypesNodeIterator* a, TypesTreeConstructionTypeNodeInfo* A_0, std._Container_base0* A_1) {
        *(TypesTreeConstructionTypeNodeInfo**)a = A_0;
        return a;
    }
    internal static unsafe std.TypesNodeCursor* CopyTypesAllocatorToCursor(std.TypesNodeAllocator* a, std.TypesNodeCursor* b) {
        *(long*)b = *(long*)a;
        return b;
    }
    internal static unsafe std.TypesNodeIterator* CopyTypesAllocatorToIterator(std.TypesNodeAllocator* a, std.TypesNodeIterator* b) {
        *(long*)b = *(long*)a;
        return b;
    }
    internal static unsafe void ReleaseTypesAllocator(std.TypesNodeAllocator* a) {
        vbc(a);
    }
    internal static unsafe void NoOpTypesIteratorRange(std.TypesNodeIterator* _First, std.TypesNodeIterator* _Last) { }
    internal static unsafe TypesTreeConstructionTypeNodeInfo* IdentityTypesTreeNodeInfo(TypesTreeConstructionTypeNodeInfo* _Ptr) {
        return _Ptr;
    }
    internal static unsafe void NoOpTreeNodeRange(std.TreeNodeIterator* _First, std.TreeNodeIterator* _Last) { }
    internal static unsafe std.btf* IdentityBtfHandle(std.btf* _Val) {
        return _Val;
    }
    internal static unsafe std.BuiHandle* IdentityBuiHandle(std.BuiHandle* _Ptr) {
        return _Ptr;
    }
    internal static unsafe std.BukHandle* IdentityBukHandle(std.BukHandle* _Val) {
        return (std.BukHandle*)_Val;
    }
    internal static unsafe std.BukHandle* IdentityBukValue(std.BukHandle* _Val) {
        return (std.BukHandle*)_Val;
    }
    internal static unsafe std.EntityNodeSlot* StoreEntitySlot(std.EntityNodeSlot* a, TreeNodeEntityInfo* _Parg, std._Container_base0* _Pvector) {
        *(TreeNodeEntityInfo**)a = _Parg;
        return a;
    }
    internal static unsafe void NoOpTypesCursorRange(std.TypesNodeCursor* a, std.TypesNodeCursor* _Right) { }
    internal static unsafe std.TypesNodeCursor* StoreTypesCursorTarget(std.TypesNodeCursor* a, TypesTreeConstructionTypeNodeInfo* _Parg, std._Container_base0* _Pvector) {
        *(TypesTreeConstructionTypeNodeInfo**)a = _Parg;
        return a;
    }
    internal static unsafe std.TypesNodeBlockAllocator* CastTypesAllocatorToBus(std.TypesNodeAllocator* a) {
        return (std.TypesNodeBlockAllocator*)(std.TypesNodeAllocator*)a;
    }
    internal static unsafe void DeallocateTypesTreeNodes(std.TypesNodeBlockAllocator* a, TypesTreeConstructionTypeNodeInfo* _Ptr, ulong _Count) {
        ooi((void*)_Ptr, _Count * 40UL);
    }
    internal static unsafe std.TypesNodeBlockAllocator* IdentityTypesBlockAllocator(std.TypesNodeBlockAllocator* a) {
        return a;
    }
    internal static unsafe TypesTreeConstructionTypeNodeInfo* IdentityTypesTreeArgument(TypesTreeConstructionTypeNodeInfo* _Arg) {
        return _Arg;
    }
    internal static unsafe TypesTreeConstructionTypeNodeInfo* IdentityTypesTreeValue(TypesTreeConstructionTypeNodeInfo* _Ptr) {
        return _Ptr;
    }
    internal static unsafe std.TypesNodeBlockAllocator* CastTypesBlockHandleToBus(std.TypesNodeBlockHandle* a) {
        return (std.TypesNodeBlockAllocator*)(std.TypesNodeBlockHandle*)a;
    }
    internal static unsafe TypesTreeConstructionTypeNodeInfo* IdentityTypesTreeRef(TypesTreeConstructionTypeNodeInfo* _Arg) {
        return _Arg;
    }
    internal static unsafe TypesTreeConstructionTypeNodeInfo** IdentityTypesTreeCursor(TypesTreeConstructionTypeNodeInfo** _Arg) {
        return _Arg;
    }
    internal static unsafe TreeNodeEntityInfo** IdentityEntityCursorArg(TreeNodeEntityInfo** _Arg) {
        return _Arg;
    }
    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, bk.__clr_placement_new_t __unnamed002) {
        return _Where;
    }
    internal static byte IdentityByte(byte x) {
        return x;
    }
    internal static uint IdentityUint(uint x) {
        return x;
    }
    internal static uint ChooseBits(uint x, uint y, uint z) {
        return ~x & z | x & y;
    }
    internal static uint MajorityBits(uint x, uint y, uint z) {
        return (y ^ z) & x ^ y & z;
    }
    internal static uint RotateRight32(uint x, ulong n) {
        return x << (int)(0x20UL - n) | x >> (int)n;
    }
    internal static uint BigSigma0Variant(uint x) {
        return (x << 19 | x >> 13) ^ (x >> 22 | x << 10) ^ (x << 30 | x >> 2);
    }
    internal static uint BigSigma1Variant(uint x) {
        return (x << 21 | x >> 11) ^ (x << 26 | x >> 6) ^ (x >> 25 | x << 7);
    }
    internal static uint ShiftRight32(uint x, ulong n) {
        return x >> (int)n;
    }
    internal static uint SmallSigma0(uint x) {
        return (x >> 18 | x << 14) ^ (x << 25 | x >> 7) ^ x >> 3;
    }
    internal static uint SmallSigma1(uint x) {
        return (x >> 17 | x << 15) ^ (x >> 19 | x << 13) ^ x >> 10;
    }
    internal static unsafe ManagedPropertyIdentifier ToManagedPropertyIdentifier(Viewer.PropertyIdentifier* propertyIdentifier) {
        return new ManagedPropertyIdentifier(WStringToManagedString(xmm(propertyIdentifier)), WStringToManagedString(xmn(propertyIdentifier)));
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe cr.__l2.AssignableBvx* AssignBvxHandle(cr.__l2.AssignableBvx* a, cr.__l2.AssignableBvx* A_0) {
        return a;
    }
    internal static unsafe void* DeleteClashRuleSet(Zoom.ClashRuleSet* a, uint A_0) {
        xxb(a);
        if ((A_0 & 0x1) != 0x0) {
            @delete((void*)a, 0xb0);
        }
        return (void*)a;
    }
    internal static AnalyticsLocation ToAnalyticsLocation(int index) {
        if (index > 4) {
            return default(AnalyticsLocation);
        }
        return (AnalyticsLocation)(sbyte)index;
    }
    internal static unsafe void DisposeByeHandle(std.ByeHandle* a) {
        DestroyCarObject((std.CarHandle*)(std.ByeHandle*)a);
    }
    internal static unsafe void* DeleteZoomCoreInitializer(ZoomCoreInitializer* a, uint A_0) {
        ZoomCoreInitializerRelease(a);
        if ((A_0 & 0x1) != 0x0) {
            @delete((void*)a, 0x1f0);
        }
        return (void*)a;
    }
    internal static unsafe void* DeleteZoomFrontendInterfaces(ZoomFrontendInterfaces* a, uint A_0) {
        ZoomFrontendInterfacesRelease(a);
        if ((A_0 & 0x1) != 0x0) {
            @delete((void*)a, 0x148);
        }
        return (void*)a;
    }
    internal static unsafe IfcViewer.ManagedDialogReturnValue ConvertToManaged(DialogReturnValue* valueToConvert) {
        switch (*(sbyte*)valueToConvert) {
            case 0: {
                return IfcViewer.ManagedDialogReturnValue.dlgNo;
            }
            case 1: {
                return IfcViewer.ManagedDialogReturnValue.dlgYes;
            }
            case 2: {
                return IfcViewer.ManagedDialogReturnValue.dlgOk;
            }
            case 3: {
                break;
            }
            case 4: {
                return IfcViewer.ManagedDialogReturnValue.dlgOverwrite;
            }
            case 5: {
                return IfcViewer.ManagedDialogReturnValue.dlgDiscard;
            }
            case 6: {
                return IfcViewer.ManagedDialogReturnValue.dlgKeepBoth;
            }
        }
        return IfcViewer.ManagedDialogReturnValue.dlgCancel;
    }
    internal static unsafe uint* ReadUintCursor(uint** _It) {
        return *_It;
    }
    internal static unsafe uint* CopyUintRange(uint* _First, uint* _Last, uint* _Dest) {
        return wes(_First, _Last, _Dest);
    }
    internal static unsafe uint* ReadUintHandle(uint** _It) {
        return *_It;
    }
    internal static unsafe long CountUintRange(uint** _First, uint** _Last) {
        return *(long*)_Last - *(long*)_First >> 2;
    }
    internal static unsafe uint* ReadUintAtOffset(uint** _It, long _Off) {
        return *_It;
    }
    internal static unsafe byte* ReadByteCursor(byte** _It) {
        return *_It;
    }
    internal static unsafe byte* ReadByteCursorTarget(std.ByteCursor* _It) {
        return *(byte**)_It;
    }
    internal static unsafe byte* ReadByteCursorValue(std.ByteCursor* a) {
        return *(byte**)a;
    }
    internal static unsafe long CountByteRange(byte** _First, byte** _Last) {
        return *(long*)_Last - *(long*)_First;
    }
    internal static unsafe byte* ReadByteAtOffset(byte** _It, long _Off) {
        return *_It;
    }
    internal static unsafe uint* CopyUintRangeForward(uint* _First, uint* _Last, uint* _Dest) {
        return wey(_First, _Last, _Dest);
    }
    internal static unsafe uint* ReadUintCursorTarget(uint** _It) {
        return *_It;
    }
    internal static unsafe long CountUintCursorRange(uint** _First, uint** _Last) {
        return *(long*)_Last - *(long*)_First >> 2;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreFmPairEqual(std.Utf8String* _Left, std.Utf8String* _Right) {
        return web(_Left, _Right);
    }
    internal static unsafe std.ViewerAdapterSlot* MoveViewerAdapter(std.ViewerAdapterSlot* a, std.ViewerAdapterRef* _Right) {
        ViewerViewAdapter* _Ptr = *(ViewerViewAdapter**)_Right;
        *(long*)_Right = 0L;
        wdr(a, (IViewerView*)_Ptr);
        return a;
    }
    internal static unsafe LoadingController* ReadLoadingController(std.LoadingControllerHandle* a) {
        return *(LoadingController**)a;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullBznHandle(std.NullCheckHandle* _Left, void* __unnamed001) {
        return (byte)(*(long*)_Left == 0L ? 1 : 0) != 0;
    }
    internal static unsafe Zoom.Projects.ProjectCache* ReadProjectCacheHandle(std.ProjectCacheHandle* a) {
        return *(Zoom.Projects.ProjectCache**)a;
    }
    internal static unsafe Zoom.Conflicts.ConflictTracker* ReadConflictTrackerHandle(std.ConflictTrackerHandle* a) {
        return *(Zoom.Conflicts.ConflictTracker**)a;
    }
    internal static unsafe Zoom.Conflicts.ResultsController* ReadResultsControllerHandle(std.ResultsControllerHandle* a) {
        return *(Zoom.Conflicts.ResultsController**)a;
    }
    internal static unsafe Zoom.Conflicts.ViewModel.ConflictRulesViewModel* ReadConflictRulesViewModelHandle(std.ConflictRulesHandle* a) {
        return *(Zoom.Conflicts.ViewModel.ConflictRulesViewModel**)a;
    }
    internal static unsafe SmartViewsPropertiesController* ReadSmartViewsControllerHandle(std.SmartViewsHandle* a) {
        return *(SmartViewsPropertiesController**)a;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullSmartViewsHandle(std.SmartViewsHandle* _Left, void* __unnamed001) {
        return (byte)(*(long*)_Left == 0L ? 1 : 0) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullClashesHandle(std.ClashesHandle* _Left, void* __unnamed001) {
        return (byte)(*(long*)_Left == 0L ? 1 : 0) != 0;
    }
    internal static unsafe Zoom.Clashes.PropertiesController* ReadClashesPropertiesController(std.ClashesHandle* a) {
        return *(Zoom.Clashes.PropertiesController**)a;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullBztHandle(std.NullCheckBztHandle* _Left, void* __unnamed001) {
        return (byte)(*(long*)_Left == 0L ? 1 : 0) != 0;
    }
    internal static unsafe Zoom.Projects.ProjectInfoProvider* ReadProjectInfoProvider(std.ProjectInfoHandle* a) {
        return *(Zoom.Projects.ProjectInfoProvider**)a;
    }
    internal static unsafe Zoom.Communication.ProxySettingsProvider* ReadProxySettingsProvider(std.ProxySettingsHandle* a) {
        return *(Zoom.Communication.ProxySettingsProvider**)a;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreCadPairEqual(std.CadPair* a, std.CadPair* _Right) {
        return (byte)(*(long*)a == *(long*)_Right ? 1 : 0) != 0;
    }
    internal static unsafe std.KeyedSlot* ConstructKeyedSlotFromKey(std.KeyedSource* a, std.KeyedSlot* b, int* _Keyval) {
        *(long*)b = (long)wbw(a, _Keyval);
        return b;
    }
    internal static unsafe std.KeyedSlot* CopyKeyedSource(std.KeyedSource* a, std.KeyedSlot* b) {
        *(long*)b = *(long*)a;
        return b;
    }
    internal static unsafe NativeSlotRef* AllocateCursorFacadeHandle(NativeSlotRef* a, IfcViewer.CursorFacade t) {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(t);
        System.IntPtr pointer = (System.IntPtr)handle;
        *(void**)a = pointer.ToPointer();
        return a;
    }
    internal static unsafe void DestroyCarObject(std.CarHandle* a) {
        wbx((std.CarTarget*)(std.CarHandle*)a, (std.CarSource*)(std.CarHandle*)a);
    }
    internal static unsafe void DestroyCauObject(std.CauHandle* a) {
        wda(a);
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeUpdateProgressHandle(NativeHandle5* a) {
        System.IntPtr pointer = new System.IntPtr(*(void**)a);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(void**)a = null;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeHandle5* CopyUpdateProgressHandle(NativeHandle5* a, NativeHandle5* r) {
        System.IntPtr pointer = new System.IntPtr(*(void**)r);
        System.IntPtr copy;
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        copy = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(handle.Target);
        *(void**)a = copy.ToPointer();
        return a;
    }
    internal static unsafe NativeHandle5* AllocateUpdateProgressHandle(NativeHandle5* a, UpdateProgressView t) {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(t);
        System.IntPtr pointer = (System.IntPtr)handle;
        *(void**)a = pointer.ToPointer();
        return a;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeTreeViewSelectionHandle(NativeRefHandle* a) {
        System.IntPtr pointer = new System.IntPtr(*(void**)a);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(void**)a = null;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeRefHandle* CopyTreeViewSelectionHandle(NativeRefHandle* a, NativeRefHandle* r) {
        System.IntPtr pointer = new System.IntPtr(*(void**)r);
        System.IntPtr copy;
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        copy = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(handle.Target);
        *(void**)a = copy.ToPointer();
        return a;
    }
    internal static unsafe NativeRefHandle* AllocateTreeViewSelectionHandle(NativeRefHandle* a, TreeViewSelectionView t) {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(t);
        System.IntPtr pointer = (System.IntPtr)handle;
        *(void**)a = pointer.ToPointer();
        return a;
    }
    internal static unsafe NativeBlockHandle* AllocateSharedFolderDialogHandle(NativeBlockHandle* a, SharedFolderDialogView t) {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(t);
        System.IntPtr pointer = (System.IntPtr)handle;
        *(void**)a = pointer.ToPointer();
        return a;
    }
    internal static unsafe PointCloudCompareHandle* AllocatePointCloudCompareHandle(PointCloudCompareHandle* a, PointCloudCompareView t) {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(t);
        System.IntPtr pointer = (System.IntPtr)handle;
        *(void**)a = pointer.ToPointer();
        return a;
    }
    internal static unsafe PivotTableTreeHandle* AllocatePivotTableTreeHandle(PivotTableTreeHandle* a, PivotTableTreeView t) {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(t);
        System.IntPtr pointer = (System.IntPtr)handle;
        *(void**)a = pointer.ToPointer();
        return a;
    }
    internal static unsafe NativeTableHandle* AllocatePivotTableSetEditorHandle(NativeTableHandle* a, PivotTableSetEditorView t) {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(t);
        System.IntPtr pointer = (System.IntPtr)handle;
        *(void**)a = pointer.ToPointer();
        return a;
    }
    internal static unsafe NativeObjectHandle* AllocatePivotTablePropertiesHandle(NativeObjectHandle* a, PivotTablePropertiesView t) {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(t);
        System.IntPtr pointer = (System.IntPtr)handle;
        *(void**)a = pointer.ToPointer();
        return a;
    }
    internal static unsafe NativeSlot* AllocatePivotTableEditorHandle(NativeSlot* a, PivotTableEditorView t) {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(t);
        System.IntPtr pointer = (System.IntPtr)handle;
        *(void**)a = pointer.ToPointer();
        return a;
    }
    internal static unsafe NativeRecord* AllocateNoUpdateHandle(NativeRecord* a, NoUpdateView t) {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(t);
        System.IntPtr pointer = (System.IntPtr)handle;
        *(void**)a = pointer.ToPointer();
        return a;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeMarketingHandle(NativeOwnerHandle* a) {
        System.IntPtr pointer = new System.IntPtr(*(void**)a);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(void**)a = null;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeOwnerHandle* CopyMarketingHandle(NativeOwnerHandle* a, NativeOwnerHandle* r) {
        System.IntPtr pointer = new System.IntPtr(*(void**)r);
        System.IntPtr copy;
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        copy = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(handle.Target);
        *(void**)a = copy.ToPointer();
        return a;
    }
    internal static unsafe NativeOwnerHandle* AllocateMarketingHandle(NativeOwnerHandle* a, MarketingView t) {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(t);
        System.IntPtr pointer = (System.IntPtr)handle;
        *(void**)a = pointer.ToPointer();
        return a;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeManagedTreeHandle(NativeEntityBlock* a) {
        System.IntPtr pointer = new System.IntPtr(*(void**)a);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(void**)a = null;
    }
    internal static unsafe NativeEntityBlock* AllocateManagedTreeHandle(NativeEntityBlock* a, ManagedTreeView t) {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(t);
        System.IntPtr pointer = (System.IntPtr)handle;
        *(void**)a = pointer.ToPointer();
        return a;
    }
    internal static unsafe FormHandle* AllocateFormHandle(FormHandle* a, System.Windows.Forms.Form t) {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(t);
        System.IntPtr pointer = (System.IntPtr)handle;
        *(void**)a = pointer.ToPointer();
        return a;
    }
    internal static unsafe GuiLicenseInfoHandle* AllocateGuiLicenseInfoHandle(GuiLicenseInfoHandle* a, IfcViewer.IHost.IGuiLicenseInfoView t) {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(t);
        System.IntPtr pointer = (System.IntPtr)handle;
        *(void**)a = pointer.ToPointer();
        return a;
    }
}
#pragma warning restore
