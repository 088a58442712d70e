using System;
using System.Collections.Generic;

/// <summary>
/// 消息分发: packet listeners keyed by PacketID. A listener added twice is called twice and
/// each RemoveListener takes one of them away.
/// </summary>
public static class Messenger
{
	private static Dictionary<PacketID, Delegate> eventTable = new Dictionary<PacketID, Delegate>();

	public static void AddListener<T>(PacketID eventType, Callback<T> handler)
	{
		Delegate d;
		eventTable.TryGetValue(eventType, out d);
		eventTable[eventType] = (Callback<T>)d + handler;
	}

	public static void RemoveListener<T>(PacketID eventType, Callback<T> handler)
	{
		Delegate d;
		if (eventTable.TryGetValue(eventType, out d))
		{
			d = (Callback<T>)d - handler;
			if (d == null)
			{
				eventTable.Remove(eventType);
			}
			else
			{
				eventTable[eventType] = d;
			}
		}
	}

	/// <summary>
	/// Calls every listener of the packet in the order added. The list is taken before the first
	/// call, so listeners that add or remove listeners do not disturb this broadcast.
	/// </summary>
	public static void Broadcast<T>(PacketID eventType, T arg1)
	{
		Delegate d;
		if (eventTable.TryGetValue(eventType, out d))
		{
			Callback<T> callback = d as Callback<T>;
			if (callback != null)
			{
				callback(arg1);
			}
		}
	}

	public static void Clear()
	{
		eventTable.Clear();
	}
}
