/*
 * Declares the shared contract with the hardware layer: callback delegate signatures, requestable
 * commands and actions, hardware kinds and states. It also names slots in parameter arrays for
 * autofocus, focus, stepper configuration and stage coordinates. Nothing here runs; components
 * share these integer values. Members without explicit values count from zero in declaration
 * order, so reordering them changes what an existing integer means.
 */
#region UVLaserMicroscopeMSCOM
namespace CommonTypesParms
{
    /// <summary>
    /// What param1 and param2 mean depends on the callbackAction passed; the signature fixes only
    /// that both are floats.
    /// </summary>
    public delegate void actionDelegate(callbackAction action, float param1, float param2);
    public delegate void heartbeatDelegate(callbackAction action, laserStatus status);
    public delegate void instrumentDelegate(hardwareState state);
    public delegate void statusDelegate(hardwareType hwType, hardwareState state);
    public delegate bool conditionDelegate(string s);

    public enum callbackAction
    {
        uvLaserOn,
        irLaserOn,
        stageMove,
        capMove,
        stagePosition,
        lensChange,
        commandEnd,
        stageBumped,
        caprobotLimits,
        fullStop,
        towerTilted,
        clearOverlay,
        updateOverlay,
        uvLaserPower,
        criticalError,
        laserStatus,
        focusMove,
        autoClass,
        autoCutCapture,
        autoPixel,
        autoSubImage,
        autoObject
    }

    /// <summary>
    /// Bundles the flags passed with each heartbeatDelegate call, with a free-form status string
    /// alongside the booleans.
    /// </summary>
    public struct laserStatus
    {
        public string status;
        public bool towerTilted;
        public bool capweightFound;
        public bool bypassInterlock;
        public bool swInterlockBypass;
        public bool laserOn;
        public bool goodread;
        public bool capInView;
    }

    public enum hardwareAction { hardwareGet, hardwareExe, hardwareSet };

    public enum hardwareCommands
    {
        insInitialize,
        insSetParms,
        insPosition,
        insMove,
        insExecution,
        insHome,
        insStop,
        insStatus,
        insQuery,
        insShutdown,
        insPickup,
        insDrop,
        insCutting,
        insCapture,
        insLoad,
        insPower,
        insLensChange,
        ins15XMagnifier,
        insSwitch,
        insVersion,
        insMoveRel,
        insMoveEx,
        insMoveSFF,
        insQueryEx,
        insSpeed,
        insSpeedRange,
        insUVOffset,
        insIROffset,
        insSetRegInfo,
        insLensOffset,
        laserShot,
        insInterlock,
        insOtrCmd1,
        insOtrCmd2,
        insOtrCmd3
    }

    public enum hardwareCriticalState
    {
        hardwareOK,
        hardwareCCUComms,
        hardwareNikonTiLost,
        hardwareStageBumped,
        hardwareCapLimit,
        hardwareFullStop
    }

    public enum hardwareState
    {
        hardwareIdle,
        hardwareInitialized,
        hardwareReady,
        hardwareBusy,
        hardwareShutdown,
        hardwareError
    }

    public enum hardwareType
    {
        hardwareUndefined,
        hardwareObjective,
        hardwareStepper,
        hardwareFocus,
        hardwareStage,
        hardwareLamp,
        hardwareUVLaser,
        hardwareIRLaser,
        hardwareTrackball,
        hardwareJoystick,
        hardwareCapRobot,
        hardwareFluorescence,
        hardwareCamera,
        hardwareCapture,
        hardwareCCU,
        hardwareLightPath,
        hardwarePerfectFocus,
        hardwareCondenserTurret,
        hardwareDICAnalyzer,
        hardwareFluoTurret
    }

    // Auto focus parameter indexes
    public enum afIndex
    {
        /// <summary>
        /// Threshold is 0 and AcceptMin is 9, giving ten slots, so an array indexed by this enum
        /// needs at least ten entries.
        /// </summary>
        Threshold,
        StartCoarse,
        StartFine,
        StepsCoarse,
        StepsFine,
        DofCoarse,
        DofFine,
        Delay,
        AbortNum,
        AcceptMin
    }

