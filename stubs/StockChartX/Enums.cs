// Stand-in for the StockChartX ActiveX control (STOCKCHARTXLib enums), written from the program's calls.
// Only the values the program names are declared; the numbers are the stand-in's own.
namespace STOCKCHARTXLib
{
    public enum Indicator
    {
        indSimpleMovingAverage, indExponentialMovingAverage, indTimeSeriesMovingAverage, indTriangularMovingAverage,
        indVariableMovingAverage, indVIDYA, indWellesWilderSmoothing, indWeightedMovingAverage,
        indWilliamsPctR, indWilliamsAccumulationDistribution, indVolumeOscillator, indVerticalHorizontalFilter,
        indUltimateOscillator, indTrueRange, indTRIX, indRainbowOscillator, indPriceOscillator, indParabolicSAR,
        indMomentumOscillator, indMACD, indEaseOfMovement, indDirectionalMovementSystem, indDetrendedPriceOscillator,
        indChandeMomentumOscillator, indChaikinVolatility, indAroon, indAroonOscillator, indLinearRegressionRSquared,
        indLinearRegressionForecast, indLinearRegressionSlope, indLinearRegressionIntercept, indPriceVolumeTrend,
        indPerformanceIndex, indCommodityChannelIndex, indChaikinMoneyFlow, indWeightedClose, indVolumeROC,
        indTypicalPrice, indStandardDeviation, indPriceROC, indMedian, indHighMinusLow, indBollingerBands,
        indFractalChaosBands, indHighLowBands, indMovingAverageEnvelope, indSwingIndex, indAccumulativeSwingIndex,
        indComparativeRelativeStrength, indMassIndex, indMoneyFlowIndex, indNegativeVolumeIndex, indOnBalanceVolume,
        indPositiveVolumeIndex, indRelativeStrengthIndex, indTradeVolumeIndex, indStochasticOscillator,
        indStochasticMomentumIndex, indFractalChaosOscillator, indPrimeNumberOscillator, indPrimeNumberBands,
        indHistoricalVolatility, indMACDHistogram, indCustomIndicator, LastIndicator
    }

    public enum ObjectType { otCandleChart, otLineChart, otVolumeChart, otStaticTextObject, otTrendLineObject }

    public enum PriceStyle { psStandard, psPointAndFigure, psThreeLineBreak, psRenko, psKagi }

    public enum ScaleType { stLinearScale }
}
