// Stand-ins for the ad and social SDKs that the game calls (AdMob's Android plugin, Heyzap and
// Papaya): no service is reached; each call only prints what it was asked to do.
using System;

public static class AdMobAndroid
{
	public static void destroyBanner() { Console.WriteLine("AdMobAndroid.destroyBanner()"); }
}

public static class HeyzapLib
{
	public static void load() { Console.WriteLine("HeyzapLib.load()"); }

	public static void checkin() { Console.WriteLine("HeyzapLib.checkin()"); }
}

public static class PPY
{
	public const int UI_HOME = 0;

	public static void Init() { Console.WriteLine("PPY.Init()"); }

	public static void ShowSocial(int ui) { Console.WriteLine("PPY.ShowSocial(" + ui + ")"); }

	public static void ShowRecommendMyApp(string text) { Console.WriteLine("PPY.ShowRecommendMyApp(" + text + ")"); }
}
