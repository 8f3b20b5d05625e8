/*
 * Exercises the library end to end in one pass. It builds three MicronPoint values and copies one,
 * clones a DrawItemInfo and copies a containerLocation, printing each copy's fields. It then times
 * a one-second delay, forces a collection and draws XOR shapes into an off-screen bitmap. The
 * timer steps depend on order: tev is set before StartTimer, and Start runs first so that
 * GetElapsedTime spans the whole wait.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using CommonTypesParms;

namespace Example
{
    // What a caller of the library does: copies its types, times a delay, collects, draws XOR shapes.
    class Program
    {
        static void Main()
        {
            MicronPoint start = new MicronPoint();
            start.X = 10; start.Y = 5;
            MicronPoint gap = new MicronPoint();
            gap.X = 40; gap.Y = 5;
            MicronPoint end = new MicronPoint();
            end.X = 60; end.Y = 5; end.LaserOn = true; end.IRPower = 80;
            MicronPoint copy = end.Copy();
            Console.WriteLine("MicronPoint copy: X {0} Y {1} LaserOn {2} IRPower {3}", copy.X, copy.Y, copy.LaserOn, copy.IRPower);

            DrawItemInfo item = new DrawItemInfo();
            item.ID = 7; item.ItemType = drawingPrimitiveTypes.drawingPrimitiveCircle; item.CutArea = 12.5f;
            DrawItemInfo clone = item.Clone();
            Console.WriteLine("DrawItemInfo clone: ID {0} {1} CutArea {2}", clone.ID, clone.ItemType, clone.CutArea);

            containerLocation cap = new containerLocation();
            cap.name = "Cap 1"; cap.position = containerPosition.lcm1; cap.type = containerType.Cap; cap.radius = 3;
            containerLocation capCopy;
            cap.CopyContainer(out capCopy);
            Console.WriteLine("containerLocation copy: {0} {1} {2} radius {3}", capCopy.name, capCopy.position, capCopy.type, capCopy.radius);

            TestTimer timer = new TestTimer();
            timer.tev = new ManualResetEvent(false);
            timer.Start();
            timer.StartTimer(1);
            // Blocks until the timer signals tev, which TimerMemoryTests shows happens about one
            // second after StartTimer(1) returns.
            timer.tev.WaitOne();
            Console.WriteLine("StartTimer(1) took {0:F3} s", timer.GetElapsedTime());

            Memory.ForceGarbageCollection();
            Console.WriteLine("ForceGarbageCollection done");

            using (Bitmap bitmap = new Bitmap(200, 200))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                RubberbandShape shape = new RubberbandShape();
                // Width -30 from x 100 gives the span 70 to 100, as NegativeExtentsAreNormalised
                // expects.
                shape.DrawXORRectangle(graphics, 1, 100, 10, -30, 30);
                shape.DrawXOREllipse(graphics, 1, 20, 20, 40, 20);
                // With offsets 10,10 and scales 2,2, the points land at (30,20), (90,20) and
                // (130,20).
                shape.DrawXORLine(graphics, 1, 10, 10, 2, 2, new ArrayList { start, gap, end });
            }
        }
    }
}
