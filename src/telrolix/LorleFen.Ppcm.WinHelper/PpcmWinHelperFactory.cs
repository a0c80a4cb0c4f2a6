/*
 * Exposes a COM-callable way to draw a fuzzy prediction-interval band onto a caller's device
 * context. A COM client gets an IPpcmWinHelper from PpcmWinHelperFactory and calls
 * DrawFuzzyPredictionIntervalBand with a raw DC handle, two confidence probabilities, parallel x/y
 * arrays, client and data bounds, and ARGB colors. The helper wraps the handle in a GDI+ Graphics
 * and turns the bounds into rectangles. It also turns the probabilities into standard-deviation
 * counts, then forwards everything to PpcmGraphics with a Gaussian blend that it builds once per
 * instance.
 */
using System;
using System.Runtime.InteropServices;

namespace LorleFen.Ppcm.WinHelper {

  #region public enum FuzzyLineOrientation

  [ComVisible(true)]
  [Guid("FB3EB09D-B1E2-4fa0-AFCA-FDB8560DF1CF")]
  public enum FuzzyLineOrientation {

    Vertical,
    Orthogonal

  }

  #endregion

  #region public enum FuzzyLineBlend

  [ComVisible(true)]
  [Guid("85DAAACA-B9FC-4099-8F2B-D22CADF7087C")]
  public enum FuzzyLineBlend {

    Gaussian

  }

  #endregion

  #region public interface IPpcmWinHelperFactory

  [ComVisible(true)]
  [Guid("9EC74A9F-99A1-4102-AD99-E6C3B03A9B91")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IPpcmWinHelperFactory {

    IPpcmWinHelper CreatePpcmWinHelper();

  }

  #endregion

  #region public interface IPpcmWinHelper

  [ComVisible(true)]
  [Guid("A0534CF6-61E9-4f96-83A8-8A08A22CB081")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IPpcmWinHelper {

    /// <summary>
    /// The client* values bound the drawing area, and the data* values bound the data range. The
    /// colors are packed ARGB ints, read with Color.FromArgb.
    /// </summary>
    void DrawFuzzyPredictionIntervalBand(
      long hDc,
      double predictionIntervalDisplayConfidence,
      double predictionIntervalCalculationConfidence,
      double [] xValues,
      double [] yValuesMax,
      double [] yValuesMid,
      double [] yValuesMin,
      double clientLeftX,
      double clientTopY,
      double clientRightX,
      double clientBottomY,
      double dataLeftX,
      double dataTopY,
      double dataRightX,
      double dataBottomY,
      bool clientCoordinateBoundaryAlreadyClipped,
      int backColorARGB,
      int foreColorARGB
    );

  }

  #endregion

  #region public class PpcmWinHelperFactory : IPpcmWinHelperFactory

  [ComVisible(true)]
  [Guid("16299F34-9A8E-440a-AFA4-B2D1D505AFF1")]
  [ComSourceInterfaces(typeof(IPpcmWinHelperFactory))]
  public class PpcmWinHelperFactory : IPpcmWinHelperFactory {

    #region IPpcmWinHelperFactory Members

    /// <summary>
    /// The method is implemented explicitly, so it can be reached only through the
    /// IPpcmWinHelperFactory interface. Each call returns a new helper with its own blend cache.
    /// </summary>
    IPpcmWinHelper IPpcmWinHelperFactory.CreatePpcmWinHelper() {
      return new PpcmWinHelper();
    }

    #endregion

  }

  #endregion

  #region partial class PpcmWinHelper

  internal partial class PpcmWinHelper : IPpcmWinHelper {

    System.Drawing.Drawing2D.Blend fuzzyLineBlend = null;

    /// <summary>
    /// The blend is built on the first read and then reused by every later draw call on the same
    /// helper instance.
    /// </summary>
    System.Drawing.Drawing2D.Blend FuzzyLineBlend {
      get {
        if (this.fuzzyLineBlend == null)
          this.fuzzyLineBlend = Graphics.FuzzyLineBlendFactory.CreateGaussianBlend();
        return this.fuzzyLineBlend;
      }
    }

  }

  #endregion

  #region partial class PpcmWinHelper : IPpcmWinHelper

  internal partial class PpcmWinHelper {

    #region IPpcmWinHelper Members

    public void DrawFuzzyPredictionIntervalBand(
      long hDc,
      double predictionIntervalDisplayConfidence,
      double predictionIntervalCalculationConfidence,
      double[] xValues,
      double[] yValuesMax,
      double[] yValuesMid,
      double[] yValuesMin,
      double clientLeftX,
      double clientTopY,
      double clientRightX,
      double clientBottomY,
      double dataLeftX,
      double dataTopY,
      double dataRightX,
      double dataBottomY,
      bool clientCoordinateBoundaryAlreadyClipped,
      int backColorARGB,
      int foreColorARGB
      ) {

      // The long handle becomes an IntPtr for Graphics.FromHdc, and the Graphics wrapper is
      // disposed when drawing returns.
      System.IntPtr hDC = LorleFen.Shared.Common.QPointer.CreateIntPtr(hDc);
      using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHdc(hDC)) {
        // The client rectangle is left, top, width and height, with height = bottom − top. For
        // example, top 10 and bottom 110 give a height of 100.
        Graphics.PpcmRectangleD clientCoordinateBoundary = new Graphics.PpcmRectangleD(clientLeftX, clientTopY, clientRightX - clientLeftX, clientBottomY - clientTopY);
        // The data height is top − bottom, the reverse of the client rectangle. For example, data
        // top 50 and bottom 0 give 50, which is positive when data y values grow upward.
        Graphics.PpcmRectangleD dataCoordinateBoundary = new Graphics.PpcmRectangleD(dataLeftX, dataTopY, dataRightX - dataLeftX, dataTopY - dataBottomY);

        // Each confidence probability is converted separately into a standard-deviation count. The
        // display and calculation bands can therefore differ in width.
        Graphics.PpcmGraphics.DrawFuzzyPredictionIntervalBand(
          graphics,
          Statistics.Distributions.Normal.ProbabilityToStandardDeviations(predictionIntervalDisplayConfidence),
          Statistics.Distributions.Normal.ProbabilityToStandardDeviations(predictionIntervalCalculationConfidence),
          xValues,
          yValuesMax,
          yValuesMid,
          yValuesMin,
          clientCoordinateBoundary,
          dataCoordinateBoundary,
          clientCoordinateBoundaryAlreadyClipped,
          System.Drawing.Color.FromArgb(backColorARGB),
          System.Drawing.Color.FromArgb(foreColorARGB),
          this.FuzzyLineBlend
          );

      }

    }

    #endregion

  }

  #endregion

}
