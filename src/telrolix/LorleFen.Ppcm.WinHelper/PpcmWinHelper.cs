namespace LorleFen.Ppcm.WinHelper {
  #region class PpcmWinHelper

  partial class PpcmWinHelper: IPpcmWinHelper {}

  #endregion

}
