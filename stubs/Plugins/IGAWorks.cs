// Stand-in for the IGAWorks offerwall plugin: not the vendor's code. Opening the offerwall only prints a line.
public static class IGAWorks
{
	public static void OpenOfferwall()
	{
		UnityEngine.Debug.Log("[IGAWorks] offerwall opened");
	}
}
