/// <summary>
/// Time spans declared widest first, valued today 0, week 1, all 2.
/// </summary>
public enum GPBoardTimeSpan {


	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0
}
