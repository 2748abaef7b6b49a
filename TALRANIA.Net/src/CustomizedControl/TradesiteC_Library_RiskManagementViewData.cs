/*
 * Three calculators turn account figures into a single number through an overridden Calculate.
 * Each reads and writes those figures through pass-through properties over the base class's
 * RepositoryData, and each exists as one lazily created Shared instance. The trade-limit
 * calculator picks its formula from the client category and the buy-approval method. The two ratio
 * calculators return exposure as a percentage of liquidity, one for current holdings and one that
 * also counts pending and proposed bids. Callers must set the figures before calling Calculate,
 * and some trade-limit branches write LiquidityValue back into the repository.
 */
using System;

namespace TALRANIA.Net.CustomizedControl
{
	public class RiskManagementCalculateTradeLimitData : CommonCalculateData
	{
		/// <summary>
		/// Built on first read of Shared with a null source; the constructor is private, so Shared
		/// is the only instance reachable from outside.
		/// </summary>
		private static RiskManagementCalculateTradeLimitData _Shared;

		private const double cut = 0.5;

		public static RiskManagementCalculateTradeLimitData Shared
		{
			get
			{
				if (_Shared == null)
				{
					_Shared = new RiskManagementCalculateTradeLimitData(null);
				}
				return _Shared;
			}
		}

		/// <summary>
		/// Calculate compares this with exact, case-sensitive string equality; a value that matches
		/// no listed category falls through to the last branch.
		/// </summary>
		public string ClientCategory
		{
			get
			{
				return RepositoryData.ClientCategory;
			}
			set
			{
				RepositoryData.ClientCategory = value;
			}
		}

		public bool NoApprove
		{
			get
			{
				return RepositoryData.NoApprove;
			}
			set
			{
				RepositoryData.NoApprove = value;
			}
		}

		/// <summary>
		/// A value of 0 makes Calculate return the fixed large limit before ClientCategory is even
		/// looked at.
		/// </summary>
		public int BuyApproveMethod
		{
			get
			{
				return RepositoryData.BuyApproveMethod;
			}
			set
			{
				RepositoryData.BuyApproveMethod = value;
			}
		}

		public double CashMargin
		{
			get
			{
				return RepositoryData.CashMargin;
			}
			set
			{
				RepositoryData.CashMargin = value;
			}
		}

		public double StockMargin
		{
			get
			{
				return RepositoryData.StockMargin;
			}
			set
			{
				RepositoryData.StockMargin = value;
			}
		}

		public double CreditLimit
		{
			get
			{
				return RepositoryData.CreditLimit;
			}
			set
			{
				RepositoryData.CreditLimit = value;
			}
		}

		public double MaximumCreditLimit
		{
			get
			{
				return RepositoryData.MaximumCreditLimit;
			}
			set
			{
				RepositoryData.MaximumCreditLimit = value;
			}
		}

		public double MinimumCreditLimit
		{
			get
			{
				return RepositoryData.MinimumCreditLimit;
			}
			set
			{
				RepositoryData.MinimumCreditLimit = value;
			}
		}

		public double MarginRatio
		{
			get
			{
				return RepositoryData.MarginRatio;
			}
			set
			{
				RepositoryData.MarginRatio = value;
			}
		}

		public double TopUpRatio
		{
			get
			{
				return RepositoryData.TopUpRatio;
			}
			set
			{
				RepositoryData.TopUpRatio = value;
			}
		}

		public double ForceSellRatio
		{
			get
			{
				return RepositoryData.ForceSellRatio;
			}
			set
			{
				RepositoryData.ForceSellRatio = value;
			}
		}

		public double Deposit
		{
			get
			{
				return RepositoryData.Deposit;
			}
			set
			{
				RepositoryData.Deposit = value;
			}
		}

		public double AC
		{
			get
			{
				return RepositoryData.AC;
			}
			set
			{
				RepositoryData.AC = value;
			}
		}

		public double BeginBuyValue
		{
			get
			{
				return RepositoryData.BeginBuyValue;
			}
			set
			{
				RepositoryData.BeginBuyValue = value;
			}
		}

		public double BeginSellValue
		{
			get
			{
				return RepositoryData.BeginSellValue;
			}
			set
			{
				RepositoryData.BeginSellValue = value;
			}
		}

		public double BuyValue
		{
			get
			{
				return RepositoryData.BuyValue;
			}
			set
			{
				RepositoryData.BuyValue = value;
			}
		}

		public double SellValue
		{
			get
			{
				return RepositoryData.SellValue;
			}
			set
			{
				RepositoryData.SellValue = value;
			}
		}

