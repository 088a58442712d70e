// Stand-in for the DataEye analytics SDK (DCItem): accepts the calls the game makes and sends
// nothing anywhere.
public static class DCItem
{
	public static void buy(string itemId, string itemType, int itemCount, int virtualCurrency, string currencyType, string consumePoint)
	{
	}

	public static void consume(string itemId, string itemType, int itemCount, string reason)
	{
	}
}
