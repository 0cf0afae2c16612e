// Stand-in for the DorbeVan ad SDK: it serves no ads. Each call prints one line saying what would
// be shown. DorbeVan stays in the global namespace, where the scripts call it.
using System;
using DorbeVanIntegration;

public static class DorbeVan
{
	public enum TeldetixAdPostion { BottomCenter, BottomRight, Bottom_Center, Top_Center, BOTTOM_LEFT }

	public static void ShowAddBanner(TeldetixAdPostion position)
	{
		AdLog.Say($"a banner ad would show at {position}");
	}

	public static void HideAddBanner()
	{
		AdLog.Say("the banner ad would hide");
	}

	public static void ShowUnityAd()
	{
		AdLog.Say("a video ad would show");
	}
}

namespace DorbeVanIntegration
{
	/// <summary>Where the stand-in says what it would show.</summary>
	public static class AdLog
	{
		public static void Say(string what)
		{
			Console.WriteLine("ad: " + what);
		}
	}
}
