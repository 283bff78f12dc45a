// Stands in for the ad network (Advertisement) and the analytics service (Analytics): each prints what it would send.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show() { Console.WriteLine("Advertisement: interstitial shown"); }
	}
}

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName) { Console.WriteLine("Analytics: " + customEventName); }
	}
}
