// Stand-in for the AdMob banner plugin (an ad service, not rebuilt here): shows no ads and uses
// no network; it keeps the values it is given and prints them.
using System;

public static class AdBannerObserver {
	public static string publisherId, testDevice;
	public static float refreshRate;

	public static void Initialize (string _publisherId, string _testDevice, float _refreshRate) {
		publisherId = _publisherId;
		testDevice = _testDevice;
		refreshRate = _refreshRate;
		Console.WriteLine($"AdBannerObserver.Initialize {publisherId} '{testDevice}' {refreshRate}");
	}
}
