using System.Collections.ObjectModel;

namespace TALRANIA.LayoutTools
{
    /// <summary>
    /// Something whose layout is saved to (CheckIn) and restored from (Checkout) a repository.
    /// </summary>
    public interface IManagedControl
    {
        string Name { get; }
        void CheckIn();
        void Checkout();
        Collection<ILayout> Layouts { get; }
        Collection<IManagedControl> ManagedChildren { get; }
        IRepositoryManager RepositoryManager { get; set; }
    }
}
