/*
 * Declares late-bound COM interfaces to the Windows Shell object model, covering only what is
 * needed to look up a file in a folder, list its shell verbs and invoke one. A Folder returns a
 * FolderItem by name, its Verbs collection is indexed to reach each FolderItemVerb, and every call
 * goes through IDispatch using the DispId on each member.
 */
namespace Shell32
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [DefaultMember("Title"), Guid("BBCBDE60-C3FF-11CE-8350-444553540000"), TypeIdentifier, ComImport]
    public interface Folder
    {
        [DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Shell32.FolderItem ParseName([In, MarshalAs(UnmanagedType.BStr)] string bName);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport, Guid("FAC32C80-CBE4-11CE-8350-444553540000"), TypeIdentifier, DefaultMember("Name")]
    public interface FolderItem
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6002000F)]
        Shell32.FolderItemVerbs Verbs();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport, TypeIdentifier, DefaultMember("Name"), Guid("08EC3E00-50B0-11CF-960C-0080C7F4EE85")]
    public interface FolderItemVerb
    {
        string Name
        {
            // DispId 0 makes Name the default property, the verb's caption text, which callers
            // clean of & characters before comparing.
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(0x60020003)]
        void DoIt();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("1F8352C0-50B0-11CF-960C-0080C7F4EE85"), TypeIdentifier, ComImport]
    public interface FolderItemVerbs : IEnumerable
    {
        [DispId(0x60020000)]
        int Count { get; }

        [DispId(0x60020003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Shell32.FolderItemVerb Item([MarshalAs(UnmanagedType.Struct), Optional, In] object index);
    }
}
