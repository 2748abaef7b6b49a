/*
 * Works out price ticks from the shared PriceFraksi table, where each row gives a starting price
 * and a tick size. GetPriceFraksi finds the tick for a price and FloorPriceFraksi snaps a price
 * down onto its band's grid. PriceDown and PriceUp step a price by one tick and return the result
 * as a string.
 */
using System;

namespace TALRANIA.Net
{
    public class PriceFraksi
    {
        public static double FloorPriceFraksi(double Price)
        {
            Program.DSetTALRANIA.PriceFraksi.DefaultView.Sort = "PriceFrom";
            TALRANIA.Net.Data.S21DSet.PriceFraksiRow[] v_Rows = (TALRANIA.Net.Data.S21DSet.PriceFraksiRow[])Program.DSetTALRANIA.PriceFraksi.Select("PriceFrom >= 0");

            if (v_Rows != null && v_Rows.Length > 0)
            {
                // The scan runs from the last row back, so with rows ascending by PriceFrom the
                // highest band below the price wins. A price at or under the lowest start comes
                // back unchanged.
                for (int i = v_Rows.Length - 1; i >= 0; i--)
                {
                    if (Price > v_Rows[i].PriceFrom)
                    {
                        // Math.Floor drops to the whole tick at or below the price. For a band
                        // from 200 with tick 2, 205 becomes 204 and 207 becomes 206.
                        int v_Tick = (int)Math.Floor((Price - v_Rows[i].PriceFrom) / (double)v_Rows[i].Fraksi);
                        return v_Rows[i].PriceFrom + (v_Tick * v_Rows[i].Fraksi);
                    }
                }
            }
            return Price;
        }

        public static double GetPriceFraksi(double Price)
        {
            Program.DSetTALRANIA.PriceFraksi.DefaultView.Sort = "PriceFrom";
            TALRANIA.Net.Data.S21DSet.PriceFraksiRow[] v_Rows = (TALRANIA.Net.Data.S21DSet.PriceFraksiRow[])Program.DSetTALRANIA.PriceFraksi.Select("PriceFrom >= 0");

            if (v_Rows != null && v_Rows.Length > 0)
            {
                for (int i  =v_Rows.Length - 1; i >= 0; i--)
                {
                    // This uses >=, unlike the floor method, so a price of 200 takes the tick of a
                    // band that starts at 200.
                    if (Price >= v_Rows[i].PriceFrom)
                    {
                        return v_Rows[i].Fraksi;
                    }
                }
            }
            // When there are no rows yet, prices step by 1.
            return 1;
        }

        public static string PriceDown(double thePrice)
        {
            double fraksi = GetPriceFraksi(thePrice);
            // The tick just below the price catches a band edge. With bands 0→1 and 200→2, a price
            // of 200 gives fraksi 2 but fraksiLow 1, so it steps down to 199.
            double fraksiLow = GetPriceFraksi(thePrice - fraksi);

            // Off-grid prices snap down: 205 with tick 2 becomes 204.
            if ((thePrice % fraksi) > 0)
            {
                thePrice -= (thePrice % fraksi);
            }
            else if (fraksi == fraksiLow)
            {
                thePrice -= fraksi;
            }
            else
            {
                thePrice -= fraksiLow;
            }

            if (thePrice < 0)
            {
                thePrice = 0;
            }
            return thePrice.ToString();
        }

        public static string PriceUp(double thePrice)
        {
            double fraksi = GetPriceFraksi(thePrice);
            thePrice -= (thePrice % fraksi);
            thePrice += fraksi;
            return thePrice.ToString();
        }
    }
}
