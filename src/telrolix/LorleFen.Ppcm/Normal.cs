using System;

namespace LorleFen.Ppcm.Statistics.Distributions {
  #region public class Normal

  public class Normal {

    /// <summary>
    /// Standard normal density, e.g. Pdf(0) = 0.3989.
    /// </summary>
    public static double Pdf(double x) {
      return Math.Exp(-x * x / 2) / Math.Sqrt(2 * Math.PI);
    }

    // Two-sided: the z for which P(-z < Z < z) = probability, by summing Pdf in small steps.
    public static double ProbabilityToStandardDeviations(double probability) {
      const double step = 0.0001;
      double z = 0;
      // Midpoint sums in steps of 0.0001. The bound of 10 ends the loop when probability is 1 or
      // more, and a probability of 0 or less returns 0.
      for (double p = 0; p < probability && z < 10; z += step)
        p += 2 * step * Pdf(z + step / 2);
      return z;
    }

  }

  #endregion

}
