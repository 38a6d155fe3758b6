/// <summary>
/// Int-backed quality tiers run from Fastest as 0 to Pico as 13; Count comes last, so its value 14
/// equals the number of tiers before it.
/// </summary>
public enum QualityLevel : int
{
	Fastest,
	Simple,
	Default,
	Ultra,
	PS4VR,
	iOSHigh,
	PS4Screens,
	iOSLow,
	XboxOne,
	AndroidMobileLow,
	AndroidMobileHigh,
	PS5,
	XboxSeries,
	Pico,
	Count
}
