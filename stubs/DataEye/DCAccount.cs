// Stand-in for the DataEye analytics SDK (DCAccount): accepts the calls the game makes and
// sends nothing anywhere.
public static class DCAccount
{
	public static void logout()
	{
	}

	public static void setLevel(int level)
	{
	}
}
