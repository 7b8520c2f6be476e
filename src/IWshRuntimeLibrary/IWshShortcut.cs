/*
 * Declares the part of the Windows Script Host shortcut COM interface that Program uses, so it can
 * set a link's properties and save it through COM.
 */
namespace IWshRuntimeLibrary
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeIdentifier and the Guid mark this as an embedded interop type, matched to the COM
    /// interface by that GUID.
    /// </summary>
    [DefaultMember("FullName"), TypeIdentifier, Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B"), ComImport]
    public interface IWshShortcut
    {
        /// <summary>
        /// Each DispId is the member's dispatch number in the COM type, and strings cross as BSTRs
        /// in both directions.
        /// </summary>
        string Arguments { [DispId(0x3e8)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3e8)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        string Description { [DispId(0x3e9)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3e9)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        string IconLocation { [DispId(0x3eb)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3eb)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        string TargetPath { [DispId(0x3ed)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3ed)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        string WorkingDirectory { [DispId(0x3ef)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3ef)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Writes the link file to the path given when the shortcut object was created.
        /// </summary>
        [DispId(0x7d1)]
        void Save();
    }
}
