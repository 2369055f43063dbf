/// <summary>The tag of a clash type node of the clash results tree: the core's grouping type.</summary>
public class ManagedClashType
{
    public int _clashType;

    public ManagedClashType(int clashType)
    {
        _clashType = clashType;
    }
}

/// <summary>The tag of a clash group node of the clash results tree: the core's group id.</summary>
public class ManagedClashGroup
{
    public ulong _group;

    public ManagedClashGroup(ulong group)
    {
        _group = group;
    }
}
