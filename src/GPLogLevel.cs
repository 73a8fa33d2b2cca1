/// <summary>
/// Log levels rising from verbose at zero to error at three.
/// </summary>
public enum GPLogLevel {

	VERBOSE = 0,
	INFO = 1,
	WARNING = 2,
	ERROR = 3
}
