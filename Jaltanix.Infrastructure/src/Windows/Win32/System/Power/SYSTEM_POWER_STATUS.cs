/*
 * Declares power interop types. These are the battery and AC status that GetSystemPowerStatus
 * fills in, the power capabilities struct, the system power states, and the accessor kinds that
 * PowerEnumerate lists.
 */
using Windows.Win32.Foundation;

namespace Windows.Win32.System.Power;

internal partial struct SYSTEM_POWER_STATUS
{
    /// <summary>
    /// 0 means offline, 1 means online and 255 means unknown.
    /// </summary>
    internal byte ACLineStatus;
    internal byte BatteryFlag;
    /// <summary>
    /// Ranges from 0 to 100, or is 255 when unknown.
    /// </summary>
    internal byte BatteryLifePercent;
    internal byte SystemStatusFlag;
    /// <summary>
    /// Seconds of battery left, or 0xFFFFFFFF when unknown or when running on AC power.
    /// </summary>
    internal uint BatteryLifeTime;
    internal uint BatteryFullLifeTime;
}

/// <summary>76 bytes, laid out as in winnt.h.</summary>
internal unsafe partial struct SYSTEM_POWER_CAPABILITIES
{
    internal BOOLEAN PowerButtonPresent;
    internal BOOLEAN SleepButtonPresent;
    internal BOOLEAN LidPresent;
    internal BOOLEAN SystemS1;
    internal BOOLEAN SystemS2;
    internal BOOLEAN SystemS3;
    internal BOOLEAN SystemS4;
    internal BOOLEAN SystemS5;
    internal BOOLEAN HiberFilePresent;
    internal BOOLEAN FullWake;
    internal BOOLEAN VideoDimPresent;
    internal BOOLEAN ApmPresent;
    internal BOOLEAN UpsPresent;
    internal BOOLEAN ThermalControl;
    internal BOOLEAN ProcessorThrottle;
    internal byte ProcessorMinThrottle;
    internal byte ProcessorMaxThrottle;
    internal BOOLEAN FastSystemS4;
    internal BOOLEAN Hiberboot;
    internal BOOLEAN WakeAlarmPresent;
    internal BOOLEAN AoAc;
    internal BOOLEAN DiskSpinDown;
    internal byte HiberFileType;
    internal BOOLEAN AoAcConnectivitySupported;
    /// <summary>
    /// Offsets: the 24 one-byte fields above end at 24, and these 6 bytes bring the total to 30.
    /// The two flags then reach 32, BatteryScale adds 3 × 8 = 24 to reach 56, and the five states
    /// add 5 × 4 = 20 to reach 76.
    /// </summary>
    internal fixed byte spare3[6];
    internal BOOLEAN SystemBatteriesPresent;
    internal BOOLEAN BatteriesAreShortTerm;
    internal __BATTERY_REPORTING_SCALE_3 BatteryScale;
    internal SYSTEM_POWER_STATE AcOnLineWake;
    internal SYSTEM_POWER_STATE SoftLidWake;
    internal SYSTEM_POWER_STATE RtcWake;
    internal SYSTEM_POWER_STATE MinDeviceWakeState;
    internal SYSTEM_POWER_STATE DefaultLowLatencyWake;

    /// <summary>
    /// InlineArray(3) stores the three scales inline, as BatteryScale[3] does in C.
    /// </summary>
    [global::System.Runtime.CompilerServices.InlineArray(3)]
    internal struct __BATTERY_REPORTING_SCALE_3
    {
        private BATTERY_REPORTING_SCALE _0;
    }
}

internal partial struct BATTERY_REPORTING_SCALE
{
    internal uint Granularity;
    internal uint Capacity;
}

internal enum SYSTEM_POWER_STATE
{
    PowerSystemUnspecified = 0,
    PowerSystemWorking = 1,
    PowerSystemSleeping1 = 2,
    PowerSystemSleeping2 = 3,
    PowerSystemSleeping3 = 4,
    PowerSystemHibernate = 5,
    PowerSystemShutdown = 6,
    /// <summary>
    /// Marks the upper bound of the values and is not a real state.
    /// </summary>
    PowerSystemMaximum = 7,
}

/// <summary>What PowerEnumerate lists.</summary>
internal enum POWER_DATA_ACCESSOR
{
    ACCESS_SCHEME = 16,
    ACCESS_SUBGROUP = 17,
    ACCESS_INDIVIDUAL_SETTING = 18,
}
