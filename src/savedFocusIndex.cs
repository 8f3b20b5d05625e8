namespace CommonTypesParms
{
	/// <summary>
	/// Summary description for FocusPositions.
	/// </summary>
	public enum savedFocusIndex { nosave = -1, offload=0, slide=1 };
}
