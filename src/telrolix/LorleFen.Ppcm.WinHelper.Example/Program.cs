/*
 * Draws a five-point band, shown at 0.99 from values calculated at 0.95, into a white 400 x 300
 * bitmap. It then saves the bitmap as PNG to the path given as the first argument.
 */
using System.Drawing;

namespace LorleFen.Ppcm.WinHelper.Example {
  #region class Program

  // The calling program's part: a Bitmap's HDC stands in for its window.
  class Program {

    static void Main(string[] args) {
      using (Bitmap bitmap = new Bitmap(400, 300))
      using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap)) {
        graphics.Clear(Color.White);
        System.IntPtr hDc = graphics.GetHdc();
        IPpcmWinHelper helper = ((IPpcmWinHelperFactory)new PpcmWinHelperFactory()).CreatePpcmWinHelper();
        helper.DrawFuzzyPredictionIntervalBand(hDc.ToInt64(), 0.99, 0.95,
          new double[] { 0, 1, 2, 3, 4 },
          new double[] { 10, 13, 15, 18, 20 },
          new double[] { 10, 11, 11.5, 13, 13.5 },
          new double[] { 10, 9, 8, 8, 7 },
          20, 20, 380, 280, 0, 25, 4, 0, false, Color.White.ToArgb(), Color.Blue.ToArgb());
        // Released before Save, so the drawing is in the bitmap when it is written.
        graphics.ReleaseHdc(hDc);
        // args[0] must be given, or an IndexOutOfRangeException is thrown.
        bitmap.Save(args[0], System.Drawing.Imaging.ImageFormat.Png);
      }
    }

  }

  #endregion

}
