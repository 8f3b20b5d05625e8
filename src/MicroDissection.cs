using System;
using System.Drawing;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices;

namespace CommonTypesParms {
    public class MicronPoint {
        public float X; // X-coordinate of point in micrometers
        public float Y; // Y-coordinate of point in micrometers
        public bool LaserOn; // Is laser on at this point
        public int IRPower; // IR laser spot power
        public int IRDuration; // IR laser spot duration in microseconds
        public drawingItemStatus Status;// Application specific value for point.
        public int pointsIndex;	//for debug
        public int itemsIndex;	// for debug
        public int captureGroupIndex;   // for debug

        /// <summary>
        /// Copies every field except Status, which stays at its default of drawingStatusEnabled.
        /// </summary>
        public MicronPoint Copy() {
            MicronPoint mc = new MicronPoint();
            mc.captureGroupIndex = this.captureGroupIndex;
            mc.IRDuration        = this.IRDuration;
            mc.IRPower           = this.IRPower;
            mc.itemsIndex        = this.itemsIndex;
            mc.LaserOn           = this.LaserOn;
            mc.pointsIndex       = this.pointsIndex;
            mc.X                 = this.X;
            mc.Y                 = this.Y;
            return mc;
        }
    }

    // Additional parameters required for a particular drawing item used 
    // internally by the MicroDissection drawing system.
    public class DrawItemInfo {
        public drawingPrimitiveTypes ItemType = drawingPrimitiveTypes.drawingPrimitiveNone;
        public int   ID               = 0;	// unique identify drawing item
        public int   GroupIndex       = 0;	// Index within Capture List
        public int   ItemIndex        = 0;	// Index within Items List
        public float CapX             = 0;	// Location where this item should always be captured.
        public float CapY             = 0;	// Location where this item should always be captured.
        /// <summary>
        /// Stays -1 until the item is given a position in slide loading order.
        /// </summary>
        public int   SlideIndex       = -1;	// Sequential in loading order.
        public float boundX           = 0;	// Bounding rectangle left   
        public float boundY           = 0;	// Bounding rectangle top    
        public float boundW           = 0;	// Bounding rectangle width  
        public float boundH           = 0;	// Bounding rectangle height
        public float CutArea          = 0;	// Number of square microns cut already
        public float CaptureArea      = 0;	// Already captured area
        public int   TotalPoints      = 0;	// Reported only for selected objects
        public int   TotalLaserSpots  = 0;	// Reported only for selected objects
        public bool  Captured         = false;  // is it captured
        public bool  Cut              = false;  // is it cut already
        public string Status          = "";
        public ArrayList Points = null; // All other points in item already transformed for movement to new position
        public ArrayList LaserSpots = null; // List of laser spots to shoot when item is captured

        /// <summary>
        /// Only scalar fields are copied. The clone has an empty Status and null Points and
        /// LaserSpots, so no list is shared with the source.
        /// </summary>
        public DrawItemInfo Clone() {
            DrawItemInfo ni = new DrawItemInfo();
            ni.ItemType      = this.ItemType;
            ni.ID            = this.ID;
            ni.GroupIndex    = this.GroupIndex;
            ni.ItemIndex     = this.ItemIndex;
            ni.CapX          = this.CapX;
            ni.CapY          = this.CapY; 
            ni.SlideIndex    = this.SlideIndex;
            ni.boundX        = this.boundX;
            ni.boundY        = this.boundY;
            ni.boundW        = this.boundW;
            ni.boundH        = this.boundH;
            ni.CutArea       = this.CutArea;
            ni.Cut           = this.Cut;
            ni.CaptureArea   = this.CaptureArea;
            ni.Captured      = this.Captured;
            ni.TotalPoints   = this.TotalPoints;
            ni.TotalLaserSpots = this.TotalLaserSpots;
            return ni;
        }
    }
    // Slide level data. Used for recording details and making reports.
    public class SlideDetails {
        public string SlideName  = ""; 
        public string SlideType  = ""; 
        public string SlideNotes = ""; 
    }

    // Capture Group data used in making reports
    public class CaptureGroupDetails {
        public int    GroupIndex = 0; 
        public string CaptureGroupName = ""; 
        public int    NumberOfItems = 0;
        public float  CapturedArea = 0; 
    }
    // Container Report Information. Used to make the reports.
    public class ContainerReportInfo {
        public int    CapPosition = 0;
        public string LoadMap = "1234";
        public string ContainerName = ""; 
        public string ContainerType = ""; 
        public string ContainerNotes = "";
        
