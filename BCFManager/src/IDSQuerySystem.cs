/*
 * Exposes native IDS query operations on a palette model: counting the specifications in a set,
 * looking up one specification by model index, picking indices by IFC class names, and picking the
 * indices that do not match a query parameter. Each call passes this object's handle and its
 * arguments' handles to Core_IDSPINVOKE, then rethrows any exception the native side left pending.
 * Unlike the parameter wrapper it has no swigRelease, so ownership of the native object cannot be
 * handed to another holder.
 */
using System;
using System.Runtime.InteropServices;

public class IDSQuerySystem : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IDSQuerySystem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDSQuerySystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDSQuerySystem() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          Core_IDSPINVOKE.delete_IDSQuerySystem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static SWIGTYPE_p_JaltaTra_internal__BC_SpecificationModel InvalidSpecification {
    get {
      // Each read constructs a fresh wrapper, so two reads are never the same managed object.
      SWIGTYPE_p_JaltaTra_internal__BC_SpecificationModel ret = new SWIGTYPE_p_JaltaTra_internal__BC_SpecificationModel(Core_IDSPINVOKE.IDSQuerySystem_InvalidSpecification_get(), true);
      return ret;
    } 
  }

  public IDSQuerySystem() : this(Core_IDSPINVOKE.new_IDSQuerySystem(), true) {
  }

  public uint GetSpecificationCountOf(IDSPaletteModel model, uint setIndex) {
    uint ret = Core_IDSPINVOKE.IDSQuerySystem_GetSpecificationCountOf(swigCPtr, IDSPaletteModel.getCPtr(model), setIndex);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_std__pairT_bool_JaltaTra_internal__BC_SpecificationModel_const_R_t ByIndex(IDSPaletteModel model, IDSModelIndex index) {
    // The returned wrapper stands for a native pair of a bool and a specification reference, as
    // its type name spells out.
    SWIGTYPE_p_std__pairT_bool_JaltaTra_internal__BC_SpecificationModel_const_R_t ret = new SWIGTYPE_p_std__pairT_bool_JaltaTra_internal__BC_SpecificationModel_const_R_t(Core_IDSPINVOKE.IDSQuerySystem_ByIndex(swigCPtr, IDSPaletteModel.getCPtr(model), IDSModelIndex.getCPtr(index)), true);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IDSModelIndices ByIfcClass(IDSPaletteModel model, wstring_vector ifcClassNames, uint setIdx) {
    // The returned index set is wrapped with its ownership flag set, which leaves the caller
    // responsible for disposing it.
    IDSModelIndices ret = new IDSModelIndices(Core_IDSPINVOKE.IDSQuerySystem_ByIfcClass(swigCPtr, IDSPaletteModel.getCPtr(model), wstring_vector.getCPtr(ifcClassNames), setIdx), true);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IDSModelIndices NotMatches(IDSPaletteModel model, IDSQueryParameter query) {
    // A null query reaches the native side as the zero handle that getCPtr produces.
    IDSModelIndices ret = new IDSModelIndices(Core_IDSPINVOKE.IDSQuerySystem_NotMatches(swigCPtr, IDSPaletteModel.getCPtr(model), IDSQueryParameter.getCPtr(query)), true);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