		public double BidValue
		{
			get
			{
				return RepositoryData.BidValue;
			}
			set
			{
				RepositoryData.BidValue = value;
			}
		}

		public double OfferValue
		{
			get
			{
				return RepositoryData.OfferValue;
			}
			set
			{
				RepositoryData.OfferValue = value;
			}
		}

		public double MarketValue
		{
			get
			{
				return RepositoryData.MarketValue;
			}
			set
			{
				RepositoryData.MarketValue = value;
			}
		}

		/// <summary>
		/// Calculate may overwrite this for REGULAR-family and NETTING clients, so a later read can
		/// differ from the value that was set.
		/// </summary>
		public double LiquidityValue
		{
			get
			{
				return RepositoryData.LiquidityValue;
			}
			set
			{
				RepositoryData.LiquidityValue = value;
			}
		}

		public double HaircutValue
		{
			get
			{
				return RepositoryData.HaircutValue;
			}
			set
			{
				RepositoryData.HaircutValue = value;
			}
		}

		public double InterestValue
		{
			get
			{
				return RepositoryData.InterestValue;
			}
			set
			{
				RepositoryData.InterestValue = value;
			}
		}

		private RiskManagementCalculateTradeLimitData(CommonRepositoryData source)
			: base(source)
		{
		}

		/// <summary>
		/// This override reads BidValue from the repository rather than from its arguments. The
		/// result is the remaining trade limit for the client category.
		/// </summary>
		public override double Calculate(double BidValueInput, double liquidity)
		{
			double num = 0.0;
			// num4 is the net cash position and num5 its negation. For example, Deposit 1000, AC
			// 0, Sell 200, Buy 500 and Interest 10 give num4 = 690 and num5 = -690.
			double num4 = Deposit + AC + SellValue - BuyValue - InterestValue;
			double num5 = BuyValue - SellValue - AC - Deposit + InterestValue;
			if (BuyApproveMethod == 0)
			{
				num = 999999999999.0;
			}
			else if (ClientCategory == "HOUSEACC")
			{
				// A house account gets its credit limit less the outstanding bid value.
				num = CreditLimit - BidValue;
			}
			else if (ClientCategory == "REGULAR" || ClientCategory == "UMUM" || ClientCategory == "RETAIL" || ClientCategory == "KEEP")
			{
				// When liquidity reaches the maximum credit limit and cash is positive, the full
				// maximum is added to cash. With num4 690, MaximumCreditLimit 500 and
				// LiquidityValue 600, the result is 1190 - BidValue.
				if ((num4 >= MaximumCreditLimit && LiquidityValue >= MaximumCreditLimit) || (num4 < MaximumCreditLimit && num4 > 0.0 && LiquidityValue >= MaximumCreditLimit))
				{
					num = num4 + MaximumCreditLimit - BidValue;
				}
				else if ((num4 >= MaximumCreditLimit && LiquidityValue < MaximumCreditLimit) || LiquidityValue + num4 < MaximumCreditLimit)
				{
					num = LiquidityValue + num4 - BidValue;
				}
				else if ((LiquidityValue + num4) * 0.5 > MaximumCreditLimit)
				{
					num = MaximumCreditLimit - BidValue;
				}
				else
				{
					num = (LiquidityValue + num4) * 0.5 - BidValue;
				}
				// Interest is left out here, so the margin check below runs only when buys exceed
				// sells plus cash.
				num5 = BuyValue - SellValue - Deposit - AC;
				if (num5 > 0.0)
				{
					num5 = BuyValue - SellValue - Deposit - AC + InterestValue;
					if (CashMargin != 0.0)
					{
						num5 *= CashMargin;
					}
					if (StockMargin != 0.0)
					{
						// This stores the margin-weighted haircut value back into the repository,
						// replacing the caller's LiquidityValue.
						LiquidityValue = HaircutValue * StockMargin;
					}
					else
					{
						LiquidityValue = HaircutValue;
					}
					double num13 = 0.0;
					double num14 = 0.0;
					// num13 is exposure over liquidity; it stays 0 when liquidity is zero.
					if (LiquidityValue != 0.0)
					{
						num13 = num5 / LiquidityValue;
					}
					double num15 = 0.0;
					if (num5 > MaximumCreditLimit)
					{
						num15 = num5 - BidValue;
					}
					else if (num13 > MarginRatio)
					{
						// This solves (num5 + x) / (L + x) = MarginRatio for the extra buying x.
						// With L = 1000, MarginRatio 0.6 and num5 = 300, x = 750, and (300 + 750)
						// / 1750 = 0.6.
						num14 = ((!(1.0 - MarginRatio == 0.0)) ? ((LiquidityValue * MarginRatio - num5) / (1.0 - MarginRatio)) : (LiquidityValue * MarginRatio - num5));
						num15 = 0.0 - BidValue;
					}
					else
					{
						num14 = ((!(1.0 - MarginRatio == 0.0)) ? ((LiquidityValue * MarginRatio - num5) / (1.0 - MarginRatio)) : (LiquidityValue * MarginRatio - num5));
					}
					// The result takes the smaller of the room left under the maximum limit and
					// the margin headroom, then subtracts the absolute bid and adds
					// MinimumCreditLimit.
					num15 = ((!(MaximumCreditLimit - num5 < num14)) ? (num14 - Math.Abs(BidValue) + MinimumCreditLimit) : (MaximumCreditLimit - num5 - Math.Abs(BidValue) + MinimumCreditLimit));
					// The category limit is then cut to num15 and finally capped at
					// MaximumCreditLimit.
					if (num > num15)
					{
						num = num15;
					}
					if (num > MaximumCreditLimit)
					{
						num = MaximumCreditLimit;
					}
				}
			}
			else if (ClientCategory == "MARGIN" || ClientCategory == "NETTING")
			{
				// Exposure includes interest and is scaled by CashMargin only when CashMargin is
				// non-zero.
				num5 = BuyValue - SellValue - Deposit - AC + InterestValue;
				if (CashMargin != 0.0)
				{
					num5 *= CashMargin;
				}
				// NETTING clients switch to the haircut value and write it into the repository;
				// MARGIN clients keep LiquidityValue.
				LiquidityValue = ((!(ClientCategory == "NETTING")) ? LiquidityValue : HaircutValue);
				double num20 = LiquidityValue;
				if (StockMargin != 0.0)
				{
					num20 *= StockMargin;
				}
				double num16 = 0.0;
				double num17 = 0.0;
				// When weighted liquidity is zero, the ratio is 1 for non-negative exposure and 0
				// otherwise, which avoids a division by zero.
				num16 = ((num20 == 0.0) ? ((!(num5 >= 0.0)) ? 0.0 : 1.0) : (num5 / num20));
				if (num5 > CreditLimit)
				{
					num = 0.0 - num5 - BidValue;
				}
				else if (num16 > MarginRatio)
				{
					num17 = ((!(1.0 - MarginRatio == 0.0)) ? ((num20 * MarginRatio - num5) / (1.0 - MarginRatio)) : (num20 * MarginRatio - num5));
					num = 0.0 - BidValue;
				}
				else
				{
					num17 = ((!(1.0 - MarginRatio == 0.0)) ? ((num20 * MarginRatio - num5) / (1.0 - MarginRatio)) : (num20 * MarginRatio - num5));
				}
				// The limit is the smaller of CreditLimit - num5 and the margin headroom, less the
				// bid. For example, CreditLimit 2000, num5 300 and headroom 750 give 750 -
				// BidValue.
				num = ((!(CreditLimit - num5 < num17)) ? (num17 - BidValue) : (CreditLimit - num5 - BidValue));
			}
			else if (ClientCategory == "BYORDER")
			{
				num5 = BuyValue - SellValue - Deposit - AC;
				// Exposure here ignores interest, and the bid is subtracted as an absolute value.
				num = MaximumCreditLimit - num5 - Math.Abs(BidValue);
			}
			else if (ClientCategory == "ONLINE")
			{
				// Same as the MARGIN path, but bounded by MaximumCreditLimit, and LiquidityValue
				// is never replaced.
				num5 = BuyValue - SellValue - Deposit - AC + InterestValue;
				if (CashMargin != 0.0)
				{
					num5 *= CashMargin;
				}
				double num21 = LiquidityValue;
				if (StockMargin != 0.0)
				{
					num21 *= StockMargin;
				}
				double num18 = 0.0;
				double num19 = 0.0;
				num18 = ((num21 == 0.0) ? ((!(num5 >= 0.0)) ? 0.0 : 1.0) : (num5 / num21));
				if (num5 > MaximumCreditLimit)
				{
					num = 0.0 - num5 - BidValue;
				}
				else if (num18 > MarginRatio)
				{
					num19 = ((!(1.0 - MarginRatio == 0.0)) ? ((num21 * MarginRatio - num5) / (1.0 - MarginRatio)) : (num21 * MarginRatio - num5));
					num = 0.0 - BidValue;
				}
				else
				{
					num19 = ((!(1.0 - MarginRatio == 0.0)) ? ((num21 * MarginRatio - num5) / (1.0 - MarginRatio)) : (num21 * MarginRatio - num5));
				}
				num = ((!(MaximumCreditLimit - num5 < num19)) ? (num19 - BidValue) : (MaximumCreditLimit - num5 - BidValue));
			}
			else if (ClientCategory == "BYORDER2")
			{
				num = CreditLimit - BuyValue - SellValue - BidValue;
			}
			else
			{
				// The fallback counts buys and sells together as gross exposure and subtracts both
				// the bid and the offer values.
				num5 = BuyValue + SellValue - AC - Deposit;
				num = CreditLimit - num5 - BidValue - OfferValue;
			}
			return num;
		}

