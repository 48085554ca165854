/*
 * Holds the user's choices for ports, logging, the pole, the NTRIP caster and the licence in the
 * user-scoped store of ApplicationSettingsBase. Each property reads and writes the base indexer
 * under its own name. A newly created MainSettings reads back what Save last wrote, and the tests
 * rely on this. The Frequency* and CasterFrequencyGGA values are combo indexes, not rates, and the
 * forms turn them into the periods sent to the receiver. The HasValid* checks and the joined
 * caster credentials are computed from the stored values on each read.
 */
using System.Configuration;
using TiltManager.License;

namespace TiltManager
{
    /// <summary>
    /// The user's settings, kept by Save(). The HasValid* and joined properties are derived from
    /// them and not stored.
    /// </summary>
    public sealed class MainSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Defaults to true in a new user store; this class only stores the flag and never changes
        /// it.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool UpgradeRequired
        {
            get => (bool)this[nameof(UpgradeRequired)];
            set => this[nameof(UpgradeRequired)] = value;
        }

        /// <summary>
        /// The name of the receiver link. Options offers only Bluetooth devices for it, and an
        /// empty value makes HasValidOutboundPort false.
        /// </summary>
        [UserScopedSetting]
        public string OutboundPort
        {
            get => (string)this[nameof(OutboundPort)];
            set => this[nameof(OutboundPort)] = value;
        }

        /// <summary>
        /// Options writes this straight from its baud combo, so picking index 2 there stores 38400
        /// before any Save.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("115200")]
        public int OutboundBaudRate
        {
            get => (int)this[nameof(OutboundBaudRate)];
            set => this[nameof(OutboundBaudRate)] = value;
        }

        /// <summary>
        /// Options lists only non-Bluetooth devices for this port, unlike OutboundPort.
        /// </summary>
        [UserScopedSetting]
        public string OutputComPort
        {
            get => (string)this[nameof(OutputComPort)];
            set => this[nameof(OutputComPort)] = value;
        }

        /// <summary>
        /// HasValidOutputComPort reads this together with OutputComPort; a value of zero or less
        /// counts as no output port.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("115200")]
        public int OutputBaudRate
        {
            get => (int)this[nameof(OutputBaudRate)];
            set => this[nameof(OutputBaudRate)] = value;
        }

