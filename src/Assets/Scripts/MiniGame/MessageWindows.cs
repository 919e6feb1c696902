// Ids of the message windows that mgMessages hands out: the usage tip (the ad window that
// Menu_pauseLogic shows and adCryptica approves) until it was approved, then the level rule window.
public class MessageWindows
{
	public const int LEVEL_RULE_WINDOW_ID = 0;
	/// <summary>
	/// This id is kept apart from LEVEL_RULE_WINDOW_ID so both windows can be told apart.
	/// </summary>
	public const int MSG_WINDOW_FLIPANDSCROLL_USAGE_TIP = 1;
}
