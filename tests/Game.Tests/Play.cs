using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Plays the program as a player would: the server stand-in in-process on free ports, the program
/// started the way Player starts it, and the host's typed commands.
/// </summary>
public sealed class Play : IDisposable
{
	public readonly GameServer.Server server = new GameServer.Server(0, 0);
	readonly System.IO.StringWriter notes = new System.IO.StringWriter();

	public Play()
	{
		Host.Reset();
		server.Log = System.IO.TextWriter.Synchronized(notes);
		server.Start();
		Player.Start("http://127.0.0.1:" + server.HttpPort + "/", "127.0.0.1");
	}

	/// <summary>Runs frames until done holds; false when it still doesn't after the given frames.</summary>
	public bool Until(Func<bool> done, int frames = 3000)
	{
		for (int i = 0; i < frames && !done(); i++) Host.Frame();
		return done();
	}

	public void Frames(int n) { Host.Execute("frames " + n); }

	public void Click(string path) { Assert.Equal("", Host.Execute("click " + path)); }

	public void Drag(string path, int dx, int dy) { Assert.Equal("", Host.Execute("drag " + path + " " + dx + " " + dy)); }

	public void Type(string path, string text) { Assert.Equal("", Host.Execute("type " + path + " " + text)); }

	public void Hit(string path) { Assert.Equal("", Host.Execute("hit " + path)); }

	public string Tree(string path = null) { return Host.Tree(path); }

	/// <summary>The requests and replies the server stand-in has noted so far (on its own threads).</summary>
	public string Notes() { lock (server.Log) return notes.ToString(); }

	/// <summary>
	/// Waits until the server stand-in notes a refusal for that reason, then frames (at least 40 ms)
	/// for the program to take its reply.
	/// </summary>
	public void Refused(string why)
	{
		Assert.True(Until(() => System.Text.RegularExpressions.Regex.IsMatch(Notes(), "refused: .*" + System.Text.RegularExpressions.Regex.Escape(why))), "not refused: " + why);
		Frames(40);
	}

	public bool Shows(string path) { GameObject g = Host.Resolve(path); return g != null && g.activeInHierarchy; }

	/// <summary>The button at path is greyed (it still takes touches: its handler or the server refuses).</summary>
	public bool Grey(string path) { return Host.Resolve(path).GetComponent<UISprite>().color.Equals(Color.gray); }

	/// <summary>Quick login, the role made with its name, and the main city up.</summary>
	public void ToMainCity(string roleName = "Tester")
	{
		Assert.True(Until(() => Shows("LoginPanel(Clone)/bg")));
		Click("LoginPanel(Clone)/bg");
		Assert.True(Until(() => Shows("CreationRole(Clone)/ButtonOK")));
		Frames(2);
		Type("CreationRole(Clone)/Input", roleName);
		Click("CreationRole(Clone)/ButtonOK");
		Assert.True(Until(() => Shows("MainUIPanel(Clone)")));
		Frames(10);
	}

	/// <summary>The program quits and starts again; the quick login finds the role.</summary>
	public void Relogin()
	{
		GameManager.LoginOut();
		Host.Reset();
		Player.Start("http://127.0.0.1:" + server.HttpPort + "/", "127.0.0.1");
		Assert.True(Until(() => Shows("LoginPanel(Clone)/bg")));
		Click("LoginPanel(Clone)/bg");
		Assert.True(Until(() => Shows("MainUIPanel(Clone)")));
		Frames(10);
	}

	public void Dispose()
	{
		GameManager.LoginOut();
		server.Stop();
	}
}
