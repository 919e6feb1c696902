/// <summary>
/// Wraps a single float delay time.
/// </summary>
public struct enDelay
{
	public float delayTime;
	public enDelay(float delayTime)
	{
		this.delayTime = delayTime;
	}
}
