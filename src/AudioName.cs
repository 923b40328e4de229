/// <summary>
/// Four audio identifiers whose default integer values run from 0 to 3.
/// </summary>
public enum AudioName{
	huadong ,
	diaoluo,
	win,
	lose
}
