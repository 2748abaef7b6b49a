namespace TALRANIA.LayoutTools
{
    /// <summary>
    /// Keeps layouts by their LayoutId. CheckoutLayout never returns null: a layout never checked
    /// in comes back empty.
    /// </summary>
    public interface IRepositoryManager
    {
        void CheckInLayout(ILayout layout);
        ILayout CheckoutLayout(string layoutId);
    }
}