		/// <summary>
		/// Does not depend on client category: credit limit less buy, sell and offer values.
		/// </summary>
		public double calculate_Sell_TradeLimit()
		{
			return CreditLimit - BuyValue - SellValue - OfferValue;
		}
	}
	/// <summary>
	/// Gives the current margin ratio as a percentage, with no pending bids included.
	/// </summary>
	public class RiskManagementCalculateRatioData : CommonCalculateData
	{
		private static RiskManagementCalculateRatioData _Shared;

		public static RiskManagementCalculateRatioData Shared
		{
			get
			{
				if (_Shared == null)
				{
					_Shared = new RiskManagementCalculateRatioData(null);
				}
				return _Shared;
			}
		}

		public double CashMargin
		{
			get
			{
				return RepositoryData.CashMargin;
			}
			set
			{
				RepositoryData.CashMargin = value;
			}
		}

		public double StockMargin
		{
			get
			{
				return RepositoryData.StockMargin;
			}
			set
			{
				RepositoryData.StockMargin = value;
			}
		}

		public double Deposit
		{
			get
			{
				return RepositoryData.Deposit;
			}
			set
			{
				RepositoryData.Deposit = value;
			}
		}

		public double AC
		{
			get
			{
				return RepositoryData.AC;
			}
			set
			{
				RepositoryData.AC = value;
			}
		}

