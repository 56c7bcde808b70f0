/// <summary>
/// Plain record of a hit's distance, point, normal and fatal flag; clone copies all six fields from
/// another instance.
/// </summary>
public class CLhit
{
	public float hitDist;
	public float hitX;
	public float hitY;
	public float normalX;
	public float normalY;
	public bool fatal;
	
	public void clone(CLhit other)
	{
		hitDist = other.hitDist;
		hitX = other.hitX;
		hitY = other.hitY;
		normalX = other.normalX;
		normalY = other.normalY;
		fatal = other.fatal;
	}
}
