/*
 * Checks the GDI calls RubberbandShape makes on a Graphics by pointing the GDI32_TRACE environment
 * variable at a temporary file and reading the recorded calls back, one per line. Each test gets a
 * fresh bitmap, Graphics and trace file from the constructor. Dispose clears the variable and
 * deletes the file.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using CommonTypesParms;
using Xunit;

namespace CommonTypesParms.Tests
{
    // RubberbandShape through the gdi32 stand-in, read back from its GDI32_TRACE file.
    public class RubberbandTests : IDisposable
    {
        private readonly string tracePath = Path.GetTempFileName();
        private readonly Bitmap bitmap = new Bitmap(200, 200);
        private readonly Graphics graphics;
        private readonly RubberbandShape shape = new RubberbandShape();

        public RubberbandTests()
        {
            graphics = Graphics.FromImage(bitmap);
            Environment.SetEnvironmentVariable("GDI32_TRACE", tracePath);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("GDI32_TRACE", null);
            graphics.Dispose();
            bitmap.Dispose();
            File.Delete(tracePath);
        }

        private string[] Trace()
        {
            // Drawing fails while the HDC is still taken.
            graphics.FillRectangle(Brushes.Black, 0, 0, 1, 1);
            return File.ReadAllLines(tracePath);
        }

        [Fact]
        public void NegativeExtentsAreNormalised()
        {
            shape.DrawXORRectangle(graphics, 1, 100, 10, -30, 30);
            shape.DrawXOREllipse(graphics, 1, 20, 50, 40, -20);

            // Rectangle x 100 with width -30 becomes left 70 and right 100. The ellipse's height
            // -20 from y 50 becomes top 30 and bottom 50, so edges are recorded smallest first.
            Assert.Equal(new[] { "Rectangle 70 10 100 40", "Ellipse 20 30 60 50" }, Trace());
        }

        [Fact]
        public void LineDrawsOnlyLaserOnSegments()
        {
            ArrayList points = new ArrayList();
            foreach (float[] p in new[] { new float[] { 1, 2, 1 }, new float[] { 3, 4, 1 }, new float[] { 5, 6, 0 }, new float[] { 7.25f, 8, 1 } })
            {
                MicronPoint point = new MicronPoint();
                point.X = p[0]; point.Y = p[1]; point.LaserOn = p[2] == 1;
                points.Add(point);
            }

            shape.DrawXORLine(graphics, 1, 10, 20, 2, 3, points);

            // Each point maps as offset plus scale times coordinate, so (1,2) gives (12,26), and
            // 7.25 gives 24.5, recorded as 24. The first point and the laser-off point (5,6)
            // appear as moves, and the laser-on points after them appear as lines.
            Assert.Equal(new[] { "MoveToEx 12 26", "LineTo 16 32", "MoveToEx 20 38", "LineTo 24 44" }, Trace());
        }

        [Fact]
        public void EmptyLineDrawsNothing()
        {
            shape.DrawXORLine(graphics, 1, 10, 20, 2, 3, new ArrayList());

            Assert.Empty(Trace());
        }
    }
}