    public enum fdIndex
    {
        /// <summary>
        /// objHeight is 0 and dofZ is 8, giving nine slots.
        /// </summary>
        objHeight,
        workingZ,
        minZ,
        maxZ,
        deltaZ,
        parZ,
        parZm,
        parZuv,
        dofZ
    }

    public enum config364CmdIndex
    {
        /// <summary>
        /// PhaseCurrent through startYValues count 0 to 13, then RefConfigure2 jumps to 26. Indexes
        /// 14 to 25 have no name here, and an array indexed up to RefConfigure2 needs at least 27
        /// entries.
        /// </summary>
        PhaseCurrent,
        RunCurrent,
        AccelCurrent,
        HoldCurrent,
        StepResolution,
        VelocityMax,
        VelocityMin,
        AccelMax,
        RampDivisor,
        PulseDivisor,
        ZeroOffset,
        RefConfigure,
        CurrentPosition,
        startYValues,
        RefConfigure2 = 26
    }

    public enum crPosition
    {
        TopPosition,
        MidPosition,
        BottomPosition,
        HomePosition,
        ParkPosition,
        UnknownPosition
    }

    public enum diffPosition { NoDiffuser, TopDiffuser, BottomDiffuser };

    public enum LightPathSelection
    {
        /// <summary>
        /// The values are explicit and not consecutive, so they cannot index an array; Unknown is
        /// -1, outside the others.
        /// </summary>
        Unknown = -1,
        Left80 = 80,
        Left100 = 100,
        Right100 = 200,
        Eye100 = 300
    }

    public enum IRLaserSettings { settingFirst, settingSecond, settingThird };

    public enum laserSpotSizes
    {
        /// <summary>
        /// Each size's number is its underlying value, so a cast gives 25, 60 or 95 directly.
        /// </summary>
        sizeSmall = 25,
        sizeMedium = 60,
        sizeLarge = 95
    }

    public enum objectiveID
    {
        /// <summary>
        /// objective2X to objective100X are 0 to 6 and fit a seven-entry array. undefined is 999,
        /// so it never equals a real index, and indexing with it unchecked would overrun.
        /// </summary>
        objective2X,
        objective4X,
        objective10X,
        objective20X,
        objective40X,
        objective60X,
        objective100X,
        undefined = 999
    }

    public enum flParamIndex { LampHours, Intensity, ExposureTime, UnitStatus, All };

    public struct fluorGetValues
    {
        public int lamphours;
        public int intensity;
        public int exposuretime;
        public int unitstatus;
    }

    public struct fluorUnitStatus
    {
        public bool Alarm;
        public bool LampOn;
        public bool Shutter;
        public bool ShutterHome;
        public bool LampReady;
        public bool FrontLocked;
    }

    public enum getStagePositionOption { firmware, stagemember };

    public enum stageMoveType
    {
        /// <summary>
        /// The async members are the base move plus 10 and the sync members the base plus 20. For
        /// example, moveSyncCutting at 23 is Cutting at 3 plus 20, so value % 10 recovers the base
        /// kind for those eight members.
        /// </summary>
        Default = 0,
        FastMove = 1,
        GrabbyHand = 2,
        Cutting = 3,
        UseCurrent = 9,
        moveAsync = 10,
        moveAsyncFast = 11,
        moveAsyncGrabby = 12,
        moveAsyncCutting = 13,
        moveSync = 20,
        moveSyncFast = 21,
        moveSyncGrabby = 22,
        moveSyncCutting = 23
    }

    /// <summary>
    /// X and Y are 0 and 1, followed by pairs for the m, uv and uvm variants, eight slots in all.
    /// </summary>
    public enum stageXYIndex { X, Y, Xm, Ym, Xuv, Yuv, Xuvm, Yuvm };

    public struct stagefocusStatus
    {
        public bool targetX;
        public bool maxlimitX;
        public bool minlimitX;
        public bool targetY;
        public bool maxlimitY;
        public bool minlimitY;
        public bool targetZ;
        public bool toplimitZ;
        public bool botlimitZ;
    }

    public enum stepperStatus { stepperDest, stepperMoving, stepperLeftLimit, stepperRightLimit };
}
#endregion
