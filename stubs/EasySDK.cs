// Stand-in for EasySDK, the phone's share, feedback and exit services: it writes what it is asked to do.
using System;

public class EasySDK
{
	public static void CallShare (string text)
	{
		Console.WriteLine ("share: " + text);
	}
	public static void CallFeedBack ()
	{
		Console.WriteLine ("feedback");
	}
	public static void CallExit ()
	{
		Console.WriteLine ("exit");
		UnityEngine.Player.running = false;
	}
}
