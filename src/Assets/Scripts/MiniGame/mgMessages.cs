using UnityEngine;
using System;

//
//wrapper for Message Window feature.
//
public class mgMessages
{

	/// <summary>
	/// PlayerPrefs key holding the ids of approved windows as comma-separated integers, e.g. "3,7".
	/// </summary>
	public const string key = "approved-msg";
	private int[] messages = new int[]{MessageWindows.MSG_WINDOW_FLIPANDSCROLL_USAGE_TIP};


	//
	//call this to show messages window
	//
	public int getWindow () {
		int[] windows = getListOfApprovedWindows ();

		// Any stored entry counts as already shown, whatever its id. The tip is returned only
		// while no list can be read.
		if (windows != null && windows.Length > 0)
			//already shown
			return MessageWindows.LEVEL_RULE_WINDOW_ID;

		return MessageWindows.MSG_WINDOW_FLIPANDSCROLL_USAGE_TIP;
	}

	//
	//retrieve list of approved messages to prevent from
	//a re-loop of displaying message.
	//
	private int[] getListOfApprovedWindows () {
		// Stays null when the key has never been saved.
		int[] list = null;
		try {
			string str = string.Empty;
			if (PlayerPrefs.HasKey (key)) {
				str = PlayerPrefs.GetString (key);
				string[] sList = str.Split (new char[] {','});
				// Allocated before parsing, so if an entry fails to parse, the caught exception
				// still returns this array, partly filled with zeros.
				list = new int[sList.Length];
				for (int i = 0; i < sList.Length; i++) {
					list [i] = int.Parse (sList [i]);
				}
			}
		} catch (Exception) {
			PxLogger.Log ("cannot load key:" + key);
		}
		return list;
	}

	//
	//Add the message to the list of Windows that has been shown.
	//used to prevent showing of double messages.
	//
	public void ApproveWindow (int windowId) {
		try {

			int[] windows = getListOfApprovedWindows ();
			
			if (windows != null)		
				for (int i = 0; i < windows.Length; i++) {
					if (windows [i] == windowId)
						//already in list.
						return;
				}
			// New ids go at the end: stored "3,7" plus 9 is saved as "3,7,9".
			int len = 1;
			if (windows != null)
				len = windows.Length + 1;
			int[] arrWs = new int[len];
			for (int i = 0; windows != null && i < windows.Length; i++) {
				arrWs [i] = windows [i];
			}
			arrWs [len - 1] = windowId;
			
			string str = string.Empty;
			for (int i = 0; i < arrWs.Length; i++) {
				if (i != 0)
					str += ",";
				str += arrWs [i].ToString ();
			}
			PlayerPrefs.SetString (key, str);
		} catch (Exception) {
			PxLogger.Log ("cannot save key:" + key);
		}

	}

}
