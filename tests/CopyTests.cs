/*
 * Pins the copy behaviour of three types. Each test fills every field of a source with a distinct
 * value, copies it, and compares the copy field by field against those values. MicronPoint.Copy
 * keeps every field but resets Status, DrawItemInfo.Clone keeps only scalar fields, and
 * CopyContainer hands back a new containerLocation through its out parameter.
 */
using System.Collections;
using CommonTypesParms;
using Xunit;

namespace CommonTypesParms.Tests
{
    public class CopyTests
    {
        [Fact]
        public void MicronPointCopyTakesEveryFieldButStatus()
        {
            MicronPoint source = new MicronPoint();
            source.X = 1.5f; source.Y = -2.5f; source.LaserOn = true; source.IRPower = 3; source.IRDuration = 4;
            source.Status = drawingItemStatus.drawingStatusCut; source.pointsIndex = 5; source.itemsIndex = 6; source.captureGroupIndex = 7;

            MicronPoint copy = source.Copy();
            // Writing to the copy after the call and then reading source.X shows that the two
            // share no storage.
            copy.X = 99;

            Assert.NotSame(source, copy);
            Assert.Equal(1.5f, source.X);
            Assert.Equal(new object[] { -2.5f, true, 3, 4, 5, 6, 7 },
                new object[] { copy.Y, copy.LaserOn, copy.IRPower, copy.IRDuration, copy.pointsIndex, copy.itemsIndex, copy.captureGroupIndex });
            // Status was set to drawingStatusCut on the source, yet the copy comes out as
            // drawingStatusEnabled rather than taking the source's value.
            Assert.Equal(drawingItemStatus.drawingStatusEnabled, copy.Status);
        }

        [Fact]
        public void DrawItemInfoCloneTakesScalarsOnly()
        {
            DrawItemInfo source = new DrawItemInfo();
            source.ItemType = drawingPrimitiveTypes.drawingPrimitiveRectangle; source.ID = 1; source.GroupIndex = 2; source.ItemIndex = 3;
            source.CapX = 4; source.CapY = 5; source.SlideIndex = 6; source.boundX = 7; source.boundY = 8; source.boundW = 9; source.boundH = 10;
            source.CutArea = 11; source.CaptureArea = 12; source.TotalPoints = 13; source.TotalLaserSpots = 14; source.Captured = true; source.Cut = true;
            // The string and both lists get non-default values so the asserts below can tell a
            // reset from a copy.
            source.Status = "selected"; source.Points = new ArrayList { 1 }; source.LaserSpots = new ArrayList { 2 };

            DrawItemInfo clone = source.Clone();

            // The values are boxed into object arrays, so each literal must match its field's
            // type: 4f, not 4, for a float field, because a boxed int never equals a boxed float.
            Assert.Equal(new object[] { drawingPrimitiveTypes.drawingPrimitiveRectangle, 1, 2, 3, 4f, 5f, 6, 7f, 8f, 9f, 10f, 11f, 12f, 13, 14, true, true },
                new object[] { clone.ItemType, clone.ID, clone.GroupIndex, clone.ItemIndex, clone.CapX, clone.CapY, clone.SlideIndex, clone.boundX, clone.boundY,
                    clone.boundW, clone.boundH, clone.CutArea, clone.CaptureArea, clone.TotalPoints, clone.TotalLaserSpots, clone.Captured, clone.Cut });
            // Status becomes an empty string, and both lists become null rather than sharing the
            // source's ArrayList instances.
            Assert.Equal("", clone.Status);
            Assert.Null(clone.Points);
            Assert.Null(clone.LaserSpots);
        }

        [Fact]
        public void CopyContainerGivesNewInstanceWithAllFields()
        {
            containerLocation source = new containerLocation();
            source.position = containerPosition.shole2; source.type = containerType.Plate; source.name = "plate"; source.Annotation = "note";
            source.locationX = 1; source.locationY = 2; source.currentLocationX = 3; source.currentLocationY = 4; source.radius = 5; source.depth = 6;
            source.width = 7; source.height = 8; source.slideOffsetTop = 9; source.slideOffsetBottom = 10; source.slideOffsetLeft = 11;
            source.slideOffsetRight = 12; source.WeightOn = false;
            // Starting copy as the source itself lets NotSame prove that the out parameter was
            // replaced with a fresh instance.
            containerLocation copy = source;

            source.CopyContainer(out copy);

            Assert.NotSame(source, copy);
            Assert.Equal(new object[] { containerPosition.shole2, containerType.Plate, "plate", "note", 1f, 2f, 3f, 4f, 5f, 6f, 7f, 8f, 9f, 10f, 11f, 12f, false },
                new object[] { copy.position, copy.type, copy.name, copy.Annotation, copy.locationX, copy.locationY, copy.currentLocationX, copy.currentLocationY,
                    copy.radius, copy.depth, copy.width, copy.height, copy.slideOffsetTop, copy.slideOffsetBottom, copy.slideOffsetLeft, copy.slideOffsetRight, copy.WeightOn });
        }
    }
}
