/*
 * Plain holder for a name, a code and an integer Link value.
 */
namespace TALRANIA.Net
{
    public class LinkStocks
    {
        public string Name { get; set; }
        public string Code { get; set; }
        public int Link { get; set; }
    }
}
