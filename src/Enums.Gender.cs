/// <summary>
/// Gender values numbered implicitly: Unknown 0, Male 1, Female 2.
/// </summary>
public enum GoogleGender
{
	Unknown,
	Male,
	Female
}
