/*
 * Wraps a long in an IntPtr, the reverse of IntPtr.ToInt64.
 */
namespace LorleFen.Shared.Common {
  #region public class QPointer

  public class QPointer {

    public static System.IntPtr CreateIntPtr(long value) {
      return new System.IntPtr(value);
    }

  }

  #endregion

}
