namespace TALRANIA.Net.CustomizedControl.UI
{
    /// <summary>
    /// The menu search box of the main window (FormMain.searchMenu): the TextBoxSearch control,
    /// which opens the chosen entry through Program.AppFrmMain.PubDisplayFormSerach.
    /// </summary>
    public class Search : TextBoxSearch
    {
    }
}
