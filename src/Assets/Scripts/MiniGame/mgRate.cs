using UnityEngine;
using System;

/// <summary>
/// MiniGame for Rate Window
/// Get eligible of the Rate Window
/// </summary>
public class mgRate
{
	private const string KEY_NEXT_RATE = "nxtrate";
	private int nextRate;
	private int DefaultStart = 10;
	private int DefaultNag = 8;

	// intiailizer
	public mgRate ()
	{
	}

	/// <summary>
	/// Shows the rate window only when the completed level count equals the stored threshold, then
	/// raises the threshold by DefaultNag. Example: 10, 18, 26; when not islt, 34 is over 30 and it
	/// stops.
	/// </summary>
	public bool RateCheck ()
	{
		// summarized score upon map load must be initialized
		if (GameData.Instance.SummarizedScore == null)
			return false;
		// if previously rated
		if (GameData.Instance.IsPreviouslyRated)
			return false;

		// get the next rate
		nextRate = getNextRate ();
		// if not LT and nextRate is over 30, there is no rate
		if (!GameData.Instance.islt && nextRate > 30)
			return false;

		// if not 0 and nextrate is equal to completeLevelCount
		if (nextRate != 0 && nextRate == GameData.Instance.SummarizedScore.completeLevelCount) {
			this.Increment ();
			BaseCamera.GUIHolder.LoadRateWindow ();
			return true;
		}

		return false;
	}

	// increment next rate
	private void Increment ()
	{
		nextRate = nextRate + this.DefaultNag;
		setNextRate (nextRate);
	}

	// get next rate
	private int getNextRate ()
	{
		int next = this.DefaultStart;
		try {
			if (PlayerPrefs.HasKey (KEY_NEXT_RATE)) {
				next = PlayerPrefs.GetInt (KEY_NEXT_RATE);
			}
		} catch (Exception) {
			PxLogger.Log ("cannot load key:" + KEY_NEXT_RATE);
			// A load failure gives 0, which the nextRate != 0 test treats as no rate window.
			next = 0;
		}
		return next;
	}

	// set next rate
	private void setNextRate (int n)
	{
		try {
			PlayerPrefs.SetInt (KEY_NEXT_RATE, n);
		} catch (Exception) {
			PxLogger.Log ("cannot save key:" + KEY_NEXT_RATE);
		}
	}


}
