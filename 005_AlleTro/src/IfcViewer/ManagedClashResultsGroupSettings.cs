namespace IfcViewer
{
    /// <summary>
    /// How clash results are grouped: by source or target component, by a property, by the
    /// nearest grid and by story. Two settings are equal when all their choices are, so the
    /// results are regrouped only when a choice changed.
    /// </summary>
    public class ManagedClashResultsGroupSettings
    {
        public bool _bySourceComponent;
        public bool _byTargetComponent;
        public ManagedPropertyAttributes _PropertyAttributes;
        public bool _byGrid;
        public bool _byStory;

        public override bool Equals(object obj)
        {
            return obj is ManagedClashResultsGroupSettings other
                && _bySourceComponent == other._bySourceComponent
                && _byTargetComponent == other._byTargetComponent
                && _byGrid == other._byGrid
                && _byStory == other._byStory
                && Equals(_PropertyAttributes?.PropertySetName, other._PropertyAttributes?.PropertySetName)
                && Equals(_PropertyAttributes?.PropertyName, other._PropertyAttributes?.PropertyName);
        }

        public override int GetHashCode()
        {
            return (_bySourceComponent ? 1 : 0) | (_byTargetComponent ? 2 : 0) | (_byGrid ? 4 : 0) | (_byStory ? 8 : 0);
        }

        public static bool operator ==(ManagedClashResultsGroupSettings a, ManagedClashResultsGroupSettings b)
        {
            return ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && a.Equals(b));
        }

        public static bool operator !=(ManagedClashResultsGroupSettings a, ManagedClashResultsGroupSettings b)
        {
            return !(a == b);
        }
    }
}
