/*
 * Each class below only fixes the chart's Indicator type for one indicator, passing name and
 * ohlcName straight to the SCXDrawIndicator constructor. None adds state or overrides anything, so
 * all of them draw the same way. Drawing happens later, in DrawToStockChartX, not at construction.
 * That call feeds the chart Symbol + ".close" as parameter 1 and Periods (14 unless set) as
 * parameter 2, then leaves one series named Name in Series. Because the classes differ only in
 * IndicatorType, replacing one with new SCXDrawIndicator(name, ohlcName, type) gives the same
 * drawing.
 */
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    // One class per indicator that StockChartXMgr.AddIndicator names; each draws its indicator type.
    public class SCXDrawAccumulationSwingIndex : SCXDrawIndicator { public SCXDrawAccumulationSwingIndex(string name, string ohlcName) : base(name, ohlcName, Indicator.indAccumulativeSwingIndex) { } }
    /// <summary>
    /// As in every class here, Name becomes the key of the indicator series on the chart, and
    /// ohlcName becomes Symbol, the prefix of the ".close" series the chart reads.
    /// </summary>
    public class SCXDrawAroon : SCXDrawIndicator { public SCXDrawAroon(string name, string ohlcName) : base(name, ohlcName, Indicator.indAroon) { } }
    public class SCXDrawAroonOscillator : SCXDrawIndicator { public SCXDrawAroonOscillator(string name, string ohlcName) : base(name, ohlcName, Indicator.indAroonOscillator) { } }
    /// <summary>
    /// Maps to Indicator.indBollingerBands; class names and enum member names are not always
    /// spelled alike, so look up the enum value here rather than deriving it from the class name.
    /// </summary>
    public class SCXDrawBollingerBand : SCXDrawIndicator { public SCXDrawBollingerBand(string name, string ohlcName) : base(name, ohlcName, Indicator.indBollingerBands) { } }
    public class SCXDrawChaikinMoneyFlow : SCXDrawIndicator { public SCXDrawChaikinMoneyFlow(string name, string ohlcName) : base(name, ohlcName, Indicator.indChaikinMoneyFlow) { } }
    public class SCXDrawChaikinVolatility : SCXDrawIndicator { public SCXDrawChaikinVolatility(string name, string ohlcName) : base(name, ohlcName, Indicator.indChaikinVolatility) { } }
    public class SCXDrawChandeMomentumOscillator : SCXDrawIndicator { public SCXDrawChandeMomentumOscillator(string name, string ohlcName) : base(name, ohlcName, Indicator.indChandeMomentumOscillator) { } }
    public class SCXDrawCommodityChannelIndex : SCXDrawIndicator { public SCXDrawCommodityChannelIndex(string name, string ohlcName) : base(name, ohlcName, Indicator.indCommodityChannelIndex) { } }
    /// <summary>
    /// Like the others, DrawToStockChartX gives this indicator only Symbol + ".close" and Periods;
    /// nothing in this class names a second symbol.
    /// </summary>
    public class SCXDrawComparativeRelativeStrength : SCXDrawIndicator { public SCXDrawComparativeRelativeStrength(string name, string ohlcName) : base(name, ohlcName, Indicator.indComparativeRelativeStrength) { } }
    public class SCXDrawDetrendedPriceOscillator : SCXDrawIndicator { public SCXDrawDetrendedPriceOscillator(string name, string ohlcName) : base(name, ohlcName, Indicator.indDetrendedPriceOscillator) { } }
    public class SCXDrawDirectionalMovementSystem : SCXDrawIndicator { public SCXDrawDirectionalMovementSystem(string name, string ohlcName) : base(name, ohlcName, Indicator.indDirectionalMovementSystem) { } }
    public class SCXDrawEaseOfMovement : SCXDrawIndicator { public SCXDrawEaseOfMovement(string name, string ohlcName) : base(name, ohlcName, Indicator.indEaseOfMovement) { } }
    /// <summary>
    /// Periods is inherited with a default of 14, so a new instance of this or any sibling computes
    /// over 14 bars until Periods is set.
    /// </summary>
    public class SCXDrawExponentialMovingAverage : SCXDrawIndicator { public SCXDrawExponentialMovingAverage(string name, string ohlcName) : base(name, ohlcName, Indicator.indExponentialMovingAverage) { } }
    public class SCXDrawFractalChaosBands : SCXDrawIndicator { public SCXDrawFractalChaosBands(string name, string ohlcName) : base(name, ohlcName, Indicator.indFractalChaosBands) { } }
    public class SCXDrawFractalChaosOscillator : SCXDrawIndicator { public SCXDrawFractalChaosOscillator(string name, string ohlcName) : base(name, ohlcName, Indicator.indFractalChaosOscillator) { } }
    public class SCXDrawHighLowBands : SCXDrawIndicator { public SCXDrawHighLowBands(string name, string ohlcName) : base(name, ohlcName, Indicator.indHighLowBands) { } }
    public class SCXDrawHighMinusLow : SCXDrawIndicator { public SCXDrawHighMinusLow(string name, string ohlcName) : base(name, ohlcName, Indicator.indHighMinusLow) { } }
    /// <summary>
    /// Layouts are saved as IndicatorType and Periods, and S21Chart.ReadTemplate rebuilds them as
    /// plain SCXDrawIndicator objects, so after a reload a check such as "is
    /// SCXDrawHistoricalVolatility" fails even though the chart draws the same indicator.
    /// </summary>
    public class SCXDrawHistoricalVolatility : SCXDrawIndicator { public SCXDrawHistoricalVolatility(string name, string ohlcName) : base(name, ohlcName, Indicator.indHistoricalVolatility) { } }
    public class SCXDrawLinearRegressionForecast : SCXDrawIndicator { public SCXDrawLinearRegressionForecast(string name, string ohlcName) : base(name, ohlcName, Indicator.indLinearRegressionForecast) { } }
    public class SCXDrawLinearRegressionIntercept : SCXDrawIndicator { public SCXDrawLinearRegressionIntercept(string name, string ohlcName) : base(name, ohlcName, Indicator.indLinearRegressionIntercept) { } }
    public class SCXDrawLinearRegressionRSquared : SCXDrawIndicator { public SCXDrawLinearRegressionRSquared(string name, string ohlcName) : base(name, ohlcName, Indicator.indLinearRegressionRSquared) { } }
    public class SCXDrawLinearRegressionSlope : SCXDrawIndicator { public SCXDrawLinearRegressionSlope(string name, string ohlcName) : base(name, ohlcName, Indicator.indLinearRegressionSlope) { } }
    public class SCXDrawMassIndex : SCXDrawIndicator { public SCXDrawMassIndex(string name, string ohlcName) : base(name, ohlcName, Indicator.indMassIndex) { } }
    public class SCXDrawMedian : SCXDrawIndicator { public SCXDrawMedian(string name, string ohlcName) : base(name, ohlcName, Indicator.indMedian) { } }
    public class SCXDrawMomentumOscillator : SCXDrawIndicator { public SCXDrawMomentumOscillator(string name, string ohlcName) : base(name, ohlcName, Indicator.indMomentumOscillator) { } }
    public class SCXDrawMoneyFlowIndex : SCXDrawIndicator { public SCXDrawMoneyFlowIndex(string name, string ohlcName) : base(name, ohlcName, Indicator.indMoneyFlowIndex) { } }
    public class SCXDrawMovingAverageEnvelope : SCXDrawIndicator { public SCXDrawMovingAverageEnvelope(string name, string ohlcName) : base(name, ohlcName, Indicator.indMovingAverageEnvelope) { } }
    public class SCXDrawNegativeVolumeIndex : SCXDrawIndicator { public SCXDrawNegativeVolumeIndex(string name, string ohlcName) : base(name, ohlcName, Indicator.indNegativeVolumeIndex) { } }
    /// <summary>
    /// Volume-based indicators are set up the same way: DrawToStockChartX sets parameter 1 to the
    /// close series and parameter 2 to Periods, with no volume series passed from here.
    /// </summary>
    public class SCXDrawOnBalanceVolume : SCXDrawIndicator { public SCXDrawOnBalanceVolume(string name, string ohlcName) : base(name, ohlcName, Indicator.indOnBalanceVolume) { } }
    public class SCXDrawParabolicSAR : SCXDrawIndicator { public SCXDrawParabolicSAR(string name, string ohlcName) : base(name, ohlcName, Indicator.indParabolicSAR) { } }
    public class SCXDrawPerformanceIndex : SCXDrawIndicator { public SCXDrawPerformanceIndex(string name, string ohlcName) : base(name, ohlcName, Indicator.indPerformanceIndex) { } }
    public class SCXDrawPositiveVolumeIndex : SCXDrawIndicator { public SCXDrawPositiveVolumeIndex(string name, string ohlcName) : base(name, ohlcName, Indicator.indPositiveVolumeIndex) { } }
    public class SCXDrawPriceOscillator : SCXDrawIndicator { public SCXDrawPriceOscillator(string name, string ohlcName) : base(name, ohlcName, Indicator.indPriceOscillator) { } }
    public class SCXDrawPriceROC : SCXDrawIndicator { public SCXDrawPriceROC(string name, string ohlcName) : base(name, ohlcName, Indicator.indPriceROC) { } }
    public class SCXDrawPrimeNumberBands : SCXDrawIndicator { public SCXDrawPrimeNumberBands(string name, string ohlcName) : base(name, ohlcName, Indicator.indPrimeNumberBands) { } }
    public class SCXDrawPrimeNumberOscillator : SCXDrawIndicator { public SCXDrawPrimeNumberOscillator(string name, string ohlcName) : base(name, ohlcName, Indicator.indPrimeNumberOscillator) { } }
    public class SCXDrawRainbowOscillator : SCXDrawIndicator { public SCXDrawRainbowOscillator(string name, string ohlcName) : base(name, ohlcName, Indicator.indRainbowOscillator) { } }
    public class SCXDrawRelativeStrengthIndex : SCXDrawIndicator { public SCXDrawRelativeStrengthIndex(string name, string ohlcName) : base(name, ohlcName, Indicator.indRelativeStrengthIndex) { } }
    /// <summary>
    /// The Symbol given here is not final: S21Chart.DrawAll overwrites Symbol with the shown stock
    /// before each AddIndicator, so an indicator follows the chart to a new stock.
    /// </summary>
    public class SCXDrawSimpleMovingAverage : SCXDrawIndicator { public SCXDrawSimpleMovingAverage(string name, string ohlcName) : base(name, ohlcName, Indicator.indSimpleMovingAverage) { } }
    public class SCXDrawStandardDeviation : SCXDrawIndicator { public SCXDrawStandardDeviation(string name, string ohlcName) : base(name, ohlcName, Indicator.indStandardDeviation) { } }
    public class SCXDrawStochasticMomentumIndex : SCXDrawIndicator { public SCXDrawStochasticMomentumIndex(string name, string ohlcName) : base(name, ohlcName, Indicator.indStochasticMomentumIndex) { } }
    public class SCXDrawStochasticOscillator : SCXDrawIndicator { public SCXDrawStochasticOscillator(string name, string ohlcName) : base(name, ohlcName, Indicator.indStochasticOscillator) { } }
    public class SCXDrawSwingIndex : SCXDrawIndicator { public SCXDrawSwingIndex(string name, string ohlcName) : base(name, ohlcName, Indicator.indSwingIndex) { } }
    public class SCXDrawTRIX : SCXDrawIndicator { public SCXDrawTRIX(string name, string ohlcName) : base(name, ohlcName, Indicator.indTRIX) { } }
    public class SCXDrawTimeSeriesMovingAverage : SCXDrawIndicator { public SCXDrawTimeSeriesMovingAverage(string name, string ohlcName) : base(name, ohlcName, Indicator.indTimeSeriesMovingAverage) { } }
    public class SCXDrawTradeVolumeIndex : SCXDrawIndicator { public SCXDrawTradeVolumeIndex(string name, string ohlcName) : base(name, ohlcName, Indicator.indTradeVolumeIndex) { } }
    public class SCXDrawTriangularMovingAverage : SCXDrawIndicator { public SCXDrawTriangularMovingAverage(string name, string ohlcName) : base(name, ohlcName, Indicator.indTriangularMovingAverage) { } }
    public class SCXDrawTrueRange : SCXDrawIndicator { public SCXDrawTrueRange(string name, string ohlcName) : base(name, ohlcName, Indicator.indTrueRange) { } }
    public class SCXDrawTypicalPrice : SCXDrawIndicator { public SCXDrawTypicalPrice(string name, string ohlcName) : base(name, ohlcName, Indicator.indTypicalPrice) { } }
    public class SCXDrawUltimateOscillator : SCXDrawIndicator { public SCXDrawUltimateOscillator(string name, string ohlcName) : base(name, ohlcName, Indicator.indUltimateOscillator) { } }
    public class SCXDrawVIDYA : SCXDrawIndicator { public SCXDrawVIDYA(string name, string ohlcName) : base(name, ohlcName, Indicator.indVIDYA) { } }
    public class SCXDrawVariableMovingAverage : SCXDrawIndicator { public SCXDrawVariableMovingAverage(string name, string ohlcName) : base(name, ohlcName, Indicator.indVariableMovingAverage) { } }
    public class SCXDrawVerticalHorizontalFilter : SCXDrawIndicator { public SCXDrawVerticalHorizontalFilter(string name, string ohlcName) : base(name, ohlcName, Indicator.indVerticalHorizontalFilter) { } }
    /// <summary>
    /// Constructing any of these classes touches no chart; only DrawToStockChartX adds the series,
    /// and until then Series stays empty.
    /// </summary>
    public class SCXDrawVolumeOscillator : SCXDrawIndicator { public SCXDrawVolumeOscillator(string name, string ohlcName) : base(name, ohlcName, Indicator.indVolumeOscillator) { } }
    public class SCXDrawVolumeROC : SCXDrawIndicator { public SCXDrawVolumeROC(string name, string ohlcName) : base(name, ohlcName, Indicator.indVolumeROC) { } }
    public class SCXDrawWeightedClose : SCXDrawIndicator { public SCXDrawWeightedClose(string name, string ohlcName) : base(name, ohlcName, Indicator.indWeightedClose) { } }
    public class SCXDrawWeightedMovingAverage : SCXDrawIndicator { public SCXDrawWeightedMovingAverage(string name, string ohlcName) : base(name, ohlcName, Indicator.indWeightedMovingAverage) { } }
    public class SCXDrawWellesWilderSmoothing : SCXDrawIndicator { public SCXDrawWellesWilderSmoothing(string name, string ohlcName) : base(name, ohlcName, Indicator.indWellesWilderSmoothing) { } }
    public class SCXDrawWilliamsAccumulationDistribution : SCXDrawIndicator { public SCXDrawWilliamsAccumulationDistribution(string name, string ohlcName) : base(name, ohlcName, Indicator.indWilliamsAccumulationDistribution) { } }
    /// <summary>
    /// To support another indicator, add a class in this same one-line form with the matching
    /// Indicator member; the base constructor needs no other setup.
    /// </summary>
    public class SCXDrawWilliamsPctR : SCXDrawIndicator { public SCXDrawWilliamsPctR(string name, string ohlcName) : base(name, ohlcName, Indicator.indWilliamsPctR) { } }
}
