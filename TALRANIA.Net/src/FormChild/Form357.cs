namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Order Tracking by Market: the order tracking window for an order chosen by its market
    /// order id (the order list's MktOID column).
    /// </summary>
    public class Form357 : Form355
    {
        public Form357()
        {
            Name = "Form357";
            Text = "Order Tracking by Market";
        }

        public void SetData(string marketOrderId)
        {
            requestOrderTracking("", "", marketOrderId);
        }
    }
}
