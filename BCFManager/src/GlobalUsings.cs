// The SWIG wrappers of the point and annotation layers and the filter presenter were generated
// into their own namespaces; the panel's files use them without importing those namespaces.
// API is the name DlgMain uses for the viewer's issue API.
global using JaltaTra.Layers;
global using jaltatra;
global using API = Zoom.IssueAPI;
namespace JaltaTra.Layers { }
namespace jaltatra { }
