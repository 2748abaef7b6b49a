/*
 * Supplies chart data types and indicator-name helpers built around the STOCKCHARTXLib Indicator
 * enum. StockChartXDataRequest and OnCustomMsgData are event payloads: a stock code with a date
 * range, or a code with a key and a data string. S21ChartData keeps one stock's bars in a list
 * ordered by time stamp and finds or inserts a bar per stamp. S21IndicatorProperties works on
 * series names in which a trailing word marks a secondary series of a multi-series indicator. One
 * method strips that word to get the base name; the other lists the names of all series of that
 * indicator.
 */
using STOCKCHARTXLib;
using System;
using System.Collections.Generic;
namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Event payload asking for one stock's data between two dates.
    /// </summary>
    public class StockChartXDataRequest : EventArgs
    {
        public StockChartXDataRequest(string code, DateTime datStart, DateTime datEnd)
        {
            this.StockCode = code;
            this.DateStart = datStart;
            this.DateEnd = datEnd;
        }
        public string StockCode { get; set; }
        public DateTime DateStart { get; set; }
        public DateTime DateEnd { get; set; }
    }
    /// <summary>
    /// Event payload pairing a code with a key and a data string.
    /// </summary>
    public class OnCustomMsgData : EventArgs
    {
        public OnCustomMsgData(string code, string key, string data)
        {
            this.Code = code;
            this.Key = key;
            this.Data = data;
        }
        public string Code { get; set; }
        public string Key { get; set; }
        public string Data { get; set; }
    }
    /// <summary>
    /// Bars for one stock. Get relies on Bars staying sorted by Stamp and keeps that order for the
    /// bars it adds. Code that adds to the public list directly must keep the same order, or
    /// BinarySearch may miss bars.
    /// </summary>
    public class S21ChartData
    {
        public string StockId { get; set; }
        public List<Bar> Bars { get; set; }
        public double PrevClose { get; set; }
        public double MaxValue;
        public double MinValue;
        /// <summary>
        /// Probe reused by every Get call for the binary search, so Get writes shared state and
        /// calls on one instance must not overlap.
        /// </summary>
        private Bar comp = new Bar();
        public S21ChartData()
        {
            Bars = new List<Bar>();
        }
        /// <summary>
        /// Get-or-create: returns the bar whose Stamp equals stamp exactly, or else appends a new
        /// bar with all values 0 and re-sorts. Stamps compare to the tick, so times one millisecond
        /// apart give two bars. If the list already holds duplicate stamps, BinarySearch may return
        /// any one of them.
        /// </summary>
        public Bar Get(DateTime stamp)
        {
            comp.Stamp = stamp;
            var idx = Bars.BinarySearch(comp);
            if (idx >= 0)
            {
                return Bars[idx];
            }
            else
            {
                var newBar = new Bar();
                newBar.Stamp = stamp;
                Bars.Add(newBar);
                Bars.Sort();
                return newBar;
            }
        }
        /// <summary>
        /// Scans all bars for the latest Stamp; an empty list returns DateTime.MinValue.
        /// </summary>
        public DateTime GetMaxStamp()
        {
            DateTime dat = DateTime.MinValue;
            for (int i = 0; i < Bars.Count; i++)
            {
                if (dat < Bars[i].Stamp) dat = Bars[i].Stamp;
            }
            return dat;
        }
        /// <summary>
        /// Ordered only by Stamp, which is what Sort and BinarySearch in S21ChartData use; bars
        /// with equal stamps compare as equal whatever their prices.
        /// </summary>
        public class Bar : IComparable<Bar>
        {
            public DateTime Stamp { get; set; }
            public double Open { get; set; }
            public double High { get; set; }
            public double Low { get; set; }
            public double Close { get; set; }
            public double Volume { get; set; }
            public double Value { get; set; }
            public double Frequency { get; set; }
            public int CompareTo(Bar other)
            {
                return this.Stamp.CompareTo(other.Stamp);
            }
        }
    }

    /// <summary>
    /// Name helpers for indicator series. Marker words are matched on s03, the trimmed upper-case
    /// name, so case does not matter. Base names come from sp, the untrimmed name split on single
    /// spaces, with its last element dropped.
    /// </summary>
    public static class S21IndicatorProperties
    {
        /// <summary>
        /// Returns the base name of a series. For the multi-series cases, a name holding a
        /// secondary-series marker loses its last word, so 'BB Top' under indBollingerBands gives
        /// 'BB'; otherwise the name comes back unchanged. The marker may sit anywhere in the name.
        /// A single-word name holding a marker gives an empty string, and with a trailing space
        /// only the empty element after it is dropped.
        /// </summary>
        public static string GetIndicatorProperties(Indicator e, string indName)
        {
            string s03 = indName.Trim().ToUpper();
            string[] sp = indName.Split(' ');
            string s02 = "";
            switch (e)
            {
                case Indicator.indAroon:
                    {
                        // Aroon's second line carries the word Down: 'X Down' gives 'X'.
                        if (s03.Contains("DOWN"))
                            s02 = string.Join(" ", sp, 0, sp.Length - 1);
                        else
                            s02 = indName;
                        break;
                    }
                case Indicator.indBollingerBands:
                    {
                        // Either band word strips the last word: 'BB Bottom' and 'BB Top' both
                        // give 'BB'.
                        if (s03.Contains("TOP") || s03.Contains("BOTTOM"))
                            s02 = string.Join(" ", sp, 0, sp.Length - 1);
                        else
                            s02 = indName;
                        break;
                    }
                case Indicator.indMACD:
                    {
                        // Both words are needed: 'MACD Signal' gives 'MACD', while a name holding
                        // only one of the two is returned as it is.
                        if (s03.Contains("MACD") && s03.Contains("SIGNAL"))
                            s02 = string.Join(" ", sp, 0, sp.Length - 1);
                        else
                            s02 = indName;
                        break;
                    }
                case Indicator.indDirectionalMovementSystem:
                    {
                        // DI+ and DI- mark the two directional lines, so 'DMS DI+' and 'DMS DI-'
                        // both give 'DMS'.
                        if (s03.Contains("DI+") || s03.Contains("DI-"))
                            s02 = string.Join(" ", sp, 0, sp.Length - 1);
                        else
                            s02 = indName;
                        break;
                    }
                case Indicator.indFractalChaosBands:
                    {
                        // GetIndicatorKeys appends ' HIGH' in upper case; the upper-case test
                        // matches it in any case.
                        if (s03.Contains("HIGH"))
                            s02 = string.Join(" ", sp, 0, sp.Length - 1);
                        else
                            s02 = indName;
                        break;
                    }
                case Indicator.indHighLowBands:
                    {
                        if (s03.Contains("TOP") || s03.Contains("BOTTOM"))
                            s02 = string.Join(" ", sp, 0, sp.Length - 1);
                        else
                            s02 = indName;
                        break;
                    }
                // Single-series indicators, and LastIndicator below, pass the name through as its
                // own base name.
                case Indicator.indAroonOscillator:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indChaikinMoneyFlow:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indChaikinVolatility:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indChandeMomentumOscillator:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indCommodityChannelIndex:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indComparativeRelativeStrength:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indCustomIndicator:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indDetrendedPriceOscillator:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indEaseOfMovement:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indExponentialMovingAverage:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indFractalChaosOscillator:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indHighMinusLow:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indHistoricalVolatility:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indLinearRegressionForecast:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indLinearRegressionIntercept:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indLinearRegressionRSquared:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indLinearRegressionSlope:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indMACDHistogram:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indMassIndex:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indMedian:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indMomentumOscillator:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indMoneyFlowIndex:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indNegativeVolumeIndex:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indOnBalanceVolume:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indParabolicSAR:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indPerformanceIndex:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indPositiveVolumeIndex:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indPriceOscillator:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indPriceROC:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indPriceVolumeTrend:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indRainbowOscillator:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indRelativeStrengthIndex:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indSimpleMovingAverage:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indStandardDeviation:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indSwingIndex:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indTimeSeriesMovingAverage:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indTradeVolumeIndex:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indTriangularMovingAverage:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indTRIX:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indTrueRange:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indTypicalPrice:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indUltimateOscillator:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indVariableMovingAverage:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indVerticalHorizontalFilter:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indVIDYA:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indVolumeOscillator:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indVolumeROC:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indWeightedClose:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indWeightedMovingAverage:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indWellesWilderSmoothing:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indWilliamsAccumulationDistribution:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.indWilliamsPctR:
                    {
                        s02 = indName;
                        break;
                    }
                case Indicator.LastIndicator:
                    {
                        s02 = indName;
                        break;
                    }
                // Any Indicator value without a case gives an empty string. This includes
                // indMovingAverageEnvelope, indPrimeNumberOscillator and both stochastic values,
                // which GetIndicatorKeys does handle.
                default:
                    {
                        s02 = "";
                        break;
                    }
            }
            return s02;
        }
        /// <summary>
        /// Lists the names of every series of the indicator the given series belongs to. A
        /// secondary series adds its base name, plus the third line for three-line indicators. A
        /// base name adds the secondary suffixes. Indicators without a case here return only the
        /// given name.
        /// </summary>
        public static string[] GetIndicatorKeys(Indicator e, string indName)
        {
            string s03 = indName.Trim().ToUpper();
            string[] sp = indName.Split(' ');
            List<string> al = new List<string>();
            // The given name is always first, so the result never has fewer than one entry.
            al.Add(indName);
            switch (e)
            {
                case Indicator.indAroon:
                    {
                        if (s03.Contains("DOWN"))
                            al.Add(string.Join(" ", sp, 0, sp.Length - 1));
                        else
                        {
                            al.Add(indName + " Down");
                        }
                        break;
                    }
                case Indicator.indBollingerBands:
                    {
                        // Three lines: 'BB Top' gives 'BB Top', 'BB', 'BB Bottom', and 'BB' gives
                        // 'BB', 'BB Bottom', 'BB Top'. Top is tested first, so a name holding both
                        // words is handled as Top.
                        if (s03.Contains("TOP"))
                        {
                            al.Add(string.Join(" ", sp, 0, sp.Length - 1));
                            al.Add(string.Join(" ", sp, 0, sp.Length - 1) + " Bottom");
                        }
                        else if (s03.Contains("BOTTOM"))
                        {
                            al.Add(string.Join(" ", sp, 0, sp.Length - 1));
                            al.Add(string.Join(" ", sp, 0, sp.Length - 1) + " Top");
                        }
                        else
                        {
                            al.Add(indName + " Bottom");
                            al.Add(indName + " Top");
                        }
                        break;
                    }
                case Indicator.indDirectionalMovementSystem:
                    {
                        // Same three-way pattern with DI+ and DI-: 'DMS DI-' gives 'DMS DI-',
                        // 'DMS', 'DMS DI+'.
                        if (s03.Contains("DI+"))
                        {
                            al.Add(string.Join(" ", sp, 0, sp.Length - 1));
                            al.Add(string.Join(" ", sp, 0, sp.Length - 1) + " DI-");
                        }
                        else if (s03.Contains("DI-"))
                        {
                            al.Add(string.Join(" ", sp, 0, sp.Length - 1));
                            al.Add(string.Join(" ", sp, 0, sp.Length - 1) + " DI+");
                        }
                        else
                        {
                            al.Add((indName + " DI-"));
                            al.Add(indName + " DI+");
                        }
                        break;
                    }
                case Indicator.indFractalChaosBands:
                    {
                        // Two lines: 'FCB' gives 'FCB', 'FCB HIGH', and 'FCB High' gives 'FCB
                        // High', 'FCB'.
                        if (s03.Contains("HIGH"))
                            al.Add(string.Join(" ", sp, 0, sp.Length - 1));
                        else
                            al.Add(indName + " HIGH");
                        break;
                    }
                case Indicator.indHighLowBands:
                    {
                        // Same pattern as the Bollinger case, Top tested first.
                        if (s03.Contains("TOP"))
                        {
                            al.Add(string.Join(" ", sp, 0, sp.Length - 1));
                            al.Add(string.Join(" ", sp, 0, sp.Length - 1) + " Bottom");
                        }
                        else if (s03.Contains("BOTTOM"))
                        {
                            al.Add(string.Join(" ", sp, 0, sp.Length - 1));
                            al.Add(string.Join(" ", sp, 0, sp.Length - 1) + " Top");
                        }
                        else
                        {
                            al.Add((indName + " Bottom"));
                            al.Add(indName + " Top");
                        }
                        break;
                    }
                case Indicator.indMACD:
                    {
                        // As in GetIndicatorProperties, both MACD and SIGNAL must appear for the
                        // name to count as the signal line; otherwise ' Signal' is appended.
                        if (s03.Contains("MACD") && s03.Contains("SIGNAL"))
                            al.Add(string.Join(" ", sp, 0, sp.Length - 1));
                        else
                            al.Add(indName + " Signal");
                        break;
                    }
                case Indicator.indMovingAverageEnvelope:
                    {
                        // Two lines with TOP as the marker: 'E' gives 'E', 'E TOP', and 'E TOP'
                        // gives 'E TOP', 'E'.
                        if (s03.Contains("TOP"))
                            al.Add(string.Join(" ", sp, 0, sp.Length - 1));
                        else
                            al.Add(indName + " TOP");
                        break;
                    }
                case Indicator.indPrimeNumberOscillator:
                    {
                        // Two lines with Bottom as the marker, matched in any case.
                        if (s03.Contains("BOTTOM"))
                            al.Add(string.Join(" ", sp, 0, sp.Length - 1));
                        else
                            al.Add(indName + " Bottom");
                        break;
                    }
                case Indicator.indStochasticMomentumIndex:
                    {
                        // %K marks the second line: 'S %K' gives 'S %K', 'S', and 'S' gives 'S',
                        // 'S %K'.
                        if (s03.Contains("%K"))
                        {
                            al.Add(string.Join(" ", sp, 0, sp.Length - 1));
                        }
                        else
                        {
                            al.Add(indName + " %K");
                        }
                        break;
                    }
                case Indicator.indStochasticOscillator:
                    {
                        // Same %K pattern as the momentum index case above.
                        if (s03.Contains("%K"))
                        {
                            al.Add(string.Join(" ", sp, 0, sp.Length - 1));
                        }
                        else
                        {
                            al.Add(indName + " %K");
                        }
                        break;
                    }
            }
            return al.ToArray();
        }
    }

}