		public double BeginBuyValue
		{
			get
			{
				return RepositoryData.BeginBuyValue;
			}
			set
			{
				RepositoryData.BeginBuyValue = value;
			}
		}

		public double BeginSellValue
		{
			get
			{
				return RepositoryData.BeginSellValue;
			}
			set
			{
				RepositoryData.BeginSellValue = value;
			}
		}

		public double BuyValue
		{
			get
			{
				return RepositoryData.BuyValue;
			}
			set
			{
				RepositoryData.BuyValue = value;
			}
		}

		public double SellValue
		{
			get
			{
				return RepositoryData.SellValue;
			}
			set
			{
				RepositoryData.SellValue = value;
			}
		}

		public double BidValue
		{
			get
			{
				return RepositoryData.BidValue;
			}
			set
			{
				RepositoryData.BidValue = value;
			}
		}

		public double OfferValue
		{
			get
			{
				return RepositoryData.OfferValue;
			}
			set
			{
				RepositoryData.OfferValue = value;
			}
		}

		public double MarketValue
		{
			get
			{
				return RepositoryData.MarketValue;
			}
			set
			{
				RepositoryData.MarketValue = value;
			}
		}

		public double LiquidityValue
		{
			get
			{
				return RepositoryData.LiquidityValue;
			}
			set
			{
				RepositoryData.LiquidityValue = value;
			}
		}

		public double HaircutValue
		{
			get
			{
				return RepositoryData.HaircutValue;
			}
			set
			{
				RepositoryData.HaircutValue = value;
			}
		}

		public double InterestValue
		{
			get
			{
				return RepositoryData.InterestValue;
			}
			set
			{
				RepositoryData.InterestValue = value;
			}
		}

		private RiskManagementCalculateRatioData(CommonRepositoryData source)
			: base(source)
		{
		}