        // Create array lists to store information
        // on the items, capture results, and capture groups
        public ArrayList ItemsInContainer = new ArrayList();
        public ArrayList CaptureOnSlides = new ArrayList();
        public ArrayList CaptureGroups = new ArrayList();
    }

    // Result of a Cut and Capture sequence. Specifies there well the cut part
    // of the operation happened and the status (pass/fail) of the capture portion.
    public class CutCaptureResult {
        public int pointsdone;
        public string errorstr;
    }
    public class containerLocation {
        public containerPosition position = containerPosition.undefined;
        public containerType type = containerType.Undefined;
        public string name = "";
        public string Annotation = "";
        public float locationX = 0;
        public float locationY = 0;
        public float currentLocationX = 0;
        public float currentLocationY = 0;
        public float radius = 0;
        public float depth = 0;
        public float width = 0;
        public float height = 0;
        public float slideOffsetTop = 0;
        public float slideOffsetBottom = 0;
        public float slideOffsetLeft = 0;
        public float slideOffsetRight = 0;
        public bool WeightOn = true;

        /// <summary>
        /// Always replaces the caller's reference with a new instance holding all seventeen fields.
        /// Only immutable strings are shared.
        /// </summary>
        public void  CopyContainer(out containerLocation cl) {
            cl = new containerLocation();
            cl.name = this.name;
            cl.Annotation = this.Annotation;
            cl.position = this.position;
            cl.type = this.type;
            cl.depth = this.depth;
            cl.height = this.height;
            cl.width = this.width;
            cl.radius = this.radius;
            cl.locationX = this.locationX;
            cl.locationY = this.locationY;
            cl.currentLocationX = this.currentLocationX;
            cl.currentLocationY = this.currentLocationY;
            cl.slideOffsetTop = this.slideOffsetTop;
            cl.slideOffsetBottom = this.slideOffsetBottom;
            cl.slideOffsetLeft = this.slideOffsetLeft;
            cl.slideOffsetRight = this.slideOffsetRight;
            cl.WeightOn = this.WeightOn;
        }
    }

