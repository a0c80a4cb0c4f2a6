using System.Drawing;
using System.Drawing.Drawing2D;

namespace LorleFen.Ppcm.Graphics {
  #region public class PpcmRectangleD

  public class PpcmRectangleD {

    public readonly double X, Y, Width, Height;

    public PpcmRectangleD(double x, double y, double width, double height) {
      this.X = x;
      this.Y = y;
      this.Width = width;
      this.Height = height;
    }

  }

  #endregion

  #region public class PpcmGraphics

  public class PpcmGraphics {

    // Data y grows up, client y down; the band spans pixel columns from the first x up to the last.
    public static void DrawFuzzyPredictionIntervalBand(System.Drawing.Graphics graphics, double displayStandardDeviations, double calculationStandardDeviations, double[] xValues, double[] yValuesMax, double[] yValuesMid, double[] yValuesMin, PpcmRectangleD clientCoordinateBoundary, PpcmRectangleD dataCoordinateBoundary, bool clientCoordinateBoundaryAlreadyClipped, Color backColor, Color foreColor, Blend fuzzyLineBlend) {
      PpcmRectangleD client = clientCoordinateBoundary, data = dataCoordinateBoundary;
      if (!clientCoordinateBoundaryAlreadyClipped)
        graphics.SetClip(new RectangleF((float)client.X, (float)client.Y, (float)client.Width, (float)client.Height));
      // Edges are scaled about the centre, e.g. 2.576 / 1.96 = 1.314 turns an edge 20 pixels off
      // into one 26.3 off.
      double extent = displayStandardDeviations / calculationStandardDeviations;
      // Fewer than two x values draw nothing.
      for (int i = 1; i < xValues.Length; i++) {
        double left = client.X + (xValues[i - 1] - data.X) * client.Width / data.Width;
        double right = client.X + (xValues[i] - data.X) * client.Width / data.Width;
        // Ceiling on the left and an exclusive right give each pixel column to one segment only. A
        // segment whose right is not past its left draws no columns, so right - left is never zero
        // below.
        for (double x = System.Math.Ceiling(left); x < right; x++) {
          double t = (x - left) / (right - left);
          // Interpolates by t and flips to client y: with client 0..100 and data top 100, the
          // value 70 maps to 30.
          double ClientY(double[] values) => client.Y + (data.Y - values[i - 1] - (values[i] - values[i - 1]) * t) * client.Height / data.Height;
          double centreY = ClientY(yValuesMid);
          // Each side is drawn outward from the centre on its own, so the band can be lopsided.
          DrawFuzzyLine(graphics, (float)x, (float)centreY, (float)(centreY + (ClientY(yValuesMax) - centreY) * extent), backColor, foreColor, fuzzyLineBlend);
          DrawFuzzyLine(graphics, (float)x, (float)centreY, (float)(centreY + (ClientY(yValuesMin) - centreY) * extent), backColor, foreColor, fuzzyLineBlend);
        }
      }
    }

    // One pixel column from the edge in the back colour to the centre in the fore colour (FuzzyLineOrientation.Vertical).
    static void DrawFuzzyLine(System.Drawing.Graphics graphics, float x, float centreY, float edgeY, Color backColor, Color foreColor, Blend fuzzyLineBlend) {
      // A zero-height column has nothing to fill, and the gradient brush cannot be made from two
      // equal points.
      if (edgeY == centreY)
        return;
      using (LinearGradientBrush brush = new LinearGradientBrush(new PointF(x, edgeY), new PointF(x, centreY), backColor, foreColor)) {
        brush.Blend = fuzzyLineBlend;
        graphics.FillRectangle(brush, x, System.Math.Min(edgeY, centreY), 1, System.Math.Abs(edgeY - centreY));
      }
    }

  }

  #endregion

}
