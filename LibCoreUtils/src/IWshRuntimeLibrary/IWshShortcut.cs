/*
 * Declares the COM interface for a Windows Script Host shortcut object, so that .NET code can read
 * and set its fields through fixed dispatch IDs. String values cross the boundary as BSTRs, and
 * FullName is read-only and is also the default member. The members are InternalCall stubs with no
 * managed body, so every call goes to the underlying COM object, which callers fill in and then
 * persist by calling Save.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IWshRuntimeLibrary
{
  /// <summary>
  /// TypeIdentifier lets this interface match an equivalent embedded interop type by its GUID, so
  /// the GUID must stay as it is.
  /// </summary>
  [ComImport]
  [DefaultMember("FullName")]
  [TypeIdentifier]
  [Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
  public interface IWshShortcut
  {
    [DispId(0)]
    string FullName
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(0)]
      get;
    }

    [DispId(1000)]
    string Arguments
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1000)]
      get;
      // The setter passes the string in only, marshaled as a BSTR; nothing is returned through the
      // parameter.
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1000)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    [DispId(1001)]
    string Description
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1001)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1001)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    [DispId(1003)]
    string IconLocation
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1003)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1003)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    [DispId(1005)]
    string TargetPath
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1005)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1005)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    /// <summary>
    /// A plain int with no MarshalAs, so it crosses as a 32-bit integer; the meaning of each value
    /// is set by the COM object, not here.
    /// </summary>
    [DispId(1006)]
    int WindowStyle
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1006)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1006)]
      [param: In]
      set;
    }

    [DispId(1007)]
    string WorkingDirectory
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1007)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1007)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    /// <summary>
    /// This is the interface's only method; the property setters above change the object but do not
    /// write the shortcut out.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2001)]
    void Save();
  }
}
