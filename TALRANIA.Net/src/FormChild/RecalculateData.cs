/*
 * Holds six double values in one object, filled either through the six-argument constructor or
 * through matching read-write properties, with no checks or derived values.
 */
namespace TALRANIA.Net.FormChild
{
    public class RecalculateData
    {
        private double _NetAC;
        private double _CurrentRatio;
        private double _OverLimit;
        private double _TopUp;
        private double _ForceSell;
        private double _TradeLimit;

        /// <summary>
        /// All six values stay at 0.0 until a property is set.
        /// </summary>
        public RecalculateData() { }

        /// <summary>
        /// Arguments map in order to NetAC, CurrentRatio, OverLimit, TopUp, ForceSell and
        /// TradeLimit, and since all are double, swapped arguments still compile.
        /// </summary>
        public RecalculateData(double netAC, double cr, double ol, double tu, double fs, double tl)
        {
            _NetAC = netAC;
            _CurrentRatio = cr;
            _OverLimit = ol;
            _TopUp = tu;
            _ForceSell = fs;
            _TradeLimit = tl;
        }

        /// <summary>
        /// Each setter stores its value unchanged, including negative, NaN or infinite values.
        /// </summary>
        public double NetAC
        {
            get => _NetAC;
            set => _NetAC = value;
        }

        public double CurrentRatio
        {
            get => _CurrentRatio;
            set => _CurrentRatio = value;
        }

        public double OverLimit
        {
            get => _OverLimit;
            set => _OverLimit = value;
        }

        public double TopUp
        {
            get => _TopUp;
            set => _TopUp = value;
        }

        public double ForceSell
        {
            get => _ForceSell;
            set => _ForceSell = value;
        }

        public double TradeLimit
        {
            get => _TradeLimit;
            set => _TradeLimit = value;
        }
    }
}
