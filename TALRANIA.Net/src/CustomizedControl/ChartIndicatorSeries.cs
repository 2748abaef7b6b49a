using System;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// An indicator the chart offers, as the chart enumerates it. Sorted by name.
    /// </summary>
    public class ChartIndicatorSeries : IComparable<ChartIndicatorSeries>
    {
        public ChartIndicatorSeries(Indicator id, string name)
        {
            ID = id;
            Name = name;
        }
        public Indicator ID { get; private set; }
        public string Name { get; private set; }

        /// <summary>
        /// Plotted on the price scale, so it shares the price panel instead of taking a new one.
        /// </summary>
        public bool IsPriceData
        {
            get
            {
                switch (ID)
                {
                    case Indicator.indSimpleMovingAverage: case Indicator.indExponentialMovingAverage:
                    case Indicator.indTimeSeriesMovingAverage: case Indicator.indTriangularMovingAverage:
                    case Indicator.indVariableMovingAverage: case Indicator.indVIDYA:
                    case Indicator.indWellesWilderSmoothing: case Indicator.indWeightedMovingAverage:
                    case Indicator.indBollingerBands: case Indicator.indFractalChaosBands:
                    case Indicator.indHighLowBands: case Indicator.indMovingAverageEnvelope:
                    case Indicator.indPrimeNumberBands: case Indicator.indParabolicSAR:
                    case Indicator.indLinearRegressionForecast: case Indicator.indLinearRegressionIntercept:
                    case Indicator.indMedian: case Indicator.indTypicalPrice: case Indicator.indWeightedClose:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The short list offered first; the others are listed apart.
        /// </summary>
        public bool IsCommonIndicator
        {
            get
            {
                switch (ID)
                {
                    case Indicator.indSimpleMovingAverage: case Indicator.indExponentialMovingAverage:
                    case Indicator.indWeightedMovingAverage: case Indicator.indBollingerBands:
                    case Indicator.indMACD: case Indicator.indMACDHistogram:
                    case Indicator.indRelativeStrengthIndex: case Indicator.indStochasticOscillator:
                    case Indicator.indParabolicSAR:
                        return true;
                }
                return false;
            }
        }

        public int CompareTo(ChartIndicatorSeries other)
        {
            return string.Compare(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// A price style the chart offers, as the chart enumerates it.
    /// </summary>
    public class ChartPriceStyle
    {
        public ChartPriceStyle(PriceStyle id, string name)
        {
            ID = id;
            Name = name;
        }
        public PriceStyle ID { get; private set; }
        public string Name { get; private set; }
    }
}
