// Stand-in for the DataEye analytics SDK (DCCoin): accepts the calls the game makes and sends
// nothing anywhere.
public static class DCCoin
{
	public static void setCoinNum(long total, string coinType)
	{
	}
}
