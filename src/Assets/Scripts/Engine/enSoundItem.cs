/// <summary>
/// Holds a sound name with delay, time and volume; the one-argument constructor keeps delay 0, time
/// 0 and volume 1.
/// </summary>
public class enSoundItem
{
	public string name = "";
	public ulong delay = 0;
	public float time = 0;
	public float volume = 1f;	

	public enSoundItem(string n)
	{
		this.name = n;		
	}
	public enSoundItem(string n, ulong d, float t = 0f, float v = 1f)
	{
		this.name = n;
		this.delay = d;
		this.time = t;
		this.volume = v;
	}
}
