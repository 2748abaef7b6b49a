/// <summary>
/// Holds no fields or members; the constructor performs no work.
/// </summary>
class dsPriceByTime
{
    public dsPriceByTime()
    {
    }
}
