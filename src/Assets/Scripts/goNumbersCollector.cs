/*
 * Displays an integer of up to three digits on three child goNumbers digits, laid out centered or
 * right-to-left. Refresh splits num into ones, tens and hundreds and assigns them to the digit
 * children. It then toggles which children are active and refreshes each digit. Initialize
 * resolves the layout and the digit children. Refresh calls it when none are resolved, so callers
 * like goLevelMark can set num and refresh before Start runs.
 */
using System;
using UnityEngine;


public class goNumbersCollector: MonoBehaviour
{
	// ----------------------------------------------
	private int TYPE_RTL = 1;							// Right - To - Left
	private int TYPE_CENTERED = 0;						// Centered
	
	public int num = 0;
	/// <summary>
	/// Exactly "TYPE_RTL" selects right-to-left, and any other value centered; CompareTo is called
	/// on it, so it must not be null.
	/// </summary>
	public string TypeStr;
	private int type;
	
	/// <summary>
	/// Digit1 holds the ones place for two or three digits. Digit2 holds the tens, or the lone
	/// digit when centered. Digit3 holds the hundreds, or the tens in the centered two-digit
	/// layout.
	/// </summary>
	private goNumbers digit1Script;
	private goNumbers digit2Script;
	private goNumbers digit3Script;
  
	// ----------------------------------------------
	
	
	// Use this for initialization
	void Start ()
	{
        Initialize();

		Refresh();
	}

	public void Initialize()
	{
		if (TypeStr.CompareTo("TYPE_RTL") == 0)
			type = TYPE_RTL;
		else
			type = TYPE_CENTERED;
	
        GameObject digit1 = mgUnityUtils.FindChild(gameObject, "PF_numbers_Digit1");
        GameObject digit2 = mgUnityUtils.FindChild(gameObject, "PF_numbers_Digit2");
        GameObject digit3 = mgUnityUtils.FindChild(gameObject, "PF_numbers_Digit3");
        digit1Script = digit1.GetComponent<goNumbers>();
        digit2Script = digit2.GetComponent<goNumbers>();
        digit3Script = digit3.GetComponent<goNumbers>();
	}

	public void Refresh()
	{
        if (digit1Script == null && digit2Script == null && digit3Script == null)
        {
            Initialize();
        }

		int rest = num;

        if (rest < 10)
        {
            // A lone digit goes on the middle child when centered and on Digit1 for right-to-left.
            if (type == TYPE_CENTERED)
            {
                digit2Script.num = rest;
                digit1Script.gameObject.SetActive(false);
                digit2Script.gameObject.SetActive(true);
                digit3Script.gameObject.SetActive(false);
            }
            else if (type == TYPE_RTL)
            {
                digit1Script.num = rest;
                digit1Script.gameObject.SetActive(true);
                digit2Script.gameObject.SetActive(false);
                digit3Script.gameObject.SetActive(false);
            }
        }
        else if (rest < 100)
        {
            // Example: 47 gives ones 7 and tens 4.
            var ones = rest % 10;
            rest = rest / 10;
            var tens = rest % 10;

            // The centered two-digit layout uses the outer children, Digit3 for tens and Digit1
            // for ones, and hides the middle.
            if (type == TYPE_CENTERED)
            {
                digit1Script.num = ones;
                digit2Script.num = -1;
                digit3Script.num = tens;
                digit1Script.gameObject.SetActive(true);
                digit2Script.gameObject.SetActive(false);
                digit3Script.gameObject.SetActive(true);
            }
            else if (type == TYPE_RTL)
            {
                digit1Script.num = ones;
                digit2Script.num = tens;
                digit3Script.num = -1;
                digit1Script.gameObject.SetActive(true);
                digit2Script.gameObject.SetActive(true);
                digit3Script.gameObject.SetActive(false);
            }
        }
        else
        {
            var ones = rest % 10;
            rest = rest / 10;
            var tens = rest % 10;
            rest = rest / 10;
            // Only the last three digits are shown: 1234 displays as 234.
            var hundreds = rest % 10;

            digit1Script.num = ones;
            digit2Script.num = tens;
            digit3Script.num = hundreds;
            digit1Script.gameObject.SetActive(true);
            digit2Script.gameObject.SetActive(true);
            digit3Script.gameObject.SetActive(true);
        }

        // Checks whether the component is enabled, not whether its object is active, so hidden
        // digits are still refreshed.
        if (digit1Script.enabled)
            digit1Script.Refresh();

        if (digit2Script.enabled)
            digit2Script.Refresh();
		
        if (digit3Script.enabled)
            digit3Script.Refresh();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
