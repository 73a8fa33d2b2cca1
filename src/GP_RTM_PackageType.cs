/// <summary>
/// Same two values as the message type, with upper-case names.
/// </summary>
public enum GP_RTM_PackageType {

	RELIABLE = 0,
	UNRELIABLE = 1
}
