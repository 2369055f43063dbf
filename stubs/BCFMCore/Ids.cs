// Stand-in for the native BCF core's IDS palette part (Core_IDSPINVOKE): the palette model with its
// specification sets and generated HTML, its controller, the query system over the sets, the HTML
// generator's names, and the property-changed binding that calls the managed view model back.
// The specification sets come from the issue server; as that cannot be reached here, a connected
// project has none and the palette shows the controller's disconnected text otherwise.
using System;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;

internal static partial class BcfCore
{
    /// <summary>Tells the bound callbacks (and the caller's callback) that a property changed.</summary>
    public static void NotifyPropertyChanged(NObj model, string property)
    {
        foreach (NObj callback in model.List("Bound"))
        {
            var args = New("PropertyChangedArgs");
            args.P["PropertyChanged"] = property;
            var delegates = callback.Get<object[]>("director");
            if (delegates != null && delegates.Length > 0 && delegates[0] is PropertyChangedCallback.SwigDelegatePropertyChangedCallback_0 d)
                d(args.H);
        }
    }

    public static void SetModelProperty(NObj model, string key, object value, string property)
    {
        if (Equals(model.Get<object>(key), value)) return;
        model.P[key] = value;
        NotifyPropertyChanged(model, property);
    }

    public static string SimplePage(string message) =>
        "<html><head><meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\"/><style id=\"ids-filter-styles\"></style><style id=\"ids-selection-styles\"></style></head><body><p>" +
        WebUtility.HtmlEncode(message ?? "") + "</p></body></html>";
}

internal partial class Core_IDSPINVOKE
{
    static NObj O(HandleRef h) => BcfCore.Obj(h);

    public static IntPtr new_IDSModelIndex__SWIG_1(int setIndex, int specIndex)
    {
        var i = BcfCore.New("IDSModelIndex");
        i.P["SpecificationSetIndex"] = setIndex;
        i.P["SpecificationIndex"] = specIndex;
        return i.H;
    }

    public static IntPtr new_IDSPaletteModel__SWIG_1(HandleRef localizations)
    {
        var m = BcfCore.New("IDSPaletteModel");
        m.P["Localizations"] = O(localizations);
        m.P["SelectedIDSSpecificationSetId"] = -1L;
        m.P["GeneratedHTML"] = "";
        return m.H;
    }

    public static void BindableModel_Bind(HandleRef self, HandleRef callback) => O(self).List("Bound").Add(O(callback));

    public static void BindableModel_Unbind(HandleRef self) => O(self).List("Bound").Clear();

    public static void IDSPaletteModel_SetGeneratedHTML(HandleRef self, string html) => BcfCore.SetModelProperty(O(self), "GeneratedHTML", html, "GeneratedHTML");

    public static void IDSPaletteModel_SetSelectedIDSSpecificationSetId(HandleRef self, long id) =>
        BcfCore.SetModelProperty(O(self), "SelectedIDSSpecificationSetId", id, "SelectedIDSSpecificationSetId");

    public static bool IDSPaletteModel_IsConnected(HandleRef self) => O(self).Get<bool>("Connected");

    public static uint IDSPaletteModel_GetSpecificationSetCount(HandleRef self) => (uint)O(self).List("SpecificationSets").Count;

    public static void IDSPaletteModel_GetSpecificationSetAt(HandleRef self, uint index, HandleRef set)
    {
        var sets = O(self).List("SpecificationSets");
        if (index >= sets.Count) throw new ArgumentOutOfRangeException(nameof(index));
        foreach (var kv in ((NObj)sets[(int)index]).P) O(set).P[kv.Key] = kv.Value;
    }

    public static IntPtr new_IDSPaletteController__SWIG_1(HandleRef model, string disconnectedText)
    {
        var c = BcfCore.New("IDSPaletteController");
        c.P["Model"] = O(model);
        c.P["DisconnectedText"] = disconnectedText;
        var query = BcfCore.New("IDSQuerySystem");
        c.P["QuerySystem"] = query;
        return c.H;
    }

    static NObj Model(HandleRef controller) => O(controller).Get<NObj>("Model");

    /// <summary>Connected: the sets of the project are loaded; disconnected: the palette shows the disconnected text.</summary>
    public static void IDSPaletteController_ConnectedToProject(HandleRef self, bool connected)
    {
        var model = Model(self);
        BcfCore.SetModelProperty(model, "Connected", connected, "IsConnected");
        if (connected) IDSPaletteController_Synchronize(self);
        else
        {
            model.List("SpecificationSets").Clear();
            BcfCore.SetModelProperty(model, "GeneratedHTML", BcfCore.SimplePage(O(self).Str("DisconnectedText")), "GeneratedHTML");
        }
    }

    /// <summary>Reloads the project's specification sets (none reach this machine) and the page.</summary>
    public static void IDSPaletteController_Synchronize(HandleRef self)
    {
        var model = Model(self);
        if (!model.Get<bool>("Connected")) return;
        BcfCore.NotifyPropertyChanged(model, "IDSSpecificationSets");
        IDSPaletteController_IDSSpecificationSetSelected(self);
    }

