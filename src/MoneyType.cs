/// <summary>
/// The currencies a price is paid in: coins or gems.
/// </summary>
public enum MoneyType
{
    Coin,
    Gem
}
