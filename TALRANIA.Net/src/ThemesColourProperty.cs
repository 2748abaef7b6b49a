/*
 * Holds one named colour theme. It has a code and a display name, plus colours for grid
 * backgrounds, text, buy and sell sides, each order state, price movement, the order book, headers
 * and quotes. A Selected flag marks whether the theme is chosen.
 */
using System.Drawing;

namespace TALRANIA.Net
{
    public class ThemesColourProperty
    {
        /// <summary>
        /// The empty constructor leaves every colour as Color.Empty and Selected false until a
        /// caller sets them.
        /// </summary>
        public ThemesColourProperty()
        {
        }

        public string Code { get; set; }
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Color AlternateBackColor { get; set; }
        public Color ForeColor { get; set; }
        public Color BuyColor { get; set; }
        public Color SellColor { get; set; }
        public Color WaitOpen { get; set; }
        public Color OpenColor { get; set; }
        public Color AmendColor { get; set; }
        public Color RejectColor { get; set; }
        public Color PartialColor { get; set; }
        public Color MatchColor { get; set; }
        public Color PriceEqual { get; set; }
        public Color PriceUp { get; set; }
        public Color PriceDown { get; set; }
        public Color OrderBookHeaderColor { get; set; }
        public Color OrderBookLotColor { get; set; }
        public Color FBColor { get; set; }
        public Color DBColor { get; set; }
        public Color UBrokerColor { get; set; }
        public Color QuoteBackColor { get; set; }
        public Color HeaderBackColor { get; set; }
        public Color HeaderForeColor { get; set; }
        public bool Selected { get; set; }
    }
}
