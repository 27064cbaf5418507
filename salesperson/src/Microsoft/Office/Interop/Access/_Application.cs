/*
 * Declares the COM interface through which managed code shows or hides an Access application and
 * compacts a database file. Its members carry DispIds and BSTR string marshalling for crossing the
 * COM boundary.
 */
namespace Microsoft.Office.Interop.Access
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, Guid("68CCE6C0-6129-101B-AF4E-00AA003F0F07")]
    public interface _Application
    {
        [DispId(0x864)]
        bool Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x864)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x864)]
            [param: In]
            set;
        }
        /// <summary>
        /// Both paths are passed as BSTRs. Omitting LogFile passes false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x960)]
        bool CompactRepair([In][MarshalAs(UnmanagedType.BStr)] string SourceFile, [In][MarshalAs(UnmanagedType.BStr)] string DestinationFile, [In] bool LogFile = false);
    }
}
