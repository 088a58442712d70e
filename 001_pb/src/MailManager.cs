using System.Collections.Generic;
using pb;

/// <summary>
/// The player's mail (PlayerData.playerInfo.mailInfos) and the mail the server pushes.
/// </summary>
public static class MailManager
{
	public delegate void OnReceiveMail(MailInfo info);
	public static OnReceiveMail onReceiveMail;

	public static void Init()
	{
		Messenger.AddListener<byte[]>(PacketID.PACKET_NEW_MAIL, OnNewMail);
	}

	static void OnNewMail(byte[] bytes)
	{
		MailInfo info = NetService.ProtoDeserialize<MailInfo>(bytes);
		UpdateMailInfo(info);
	}

	public static MailInfo GetMailInfoByUid(long uid)
	{
		List<MailInfo> mails = PlayerData.playerInfo.mailInfos;
		int count = mails.Count;
		for (int i = 0; i < count; i++)
		{
			if (mails[i].uID == uid)
			{
				return mails[i];
			}
		}
		return null;
	}

	public static void RemoveMailByUid(long uid)
	{
		List<MailInfo> mails = PlayerData.playerInfo.mailInfos;
		int count = mails.Count;
		for (int i = 0; i < count; i++)
		{
			if (mails[i].uID == uid)
			{
				mails.RemoveAt(i);
				return;
			}
		}
	}

	/// <summary>
	/// A known mail takes the new values; an unknown one is new mail and is told of.
	/// </summary>
	public static void UpdateMailInfo(MailInfo info)
	{
		List<MailInfo> mails = PlayerData.playerInfo.mailInfos;
		int count = mails.Count;
		for (int i = 0; i < count; i++)
		{
			if (mails[i].uID == info.uID)
			{
				mails[i] = info;
				return;
			}
		}
		mails.Add(info);
		if (onReceiveMail != null)
		{
			onReceiveMail(info);
		}
	}
}
