namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Form numbers opened by a drag from OrderBookNew (cast to int for PubDisplayForm): a drop on
    /// another price opens the amend speed order (28), a drag from the "W" column the withdraw
    /// speed order (29).
    /// </summary>
    public enum FormID
    {
        FORMMANAGEORDER = 28,
        FORMMYMULTIORDER = 29
    }
}
