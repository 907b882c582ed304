internal partial class Module1
{
    /// <summary>
    /// Stores a vector whose four components are all 0 in the static VectorZeroRegister field, so
    /// any code that reads the field needs this to have run first.
    /// </summary>
    internal static void InitZeroVectorRegister()
    {
        VectorZeroRegister = MakeVectorRegister(0f, 0f, 0f, 0f);
    }
    /// <summary>
    /// Counterpart of the zero initializer: every component of the vector stored in
    /// VectorOneRegister is 1.
    /// </summary>
    internal static void InitOneVectorRegister()
    {
        VectorOneRegister = MakeVectorRegister(1f, 1f, 1f, 1f);
    }
    /// <summary>
    /// Ignores the browser pointer and always returns 1, whatever state the browser is in; the next
    /// two status methods behave exactly the same way.
    /// </summary>
    internal static unsafe uint GetContentBrowserStatusOne(FContentBrowser* ContentBrowser)
    {
        return 1u;
    }
    internal static unsafe uint GetContentBrowserStatusTwo(FContentBrowser* ContentBrowser)
    {
        return 1u;
    }
    internal static unsafe uint GetContentBrowserStatusThree(FContentBrowser* ContentBrowser)
    {
        return 1u;
    }
    /// <summary>
    /// Runs DestructOpaqueBlock on the block, then releases its memory only when bit 0 of Flags is
    /// set; all other bits are ignored. The original pointer is returned either way, so with Flags
    /// = 1 the caller gets back an address that has already been freed and must not read through
    /// it.
    /// </summary>
    internal static unsafe void* DestroyWithOptions(OpaqueBlock87* Block, uint Flags)
    {
        DestructOpaqueBlock(Block);
        if ((Flags & 1u) != 0u)
        {
            FreeNativeMemory(Block);
        }
        return Block;
    }
    /// <summary>
    /// Reinterprets both filenames as FString and delegates to AssignFString, so this relies on
    /// FFilename sharing the FString layout; Target is returned so assignments can be chained.
    /// </summary>
    internal static unsafe FFilename* AssignFilename(FFilename* Target, FFilename* Source)
    {
        AssignFString((FString*)Target, (FString*)Source);
        return Target;
    }
    /// <summary>
    /// Each of these three handle kinds is cast to NativeBaseHandle and passed to
    /// ReleaseNativeBase, so each must begin with that base layout.
    /// </summary>
    internal static unsafe void ReleaseContentBrowserHandleA(NativeRecord152* Handle)
    {
        ReleaseNativeBase((NativeBaseHandle*)Handle);
    }
    internal static unsafe void ReleaseContentBrowserHandleB(ContentBrowserHandleB* Handle)
    {
        ReleaseNativeBase((NativeBaseHandle*)Handle);
    }
    internal static unsafe void ReleaseContentBrowserHandleC(ContentBrowserHandleC* Handle)
    {
        ReleaseNativeBase((NativeBaseHandle*)Handle);
    }
    /// <summary>
    /// Copies exactly GetFStringLength characters into a managed string, so no terminator is relied
    /// on. It then asks CheckAssetPathAvailable and maps the bool to 1 or 0 for native callers.
    /// </summary>
    internal static unsafe uint IsAssetPathAvailable(FString* AssetPathName)
    {
        return (uint)(CheckAssetPathAvailable(new string(GetFStringChars(AssetPathName), 0, GetFStringLength(AssetPathName))) ? 1 : 0);
    }
    /// <summary>
    /// Same conversion as above, but the answer comes from CheckAssetPathPresent.
    /// </summary>
    internal static unsafe uint IsAssetPathPresent(FString* AssetPathName)
    {
        return (uint)(CheckAssetPathPresent(new string(GetFStringChars(AssetPathName), 0, GetFStringLength(AssetPathName))) ? 1 : 0);
    }
    /// <summary>
    /// Casts between the two dialog pointer types, which must describe the same object, and hands
    /// the result to DestroyWxFileDialog.
    /// </summary>
    internal static unsafe void DestroyFileDialog(WxFileDialog* Dialog)
    {
        DestroyWxFileDialog((wxFileDialog*)Dialog);
    }
    /// <summary>
    /// These four frame-handle types all go through ReleaseNativeWindow after a cast to
    /// NativeWindowHandle.
    /// </summary>
    internal static unsafe void ReleaseFrameHandleA(FrameHandleA* Handle)
    {
        ReleaseNativeWindow((NativeWindowHandle*)Handle);
    }
    internal static unsafe void ReleaseFrameHandleB(NativeRecord20* Handle)
    {
        ReleaseNativeWindow((NativeWindowHandle*)Handle);
    }
    internal static unsafe void ReleaseFrameHandleC(NativeRecord5* Handle)
    {
        ReleaseNativeWindow((NativeWindowHandle*)Handle);
    }
    internal static unsafe void ReleaseFrameHandleD(FrameHandleD* Handle)
    {
        ReleaseNativeWindow((NativeWindowHandle*)Handle);
    }
    /// <summary>
    /// Native-facing bridge: converts the FString tag to a managed string, calls the managed
    /// CreateTag overload and returns 1 on success or 0 on failure. DeleteTag, RemoveAssetsFromTag
    /// and AddAssetsToTag below follow this same pattern.
    /// </summary>
    internal static unsafe uint CreateTag(FGameAssetDatabase* Database, FString* InTag)
    {
        string tag = new string(GetFStringChars(InTag), 0, GetFStringLength(InTag));
        return (uint)(CreateTag(Database, tag) ? 1 : 0);
    }
    internal static unsafe uint DeleteTag(FGameAssetDatabase* Database, FString* InTag)
    {
        string tag = new string(GetFStringChars(InTag), 0, GetFStringLength(InTag));
        return (uint)(DeleteTag(Database, tag) ? 1 : 0);
    }
    /// <summary>
    /// FStringArrayToList copies the asset names into a new managed list before the call, so the
    /// database receives a snapshot rather than the native array.
    /// </summary>
    internal static unsafe uint RemoveAssetsFromTag(FGameAssetDatabase* Database, OpaqueBlock87* InAssetFullNames, FString* InTag)
    {
        string tag = new string(GetFStringChars(InTag), 0, GetFStringLength(InTag));
        return (uint)(RemoveAssetsFromTag(Database, FStringArrayToList(InAssetFullNames), tag) ? 1 : 0);
    }
    internal static unsafe uint AddAssetsToTag(FGameAssetDatabase* Database, OpaqueBlock87* InAssetFullNames, FString* InTag)
    {
        string tag = new string(GetFStringChars(InTag), 0, GetFStringLength(InTag));
        return (uint)(AddAssetsToTag(Database, FStringArrayToList(InAssetFullNames), tag) ? 1 : 0);
    }
    /// <summary>
    /// Passes InTags as the first tag list of QueryAssetsByTags and an empty list as the second.
    /// FindAssetsWithTagCollection below does the reverse, and that is the only difference between
    /// the two.
    /// </summary>
    internal static unsafe void FindAssetsWithTags(FGameAssetDatabase* Database, System.Collections.Generic.List<string> InTags, out System.Collections.Generic.List<string> OutAssetFullNames)
    {
        System.Collections.Generic.List<string> emptyTags = new System.Collections.Generic.List<string>();
        QueryAssetsByTags(Database, InTags, emptyTags, out OutAssetFullNames);
    }
    internal static unsafe void FindAssetsWithTagCollection(FGameAssetDatabase* Database, System.Collections.Generic.ICollection<string> InTags, out System.Collections.Generic.List<string> OutAssetFullNames)
    {
        System.Collections.Generic.List<string> emptyTags = new System.Collections.Generic.List<string>();
        QueryAssetsByTags(Database, emptyTags, InTags, out OutAssetFullNames);
    }
    /// <summary>
    /// Copies or moves every asset of one tag to another, in this order: take the assets of the
    /// current tag, create the new tag, add those assets to it, then delete the old tag only when
    /// bInMove is true. Any failure returns false at once without undoing earlier steps, so the new
    /// tag may exist while the old one survives.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool MoveTag(FGameAssetDatabase* Database, string InCurrentTagName, string InNewTagName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bInMove)
    {
        System.Collections.Generic.List<string> assetFullNames = null;
        // Names that differ only in letter case count as the same, so "Foo" to "foo" throws a
        // SystemException before any database call is made.
        if (InCurrentTagName.Equals(InNewTagName, System.StringComparison.OrdinalIgnoreCase))
        {
            throw new System.SystemException("Incoming tag names must not be the same!");
        }
        // The lookup runs before the new tag is created, so only assets of the current tag are
        // collected.
        FindAssetsWithTag(Database, InCurrentTagName, out assetFullNames);
        if (!CreateTag(Database, InNewTagName))
        {
            return false;
        }
        // When the current tag has no assets, the add step is skipped, so copying an empty tag
        // succeeds as soon as the new tag is created.
        if (assetFullNames.Count > 0 && !AddAssetsToTag(Database, assetFullNames, InNewTagName))
        {
            return false;
        }
        if (bInMove && !DeleteTag(Database, InCurrentTagName))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// A collection is stored as a system tag. A Static type maps to SharedCollection and every
    /// other type to PrivateCollection, and BuildTag turns that kind plus the name into the tag
    /// string passed to CreateTag. The same mapping recurs in every collection method below.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CreateCollection(FGameAssetDatabase* Database, string InCollectionName, EGADCollection.Type InType)
    {
        ESystemTagType tagType = InType != EGADCollection.Type.Static ? ESystemTagType.PrivateCollection : ESystemTagType.SharedCollection;
        return CreateTag(Database, BuildTag(tagType, InCollectionName));
    }
    /// <summary>
    /// FString overload of the same operation; it returns 1 or 0 instead of a bool.
    /// </summary>
    internal static unsafe uint CreateCollection(FGameAssetDatabase* Database, FString* InCollectionName, EGADCollection.Type InType)
    {
        string collectionName = new string(GetFStringChars(InCollectionName), 0, GetFStringLength(InCollectionName));
        ESystemTagType tagType = InType != EGADCollection.Type.Static ? ESystemTagType.PrivateCollection : ESystemTagType.SharedCollection;
        return (uint)(CreateTag(Database, BuildTag(tagType, collectionName)) ? 1 : 0);
    }
    /// <summary>
    /// Deletes the tag built from the name and type. The type must map to the same kind used at
    /// creation, because a different kind produces a different tag string.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool DestroyCollection(FGameAssetDatabase* Database, string InCollectionName, EGADCollection.Type InType)
    {
        ESystemTagType tagType = InType != EGADCollection.Type.Static ? ESystemTagType.PrivateCollection : ESystemTagType.SharedCollection;
        return DeleteTag(Database, BuildTag(tagType, InCollectionName));
    }
    internal static unsafe uint DestroyCollection(FGameAssetDatabase* Database, FString* InCollectionName, EGADCollection.Type InType)
    {
        string collectionName = new string(GetFStringChars(InCollectionName), 0, GetFStringLength(InCollectionName));
        ESystemTagType tagType = InType != EGADCollection.Type.Static ? ESystemTagType.PrivateCollection : ESystemTagType.SharedCollection;
        return (uint)(DeleteTag(Database, BuildTag(tagType, collectionName)) ? 1 : 0);
    }
    /// <summary>
    /// Collection counterpart of MoveTag. Names are compared only when the types match, so one name
    /// can move from a Static collection to a non-static one, since the two kinds build different
    /// tags. The same create, add, optional-delete order applies, and the method returns false at
    /// the first failed step without rolling back.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool MoveCollection(FGameAssetDatabase* Database, string InCurrentCollectionName, EGADCollection.Type InCurrentType, string InNewCollectionName, EGADCollection.Type InNewType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bInMove)
    {
        System.Collections.Generic.List<string> assetFullNames = null;
        if (InCurrentType == InNewType && InCurrentCollectionName.Equals(InNewCollectionName, System.StringComparison.OrdinalIgnoreCase))
        {
            throw new System.SystemException("Incoming collection names must not be the same!");
        }
        ESystemTagType currentTagType = InCurrentType != EGADCollection.Type.Static ? ESystemTagType.PrivateCollection : ESystemTagType.SharedCollection;
        ESystemTagType newTagType = InNewType != EGADCollection.Type.Static ? ESystemTagType.PrivateCollection : ESystemTagType.SharedCollection;
        string currentTag = BuildTag(currentTagType, InCurrentCollectionName);
        // Assets are gathered under the current tag before the new tag is created, as in MoveTag.
        FindAssetsWithTag(Database, currentTag, out assetFullNames);
        if (!CreateTag(Database, BuildTag(newTagType, InNewCollectionName)))
        {
            return false;
        }
        if (assetFullNames.Count > 0 && !AddAssetsToTag(Database, assetFullNames, BuildTag(newTagType, InNewCollectionName)))
        {
            return false;
        }
        if (bInMove && !DeleteTag(Database, BuildTag(currentTagType, InCurrentCollectionName)))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Adds the given names to the collection's tag; the ICollection is passed unchanged to
    /// AddAssetsToTag.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AddAssetsToCollection(FGameAssetDatabase* Database, string InCollectionName, EGADCollection.Type InType, System.Collections.Generic.ICollection<string> InAssetFullNames)
    {
        ESystemTagType tagType = InType != EGADCollection.Type.Static ? ESystemTagType.PrivateCollection : ESystemTagType.SharedCollection;
        return AddAssetsToTag(Database, InAssetFullNames, BuildTag(tagType, InCollectionName));
    }
    /// <summary>
    /// Native overload: converts the FString name and the FString array first, then applies the
    /// same kind mapping and AddAssetsToTag call; 1 means success.
    /// </summary>
    internal static unsafe uint AddAssetsToCollection(FGameAssetDatabase* Database, FString* InCollectionName, EGADCollection.Type InType, OpaqueBlock87* InAssetFullNames)
    {
        string collectionName = new string(GetFStringChars(InCollectionName), 0, GetFStringLength(InCollectionName));
        System.Collections.Generic.ICollection<string> assetFullNames = FStringArrayToList(InAssetFullNames);
        ESystemTagType tagType = InType != EGADCollection.Type.Static ? ESystemTagType.PrivateCollection : ESystemTagType.SharedCollection;
        return (uint)(AddAssetsToTag(Database, assetFullNames, BuildTag(tagType, collectionName)) ? 1 : 0);
    }
    /// <summary>
    /// Native removal counterpart: the same conversions and mapping, ending in RemoveAssetsFromTag,
    /// with the result reported as 1 or 0.
    /// </summary>
    internal static unsafe uint RemoveAssetsFromCollection(FGameAssetDatabase* Database, FString* InCollectionName, EGADCollection.Type InType, OpaqueBlock87* InAssetFullNames)
    {
        string collectionName = new string(GetFStringChars(InCollectionName), 0, GetFStringLength(InCollectionName));
        System.Collections.Generic.ICollection<string> assetFullNames = FStringArrayToList(InAssetFullNames);
        ESystemTagType tagType = InType != EGADCollection.Type.Static ? ESystemTagType.PrivateCollection : ESystemTagType.SharedCollection;
        return (uint)(RemoveAssetsFromTag(Database, assetFullNames, BuildTag(tagType, collectionName)) ? 1 : 0);
    }
    /// <summary>
    /// Looks up the assets under the collection's tag and writes them into the caller's native
    /// FString array through ListToFStringArray, so the results come back in OutAssetFullNames
    /// rather than as a return value.
    /// </summary>
    internal static unsafe void QueryAssetsInCollection(FGameAssetDatabase* Database, FString* InCollectionName, EGADCollection.Type InType, OpaqueBlock87* OutAssetFullNames)
    {
        System.Collections.Generic.List<string> assetFullNames;
        string collectionName = new string(GetFStringChars(InCollectionName), 0, GetFStringLength(InCollectionName));
        ESystemTagType tagType = InType != EGADCollection.Type.Static ? ESystemTagType.PrivateCollection : ESystemTagType.SharedCollection;
        FindAssetsWithTag(Database, BuildTag(tagType, collectionName), out assetFullNames);
        ListToFStringArray(assetFullNames, OutAssetFullNames);
    }
    /// <summary>
    /// Managed removal: maps the type to its tag kind and removes the names from that tag,
    /// returning the bool unchanged.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool RemoveAssetsFromCollection(FGameAssetDatabase* Database, string InCollectionName, EGADCollection.Type InType, System.Collections.Generic.ICollection<string> InAssetFullNames)
    {
        ESystemTagType tagType = InType != EGADCollection.Type.Static ? ESystemTagType.PrivateCollection : ESystemTagType.SharedCollection;
        return RemoveAssetsFromTag(Database, InAssetFullNames, BuildTag(tagType, InCollectionName));
    }
    /// <summary>
    /// Builds one tag per collection name, all with the same kind, with the list sized to
    /// InCollectionName.Count up front. The tags go in the second tag-list slot of
    /// QueryAssetsByTags with an empty first list, the slot FindAssetsWithTagCollection uses. For
    /// names "A" and "B" with a Static type, the query receives BuildTag(SharedCollection, "A") and
    /// BuildTag(SharedCollection, "B").
    /// </summary>
    internal static unsafe void GetAssetsInCollections(FGameAssetDatabase* Database, System.Collections.Generic.ICollection<string> InCollectionName, EGADCollection.Type InType, out System.Collections.Generic.List<string> OutAssetFullNames)
    {
        ESystemTagType tagType = InType != EGADCollection.Type.Static ? ESystemTagType.PrivateCollection : ESystemTagType.SharedCollection;
        System.Collections.Generic.List<string> collectionTags = new System.Collections.Generic.List<string>(InCollectionName.Count);
        foreach (string collectionName in InCollectionName)
        {
            collectionTags.Add(BuildTag(tagType, collectionName));
        }
        System.Collections.Generic.List<string> emptyTags = new System.Collections.Generic.List<string>();
        QueryAssetsByTags(Database, emptyTags, collectionTags, out OutAssetFullNames);
    }
    /// <summary>
    /// Single-collection managed query: builds the collection's tag and lists its assets through
    /// FindAssetsWithTag.
    /// </summary>
    internal static unsafe void QueryAssetsInCollection(FGameAssetDatabase* Database, string InCollectionName, EGADCollection.Type InType, out System.Collections.Generic.List<string> OutAssetFullNames)
    {
        ESystemTagType tagType = InType != EGADCollection.Type.Static ? ESystemTagType.PrivateCollection : ESystemTagType.SharedCollection;
        string collectionTag = BuildTag(tagType, InCollectionName);
        FindAssetsWithTag(Database, collectionTag, out OutAssetFullNames);
    }
    /// <summary>
    /// A system tag is recognized only by a leading '['. An empty string returns false, and the
    /// closing bracket is not checked here.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsSystemTag(string Tag)
    {
        if (Tag.Length > 0 && Tag[0] == '[')
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Reads the text between the leading '[' and the first ']' and looks it up in
    /// GADDefs.SystemTagTypeNames. The array index is cast straight to the enum, so the array order
    /// must match ESystemTagType. For "[Name]value" with "Name" at index 2, the result is
    /// (ESystemTagType)2. A missing ']', an unknown name or a non-system tag gives Invalid.
    /// </summary>
    internal static ESystemTagType ParseSystemTagType(string Tag)
    {
        if (IsSystemTag(Tag))
        {
            int closeIndex = Tag.IndexOf(']');
            if (closeIndex != -1)
            {
                string typeName = Tag.Substring(1, closeIndex - 1);
                int typeIndex = System.Array.IndexOf<string>(GADDefs.SystemTagTypeNames, typeName);
                if (typeIndex != -1)
                {
                    return (ESystemTagType)typeIndex;
                }
            }
        }
        return ESystemTagType.Invalid;
    }
    /// <summary>
    /// Returns the text after the first ']'. For a PrivateCollection tag, everything up to and
    /// including the first PrivateCollectionUserDelimiter is also dropped. For "[T]abc" where T is
    /// not the private kind, the result is "abc". A private tag without the delimiter keeps its
    /// whole value, and a non-system tag or one without ']' gives an empty string.
    /// </summary>
    internal static string GetTagUserValue(string Tag)
    {
        if (IsSystemTag(Tag))
        {
            int closeIndex = Tag.IndexOf(']');
            if (closeIndex != -1)
            {
                string value = Tag.Substring(closeIndex + 1);
                // ParseSystemTagType scans the tag again from the start, and its result decides
                // whether the user part is stripped.
                if (ParseSystemTagType(Tag) == ESystemTagType.PrivateCollection)
                {
                    int delimiterIndex = value.IndexOf(GADDefs.PrivateCollectionUserDelimiter);
                    if (delimiterIndex != -1)
                    {
                        value = value.Substring(delimiterIndex + 1);
                    }
                }
                return value;
            }
        }
        return string.Empty;
    }
    /// <summary>
    /// Produces '[' + type name + ']' + value, so type name "T" and value "abc" give "[T]abc". A
    /// private collection value first passes through AddPrivateCollectionUser. The enum value
    /// indexes SystemTagTypeNames directly, so it must lie within that array.
    /// </summary>
    internal static string BuildTag(ESystemTagType InSystemTagType, string TagValue)
    {
        if (InSystemTagType == ESystemTagType.PrivateCollection)
        {
            TagValue = AddPrivateCollectionUser(TagValue);
        }
        return '[' + GADDefs.SystemTagTypeNames[(int)InSystemTagType] + ']' + TagValue;
    }
    /// <summary>
    /// True only for a system tag whose parsed kind equals the kind mapped from InType:
    /// SharedCollection for Static, PrivateCollection otherwise.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsTagOfType(string Tag, EGADCollection.Type InType)
    {
        ESystemTagType tagType = InType != EGADCollection.Type.Static ? ESystemTagType.PrivateCollection : ESystemTagType.SharedCollection;
        return IsSystemTag(Tag) && ParseSystemTagType(Tag) == tagType;
    }
    /// <summary>
    /// Passes the two raw character buffers to appStricmp and returns its result unchanged; unlike
    /// the other conversions here, no lengths are passed.
    /// </summary>
    internal static unsafe int CompareFStrings(FString* A, FString* B)
    {
        return appStricmp(GetFStringChars(A), GetFStringChars(B));
    }
    /// <summary>
    /// Each color picker handle type is cast to NativeObjectHandle and released through
    /// ReleaseNativeObject.
    /// </summary>
    internal static unsafe void ReleaseColorPickerHandleA(ColorPickerHandleA* Handle)
    {
        ReleaseNativeObject((NativeObjectHandle*)Handle);
    }
    internal static unsafe void ReleaseColorPickerHandleB(NativeRecord83* Handle)
    {
        ReleaseNativeObject((NativeObjectHandle*)Handle);
    }
    internal static unsafe void ReleaseColorPickerHandleC(ColorPickerHandleC* Handle)
    {
        ReleaseNativeObject((NativeObjectHandle*)Handle);
    }
    /// <summary>
    /// Reads ServiceBuildSystemHelper.CurrentQAChangeList on every call; nothing is cached here.
    /// </summary>
    internal static int GetCurrentQAChangeList()
    {
        return UnrealEdCSharp.ServiceBuildSystemHelper.CurrentQAChangeList;
    }
    /// <summary>
    /// Creates a fresh MEditorBackend and registers it through Backend.InitBackend, so each call
    /// hands over a new instance.
    /// </summary>
    internal static void InitEditorBackend()
    {
        UnrealEd.Backend.InitBackend(new InteropTools.MEditorBackend());
    }
    /// <summary>
    /// Builds a managed string from the FString's character pointer and its length, so the copy
    /// covers exactly GetFStringLength characters whatever follows in the buffer.
    /// </summary>
    internal static unsafe string FStringToString(FString* InFString)
    {
        return new string(GetFStringChars(InFString), 0, GetFStringLength(InFString));
    }
    /// <summary>
    /// Sizes the list to the native element count, then copies each element, in index order, into a
    /// new managed string. The count is read again on every iteration, and an empty array gives an
    /// empty list.
    /// </summary>
    internal static unsafe System.Collections.Generic.List<string> FStringArrayToList(OpaqueBlock87* InFStrings)
    {
        System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
        result.Capacity = GetArrayCount(InFStrings);
        for (int index = 0; index < GetArrayCount(InFStrings); index++)
        {
            FString* element = GetArrayElement(InFStrings, index);
            result.Add(new string(GetFStringChars(element), 0, GetFStringLength(element)));
        }
        return result;
    }
    /// <summary>
    /// Wraps a WPF visual in an HwndSource whose parent is ParentWindow. Position, size and the
    /// three style values are copied into the parameters as given, and no hook is installed.
    /// RootVisual and SizeToContent are set only after the source exists, and
    /// OnWpfHwndSourceCreated runs last, once the source is configured.
    /// </summary>
    internal static unsafe System.Windows.Interop.HwndSource CreateWpfHwndSource(HWND__* ParentWindow, System.Windows.Media.Visual InWPFVisual, string WindowTitle, int X, int Y, int Width, int Height, int WindowStyle, int ExtendedWindowStyle, int WindowClassStyle, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bUsesPerPixelOpacity, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSizeToContent)
    {
        System.Windows.Interop.HwndSourceParameters parameters = new System.Windows.Interop.HwndSourceParameters(WindowTitle);
        parameters.PositionX = X;
        parameters.PositionY = Y;
        parameters.Width = Width;
        parameters.Height = Height;
        parameters.AdjustSizingForNonClientArea = false;
        parameters.ParentWindow = new System.IntPtr(ParentWindow);
        parameters.WindowStyle = WindowStyle;
        parameters.ExtendedWindowStyle = ExtendedWindowStyle;
        parameters.WindowClassStyle = WindowClassStyle;
        parameters.UsesPerPixelOpacity = bUsesPerPixelOpacity;
        parameters.HwndSourceHook = null;
        System.Windows.Interop.HwndSource source = new System.Windows.Interop.HwndSource(parameters);
        source.RootVisual = InWPFVisual;
        // When bSizeToContent is true the window follows its content in both dimensions; when
        // false it keeps the Width and Height passed in.
        source.SizeToContent = bSizeToContent ? System.Windows.SizeToContent.WidthAndHeight : System.Windows.SizeToContent.Manual;
        OnWpfHwndSourceCreated();
        return source;
    }
    /// <summary>
    /// Loads the visual from the XAML file through LoadXamlVisual and passes it, with every other
    /// argument unchanged, to CreateWpfHwndSource.
    /// </summary>
    internal static unsafe System.Windows.Interop.HwndSource CreateWpfHwndSourceFromXaml(HWND__* ParentWindow, string XamlFileName, string WindowTitle, int X, int Y, int Width, int Height, int WindowStyle, int ExtendedWindowStyle, int WindowClassStyle, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bUsesPerPixelOpacity, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSizeToContent)
    {
        System.Windows.Media.Visual visual = LoadXamlVisual(XamlFileName);
        return CreateWpfHwndSource(ParentWindow, visual, WindowTitle, X, Y, Width, Height, WindowStyle, ExtendedWindowStyle, WindowClassStyle, bUsesPerPixelOpacity, bSizeToContent);
    }
    /// <summary>
    /// Walks the logical tree depth first, replacing string Content and string Header values with
    /// LocalizeText results. Non-string content, such as nested controls, is left alone. Children
    /// that are not Visual objects are not descended into, and a null argument does nothing.
    /// </summary>
    internal static void LocalizeVisualTree(System.Windows.Media.Visual VisualObj)
    {
        if (VisualObj != null)
        {
            System.Windows.Controls.ContentControl contentControl = VisualObj as System.Windows.Controls.ContentControl;
            if (contentControl != null)
            {
                string content = contentControl.Content as string;
                if (content != null)
                {
                    contentControl.Content = LocalizeText(content, null, null, null);
                }
                // The same control is checked for a Header after its Content, since a
                // HeaderedContentControl carries both.
                System.Windows.Controls.HeaderedContentControl headeredControl = contentControl as System.Windows.Controls.HeaderedContentControl;
                if (headeredControl != null)
                {
                    string header = headeredControl.Header as string;
                    if (header != null)
                    {
                        headeredControl.Header = LocalizeText(header, null, null, null);
                    }
                }
            }
            foreach (object child in System.Windows.LogicalTreeHelper.GetChildren(VisualObj))
            {
                System.Windows.Media.Visual childVisual = child as System.Windows.Media.Visual;
                if (childVisual != null)
                {
                    LocalizeVisualTree(childVisual);
                }
            }
        }
    }
    /// <summary>
    /// False for null and for the empty string; true for any other value, including whitespace.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNonEmptyAssetName(string AssetFullName)
    {
        return AssetFullName != null && AssetFullName.Length > 0;
    }
    /// <summary>
    /// Fills the primary monitor's image size in SurveyData by matching the desktop monitor to a
    /// registry entry. The third part of the device ID is compared, ignoring case, with the Driver
    /// value of each instance under the Display key. The first match with an EDID value sets the
    /// sizes and returns. Otherwise the problems met along the way are collected and reported in a
    /// final ApplicationException.
    /// </summary>
    internal static void FindMonitorEdid(UDKSurveyPostProcessor.UDKSurvey SurveyData)
    {
        string errors = string.Empty;
        string deviceId = GetDesktopMonitorDeviceId();
        // With a limit of 3, any further backslashes stay in the last part, so "A\B\C\D" splits
        // into "A", "B" and "C\D"; fewer than three parts throws.
        string[] deviceIdParts = deviceId.Split(new char[] { '\\' }, 3);
        if (deviceIdParts.Length != 3)
        {
            throw new System.ApplicationException(string.Format("DesktopMonitorDeviceID {0} does not have 3 parts", deviceId));
        }
        using Microsoft.Win32.RegistryKey displayKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\Display");
        if (displayKey == null)
        {
            throw new System.ApplicationException("Failed to open RegKey HKLM\\SYSTEM\\CurrentControlSet\\Enum\\Display");
        }
        foreach (string monitorName in displayKey.GetSubKeyNames())
        {
            // Default_Monitor entries are skipped by name, compared without regard to case.
            if (monitorName.Equals("Default_Monitor", System.StringComparison.InvariantCultureIgnoreCase))
            {
                continue;
            }
            using Microsoft.Win32.RegistryKey monitorKey = displayKey.OpenSubKey(monitorName);
            foreach (string instanceName in monitorKey.GetSubKeyNames())
            {
                using Microsoft.Win32.RegistryKey instanceKey = monitorKey.OpenSubKey(instanceName);
                // A missing Driver value is added to the error text, and the search moves on to
                // the next instance instead of stopping.
                string driver = (string)instanceKey.GetValue("Driver");
                if (driver == null)
                {
                    errors = errors + string.Format("Driver value not found in SubKey {0}.\n\n", instanceKey.Name);
                }
                else if (deviceIdParts[2].Equals(driver, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    using Microsoft.Win32.RegistryKey parametersKey = instanceKey.OpenSubKey("Device Parameters");
                    if (parametersKey == null)
                    {
                        errors = errors + string.Format("Device Parameters SubKey not found in {0}.\n\n", instanceKey.Name);
                    }
                    else
                    {
                        // Byte 21 of the EDID goes to the horizontal size and byte 22 to the
                        // vertical size; the first usable EDID found ends the whole search.
                        byte[] edid = (byte[])parametersKey.GetValue("EDID");
                        if (edid != null)
                        {
                            byte verticalSizeCm = edid[22];
                            SurveyData.Hardware.PrimaryMonitor.MaxHorizontalImageSizeCm = edid[21];
                            SurveyData.Hardware.PrimaryMonitor.MaxVerticalImageSizeCm = verticalSizeCm;
                            return;
                        }
                        errors = errors + string.Format("EDID value not found in {0}.\n\n", parametersKey.Name);
                    }
                }
            }
        }
        // The prefix is added only when messages were collected, so the final text carries no
        // empty heading.
        if (!string.IsNullOrEmpty(errors))
        {
            errors = string.Concat("Errors found while searching: ", errors);
        }
        throw new System.ApplicationException(string.Format("Could not find matching PNPID for Desktop monitor DeviceID {0}. {1}", deviceId, errors));
    }
    /// <summary>
    /// Serializes the gathered hardware survey to XML in memory and copies it into the native
    /// payload as a zero-terminated byte string. Room for length + 1 bytes is reserved and added,
    /// the XML bytes are copied to the start, and the extra slot gets 0. A 100-byte document fills
    /// slots 0 to 99, and slot 100 holds the terminator.
    /// </summary>
    internal static unsafe void PerformHardwareSurveyCLR(YokeBlock* OutPayload)
    {
        System.IO.MemoryStream stream = new System.IO.MemoryStream();
        new System.Xml.Serialization.XmlSerializer(typeof(UDKSurveyPostProcessor.UDKSurvey)).Serialize(System.Xml.XmlWriter.Create(stream), GatherHardwareSurvey());
        byte[] payload = stream.ToArray();
        ReservePayload(OutPayload, payload.Length + 1);
        AddPayloadBytes(OutPayload, payload.Length + 1);
        System.IntPtr destination = new System.IntPtr(GetPayloadData(OutPayload));
        System.Runtime.InteropServices.Marshal.Copy(payload, 0, destination, payload.Length);
        *GetPayloadElement(OutPayload, payload.Length) = 0;
    }
    internal static void EmptyHandler()
    {
    }
    /// <summary>
    /// Each slot stores a GCHandle as a 64-bit integer. This overload allocates a handle with no
    /// target, which an Assign call can later point at a control; a handle with a target keeps that
    /// object reachable until FreeGCHandle runs.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe GCHandleSlot* AllocControlHandle(GCHandleSlot* Slot)
    {
        System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null));
        *(long*)Slot = handle.ToInt64();
        return Slot;
    }
    /// <summary>
    /// Allocates a new handle to Control and writes it into the slot, overwriting the previous
    /// contents without reading them.
    /// </summary>
    internal static unsafe GCHandleSlot* AllocControlHandle(GCHandleSlot* Slot, MContentBrowserControl Control)
    {
        System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(Control));
        *(long*)Slot = handle.ToInt64();
        return Slot;
    }
    /// <summary>
    /// Frees the stored handle, then writes 0 so the slot no longer holds the freed value. A zeroed
    /// slot must be allocated again before any Get or Assign, because those turn the stored value
    /// straight back into a GCHandle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeGCHandle(GCHandleSlot* Slot)
    {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)Slot));
        handle.Free();
        *(long*)Slot = 0L;
    }
    /// <summary>
    /// Repoints the existing handle at Control instead of allocating a new one, so the value stored
    /// in the slot stays the same.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe GCHandleSlot* AssignControlHandle(GCHandleSlot* Slot, MContentBrowserControl Control)
    {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)Slot));
        handle.Target = Control;
        return Slot;
    }
    /// <summary>
    /// Copies the control from Source's handle into Slot's own handle. The two slots keep separate
    /// handles that now refer to the same control, and each must still be freed separately.
    /// </summary>
    internal static unsafe GCHandleSlot* AssignControlHandle(GCHandleSlot* Slot, GCHandleSlot* Source)
    {
        System.Runtime.InteropServices.GCHandle sourceHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)Source));
        MContentBrowserControl control = (MContentBrowserControl)sourceHandle.Target;
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)Slot));
        handle.Target = control;
        return Slot;
    }
    /// <summary>
    /// Recovers the control from the stored handle and casts it. A handle with no target yields
    /// null, and a target of another type throws InvalidCastException.
    /// </summary>
    internal static unsafe MContentBrowserControl GetControlFromHandle(GCHandleSlot* Slot)
    {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)Slot));
        return (MContentBrowserControl)handle.Target;
    }
    /// <summary>
    /// Reads the slot exactly as GetControlFromHandle does and returns the same object reference.
    /// </summary>
    internal static unsafe MContentBrowserControl GetControlFromHandleCopy(GCHandleSlot* Slot)
    {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)Slot));
        return (MContentBrowserControl)handle.Target;
    }
    /// <summary>
    /// Dictionary slots store their handle the same way; allocation wraps the given dictionary in a
    /// new handle.
    /// </summary>
    internal static unsafe DictionaryGCHandleSlot* AllocDictionaryHandle(DictionaryGCHandleSlot* Slot, System.Collections.Generic.Dictionary<string, int> _ptr)
    {
        System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(_ptr));
        *(long*)Slot = handle.ToInt64();
        return Slot;
    }
    /// <summary>
    /// Assignment is delegated to ReplaceDictionaryTarget, and the slot is returned for chaining.
    /// </summary>
    internal static unsafe DictionaryGCHandleSlot* AssignDictionaryHandle(DictionaryGCHandleSlot* Slot, System.Collections.Generic.Dictionary<string, int> _right)
    {
        ReplaceDictionaryTarget(Slot, _right);
        return Slot;
    }
    /// <summary>
    /// Both dictionary getters return the object held by the slot's handle, cast to
    /// Dictionary&lt;string, int&gt;.
    /// </summary>
    internal static unsafe System.Collections.Generic.Dictionary<string, int> GetDictionaryFromHandle(DictionaryGCHandleSlot* Slot)
    {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)Slot));
        return (System.Collections.Generic.Dictionary<string, int>)handle.Target;
    }
    internal static unsafe System.Collections.Generic.Dictionary<string, int> GetDictionaryFromHandleCopy(DictionaryGCHandleSlot* Slot)
    {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)Slot));
        return (System.Collections.Generic.Dictionary<string, int>)handle.Target;
    }
    /// <summary>
    /// Journal client slots follow the same pattern as the dictionary slots: allocate, replace
    /// through ReplaceJournalClientTarget, then read.
    /// </summary>
    internal static unsafe JournalClientGCHandleSlot* AllocJournalClientHandle(JournalClientGCHandleSlot* Slot, MGameAssetJournalClient _ptr)
    {
        System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(_ptr));
        *(long*)Slot = handle.ToInt64();
        return Slot;
    }
    internal static unsafe JournalClientGCHandleSlot* AssignJournalClientHandle(JournalClientGCHandleSlot* Slot, MGameAssetJournalClient _right)
    {
        ReplaceJournalClientTarget(Slot, _right);
        return Slot;
    }
    internal static unsafe MGameAssetJournalClient GetJournalClientFromHandle(JournalClientGCHandleSlot* Slot)
    {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)Slot));
        return (MGameAssetJournalClient)handle.Target;
    }
    /// <summary>
    /// Journal file slots follow that pattern too, with ReplaceJournalFileTarget doing the
    /// replacement.
    /// </summary>
    internal static unsafe JournalFileGCHandleSlot* AllocJournalFileHandle(JournalFileGCHandleSlot* Slot, MGameAssetJournalFile _ptr)
    {
        System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(_ptr));
        *(long*)Slot = handle.ToInt64();
        return Slot;
    }
    internal static unsafe JournalFileGCHandleSlot* AssignJournalFileHandle(JournalFileGCHandleSlot* Slot, MGameAssetJournalFile _right)
    {
        ReplaceJournalFileTarget(Slot, _right);
        return Slot;
    }
    internal static unsafe MGameAssetJournalFile GetJournalFileFromHandle(JournalFileGCHandleSlot* Slot)
    {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)Slot));
        return (MGameAssetJournalFile)handle.Target;
    }
    /// <summary>
    /// Frame slots mirror the control slots for MWPFFrame: allocate with or without a target, free
    /// with zeroing, repoint the existing handle, and copy the target between slots.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe FrameGCHandleSlot* AllocFrameHandle(FrameGCHandleSlot* Slot)
    {
        System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null));
        *(long*)Slot = handle.ToInt64();
        return Slot;
    }
    internal static unsafe FrameGCHandleSlot* AllocFrameHandle(FrameGCHandleSlot* Slot, MWPFFrame Frame)
    {
        System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(Frame));
        *(long*)Slot = handle.ToInt64();
        return Slot;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeFrameHandle(FrameGCHandleSlot* Slot)
    {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)Slot));
        handle.Free();
        *(long*)Slot = 0L;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe FrameGCHandleSlot* AssignFrameHandle(FrameGCHandleSlot* Slot, MWPFFrame Frame)
    {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)Slot));
        handle.Target = Frame;
        return Slot;
    }
    /// <summary>
    /// As with controls, only the frame object is copied; Slot keeps its own handle, which must
    /// already be allocated.
    /// </summary>
    internal static unsafe FrameGCHandleSlot* AssignFrameHandle(FrameGCHandleSlot* Slot, FrameGCHandleSlot* Source)
    {
        System.Runtime.InteropServices.GCHandle sourceHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)Source));
        MWPFFrame frame = (MWPFFrame)sourceHandle.Target;
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)Slot));
        handle.Target = frame;
        return Slot;
    }
    /// <summary>
    /// Both frame getters cast the handle's target to MWPFFrame, giving null for a handle allocated
    /// without a target.
    /// </summary>
    internal static unsafe MWPFFrame GetFrameFromHandle(FrameGCHandleSlot* Slot)
    {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)Slot));
        return (MWPFFrame)handle.Target;
    }
    internal static unsafe MWPFFrame GetFrameFromHandleCopy(FrameGCHandleSlot* Slot)
    {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)Slot));
        return (MWPFFrame)handle.Target;
    }
    /// <summary>
    /// Color picker slots use the same storage: this overload allocates a handle with no target,
    /// and the next one allocates a handle that keeps Panel reachable.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ColorPickerGCHandleSlot* AllocColorPickerHandle(ColorPickerGCHandleSlot* Slot)
    {
        System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null));
        *(long*)Slot = handle.ToInt64();
        return Slot;
    }
    internal static unsafe ColorPickerGCHandleSlot* AllocColorPickerHandle(ColorPickerGCHandleSlot* Slot, MColorPickerPanel Panel)
    {
        System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(Panel));
        *(long*)Slot = handle.ToInt64();
        return Slot;
    }
}
