/*
 * Reports page views and events to Google Analytics by building a tracking-pixel request URL and
 * firing it with a WWW request. The constructor of the static instance picks the account id and
 * host name from the platform and the lite flag. LogEvent then fills a shared parameter table with
 * fresh random ids, cookie strings stamped with the current Unix time, the screen size and the
 * page. It adds event fields when given and joins everything into the query string. LogPage is
 * LogEvent with no event data.
 */
using System;
using UnityEngine;
using System.Collections;

public class mgAnalytics
{   
	static string accountid = string.Empty;
	static string domain = "www.studio.example";
	
	/// <summary>
	/// Creating this instance during type initialisation runs the constructor, which overwrites
	/// accountid and domain before any LogEvent call reads them.
	/// </summary>
	static readonly mgAnalytics instance = new mgAnalytics();

	/// <summary>
	/// Reused by every LogEvent call and cleared at the start of each.
	/// </summary>
	static Hashtable requestParams = new Hashtable();

	public mgAnalytics()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if(GameData.Instance.islt == true)
			{
				accountid = "YOUR_ANALYTICS_ACCOUNT_ID_LITE_IOS";
				domain = "www.studio.example/foodchain-lite-ios";
			}
			else
			{
				accountid = "YOUR_ANALYTICS_ACCOUNT_ID_IOS";
				domain = "www.studio.example/foodchain-ios";
			}
		}
		else
		{
			if(GameData.Instance.islt == true)
			{
				accountid = "YOUR_ANALYTICS_ACCOUNT_ID_LITE";
				domain = "www.studio.example/foodchain-lite";
			}
			else
			{
				accountid = "YOUR_ANALYTICS_ACCOUNT_ID";
				domain = "www.studio.example/foodchain";
			}
		}
	}
	
	//page == fake location ie /hello/world
	public static void LogPage(string page)
	{
		LogEvent(page, string.Empty, string.Empty, string.Empty, 0);
	}


    public static void LogEvent(string page, string category, string action, string opt_label, int opt_value)
    {
        if (domain.Length == 0)
        {
            PxLogger.Log("GoogleAnalytics settings not set!");
            return;
        }

        long epochTime = GetEpochTime();


        // New random ids are drawn on every call; Random.Range with ints excludes the upper bound,
        // giving 8-digit and 10-digit numbers.
        long Rand_User = UnityEngine.Random.Range(10000000, 99999999);
        long Rand_ID = UnityEngine.Random.Range(1000000000, 2000000000);

        //Google Analytics Cookie Utma : utma
        string signatureUTMA = Rand_User + "." + Rand_ID + "." + epochTime + "." + epochTime + "." + epochTime + ".2" +  WWW.EscapeURL(";") + 
        												   WWW.EscapeURL("+");
        
        //Google Analytics Cookie Utmz
        string equalsSign = "%3D";
        // Percent-encoded '=' and '|' used inside the cookie strings.
        string delimiter = "%7C";

        string utmz_value = Rand_User + "." + epochTime + ".2.2." + "utmcsr" + equalsSign + "(direct)" + delimiter + "utmccn" + equalsSign + "(direct)" + delimiter  + "utmcmd" + equalsSign + "(none)"  + WWW.EscapeURL(";");
       
        // An empty page name falls back to the name of the loaded scene.
        if (page.Length == 0)
        {
            page = Application.loadedLevelName;
        }

        requestParams.Clear();
        requestParams.Add("utmwv", "4.6.5");
        requestParams.Add("utmn", Rand_ID.ToString());
        requestParams.Add("utmhn", WWW.EscapeURL(domain));
        requestParams.Add("utmcs", "ISO-8859-1");
        requestParams.Add("utmsr", Screen.currentResolution.width + "x" + Screen.currentResolution.height);
        requestParams.Add("utmsc", "24-bit");
        requestParams.Add("utmul", "nl");
        requestParams.Add("utmje", "0");
        requestParams.Add("utmfl", "-");
        requestParams.Add("utmdt", WWW.EscapeURL(page));
        requestParams.Add("utmhid", Rand_ID.ToString());
        requestParams.Add("utmr", "-");
        requestParams.Add("utmp", WWW.EscapeURL(page));
        requestParams.Add("utmac", accountid);
        requestParams.Add("utmcc", "__utma" + equalsSign + signatureUTMA + "__utmz" + equalsSign + utmz_value);

        // Event data is added only when both category and action are non-empty. Example: category
        // Menu, action Open and no label give 5(Menu*Open); with label Btn and value 3 they give
        // 5(Menu*Open*Btn)(3).
        if (category.Length > 0 && action.Length > 0)
        {
            //http://code.google.com/intl/nl/apis/analytics/docs/tracking/eventTrackingGuide.html#SettingUpEventTracking
            string utme_value = "5(" + WWW.EscapeURL(category) + "*" + WWW.EscapeURL(action);
            if (opt_label.Length > 0)
            {
                utme_value += "*" + WWW.EscapeURL(opt_label) + ")(" + opt_value + ")";
            }
            else
            {
                utme_value += ")";
            }

            requestParams.Add("utme", utme_value);

            requestParams.Add("utmt", "event");
        }

        ArrayList postList = new ArrayList();
        // Hashtable key order is not defined, so parameters may appear in any order in the URL.
        foreach (string keyItem in requestParams.Keys)
        {
            postList.Add(keyItem + "=" + requestParams[keyItem]);
        }
        string url = "http://www.google-analytics.com/__utm.gif?" + string.Join("&", (string[])postList.ToArray(typeof(string)));

        // Constructing WWW starts the request; nothing waits for or reads the response.
        WWW request = new WWW(url);
    }

	static long GetEpochTime()
	{
	    DateTime baseDateTime     =   DateTime.UtcNow;
	    DateTime baselineDateTime =   new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
	    TimeSpan timeSpan         =   baseDateTime.Subtract(baselineDateTime);
	
	    // Whole seconds since the Unix epoch; for example, 1 day, 2 h, 3 min and 4 s gives ((24 +
	    // 2) * 60 + 3) * 60 + 4 = 93784.
	    return ((timeSpan.Days * 24 + timeSpan.Hours) * 60 + timeSpan.Minutes)* 60+ timeSpan.Seconds;
	}
}
