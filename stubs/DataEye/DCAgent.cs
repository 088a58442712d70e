// Stand-in for the DataEye analytics SDK (DCAgent): accepts the calls the game makes and sends
// nothing anywhere.
public static class DCAgent
{
	public static void onKillProcessOrExit()
	{
	}
}
