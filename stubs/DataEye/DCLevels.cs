// Stand-in for the DataEye analytics SDK (DCLevels): accepts the calls the game makes and sends
// nothing anywhere.
public static class DCLevels
{
	public static void begin(string levelId)
	{
	}
}
