// Stand-in for the Play800 platform SDK wrapper (platform sign-in and billing). Sign-in uses the
// device's local account and calls the game back by name, as the native SDK calls into the
// engine; billing always answers "unpaid": nothing is ever bought here.
using System;
using System.Reflection;
using UnityEngine;

public class Play800Interaction
{
	static Play800Interaction instance;

	public static Play800Interaction getInstance()
	{
		if (instance == null)
			instance = new Play800Interaction();
		return instance;
	}

	public void Init()
	{
		Debug.Log("Play800Interaction::Init()");
	}

	/// <summary>
	/// Signs in with the device's local account and hands on to the game's guest login.
	/// </summary>
	public void Login()
	{
		Debug.Log("Play800Interaction::Login() local account " + SystemInfo.deviceUniqueIdentifier);
		CallGame("LoginCtrl", "TouristLogin");
	}

	public void Logout()
	{
		Debug.Log("Play800Interaction::Logout()");
	}

	/// <summary>
	/// Tells the platform a role was made.
	/// </summary>
	public void Reg()
	{
		Debug.Log("Play800Interaction::Reg()");
	}

	public void SetBuyPayAdapter()
	{
		Debug.Log("Play800Interaction::SetBuyPayAdapter()");
	}

	public void Recharge()
	{
		Debug.Log("Play800Interaction::Recharge() unpaid");
	}

	static void CallGame(string typeName, string method)
	{
		foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
		{
			Type type = assembly.GetType(typeName);
			if (type != null)
			{
				type.GetMethod(method, BindingFlags.Public | BindingFlags.Static).Invoke(null, null);
				return;
			}
		}
	}
}
