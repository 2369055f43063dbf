/*
 * Maps tree nodes for one tree to entity ids. It holds a 16-byte native entity table, allocated
 * and constructed in place, next to a managed dictionary from entity to node. Clear empties both,
 * and Dispose also destroys and frees the table. GetEntity is static: it reads the entity from a
 * node's Tag, so it needs no map.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using std;
using Telerik.WinControls.UI;

internal class NodeToEntityMapping : IDisposable
{
    /// <summary>
    /// Null when the native allocation returned null.
    /// </summary>
    private unsafe NativeEntityTable* _entities;
    /// <summary>
    /// Keyed by entity. Adding an entity that is already present replaces its node.
    /// </summary>
    private readonly Dictionary<UInt64, RadTreeNode> _nodes;

    public unsafe NodeToEntityMapping()
    {
        _nodes = new Dictionary<ulong, RadTreeNode>();
        // The memory is allocated first and the table constructed into it. If construction throws,
        // constructed stays false and the finally block frees the 16 bytes, so nothing leaks.
        NativeEntityTable* memory = (NativeEntityTable*)Module1.@new(16ul);
        bool constructed = false;
        NativeEntityTable* table;
        try
        {
            if (memory != null)
            {
                table = Module1.ConstructEntityTable(memory);
            }
            else
            {
                table = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete((void*)memory, 16ul);
            }
        }

        _entities = table;
    }

    private unsafe void _Do_finalize()
    {
        // The table is cleared, then destroyed, then freed with the same 16-byte size it was
        // allocated with. Setting it to null makes a repeated call skip the native steps.
        Clear();
        NativeEntityTable* pentity = _entities;
        if (pentity != null)
        {
            Module1.DestroyEntityTable((NativeEntityBase*)pentity);
            Module1.delete((void*)pentity, 16ul);
        }

        _entities = null;
    }

    private unsafe void _Do_finalize_noex()
    {
        // Runs the same steps as _Do_finalize, for the finalizer path.
        Clear();
        NativeEntityTable* pentity = _entities;
        if (pentity != null)
        {
            Module1.DestroyEntityTable((NativeEntityBase*)pentity);
            Module1.delete((void*)pentity, 16ul);
        }

        _entities = null;
    }

    public unsafe void Clear()
    {
        NativeEntityTable* pentity = _entities;
        // The native table is emptied but stays allocated for reuse.
        if (pentity != null) Module1.ClearEntityTable((NativeEntityBase*)pentity);
        _nodes.Clear();

        GC.KeepAlive(this);
    }

    public void AddPair(RadTreeNode treeNode, UInt64 entity)
    {
        // Only the managed dictionary is written. The native table is not touched.
        _nodes[entity] = treeNode;
        GC.KeepAlive(this);
    }

    /// <summary>Maps the entity to the node without touching the native table.</summary>
    public void AddInEntityToNodeMapOnly(RadTreeNode treeNode, UInt64 entity)
    {
        _nodes[entity] = treeNode;
        GC.KeepAlive(this);
    }

    /// <summary>
    /// An unknown entity gives null rather than an exception.
    /// </summary>
    public RadTreeNode GetNode(UInt64 entity)
    {
        bool containsKey = _nodes.ContainsKey(entity);
        GC.KeepAlive(this);

        RadTreeNode Result;
        if (containsKey)
        {
            Result = _nodes[entity];
        }
        else
        {
            Result = null;
        }

        GC.KeepAlive(this);
        return Result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool EntityExists(UInt64 entity)
    {
        bool containsKey = _nodes.ContainsKey(entity);
        GC.KeepAlive(this);
        return containsKey;
    }

    /// <summary>
    /// Only tags of exactly TreeNodeEntityInfo or RootTreeNodeEntityInfo yield an entity. A null
    /// node, a null tag, or any other tag type, including a type-node tag or a subclass, gives 0.
    /// </summary>
    public static UInt64 GetEntity(RadTreeNode clickedNode)
    {
        UInt64 result = 0;
        if (clickedNode != null && clickedNode.Tag != null)
        {
            Type tagType = clickedNode.Tag.GetType();
            Type nodeEntityInfoType = typeof (ManagedTreeView.TreeNodeEntityInfo);
            if (tagType.Equals(nodeEntityInfoType))
            {
                result = (clickedNode.Tag as ManagedTreeView.TreeNodeEntityInfo).GetEntity();
            }
            else
            {
                tagType = clickedNode.Tag.GetType();
                Type rootNodeEntityInfoType = typeof (ManagedTreeView.RootTreeNodeEntityInfo);
                if (tagType.Equals(rootNodeEntityInfoType))
                {
                    result = (clickedNode.Tag as ManagedTreeView.RootTreeNodeEntityInfo).GetEntity();
                }
            }
        }

        return result;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // An explicit Dispose and the finalizer path run the same cleanup.
        if (disposing)
        {
            _Do_finalize();
        }
        else
        {
            _Do_finalize_noex();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);

        GC.KeepAlive(this);
    }
}
