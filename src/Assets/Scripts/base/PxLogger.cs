using System.Text;
using UnityEngine;

// The game's log: Log writes a line, Append gathers lines that Flush writes as one entry.
public class PxLogger
{
	static StringBuilder pending = new StringBuilder();

	public static void Log(string message)
	{
		Debug.Log(message);
	}

	public static void Append(string line)
	{
		pending.AppendLine(line);
	}

	public static void Flush()
	{
		if (pending.Length == 0)
			return;
		Debug.Log(pending.ToString().TrimEnd());
		pending.Length = 0;
	}
}
