/*
 * Checks the helper's band drawing by painting into a 100 x 100 bitmap filled with Window and
 * reading single pixels back. Draw hands the bitmap's HDC to a helper made by the factory and
 * releases it before returning, so the pixels can be read. AssertColor compares a pixel against a
 * blend from Back to Fore. The tests cover fading from the centre, untouched pixels outside the
 * band and the x range, clipping to the client, and a point of zero width.
 */
using System.Drawing;
using LorleFen.Ppcm.Statistics.Distributions;
using LorleFen.Ppcm.WinHelper;
using Xunit;

namespace LorleFen.Ppcm.Tests {
  #region public class PpcmWinHelperTests

  public class PpcmWinHelperTests {

    static readonly Color Window = Color.Lime, Back = Color.White, Fore = Color.Blue;

    // A 100 x 100 bitmap's HDC stands in for the calling program's window; data 0..100 maps to client 0..100 but for clientTopY.
    static Bitmap Draw(double displayConfidence, double[] yValuesMax, double clientTopY, bool alreadyClipped) {
      Bitmap bitmap = new Bitmap(100, 100);
      using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap)) {
        graphics.Clear(Window);
        System.IntPtr hDc = graphics.GetHdc();
        IPpcmWinHelper helper = ((IPpcmWinHelperFactory)new PpcmWinHelperFactory()).CreatePpcmWinHelper();
        helper.DrawFuzzyPredictionIntervalBand(hDc.ToInt64(), displayConfidence, 0.95, new double[] { 20, 80 }, yValuesMax, new double[] { 50, 50 }, new double[] { 40, 40 },
          0, clientTopY, 100, 100, 0, 100, 100, 0, alreadyClipped, Back.ToArgb(), Fore.ToArgb());
        // GetHdc must be paired with ReleaseHdc before the bitmap is read or the Graphics is
        // disposed.
        graphics.ReleaseHdc(hDc);
      }
      return bitmap;
    }

    /// <summary>
    /// White and blue both have B = 255, so only R shows the blend: expectedBlue 0.32 wants R near
    /// 173, plus or minus 12.
    /// </summary>
    static void AssertColor(double expectedBlue, Color actual) {
      Assert.InRange(actual.B, 255 - 10, 255);
      Assert.InRange(actual.R, 255 - expectedBlue * 255 - 12, 255 - expectedBlue * 255 + 12);
    }

    [Fact]
    public void DrawsBandFromCentreToScaledEdges() {
      // 0.99 shown of 0.95 calculated: the band reaches 20 * 2.576 / 1.96 = 26.3 up and 13.1 down.
      Bitmap bitmap = Draw(0.99, new double[] { 70, 70 }, 0, false);
      // One pixel above the centre value 50 is full Fore.
      AssertColor(1, bitmap.GetPixel(50, 49));
      AssertColor(0.32, bitmap.GetPixel(50, 50 - 13));
      AssertColor(0.04, bitmap.GetPixel(50, 50 - 25));
      // Pixel 22 lies past the 26.3 reach upward, so it stays Window.
      Assert.Equal(Window.ToArgb(), bitmap.GetPixel(50, 50 - 28).ToArgb());
      // Pixel 65 lies past the 13.1 reach downward.
      Assert.Equal(Window.ToArgb(), bitmap.GetPixel(50, 50 + 15).ToArgb());
      // Columns 19 and 80 stay untouched, so nothing is drawn left of the first x or in the last
      // x's own column.
      Assert.Equal(Window.ToArgb(), bitmap.GetPixel(19, 50).ToArgb());
      Assert.Equal(Window.ToArgb(), bitmap.GetPixel(80, 50).ToArgb());
    }

    [Theory]
    [InlineData(0.95, 1.960)]
    [InlineData(0.99, 2.576)]
    public void ProbabilityToStandardDeviationsIsTwoSided(double probability, double expected) {
      // Compared to 2 decimal places.
      Assert.Equal(expected, Normal.ProbabilityToStandardDeviations(probability), 2);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ClipsToClientUnlessAlreadyClipped(bool alreadyClipped) {
      // Client top at 20: the upper edge, at 110 of data top 100, lands at pixel 12, above the client rectangle.
      Bitmap bitmap = Draw(0.95, new double[] { 110, 110 }, 20, alreadyClipped);
      // Pixel 19 lies just above client top 20, and it is painted only when the helper was told
      // clipping is already done.
      Assert.Equal(alreadyClipped, bitmap.GetPixel(50, 19).ToArgb() != Window.ToArgb());
    }

    [Fact]
    public void PointOfNoWidthDrawsNothingThere() {
      // At x 20 the max equals the centre 50, so that column stays Window while the middle still
      // shows full Fore.
      Bitmap bitmap = Draw(0.95, new double[] { 50, 70 }, 0, true);
      Assert.Equal(Window.ToArgb(), bitmap.GetPixel(20, 49).ToArgb());
      AssertColor(1, bitmap.GetPixel(50, 49));
    }

  }

  #endregion

}