    /// <summary>
    /// Offers a delay that runs on a worker thread and a stopwatch pair (Start, GetElapsedTime).
    /// Both need a nonzero counter frequency.
    /// </summary>
    public class TestTimer
    {
        [DllImport("kernel32")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
        [DllImport("kernel32")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        // Declare global variables that we'll need.
        private long Frequency;
        private long StartTime;
        public ManualResetEvent tev;

        /// <summary>
        /// Frequency stays 0 when no high-resolution counter exists. Every method then takes its
        /// fallback or false path.
        /// </summary>
        public TestTimer()
        {
            // Check to see whether we have a high-performance counter
            // available and get the frequency of the counter if we do.
            QueryPerformanceFrequency(out Frequency);
        }

        /// <summary>
        /// delay is in whole seconds. The call returns at once and a new thread does the waiting.
        /// tev is read only when the delay ends; if it is null, nothing is signalled.
        /// </summary>
        public bool StartTimer(long delay)
        {
            // Start the timer using the specified delay.
            Thread t = new Thread(new ThreadStart(delegate { timerproc(delay); }));
            t.Start();
            return true;		// Can't check windows errors on threads at this point.
        }

        private void timerproc(long delayTime)
        {
            bool performFallback = false;
            // Locals, so a running delay leaves the stopwatch's StartTime and other delays alone.
            long StartTime, curTime, EndTime;
            if (Frequency != 0 && QueryPerformanceCounter(out StartTime))
            {
                //take off roughly 3 miliseconds to allow for thread time slice latency
                //we have to do this ourself because .net's scheddling threads is bullshit.
                if (delayTime > 0.015)
                {
                    // delayTime is a whole number, so any delay of one second or more sleeps
                    // first. For example, 2 s sleeps 1997 ms and the spin loop below covers the
                    // rest.
                    Thread.Sleep((int)(delayTime * 1000 - 3));
                }

                curTime = StartTime;
                // Converts seconds to counter ticks. For example, 2 s on a 10,000,000 Hz counter
                // ends 20,000,000 ticks after StartTime.
                EndTime = StartTime + delayTime * Frequency;

                // loop - we don't need to release the CPU in this thread its the only one
                // running in this process and its a tiny time in long term scheme of things
                while (curTime < EndTime)
                    QueryPerformanceCounter(out curTime);
            }
            else
            {
                performFallback = true;
            }

            // Sleeps the whole delay in milliseconds with no spin correction, so 2 s becomes
            // Thread.Sleep(2000).
            if (performFallback)
            {
                // The high-performance clock has failed, use system clock instead, use ticks which is 1 ms
                Thread.Sleep((int)delayTime * 1000);
            }
            // Reached on both paths, only after the full delay has passed.
            if (tev != null)
            {
                tev.Set();
            }
        }

        /// <summary>
        /// Records the reference tick for GetElapsedTime. With no counter it returns false and
        /// leaves StartTime unchanged.
        /// </summary>
        public bool Start()
        {
            // Start timing.
            if (Frequency != 0)
            {
                return QueryPerformanceCounter(out StartTime);
            }
            return false;
        }

        /// <summary>
        /// Returns seconds since Start. For example, 3,000,000 ticks at 10,000,000 Hz gives 0.3.
        /// With Frequency 0 the double division gives infinity or NaN instead of throwing.
        /// </summary>
        public double GetElapsedTime()
        {
            // Get current time.
            long CurrentTime;
            QueryPerformanceCounter(out CurrentTime);

            // Return elapsed time.
            long ElapsedTime = CurrentTime - StartTime;
            double Time = ElapsedTime;
            Time /= Frequency;
            return Time;
        }
    }

    /// <summary>
    /// Matches the native POINT layout of two 32-bit ints, x then y.
    /// </summary>
    public struct POINTAPI
    {
        public int x;
        public int y;
    }

    /// <summary>
    /// Passed straight to CreatePen, so the members must keep their implicit values 0 to 4 in this
    /// order.
    /// </summary>
    public enum PenStyles
    {
        PS_SOLID,
        PS_DASH,
        PS_DOT,
        PS_DASHDOT,
        PS_DASHDOTDOT
    }

    /// <summary>
    /// Draws XOR outlines for rubber-band feedback. Drawing the same shape again with the same
    /// arguments restores the pixels underneath, which is how the previous outline is erased.
    /// </summary>
    public class RubberbandShape
    {
        [DllImport("gdi32.dll")]
        private static extern int SetROP2(IntPtr hdc, int enDrawMode);

        [DllImport("gdi32.dll")]
        private static extern IntPtr CreatePen(PenStyles enPenStyle, int nWidth, int crColor);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);

        [DllImport("gdi32.dll")]
        private static extern void Rectangle(IntPtr hdc, int X1, int Y1, int X2, int Y2);

        [DllImport("gdi32.dll")]
        private static extern void Ellipse(IntPtr hdc, int X1, int Y1, int X2, int Y2);

        [DllImport("gdi32.dll")]
        private static extern void LineTo(IntPtr hdc, int xEnd, int yEnd);

        [DllImport("gdi32.dll")]
        private static extern void MoveToEx(IntPtr hdc, int xEnd, int yEnd, ref POINTAPI lpPoint);

        //raster operation codes see R2_
        private int NULL_BRUSH = 5;
        private int R2_XORPEN = 7;

        //standard colours see http://www.codeproject.com/cs/miscctrl/xpcolortable.asp
        private int WHITE_PEN = RGB(0xff, 0xff, 0xff);  //biggest number of them all

        public RubberbandShape()
        {
            penStyle = PenStyles.PS_SOLID;
        }

        private PenStyles penStyle;
        public PenStyles PenStyle
        {
            set { penStyle = value; }
            get { return penStyle; }
        }

        [DllImport("gdi32.dll")]
        private static extern IntPtr GetStockObject(int brStyle);

        /// <summary>
        /// X2 and Y2 are signed extents from (X1, Y1), not a second corner.
        /// </summary>
        public  void DrawXORRectangle(System.Drawing.Graphics grp, int width, int X1, int Y1, int X2, int Y2)
        {
            IntPtr hdcWindow = grp.GetHdc();
            IntPtr hPen = CreatePen(penStyle, width, WHITE_PEN);
            SetROP2(hdcWindow, R2_XORPEN);
            IntPtr hPrevPen = SelectObject(hdcWindow, hPen);

            // The stock null brush leaves the interior unfilled, so only the outline is XORed.
            IntPtr hPrevObj = SelectObject(hdcWindow, GetStockObject(NULL_BRUSH));

            // Normalises a negative extent so the corners come in order. For example, X1 100 with
            // X2 -30 gives 70 to 100. An extent of 0 gives a zero-width box.
            int x1 = ((X2 > 0) ? X1 : X1 + X2);
            int x2 = ((X2 > 0) ? X1 + X2 : X1);

            int y1 = ((Y2 > 0) ? Y1 : Y1 + Y2);
            int y2 = ((Y2 > 0) ? Y1 + Y2 : Y1);
            Rectangle(hdcWindow, x1, y1, x2, y2);

            // The previous objects are reselected before DeleteObject, because a pen that is still
            // selected into a DC cannot be deleted.
            SelectObject(hdcWindow, hPrevObj);
            SelectObject(hdcWindow, hPrevPen);
            DeleteObject(hPen);
            // The Graphics object cannot be drawn on again until its HDC is released.
            grp.ReleaseHdc(hdcWindow);
        }

        /// <summary>
        /// Packs the colour into the GDI COLORREF layout 0x00BBGGRR, so RGB(0xff, 0xff, 0xff) is
        /// 0x00FFFFFF. XOR with white inverts each pixel.
        /// </summary>
        private static int RGB(int R, int G, int B) {
            return R | (G << 8) | (B << 16);
        }

        /// <summary>
        /// Uses the same extent rules as DrawXORRectangle. The ellipse is inscribed in the
        /// normalised box.
        /// </summary>
        public void DrawXOREllipse(System.Drawing.Graphics grp, int width, int X1, int Y1, int X2, int Y2)
        {
            IntPtr hdcWindow = grp.GetHdc();
            IntPtr hPen = CreatePen(penStyle, width, WHITE_PEN);
            SetROP2(hdcWindow, R2_XORPEN);
            IntPtr hPrevPen = SelectObject(hdcWindow, hPen);

            IntPtr hPrevObj = SelectObject(hdcWindow, GetStockObject(NULL_BRUSH));

            int x1 = ((X2 > 0) ? X1 : X1 + X2);
            int x2 = ((X2 > 0) ? X1 + X2 : X1);

            int y1 = ((Y2 > 0) ? Y1 : Y1 + Y2);
            int y2 = ((Y2 > 0) ? Y1 + Y2 : Y1);

            Ellipse(hdcWindow, x1, y1, x2, y2);

            SelectObject(hdcWindow, hPrevObj);
            SelectObject(hdcWindow, hPrevPen);
            DeleteObject(hPen);
            grp.ReleaseHdc(hdcWindow);
        }

        /// <summary>
        /// Maps micrometres to screen as value * scale + origin. For example, X 50 with scalex 2
        /// and x0 10 gives 110. Every element must be a MicronPoint. Convert.ToInt32 rounds halves
        /// to even.
        /// </summary>
        public void DrawXORLine(System.Drawing.Graphics grp, int width, int x0, int y0, float scalex, float scaley, ArrayList points)
        {
            // An empty list returns before the HDC is taken, so there is nothing to release.
            if (points.Count < 1) { return; }
            IntPtr hdcWindow = grp.GetHdc();
            IntPtr hPen = CreatePen(penStyle, width, WHITE_PEN);
            SetROP2(hdcWindow, R2_XORPEN);
            IntPtr hPrevPen = SelectObject(hdcWindow, hPen);

            IntPtr hPrevObj = SelectObject(hdcWindow, GetStockObject(NULL_BRUSH));

            MicronPoint pm = (MicronPoint)points[0];
            POINTAPI lpPoint = new POINTAPI();
            // The first point only positions the pen, and its LaserOn flag is ignored.
            MoveToEx(hdcWindow, Convert.ToInt32(pm.X * scalex + x0), Convert.ToInt32(pm.Y * scaley + y0), ref lpPoint);

            for (int i = 1; i < points.Count; i++)
            {
                pm = (MicronPoint)points[i];
                // A LaserOn point draws a segment from the previous point. Any other point moves
                // the pen without drawing, which leaves a gap where the laser is off.
                if (pm.LaserOn) {
                    LineTo(hdcWindow, Convert.ToInt32(pm.X * scalex + x0), Convert.ToInt32(pm.Y * scaley + y0));
                } else {
                    MoveToEx(hdcWindow, Convert.ToInt32(pm.X * scalex + x0), Convert.ToInt32(pm.Y * scaley + y0), ref lpPoint);
                }
            }

            SelectObject(hdcWindow, hPrevObj);
            SelectObject(hdcWindow, hPrevPen);
            DeleteObject(hPen);
            grp.ReleaseHdc(hdcWindow);
        }
    }
}
