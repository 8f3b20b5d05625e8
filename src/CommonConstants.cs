namespace CommonTypesParms
{
	/// <summary>
	/// Summary description for CommonConstants.
	/// </summary>
	public class CommonConstants
	{
		public const string file1name = "SlideOverview1.bmp";
		public const string file2name = "SlideOverview2.bmp";
		public const string file3name = "SlideOverview3.bmp";
		public const string overviewImageFile = "overview";
		/// <summary>
		/// Begins with a backslash so it can be appended straight to a folder path. It is static
		/// rather than const, so it can be reassigned at run time.
		/// </summary>
		public static string tempTifFilename = "\\temp.tif";
		public const int NumSpotSizes = 3;  // number of available spot sizes
	}
}
