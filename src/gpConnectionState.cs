/// <summary>
/// Connection states rising from unconfigured at zero to connected three.
/// </summary>
public enum GPConnectionState {

	STATE_UNCONFIGURED = 0,
	STATE_DISCONNECTED = 1,
	STATE_CONNECTING = 2,
	STATE_CONNECTED = 3
}
