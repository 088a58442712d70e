// Stand-in for the DataEye analytics SDK (DCTask): accepts the calls the game makes and sends
// nothing anywhere. The task type is the game's own DCTaskType enum, taken as any enum here.
using System;

public static class DCTask
{
	public static void begin(string taskId, Enum taskType)
	{
	}

	public static void complete(string taskId)
	{
	}
}
