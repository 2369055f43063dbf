// The SWIG wrappers of the point and annotation layers and the filter presenter were generated
// into their own namespaces; the panel's files use them without importing those namespaces.
global using JaltaTra.Layers;
global using jaltatra;
namespace JaltaTra.Layers { }
namespace jaltatra { }
