/// <summary>
/// Message delivery kinds: reliable is zero and unreliable is one.
/// </summary>
public enum GP_RTM_MessageType {
	
	Reliable = 0,
	Unreliable =1
}
