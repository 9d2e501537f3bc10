// Stand-in for Google Play billing (GoogleIAB): no store can be reached here, so every purchase answers
// not paid and unlocks nothing.
using System;

public static class GoogleIAB
{
	public static void purchaseProduct (string sku) => Console.WriteLine ("billing: purchase " + sku + ": not paid");
}
