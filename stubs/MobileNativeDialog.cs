// Stand-in for the phone's native yes/no popup plug-in (MobileNativeDialog, MNDialogResult): it prints
// itself, and the player's "yes" or "no" answers the open one, firing OnComplete with that result.
using System;

public enum MNDialogResult { YES, NO }

public class MobileNativeDialog
{
	static MobileNativeDialog open;

	public event Action<MNDialogResult> OnComplete;

	public MobileNativeDialog (string title, string message)
	{
		Console.WriteLine ("dialog: " + title + ": " + message + " (yes/no)");
		open = this;
	}

	internal static void Answer (MNDialogResult result)
	{
		var dialog = open;
		open = null;
		dialog?.OnComplete?.Invoke (result);
	}
}
