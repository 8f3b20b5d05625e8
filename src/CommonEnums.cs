/*
 * Shared vocabulary for the imaging and drawing side of the program: a delegate, plain structs and
 * enums with no behaviour of their own. They carry overlay updates, image metadata, drawing and
 * capture states, container positions, tool choices and user-interface clicks between components.
 * Most enums here number their members from zero in declaration order, so their order is their
 * integer value. ImagePropId, arrayMaximums and pixelSizes set explicit numbers, and those numbers
 * carry meaning themselves.
 */
using System;

namespace CommonTypesParms
{
    /// <summary>
    /// Has the same signature as System.EventHandler, so any method that fits EventHandler also
    /// fits this delegate.
    /// </summary>
    public delegate void UpdateOverlayEventHandler(object sender, System.EventArgs e);

    /// <summary>
    /// A default instance has useCustomCircle false and diam 0.
    /// </summary>
    public struct CustomCircleData
    {
        public bool useCustomCircle;
        public float diam;
    }

    public enum ImageFormType { StaticSnapshot, AutoScan };

    // Property ids stored in saved images
    public enum ImagePropId
    {
        /// <summary>
        /// Each number is the id under which a value is stored in an image, so changing one makes
        /// ids in images already written no longer match. The ids from 8888 to 8899 pair by name
        /// with the twelve fields of ImagePropValues.
        /// </summary>
        title = 270,
        make = 271,
        model = 272,
        software = 305,
        datetime = 306,
        slideId = 8888,
        slname = 8889,
        slnotes = 8890,
        capId = 8891,
        capname = 8892,
        capnotes = 8893,
        stagex = 8894,
        stagey = 8895,
        scale = 8896,
        obj = 8897,
        cgcolors = 8898,
        laserSets = 8899
    }

    /// <summary>
    /// Holds one value for each custom id in ImagePropId, from slideId to laserSets; title, make,
    /// model, software and datetime have no field here.
    /// </summary>
    public struct ImagePropValues
    {
        public float stagex;
        public float stagey;
        public float scale;
        public int slideId;
        public string slname;
        public string slnotes;
        public int capId;
        public string capname;
        public string capnotes;
        public string obj;
        public string cgcolors;
        public string laserSets;
    }

    public enum ItemCaptureStatus { New, NewCaptured, Captured };

    public enum ItemCutStatus { New, NewCut, Cut };

    /// <summary>
    /// Caps on collection sizes, read as numbers by casting; for example,
    /// (int)arrayMaximums.laserSpots gives 30000. The objectives cap of 7 equals the seven real
    /// members of objectiveID.
    /// </summary>
    public enum arrayMaximums
    {
        drawingItems = 700,
        captureGroups = 10,
        containers = 15,
        laserSpots = 30000,
        instruments = 40,
        objectives = 7,
        images = 200,
        focuspositions = 5
    }

    public enum containerPosition
    {
        undefined,
        load1,
        load2,
        load3,
        load4,
        unload1,
        unload2,
        unload3,
        unload4,
        lcm1,
        lcm2,
        lcm3,
        weight,
        loading,
        cal,
        shole1,
        shole2,
        shole3
    }

    public enum containerType { Undefined, Slide, Dish, Cap, Plate, Offload, Calibrate, Others };

    public enum contextOperation
    {
        opRemoveAllSpots,
        opRemoveSpot,
        opRelocateObject,
        opDeleteObject,
        opMoveObject,
        opUnselectObject,
        opPasteObject,
        opSelectObject,
        opCutObject,
        opCaptureObject,
        opToggleLCMOnly
    }

    public enum cutLineType { Solid, Dashed };

    /// <summary>
    /// Declaration order runs from drawingStatusEnabled at 0 to drawingStatusCaptured0 at 7.
    /// Appending a member keeps existing values, but inserting one renumbers every later status
    /// that is stored or cast to int.
    /// </summary>
    public enum drawingItemStatus
    {
        drawingStatusEnabled,
        drawingStatusCut,
        drawingStatusCaptured,
        drawingStatusDisabled,
        drawingStatusSelected,
        drawingStatusHighlighted,
        drawingStatusCut0,
        drawingStatusCaptured0
    }

    public enum drawingPointType { uvCutting, irLaserspot };

    public enum drawingPrimitiveTypes
    {
        drawingPrimitiveNone,
        drawingPrimitiveFreehand,
        drawingPrimitiveCircle,
        drawingPrimitiveRectangle,
        drawingPrimitiveLaserSpot,
        drawingPrimitiveSausageLine
    }

    public enum drawingTool
    {
        drawNone,
        drawFreehand,
        drawCircle,
        drawRectangle,
        drawSpots,
        drawHand,
        drawRuler,
        drawEraser,
        drawPasteRectangle,
        drawSausageLine
    }

    public struct erasedPoint
    {
        public int group;
        public int item;
        public int id;
    }

    public enum formState { New, Initialized, Running, Shutdown, Error };

    public enum imageFileExtensions { Jpeg, TIFF };

    public enum imageTypes { undefined, liveVideo, staticVideo, overview };

    public enum lcmCutMode { newitems, selitems, grpitems };

    public enum materialType { Undefined, Glass, Membrane, Framed, HS, Micro, Default };

    public enum pixelFormats
    {
        GrayScale8Bit,
        Format16bppRgb555,
        Format16bppRgb565,
        Format24bppRgb,
        Format32bppRgb
    }

    /// <summary>
    /// The underlying value is the size itself, so (int)pixelSizes.Size20Pixels is 20; no members
    /// exist for the sizes in between.
    /// </summary>
    public enum pixelSizes
    {
        Size1Pixel = 1,
        Size2Pixels = 2,
        Size5Pixels = 5,
        Size10Pixels = 10,
        Size20Pixels = 20,
        Size32Pixels = 32
    }

    public enum userControlClicks
    {
        userClickDraw,
        userClickDrawCircle,
        userClickDrawRectangle,
        userClickDrawspots,
        userClickTutorial,
        userClickLensChange,
        userClickCaptureGroup,
        userClickSpotSize,
        userClickDrawingItem,
        userClickGrabbyHand,
        userClickBrightness,
        userClickWhiteBalance,
        userClickVideo,
        userClickMovie,
        userClickSnapShot,
        userClickSnapShotThumbnail,
        userClickZoom,
        userClickUpdateOverlay,
        userClickUpdate,
        userClickRuler,
        userClickEraser,
        userClickUnload,
        userDoubleClickUnload,
        userClickDrawPasteRectangle,
        userClickExit,
        userClickCustomCircle,
        userClickSausageLine,
        userClickFluorescence
    }

    public enum userControlTypes
    {
        userControlObserve,
        userControlSelectROI,
        userControlCutNCapture,
        userControlMovement,
        userControlTransfer,
        userControlSetup
    }

    /// <summary>
    /// No is 0 and Yes is 1, following declaration order.
    /// </summary>
    public enum yesnoType { No, Yes };
}
