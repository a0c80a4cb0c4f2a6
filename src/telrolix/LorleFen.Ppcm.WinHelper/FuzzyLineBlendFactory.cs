/*
 * Builds a 13-stop GDI+ Blend whose factors sample Normal.Pdf from x = 3 down to x = 0 and are
 * then scaled so the last factor is 1.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LorleFen.Ppcm.Graphics {
  #region class FuzzyLineBlendFactory

  internal class FuzzyLineBlendFactory {

    public static Blend CreateGaussianBlend() {
      Blend result = new Blend(13);
      result.Positions[0] = 0.000F;
      result.Positions[1] = 0.083F;
      result.Positions[2] = 0.167F;
      result.Positions[3] = 0.250F;
      result.Positions[4] = 0.333F;
      result.Positions[5] = 0.417F;
      result.Positions[6] = 0.500F;
      result.Positions[7] = 0.583F;
      result.Positions[8] = 0.667F;
      result.Positions[9] = 0.750F;
      result.Positions[10] = 0.833F;
      result.Positions[11] = 0.917F;
      result.Positions[12] = 1.000F;
      double x = 3.00;
      // x drops by 0.25 per stop, so i = 0 uses x = 3.00, i = 4 uses x = 2.00 and i = 12 uses x =
      // 0.00.
      for (int i = 0; i <= 12; i++) {
        result.Factors[i] = (float)LorleFen.Ppcm.Statistics.Distributions.Normal.Pdf(x);
        x -= 0.25;
      }
      // maxY is the factor sampled at x = 0, so after the division Factors[12] is exactly 1 and
      // every other factor is relative to it.
      float maxY = result.Factors[12];
      for (int i = 0; i <= 12; i++)
        result.Factors[i] /= maxY;
      return result;
    }

  }

  #endregion

}
