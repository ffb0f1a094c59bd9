/*
 * Declares the COM shortcut interface from the Windows Script Host runtime so managed code can
 * read and change a shortcut's fields through dispatch IDs and then write it out. Each property
 * accessor and Save is an InternalCall stub: the runtime routes the call to the underlying COM
 * object, marshalling strings as BSTR. The expected order is to obtain the object, set the wanted
 * properties, then call Save; per the WSH object model, property changes alone are not persisted.
 */
namespace IWshRuntimeLibrary {
  /// <summary>
  /// ComImport means no managed implementation exists, so instances come only from casting a COM
  /// object. TypeIdentifier makes this an embedded interop type that is treated as equivalent to
  /// other copies carrying the same GUID.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Reflection.DefaultMember("FullName")]
  [System.Runtime.InteropServices.Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
  [System.Runtime.InteropServices.TypeIdentifier]
  public interface IWshShortcut {
    /// <summary>
    /// DispId 0 pairs with the DefaultMember attribute above, making FullName the object's default
    /// value.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0)]
    string FullName {
      // FullName has only a getter, so the shortcut's own path cannot be changed through this
      // interface.
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
    }

    /// <summary>
    /// Each read-write property repeats its DispId on both accessors so that get and set dispatch
    /// to the same COM member.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1000)]
    string Arguments {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1000)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
      // In-only marshalling copies the string into a BSTR for the call; nothing is copied back
      // into the managed argument.
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1000)][param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
    }

    [System.Runtime.InteropServices.DispId(1001)]
    string Description {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1001)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1001)][param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
    }

    [System.Runtime.InteropServices.DispId(1003)]
    string IconLocation {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1003)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1003)][param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
    }

    [System.Runtime.InteropServices.DispId(1005)]
    string TargetPath {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1005)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1005)][param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
    }

    /// <summary>
    /// WindowStyle is passed as a plain int with no MarshalAs, unlike the string properties.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1006)]
    int WindowStyle {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1006)] get;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1006)][param: System.Runtime.InteropServices.In] set;
    }

    [System.Runtime.InteropServices.DispId(1007)]
    string WorkingDirectory {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1007)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1007)][param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
    }

    /// <summary>
    /// Save takes no arguments and returns nothing, so only an exception can signal that the write
    /// failed.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(2001)]
    void Save();
  }
}
