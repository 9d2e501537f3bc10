// The game's in-app products, in the order that Menu asks for them.
public class OBMENOInApps {
	
	public static readonly OBMENOInApps Instance = new OBMENOInApps ();
	
	public string[] allSkus = {
		"com.example.stuntcars.removeads",
		"com.example.stuntcars.unlockallvehicles",
		"com.example.stuntcars.unlockalllevels",
		"com.example.stuntcars.boosterpack",
		"com.example.stuntcars.megapack",
		"com.example.stuntcars.propack",
	};
}