        /// <summary>
        /// 0 ignores the tilt sensor, 1 replaces GGA with the corrected position.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int TiltAction
        {
            // ReplaceGGA only tests for 1, and the stored int has no range check, so any other
            // value acts as 0 there.
            get => (int)this[nameof(TiltAction)];
            set => this[nameof(TiltAction)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool VoiceSynthesis
        {
            get => (bool)this[nameof(VoiceSynthesis)];
            set => this[nameof(VoiceSynthesis)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool DisplayBatteryLevel
        {
            get => (bool)this[nameof(DisplayBatteryLevel)];
            set => this[nameof(DisplayBatteryLevel)] = value;
        }

        /// <summary>
        /// An index into the log periods 0, 50, 100, 200, 500, 1000, 2000, 5000, 10000, 15000,
        /// 30000 and 60000, not a period itself. Index 3 goes out as GGA:200 in DEVICE.LOGLIST, and
        /// a period that the list lacks reads back as -1.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int FrequencyGGA
        {
            get => (int)this[nameof(FrequencyGGA)];
            set => this[nameof(FrequencyGGA)] = value;
        }

        /// <summary>
        /// The settings from GSA to GEVCV use the same index list as FrequencyGGA. A LOGLIST reply
        /// that leaves one of them out keeps its old value.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int FrequencyGSA
        {
            get => (int)this[nameof(FrequencyGSA)];
            set => this[nameof(FrequencyGSA)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int FrequencyGST
        {
            get => (int)this[nameof(FrequencyGST)];
            set => this[nameof(FrequencyGST)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int FrequencyRMC
        {
            get => (int)this[nameof(FrequencyRMC)];
            set => this[nameof(FrequencyRMC)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int FrequencyZDA
        {
            get => (int)this[nameof(FrequencyZDA)];
            set => this[nameof(FrequencyZDA)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int FrequencyGSV
        {
            get => (int)this[nameof(FrequencyGSV)];
            set => this[nameof(FrequencyGSV)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int FrequencyVTG
        {
            get => (int)this[nameof(FrequencyVTG)];
            set => this[nameof(FrequencyVTG)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int FrequencyGLL
        {
            get => (int)this[nameof(FrequencyGLL)];
            set => this[nameof(FrequencyGLL)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int FrequencyGEDOP
        {
            get => (int)this[nameof(FrequencyGEDOP)];
            set => this[nameof(FrequencyGEDOP)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int FrequencyGEREF
        {
            get => (int)this[nameof(FrequencyGEREF)];
            set => this[nameof(FrequencyGEREF)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int FrequencyGESNR
        {
            get => (int)this[nameof(FrequencyGESNR)];
            set => this[nameof(FrequencyGESNR)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int FrequencyGEVCV
        {
            get => (int)this[nameof(FrequencyGEVCV)];
            set => this[nameof(FrequencyGEVCV)] = value;
        }

        /// <summary>
        /// Also an index, into the rates 0, 1 and 5. Index 2 goes out as SENSOR.FREQUENCY,5, and a
        /// rate outside those reads back as -1.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int FrequencySensor
        {
            get => (int)this[nameof(FrequencySensor)];
            set => this[nameof(FrequencySensor)] = value;
        }

        /// <summary>
        /// The pole height in metres.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1.8")]
        public double? PoleHeight
        {
            // Nullable although its default is 1.8. Options sends 1.7 both as
            // DEVICE.ANT_HEIGHT,1700, scaled by 1000, and as SENSOR.POLE_LEN,1.700.
            get => (double?)this[nameof(PoleHeight)];
            set => this[nameof(PoleHeight)] = value;
        }

        /// <summary>
        /// Sent first, as NETWORK.APN, when the NTRIP tab is saved.
        /// </summary>
        [UserScopedSetting]
        public string ApnName
        {
            get => (string)this[nameof(ApnName)];
            set => this[nameof(ApnName)] = value;
        }

        [UserScopedSetting]
        public string CasterIPDomain
        {
            get => (string)this[nameof(CasterIPDomain)];
            set => this[nameof(CasterIPDomain)] = value;
        }

        /// <summary>
        /// The default is 2101, and with any port above zero HasValidCaster depends only on
        /// CasterIPDomain.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("2101")]
        public int CasterPort
        {
            get => (int)this[nameof(CasterPort)];
            set => this[nameof(CasterPort)] = value;
        }

        [UserScopedSetting]
        public string CasterMountpoint
        {
            get => (string)this[nameof(CasterMountpoint)];
            set => this[nameof(CasterMountpoint)] = value;
        }

        [UserScopedSetting]
        public string CasterUserName
        {
            get => (string)this[nameof(CasterUserName)];
            set => this[nameof(CasterUserName)] = value;
        }

        [UserScopedSetting]
        public string CasterPassword
        {
            get => (string)this[nameof(CasterPassword)];
            set => this[nameof(CasterPassword)] = value;
        }

        /// <summary>
        /// An index into the GGA upload intervals 0, 1, 5, 10, 15, 30 and 60; index 5 goes out as
        /// NETWORK.UPLOADGGA,30.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int CasterFrequencyGGA
        {
            get => (int)this[nameof(CasterFrequencyGGA)];
            set => this[nameof(CasterFrequencyGGA)] = value;
        }

        /// <summary>
        /// Serialized as XML. Register replaces it only after a licence file passes its checks, and
        /// a refused file leaves it unchanged.
        /// </summary>
        [UserScopedSetting, SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public LicenseFile License
        {
            get => (LicenseFile)this[nameof(License)];
            set => this[nameof(License)] = value;
        }

        /// <summary>
        /// Both parts must hold, so a port name with a baud rate of zero still counts as no port.
        /// </summary>
        public bool HasValidOutboundPort => !string.IsNullOrEmpty(OutboundPort) && OutboundBaudRate > 0;

        public bool HasValidOutputComPort => !string.IsNullOrEmpty(OutputComPort) && OutputBaudRate > 0;

        public bool HasValidCaster => !string.IsNullOrEmpty(CasterIPDomain) && CasterPort > 0;

        /// <summary>
        /// True only for exactly 1; 0 and any other stored value give false.
        /// </summary>
        public bool ReplaceGGA => TiltAction == 1;

        /// <summary>
        /// User and password joined by '|', as the receiver keeps them in NETWORK.MOUNTPOINTUSERPASS.
        /// </summary>
        public string CasterUserPassword => $"{CasterUserName}|{CasterPassword}";
    }
}