    public static void IDSPaletteController_IDSSpecificationSetSelected(HandleRef self)
    {
        var model = Model(self);
        long id = model.Get<long>("SelectedIDSSpecificationSetId", -1L);
        var set = model.List("SpecificationSets").Cast<NObj>().FirstOrDefault(s => s.Get<long>("Id") == id);
        string html = set == null ? BcfCore.SimplePage("") : BcfCore.SimplePage(set.Str("Name") + " " + set.Str("Description"));
        BcfCore.SetModelProperty(model, "GeneratedHTML", html, "GeneratedHTML");
    }

    public static IntPtr IDSPaletteController_GetQuerySystem(HandleRef self) => O(self).Get<NObj>("QuerySystem").H;

    // Queries over the model's specification sets (each set keeps its specifications in "Specifications").
    static NObj SetAt(HandleRef model, uint setIdx)
    {
        var sets = O(model).List("SpecificationSets");
        return setIdx < sets.Count ? (NObj)sets[(int)setIdx] : null;
    }

    public static uint IDSQuerySystem_GetSpecificationCountOf(HandleRef self, HandleRef model, uint setIdx) => (uint)(SetAt(model, setIdx)?.List("Specifications").Count ?? 0);

    public static IntPtr IDSQuerySystem_ByIfcClass(HandleRef self, HandleRef model, HandleRef classNames, uint setIdx)
    {
        var names = BcfCore.Items(classNames).Cast<string>().ToList();
        var result = BcfCore.New("IDSModelIndices");
        var specs = SetAt(model, setIdx)?.List("Specifications").Cast<NObj>().ToList();
        for (int i = 0; specs != null && i < specs.Count; i++)
            if (names.Any(n => string.Equals(specs[i].Str("IfcClass"), n, StringComparison.OrdinalIgnoreCase)))
                BcfCore.Items(result).Add(BcfCore.Obj(new_IDSModelIndex__SWIG_1((int)setIdx, i)));
        return result.H;
    }

    /// <summary>The specifications of the query's set that do not match its classes and text.</summary>
    public static IntPtr IDSQuerySystem_NotMatches(HandleRef self, HandleRef model, HandleRef query)
    {
        var q = O(query);
        uint setIdx = q.Get<uint>("SetIdx");
        var names = BcfCore.Items(q.Get<NObj>("IfcClassNames")).Cast<string>().ToList();
        string text = q.Str("SearchText");
        var result = BcfCore.New("IDSModelIndices");
        var specs = SetAt(model, setIdx)?.List("Specifications").Cast<NObj>().ToList();
        for (int i = 0; specs != null && i < specs.Count; i++)
        {
            bool classOk = names.Count == 0 || names.Any(n => string.Equals(specs[i].Str("IfcClass"), n, StringComparison.OrdinalIgnoreCase));
            bool textOk = text.Length == 0 || specs[i].Str("Name").IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
            if (!(classOk && textOk)) BcfCore.Items(result).Add(BcfCore.Obj(new_IDSModelIndex__SWIG_1((int)setIdx, i)));
        }
        return result.H;
    }

    public static bool IDSQueryParameter_IsEmpty(HandleRef self) =>
        O(self).Str("SearchText").Length == 0 && BcfCore.Items(O(self).Get<NObj>("IfcClassNames")).Count == 0;

    public static IntPtr IDSQueryParameter_IfcClassNames_get(HandleRef self)
    {
        var q = O(self);
        var names = q.Get<NObj>("IfcClassNames");
        if (names == null) q.P["IfcClassNames"] = names = BcfCore.New("wstring_vector");
        return names.H;
    }

    // HTML generator: the ids and class names of the generated page.
    public static string IDSToHTMLGenerator_GetFilterStylesId(HandleRef self) => "ids-filter-styles";
    public static string IDSToHTMLGenerator_GetSelectionStylesId(HandleRef self) => "ids-selection-styles";
    public static string IDSToHTMLGenerator_GetApplicabilityClassName(HandleRef self) => "ids-applicability";
    public static string IDSToHTMLGenerator_GetRequirementClassName(HandleRef self) => "ids-requirement";
    public static string IDSToHTMLGenerator_GetSelectionApplicabilityColor(HandleRef self) => "#DDEEFF";
    public static string IDSToHTMLGenerator_GetSelectionRequirementColor(HandleRef self) => "#EEF6FF";
    public static string IDSToHTMLGenerator_GetSelectionBgColor(HandleRef self) => "#CCE4F7";
    public static string IDSToHTMLGenerator_GetSelectionTextColor(HandleRef self) => "#000000";
    public static string IDSToHTMLGenerator_GetClassNameFor(HandleRef self, HandleRef index) =>
        "ids-spec-" + O(index).Get<int>("SpecificationSetIndex") + "-" + O(index).Get<int>("SpecificationIndex");
    public static string IDSToHTMLGenerator_GenerateSimpleMessage(HandleRef self, string message) => BcfCore.SimplePage(message);

    // Property-changed caller: forwards a change to its callback.
    public static void PropertyChangedCaller_NotifyPropertyChanged(HandleRef self, HandleRef args)
    {
        var callback = O(self).Get<NObj>("Callback");
        var delegates = callback?.Get<object[]>("director");
        if (delegates != null && delegates.Length > 0 && delegates[0] is PropertyChangedCallback.SwigDelegatePropertyChangedCallback_0 d)
            d(BcfCore.Obj(args).H);
    }

    public static void PropertyChangedCaller_SetCallback(HandleRef self, HandleRef callback) => O(self).P["Callback"] = O(callback);
}
