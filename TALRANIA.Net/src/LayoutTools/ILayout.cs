namespace TALRANIA.LayoutTools
{
    /// <summary>
    /// A named piece of saved layout. Data is its content in serialized form.
    /// </summary>
    public interface ILayout
    {
        string LayoutId { get; }
        object Data { get; }
    }
}
