// Stand-in for the Appang offerwall plugin: not the vendor's code. Opening the offerwall only prints a line.
public static class Appang
{
	public static void OpenOfferwall()
	{
		UnityEngine.Debug.Log("[Appang] offerwall opened");
	}
}
