/*
 * Result codes grouped in numeric bands, with success at 0 and each nonzero value naming another
 * outcome. A member without an explicit value takes the previous value plus one, so each run
 * between explicit values forms a contiguous block. Inserting or removing a member inside a run
 * renumbers everything after it up to the next explicit value. The last three members alias
 * existing values rather than adding new ones, so Enum.ToString on those values may return either
 * name.
 */
namespace ScanPackHelper
{
    /// <summary>
    /// All the various messages that the scanner interface may return based on user action.
    /// </summary>
    public enum SPK_RC
    {
        /// <summary>
        /// no error, operation successful
        /// </summary>
        SPK_OPERATION_OK = 0,
        /// <summary>
        /// RetryScanPack tries again on any code other than SPK_OPERATION_OK, this one included,
        /// until it reaches its retry limit; SPK_RC_FAIL aliases this value.
        /// </summary>
        SPK_OPERATION_FAILED = 1,

        /// <summary>
        /// the SP-500 is currently being used
        /// </summary>
        SPK_BUSY = 2,
        SPK_UNKNOWN_EXCEPTION_CAUGHT = 3,
        SPK_OBSOLETE_FUNCTION = 4,
        SPK_CANT_WAIT = 5,
        SPK_DEVICE_OPEN_ERROR = 6,
        SPK_DEVICE_CLOSE_ERROR = 7,
        SPK_DEVICE_LOCK_ERROR = 8,
        SPK_DEVICE_UNLOCK_ERROR = 9,
        SPK_TRAJECTORY_IS_EMPTY = 10,
        SPK_TRAJECTORY_TIME_ERROR = 11,
        /// <summary>
        /// Value 101 is skipped, so SPK_TIMEOUT is 102, not the next integer.
        /// </summary>
        SPK_INVALID_COMMAND = 100,
        SPK_TIMEOUT = 102,
        SPK_NOT_INITIALIZED = 103,
        SPK_CREATE_EVENT_FAILED = 111,
        SPK_REGISTER_EVENT_FAILED = 112,
        SPK_NOT_CONCURRENT = 113,
        SPK_FAILED_INSTRUCTION_FRAME = 114,
        SPK_SYNC_DOMAIN_UNAVAILABLE = 115,
        SPK_USBIO_THREAD_NOT_RUNNING = 116,
        SPK_BAD_MICROVECTOR_CMD_CODE = 117,
        SPK_BAD_GPO_CODE = 118,
        SPK_USB_MESSAGE_PENDING = 119,
        SPK_NO_HC3_CARD_AT_ADDRESS = 200,
        SPK_ONLY_ONE_INSTANCE = 201,
        SPK_HC_ACCESS_ERROR = 202,
        SPK_NO_DEVICES = 203,
        /// <summary>
        /// In this implicit run SPK_DATA_OVERFLOW is 301 and SPK_FILE_MAPPING_ERROR ends it at 304;
        /// 305 to 308 are unused.
        /// </summary>
        SPK_GCX_FILE_NOT_FOUND = 300,
        SPK_DATA_OVERFLOW,
        SPK_WRONG_GCX_FILE_FORMAT,
        SPK_MEMORY_ERROR,
        SPK_FILE_MAPPING_ERROR,
        SPK_HC_QUEUE_ERROR = 309,
        /// <summary>
        /// Implicit run from 311: SPK_LASER_PARAMETER_BOUNDS is 313 and SPK_SYSTEM_ERROR ends at
        /// 323, so inserting a member here shifts every later one up by one.
        /// </summary>
        SPK_CORR_FILE_NOT_FOUND = 311,
        SPK_WRONG_CORR_FILE_FORMAT,
        SPK_LASER_PARAMETER_BOUNDS,
        SPK_DATA_PRECISION_TOO_LOW,
        SPK_POWER_FILE_NOT_FOUND,
        SPK_WRONG_POWER_FILE_FORMAT,
        SPK_WRONG_POWER_FILE_CHECKSUM,
        SPK_DPL_POWER_OUT_OF_RANGE,
        SPK_WRONG_INCLUDE_DATA_FORMAT,
        SPK_BAD_INCLUDE_DATA,
        SPK_BAD_DATA_POINTER,
        SPK_EVENT_RESET_FAILED,
        SPK_SYSTEM_ERROR,
        /// <summary>
        /// SPK_VERSION_UNAVAILABLE follows as 331.
        /// </summary>
        SPK_COORDINATE_OUT_OF_RANGE = 330,
        SPK_VERSION_UNAVAILABLE,
        /// <summary>
        /// This run goes from 504 to SPK_NO_DEVICES_FOUND at 516. The explicit 517 below continues
        /// it, so adding a member before it would make two names share 517.
        /// </summary>
        SPK_OUTPUT_QUEUE_ERROR = 504,
        SPK_OUTPUT_FIFO_ERROR,
        SPK_OUTPUT_FIFOSTART_ERROR,
        SPK_OUTPUT_SOFTWARE_ABORT_ERROR,
        SPK_OUTPUT_UPCALL_ERROR,
        SPK_OUTPUT_UNEXPECTED_F2_ERROR,
        SPK_OUTPUT_UPCALL_FIFO_EMPTY,
        SPK_OUTPUT_UPCALL_FIFO_FULL,
        SPK_OUTPUT_UPCALL_FIFO_FUNC1,
        SPK_OUTPUT_UPCALL_FIFO_HALTED,
        SPK_OUTPUT_UPCALL_FIFO_MARK_ABORT,
        SPK_OUTPUT_UPCALL_UNEXPECTED_INT_REQ_STATUS,
        SPK_NO_DEVICES_FOUND,
        SPK_HARDWARE_NOT_CAPABLE = 517,
        /// <summary>
        /// Single explicit codes at 700, 800 and 900.
        /// </summary>
        SPK_WAIT_FOR_DO_MARK = 700,
        SPK_INTERNAL_ERROR = 800,
        SPK_HARDWARE_STOP = 900,
        /// <summary>
        /// Run from 1001 to SPK_WRONG_DEVICE_INDEX at 1006.
        /// </summary>
        SPK_NO_PCI_USB_DEVICE = 1001,
        SPK_FAILED_CREATE_USB_EVENT,
        SPK_USB_DRIVER_IS_OPEN,
        SPK_DEVICE_IS_ALREADY_OPEN,
        SPK_CLOSE_DEVICE_FAILED,
        SPK_WRONG_DEVICE_INDEX,
        /// <summary>
        /// Run from 1010 to SPK_PROBE_DATA_OVERRUN at 1036; SPK_reserved_1023 lands on 1023, so any
        /// insertion above it breaks that match.
        /// </summary>
        SPK_DEVICE_STRING_READ = 1010,
        SPK_DEVICE_READ_DATA_ERROR,
        SPK_DEVICE_WRITE_DATA_ERROR,
        SPK_DEVICE_READ_CONTROL,
        SPK_DEVICE_WRITE_CONTROL,
        SPK_NO_SIMULATOR,
        SPK_NOT_IMPLEMENTED,
        SPK_MESSAGE_TOO_LARGE,
        SPK_MESSAGE_RESPONSE_ERROR,
        SPK_MESSAGE_HANDLING_ERROR,
        SPK_MESSAGE_ERROR_AFTER_RETRY,
        SPK_READ_ERROR,
        SPK_SIMULATION_ONLY,
        SPK_reserved_1023,
        SPK_MESSAGE_READ_RETURNS_ERROR,
        SPK_COULD_NOT_OPEN_SIM_PIPE,
        SPK_TOO_MANY_PROBES_FOR_BUS,
        SPK_TOO_MANY_PROBES_FOR_DEVICE,
        SPK_MESSAGE_READ_NOT_ACCEPTED,
        SPK_PROBE_DATA_FRAMING_ERROR,
        SPK_NULL_READ_POINTER,
        SPK_BUFFER_PROVIDED_TOO_SMALL,
        SPK_SYNC_DOMAIN_DISCONNECTING,
        /// <summary>
        /// This is 1033, distinct from SPK_SYNC_DOMAIN_UNAVAILABLE (115), the value that
        /// SPK_RC_DRIVER_OFFLINE aliases.
        /// </summary>
        SPK_SYNC_DOMAIN_NOT_AVAILABLE,
        SPK_DUMP_FILE_FAILED_TO_OPEN,
        SPK_POINT_ARRAY_OVERFLOW,
        SPK_PROBE_DATA_OVERRUN,
        /// <summary>
        /// Run from 1101 to 1119. The explicit 1119 at its end agrees with the implicit count, so
        /// adding a member above it would make two names share 1119.
        /// </summary>
        SPK_WINSOCK_NOT_RUNNING = 1101,
        SPK_ENET_DEVICE_NOT_OPEN,
        SPK_KEY_OPEN_ERROR,
        SPK_KEY_WRITE_ERROR,
        SPK_KEY_CLOSE_ERROR,
        SPK_KEY_REMOVE_ERROR,
        SPK_IPADDRESS_OPEN_ERROR,
        SPK_IPADDRESS_WRITE_ERROR,
        SPK_IPADDRESS_CLOSE_ERROR,
        SPK_IPADDRESS_REMOVE_ERROR,
        SPK_HOSTNAME_OPEN_ERROR,
        SPK_HOSTNAME_WRITE_ERROR,
        SPK_HOSTNAME_CLOSE_ERROR,
        SPK_HOSTNAME_REMOVE_ERROR,
        SPK_DEVICE_NOT_FOUND,
        SPK_SIGNATURE_OPEN_ERROR,
        SPK_SIGNATURE_WRITE_ERROR,
        SPK_SIGNATURE_CLOSE_ERROR,
        SPK_SIGNATURE_REMOVE_ERROR = 1119,
        /// <summary>
        /// Run from 1150 to 1161, with the explicit end again matching the implicit count.
        /// </summary>
        SPK_SSH2_INIT_ERROR = 1150,
        SPK_SSH2_CHANNEL_FREE_ERROR,
        SPK_SSH2_CHANNEL_READ_ERROR,
        SPK_SSH2_CHANNEL_WRITE_ERROR,
        SPK_SSH2_SCP_RECV_ERROR,
        SPK_SSH2_SCP_SEND_ERROR,
        SPK_SSH2_SESSION_INIT_ERROR,
        SPK_SSH2_SESSION_HANDSHAKE_ERROR,
        SPK_SSH2_USERAUTH_PUBLICKEY_FROMFILE_ERROR,
        SPK_SSH2_SFTP_INIT_ERROR,
        SPK_SSH2_SFTP_OPENDIR_ERROR,
        SPK_SSH2_SFTP_UNLINK_ERROR = 1161,
        /// <summary>
        /// Codes 1200 to 1202, then a separate run of 1250 to 1252.
        /// </summary>
        SPK_WSASTARTUP_ERROR = 1200,
        SPK_SOCKET_ERROR,
        SPK_CONNECT_ERROR,
        SPK_FOPEN_ERROR = 1250,
        SPK_FWRITE_ERROR,
        SPK_FCLOSE_ERROR = 1252,
        /// <summary>
        /// Run from 2000 to SPK_STAGE_CONFIG_ERROR at 2025; SPK_CAL_ANOMALIES_DETECTED is 2012.
        /// </summary>
        SPK_VECT_TABLE_ERROR = 2000,
        SPK_TARGET_ERROR,
        SPK_NOTPARKED_ERROR,
        SPK_CANT_SET_OR_CLEAR_PORT_B,
        SPK_TOO_MANY_PULSES_REQUESTED,
        SPK_NO_FRAME_FOR_INSTRUCTION,
        SPK_IS_STATIONARY_PARK_FAILED,
        SPK_INVALID_SET_WAIT_SELECT,
        SPK_NO_STATUS_AVAILABLE,
        SPK_CAL_E_BAD_PARAMETER,
        SPK_CAL_RANK_DEFICIENT_DATASET,
        SPK_CAL_UNINITIALIZED,
        SPK_CAL_ANOMALIES_DETECTED,
        SPK_CAL_UNSPECIFIED_FAILURE,
        SPK_TOO_MANY_PROBES_ON_DOMAIN,
        SPK_PROBE_NOT_FOUND,
        SPK_GSB_LOCATION_NOT_FOUND,
        SPK_BAD_CORRECTIONS_IN_CAL_FILE,
        SPK_BAD_SCALE_IN_CAL_FILE,
        SPK_XML_PARSE_ERROR_IN_CAL_FILE,
        SPK_XML_FORMAT_ERROR,
        SPK_XML_READ_ERROR,
        SPK_FILE_READ_ERROR,
        SPK_CAL_FILE_READ_ERROR,
        SPK_ROTARY_CONFIG_ERROR,
        SPK_STAGE_CONFIG_ERROR,
        SPK_MARKER_FILE_READ_ERROR = 2030,
        SPK_LASER_FILE_READ_ERROR,
        SPK_LASER_PULSE_TABLE_ERROR,
        SPK_POLYGON_CAL_TABLE_ERROR,
        SPK_STAGE_COMMAND_ERROR = 2040,
        SPK_STAGE_STATUS_ERROR,
        /// <summary>
        /// Codes 2048 to 2050.
        /// </summary>
        SPK_E2A_XFORM_CLIPPED = 2048,
        SPK_A2E_XFORM_CLIPPED,
        SPK_SCANNER_DOES_NOT_SUPPORT_JOBDEF_MESSAGES,
        /// <summary>
        /// Run from 2101 to SPK_INVALID_PULSE_SHAPE_SETTING at 2116.
        /// </summary>
        SPK_PULSE_ENERGY_TOO_HIGH = 2101,
        SPK_PULSE_ENERGY_TOO_LOW,
        SPK_PULSE_PITCH_INVALID,
        SPK_INVALID_LASER_SETTING,
        SPK_INVALID_LASER_POWER,
        SPK_INVALID_LASER_FREQ,
        SPK_INVALID_LASER_PULSE,
        SPK_INVALID_KEYHOLE_TIME,
        SPK_INVALID_WOBBLE_FREQ,
        SPK_INVALID_WOBBLE_AMPL,
        SPK_INVALID_WOBBLE_TYPE,
        SPK_INVALID_WOBBLE_TIME,
        SPK_INVALID_RING_LASER_POWER,
        SPK_INVALID_WOBBLE_MODULATION,
        SPK_INVALID_WOBBLE_OFFSET,
        SPK_INVALID_PULSE_SHAPE_SETTING,
        /// <summary>
        /// Run from 2200 to 2206.
        /// </summary>
        SPK_INVALID_POSITION = 2200,
        SPK_INVALID_VELOCITY,
        SPK_INVALID_ACCEL,
        SPK_INVALID_RADIUS,
        SPK_INVALID_WIDTH,
        SPK_INVALID_TIME,
        SPK_FIELD_SIZE_REDUCED,
        /// <summary>
        /// Run from 2300 to 2305.
        /// </summary>
        SPK_STAGE_TIMEOUT = 2300,
        SPK_ROBOT_TIMEOUT,
        SPK_ROBOT_MISSING_TRAJ,
        SPK_INVALID_INVIEW,
        SPK_INVALID_TERMINAL_LASER_POWER,
        SPK_INVALID_RING_TERMINAL_LASER_POWER,
        /// <summary>
        /// Run from 3000 to 3003, then SPK_SCANNER_ORPHAN_RECORD alone at 3010.
        /// </summary>
        SPK_SCANNER_NOT_REGISTERED = 3000,
        SPK_SCANNER_NOT_INITIALIZED,
        SPK_SCANNER_NOT_CALIBRATED,
        SPK_SCANNER_NOT_CONFIGURED,
        SPK_SCANNER_ORPHAN_RECORD = 3010,
        /// <summary>
        /// SPK_BREAKPOINT_EXCEPTION follows as 10001, the highest value.
        /// </summary>
        SPK_ASSERTION_FAILURE = 10000,
        SPK_BREAKPOINT_EXCEPTION,

        /// <summary>
        /// Names the program uses for existing codes; aliases take no new values.
        /// </summary>
        SPK_RC_OK = SPK_OPERATION_OK,
        /// <summary>
        /// Equal to 1, so rc == SPK_RC_FAIL and rc == SPK_OPERATION_FAILED test the same value.
        /// </summary>
        SPK_RC_FAIL = SPK_OPERATION_FAILED,
        /// <summary>
        /// Equals 115, SPK_SYNC_DOMAIN_UNAVAILABLE; Enum.ToString on 115 may give either name.
        /// </summary>
        SPK_RC_DRIVER_OFFLINE = SPK_SYNC_DOMAIN_UNAVAILABLE
    }
}
