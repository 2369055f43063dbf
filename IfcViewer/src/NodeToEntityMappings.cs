/*
 * Keeps one NodeToEntityMapping per tree, keyed by a file or tree name. A map is created by
 * OnCreateRootNode and renamed by ChangeKeyName. Pairs are added to a map by name. GetNode and
 * EntityExists search every map in dictionary order and stop at the first hit. Looking up a name
 * that does not exist throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Telerik.WinControls.UI;

public class NodeToEntityMappings : IDisposable
{
    private Dictionary<string, NodeToEntityMapping> _mappings = new Dictionary<string, NodeToEntityMapping>();

    public NodeToEntityMappings()
    {
    }

    /// <summary>
    /// The finalizer path only drops its references. The maps themselves are not disposed here.
    /// </summary>
    private void _Do_finalize_noex()
    {
        _mappings.Clear();
        GC.KeepAlive(this);
    }

    private void _Do_finalize()
    {
        _mappings.Clear();
        GC.KeepAlive(this);
    }

    public void OnCreateRootNode(string treeFileName)
    {
        // Replaces any mapping already stored under this name, disposing the old one first.
        NodeToEntityMapping oldMap;
        if (_mappings.TryGetValue(treeFileName, out oldMap)) oldMap.Dispose();
        _mappings[treeFileName] = new NodeToEntityMapping();
        GC.KeepAlive(this);
    }

    public void AddPair(RadTreeNode treeNode, UInt64 entity, string mapName)
    {
        // Throws if no map was created under mapName.
        _mappings[mapName].AddPair(treeNode, entity);
        GC.KeepAlive(this);
    }

    public RadTreeNode GetNode(UInt64 entity)
    {
        RadTreeNode node = null;
        // The first map holding the entity wins, in dictionary enumeration order. Null means no
        // map has it.
        foreach (var pair in _mappings)
        {
            node = pair.Value.GetNode(entity);
            if (node != null) break;
        }

        GC.KeepAlive(this);
        return node;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool EntityExists(UInt64 entity)
    {
        bool result = false;
        foreach (var pair in _mappings)
        {
            result = pair.Value.EntityExists(entity);
            if (result) break;
        }

        GC.KeepAlive(this);
        return result;
    }

    public UInt64 GetEntity(RadTreeNode treeNode)
    {
        UInt64 result = NodeToEntityMapping.GetEntity(treeNode);
        GC.KeepAlive(this);
        return result;
    }

    public void ChangeKeyName(string oldName, string newName)
    {
        // Throws if oldName is absent; if newName already exists, its mapping is disposed and
        // replaced.
        NodeToEntityMapping map = _mappings[oldName];
        _mappings.Remove(oldName);
        NodeToEntityMapping oldMap;
        if (_mappings.TryGetValue(newName, out oldMap)) oldMap.Dispose();

        _mappings[newName] = map;
        GC.KeepAlive(this);
    }

    public void Clear()
    {
        // Empties every map but keeps every name registered, so AddPair still works afterwards.
        foreach (var pair in _mappings)
        {
            pair.Value.Clear();
        }

        GC.KeepAlive(this);
    }

    public void RemoveChildNodes(RadTreeNode rootNode, UInt64 root, string treeFileName)
    {
        // After clearing, the root is put back. For example, root 5 stays findable through
        // GetNode(5) while all of its children's pairs are gone.
        _mappings[treeFileName].Clear();

        _mappings[treeFileName].AddInEntityToNodeMapOnly(rootNode, root);
        GC.KeepAlive(this);
    }

    public static RadTreeNode GetRootNode(RadTreeNode treeNode)
    {
        // Walks up parent links. A node with no parent is its own root.
        if (treeNode.Parent != null)
        {
            RadTreeNode result = treeNode;

            if (treeNode.Parent != null)
            {
                do
                {
                    result = result.Parent;
                } while (result.Parent != null);
            }

            return result;
        }

        return treeNode;
    }

    public void ClearMap(string mapName)
    {
        // Throws if mapName is absent.
        _mappings[mapName].Clear();
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            // Disposing each map frees its native table. The finalizer path below only clears the
            // dictionary.
            foreach (var pair in _mappings) pair.Value.Dispose();
            _mappings.Clear();
            GC.KeepAlive(this);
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
