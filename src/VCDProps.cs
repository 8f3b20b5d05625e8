/*
 * Holds image adjustment settings as one struct, plus an enum of automatic-control choices fixed
 * at 0, 1 and 2.
 */
namespace CommonTypesParms
{
	/// <summary>
	/// Summary description for VCDProps.
	/// </summary>

	public struct camVCDprops
	{
		public int  Brightness;
		public int  Hue;
		public int  Saturation;
		public bool WhitebalAuto;
		public int  WhitebalBlue;
		public int  WhitebalRed;
		public int  Gain;
		public float Exposure;
		public float DiffuserPos;
	}

    public enum camVCDchoices
    {
        autoOn = 0,
        autoOff = 1,
        OnePush = 2
    }
}
