/*
 * Embedded COM interop declarations for an event delegate and an event interface.
 */
namespace hhdspmcLib {
  /// <summary>
  /// The delegate receives a timestamp and an untyped Array. TypeIdentifier pairs a scope GUID with
  /// the full type name for type equivalence.
  /// </summary>
  [System.Runtime.InteropServices.TypeIdentifier("3d63704f-1fa7-48a2-b645-0a6225ec2208", "hhdspmcLib._IMonitoringEvents_OnWriteEventHandler")]
  public delegate void _IMonitoringEvents_OnWriteEventHandler([System.Runtime.InteropServices.In] System.DateTime time, [System.Runtime.InteropServices.In] System.Array array);

  /// <summary>
  /// Only the OnChange event, at DispId 1, is declared. It takes no arguments, so the handler
  /// itself learns nothing about what changed.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.Guid("C5BA9A45-0F61-4BA6-9CCC-7E5959C6DFA9")]
  [System.Runtime.InteropServices.TypeIdentifier]
  public interface _ISerialMonitorEvents {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1)]
    void OnChange();
  }
}