		public override double Calculate(double BidValueInput, double liquidity)
		{
			// StockMargin only switches the denominator here and is not used as a multiplier. When
			// it is zero, the large constant drives the ratio to about 0.
			double num = ((StockMargin != 0.0) ? LiquidityValue : 999999999999.0);
			// Exposure is scaled by CashMargin and is 0 whenever CashMargin is zero.
			double result = ((CashMargin == 0.0) ? 0.0 : ((BuyValue - SellValue - Deposit - AC) * CashMargin));
			double num2 = Deposit + AC + SellValue - BuyValue;
			// With zero liquidity, the result is 0 when net cash is positive and 99.9999
			// otherwise. A non-positive ratio clamps to 0. For example, exposure 300 with
			// liquidity 1000 gives 30.
			return (num == 0.0) ? ((!(num2 <= 0.0)) ? 0.0 : 99.9999) : ((result / num <= 0.0) ? 0.0 : (result / num * 100.0));
		}
	}
	/// <summary>
	/// Projects the margin ratio after the pending BidValue and a proposed new bid are added.
	/// </summary>
	public class RiskManagementCalculateCurrentRatioBidData : CommonCalculateData
	{
		private static RiskManagementCalculateCurrentRatioBidData _Shared;

		public static RiskManagementCalculateCurrentRatioBidData Shared
		{
			get
			{
				if (_Shared == null)
				{
					_Shared = new RiskManagementCalculateCurrentRatioBidData(null);
				}
				return _Shared;
			}
		}

		public double CashMargin
		{
			get
			{
				return RepositoryData.CashMargin;
			}
			set
			{
				RepositoryData.CashMargin = value;
			}
		}

		public double StockMargin
		{
			get
			{
				return RepositoryData.StockMargin;
			}
			set
			{
				RepositoryData.StockMargin = value;
			}
		}

		public double Deposit
		{
			get
			{
				return RepositoryData.Deposit;
			}
			set
			{
				RepositoryData.Deposit = value;
			}
		}

		public double AC
		{
			get
			{
				return RepositoryData.AC;
			}
			set
			{
				RepositoryData.AC = value;
			}
		}

		public double BeginBuyValue
		{
			get
			{
				return RepositoryData.BeginBuyValue;
			}
			set
			{
				RepositoryData.BeginBuyValue = value;
			}
		}

		public double BeginSellValue
		{
			get
			{
				return RepositoryData.BeginSellValue;
			}
			set
			{
				RepositoryData.BeginSellValue = value;
			}
		}

		public double BuyValue
		{
			get
			{
				return RepositoryData.BuyValue;
			}
			set
			{
				RepositoryData.BuyValue = value;
			}
		}

		public double SellValue
		{
			get
			{
				return RepositoryData.SellValue;
			}
			set
			{
				RepositoryData.SellValue = value;
			}
		}

		public double BidValue
		{
			get
			{
				return RepositoryData.BidValue;
			}
			set
			{
				RepositoryData.BidValue = value;
			}
		}

		public double OfferValue
		{
			get
			{
				return RepositoryData.OfferValue;
			}
			set
			{
				RepositoryData.OfferValue = value;
			}
		}

		public double MarketValue
		{
			get
			{
				return RepositoryData.MarketValue;
			}
			set
			{
				RepositoryData.MarketValue = value;
			}
		}

		public double LiquidityValue
		{
			get
			{
				return RepositoryData.LiquidityValue;
			}
			set
			{
				RepositoryData.LiquidityValue = value;
			}
		}

		public double HaircutValue
		{
			get
			{
				return RepositoryData.HaircutValue;
			}
			set
			{
				RepositoryData.HaircutValue = value;
			}
		}

		public double InterestValue
		{
			get
			{
				return RepositoryData.InterestValue;
			}
			set
			{
				RepositoryData.InterestValue = value;
			}
		}

		private RiskManagementCalculateCurrentRatioBidData(CommonRepositoryData source)
			: base(source)
		{
		}

		public override double Calculate(double BidValueInput, double liquidity)
		{
			// The new bid adds to liquidity weighted by the liquidity argument. For example,
			// LiquidityValue 1000, BidValue 0, BidValueInput 500 and liquidity 0.5 give 1250.
			double num = ((StockMargin != 0.0) ? (LiquidityValue + BidValue + BidValueInput * liquidity) : 999999999999.0);
			// Bids count at full value in exposure. Continuing the example, Buy 500, Sell 0,
			// Deposit 200, AC 0 and CashMargin 1 give 800, so the ratio is 64.
			double result = ((CashMargin == 0.0) ? 0.0 : ((BuyValue + BidValue + BidValueInput - SellValue - Deposit - AC) * CashMargin));
			double num2 = Deposit + AC + SellValue - BuyValue;
			// Unlike the current-ratio calculator, zero net cash counts as covered here and
			// returns 0; only a negative net cash gives 99.9999.
			return (num == 0.0) ? ((!(num2 >= 0.0)) ? 99.9999 : 0.0) : ((result / num <= 0.0) ? 0.0 : (result / num * 100.0));
		}
	}
}
