/// <summary>
/// Shared constants for the device side of the configuration tool: complete shell command lines,
/// absolute device file paths, parameter key names, default values, message queue paths, and
/// service IDs and names. It also holds user manager status codes and rights strings. The class has
/// no logic; every value is used as-is, so editing a string changes which file, command or
/// parameter it addresses. DeLibNETCommunicationParameter below adds the numeric codes and block
/// sizes of the device filesystem directories. Several groups reuse the same small numbers, so a
/// value means something only within its own group.
/// </summary>
public class DeLibNETEmbeddedParameter
{
    //special actualize command lines
    public const string ACTUALIZE_ETH0_AND_AUTOSTARTUP_WITH_DEFAULT = "/evnolio/bin/ip_address_set_to_default > /evnolio_logs/output_from_ip_address_set_from_parameter_io";

    /// <summary>
    /// Each ACTUALIZE string is a whole shell command line, not a path. The part after "&gt;"
    /// redirects the script's standard output into a log file.
    /// </summary>
    public const string ACTUALIZE_ETH0_AND_AUTOSTARTUP = "/evnolio/bin/ip_address_set_from_parameter_io > /evnolio_logs/output_from_ip_address_set_from_parameter_io";

    /// <summary>
    /// Firmware commands follow the same pattern, one script per action, each with its own output
    /// log.
    /// </summary>
    public const string ACTUALIZE_FIRMWARE_DEFAULT = "/firmware/arm9_upd_fw_default.sh > /evnolio_logs/output_from_firmware_default";
    public const string ACTUALIZE_FIRMWARE_UPDATE = "/firmware/arm9_upd_fw_update.sh > //evnolio_logs/output_from_firmware_update";
    public const string ACTUALIZE_FIRMWARE_CUSTOM1_UPDATE = "/firmware/arm9_upd_custom1_fw_update.sh > //evnolio_logs/output_from_custom1_firmware_update";

    // Set Default HTML OpenFilename
    public const string DIRNAME_ROOT_DIR_HTML = "/evnolio/www/";
    /// <summary>
    /// DIRNAME_ROOT_DIR_HTML already ends with a slash, so appending this name directly gives
    /// "/evnolio/www/index.html" without adding a separator.
    /// </summary>
    public const string FILENAME_DEFAULT_OPEN_HTML = "index.html";

    /// <summary>
    /// Absolute device paths with forward slashes, unlike the backslash-relative Windows paths of
    /// the lookup table.
    /// </summary>
    public const string FILENAME_PARAMETER_IO = "/evnolio/evnolio.cfg";
    public const string FILENAME_USRMGR_RIGHTS = "/evnolio/evnolio_user_rights.cfg";
    public const string FILENAME_USRMGR_PWDS = "/evnolio/evnolio_user_pwds.cfg";
    public const string FILENAME_SCHEDULER = "/evnolio/evnolio_scheduler.cfg";

    /// <summary>
    /// Main log file; FILE_LOG_MAX_SIZE below sets its size limit.
    /// </summary>
    public const string FILENAME_LOGFILE = "/evnolio_logs/evnolio.log";

    //Debug
    public const string FILENAME_LOG_WEBCMD_POST = "/evnolio_logs/webcmd_post.log";
    /// <summary>
    /// Debug logs come in sets of three per web program: received POST data, extracted data, and
    /// the reply sent to the browser.
    /// </summary>
    public const string FILENAME_LOG_WEBCMD_POST_EXTRACT = "/evnolio_logs/webcmd_post_extract.log";
    public const string FILENAME_LOG_WEBCMD_SEND = "/evnolio_logs/webcmd_send_to_browser.log";
    public const string FILENAME_LOG_WEBLOGIN_POST = "/evnolio_logs/weblogin_post.log";
    public const string FILENAME_LOG_WEBLOGIN_POST_EXTRACT = "/evnolio_logs/weblogin_post_extract.log";
    public const string FILENAME_LOG_WEBLOGIN_SEND = "/evnolio_logs/weblogin_send_to_browser.log";
    public const string FILENAME_LOG_WEBUPD_POST = "/evnolio_logs/webupd_post.log";
    public const string FILENAME_LOG_WEBUPD_POST_EXTRACT = "/evnolio_logs/webupd_post_extract.log";
    public const string FILENAME_LOG_WEBUPD_SEND = "/evnolio_logs/webupd_send_to_browser.log";

    //FW-Update
    public const string FILENAME_FIRMWARE_UPDATE_FILE = "/firmware/update/UPDATE_FIRMWARE.tar";
    /// <summary>
    /// PC-side file names with no directory, unlike FILENAME_FIRMWARE_UPDATE_FILE, which is an
    /// absolute device path.
    /// </summary>
    public const string FILENAME_FIRMWARE_UPDATE_FILE_PC = "ro_cpu_eth_fw.dfw";
    public const string FILENAME_FIRMWARE_UPDATE_CUSTOM1_FILE_PC = "RO-ETH_CUSTOM1.tar";

    //Key
    public const string FILENAME_KEY_HANDLER_TIME_PRESSED_KEY = "/usr/bin/key_handler.log";


    /// <summary>
    /// Evaluates at compile time to 1,048,576 bytes (1 MiB); writing it as a product keeps the unit
    /// visible.
    /// </summary>
    public const uint FILE_LOG_MAX_SIZE = 1 * 1024 * 1024;

    /* Embedded parameters stored in file system. */
    public const string EVNOLIO_PARAM_BOARD_NAME = "board_name";

    /// <summary>
    /// The EVNOLIO_PARAM values are parameter key names. Since the device side looks them up by
    /// name, their spelling must stay exactly as it is.
    /// </summary>
    public const string EVNOLIO_PARAM_PRODUCT_NAME = "prodcut_name";

    public const string EVNOLIO_PARAM_CUST1_PRODUCT_NAME = "cust1_product_name";

    /// <summary>
    /// Key names use two styles, underscore and "config-" with hyphens. Nothing here normalizes
    /// between them, so each key must be used in its own form.
    /// </summary>
    public const string EVNOLIO_PARAM_ALTERNATE_INDEX = "config-http-index";

    public const string EVNOLIO_PARAM_PRODUCT_RALBENIX_MODULE_ID = "product_ralbenix_module_id";

    public const string EVNOLIO_PARAM_MAC_ADDR = "mac_addr";

    public const string EVNOLIO_PARAM_INFO_STRING = "info_string";

    public const string EVNOLIO_PARAM_DEVICE_CONFIG = "device_config";
    public const string EVNOLIO_PARAM_IDENTIFY = "identify";
    public const string EVNOLIO_PARAM_E2_WP = "e2_wp";

    /// <summary>
    /// Shared prefix of the per-I/O keys below: appending "_di" gives "product_cfg_di", the value
    /// of EVNOLIO_PARAM_PRODUCT_CONFIG_DI.
    /// </summary>
    public const string EVNOLIO_PARAMS_PRODUCT_CFG = "product_cfg";
    public const string EVNOLIO_PARAM_PRODUCT_CONFIG_DI = "product_cfg_di";
    public const string EVNOLIO_PARAM_PRODUCT_CONFIG_DO = "product_cfg_do";
    public const string EVNOLIO_PARAM_PRODUCT_CONFIG_DI_CNT = "product_cfg_di_cnt";
    public const string EVNOLIO_PARAM_PRODUCT_CONFIG_AI = "product_cfg_ai";
    public const string EVNOLIO_PARAM_PRODUCT_CONFIG_AO = "product_cfg_ao";
    public const string EVNOLIO_PARAM_PRODUCT_CONFIG_TEMP = "product_cfg_temp";
    public const string EVNOLIO_PARAM_PRODUCT_CONFIG_STEPP = "product_cfg_stepp";
    public const string EVNOLIO_PARAM_PRODUCT_CONFIG_CNT48 = "product_cfg_cnt48";
    public const string EVNOLIO_PARAM_PRODUCT_CONFIG_PULSEGEN = "product_cfg_pulsegen";
    public const string EVNOLIO_PARAM_PRODUCT_CONFIG_PWM = "product_cfg_pwm";

    /// <summary>
    /// Firmware revision keys, one per device program. Most start with "fw_rev_", but
    /// EVNOLIO_PARAM_FW_REV_CUSTOM1 is "cust1_fw_rev", so a prefix search for "fw_rev_" would miss
    /// it.
    /// </summary>
    public const string EVNOLIO_PARAM_FW_REV_KEY = "fw_rev_key_handler";

    public const string EVNOLIO_PARAM_FW_REV_ROETHFW = "fw_rev_ro_eth_fw";

    public const string EVNOLIO_PARAM_FW_REV_BCSERVER = "fw_rev_bc_server";

    public const string EVNOLIO_PARAM_FW_REV_WEBCMD = "fw_rev_webcmd";

    public const string EVNOLIO_PARAM_FW_REV_WEBDAPIEXECUTE = "fw_rev_webdapiexecute";

    public const string EVNOLIO_PARAM_FW_REV_WEBLOGACCESS = "fw_rev_weblogaccess";

    public const string EVNOLIO_PARAM_FW_REV_NTPSERVER = "fw_rev_ntp_server";

    public const string EVNOLIO_PARAM_FW_REV_PARAMSERVER = "fw_rev_parameter_server";

    public const string EVNOLIO_PARAM_FW_REV_ROETHMON = "fw_rev_ro_eth_mon";

    public const string EVNOLIO_PARAM_FW_REV_WEBREQUEST = "fw_rev_parameter_webrequest";

    public const string EVNOLIO_PARAM_FW_REV_USERMGR = "fw_rev_user_manager";

    public const string EVNOLIO_PARAM_FW_REV_CUSTOM1 = "cust1_fw_rev";

    public const string EVNOLIO_PARAM_FW_REV_SMSSRV = "fw_rev_sms_srv";

    public const string EVNOLIO_PARAM_FW_REV_EXECSRV = "fw_rev_exec_srv";

    public const string EVNOLIO_PARAM_FW_REV_SCHEDULER = "fw_rev_scheduler";

    // Network
    public const string EVNOLIO_PARAM_IP_IP = "config-ip-ip";

    public const string EVNOLIO_PARAM_IP_NETMASK = "config-ip-netmask";

    public const string EVNOLIO_PARAM_IP_STDGATEWAY = "config-ip-stdgateway";

    public const string EVNOLIO_PARAM_IP_DNS1 = "config-ip-dns1";

    public const string EVNOLIO_PARAM_IP_DHCP = "config-ip-dhcp";
    public const string EVNOLIO_PARAM_IP_DHCP_HW = "config-ip-dhcp-hw";

    public const string EVNOLIO_PARAM_IP_PROTECTION = "config-ip-protection";

    public const string EVNOLIO_PARAM_IP_TCP_PORT = "config-ip-port";


    // NTP
    public const string EVNOLIO_PARAM_NTP_ACTIVE = "config-ntp-active";

    public const string EVNOLIO_PARAM_NTP_IP = "config-ntp-ip";

    public const string EVNOLIO_PARAM_NTP_PORT = "config-ntp-port";

    public const string EVNOLIO_PARAM_NTP_TIMEZONE_ACTIVE = "config-ntp-timezone-active";

    public const string EVNOLIO_PARAM_NTP_TIMEZONE_HOUR = "config-ntp-timezone-hour";


    // Mail
    public const string EVNOLIO_PARAM_MAIL_SMTP_SERVER_HOSTNAME = "mail-smtp-server-hostname";

    public const string EVNOLIO_PARAM_MAIL_SMTP_SERVER_AUTHENTIFICATE = "mail-smtp-server-authentificate";

    public const string EVNOLIO_PARAM_MAIL_SMTP_SERVER_AUTHENTIFICATE_USER = "mail-smtp-server-authentificate-user";

    public const string EVNOLIO_PARAM_MAIL_SMTP_SERVER_AUTHENTIFICATE_PWD = "mail-smtp-server-authentificate-pwd";

    /// <summary>
    /// These four keys end with a hyphen, unlike the SMTP server keys above; keep the hyphen when
    /// building names from them.
    /// </summary>
    public const string EVNOLIO_PARAM_MAIL_SENDER_NAME = "mail-sender-name-";

    public const string EVNOLIO_PARAM_MAIL_RECIPIENT = "mail-recipient-";

    public const string EVNOLIO_PARAM_MAIL_SUBJECT = "mail-subject-";

    public const string EVNOLIO_PARAM_MAIL_MESSAGE = "mail-message-";

    // Encryption
    public const string EVNOLIO_PARAM_ENC_CMD_RELOAD = "enc-cmd-reload";
    public const string EVNOLIO_PARAM_ENC_ALLOW_UNENCRYPTED = "enc-allow-protocol-unencrypted";
    public const string EVNOLIO_PARAM_ENC_ALLOW_ENCRYPTED_NORMAL = "enc-allow-protocol-encrypted-normal";
    public const string EVNOLIO_PARAM_ENC_ALLOW_ENCRYPTED_ADMIN = "enc-allow-protocol-encrypted-admin";
    public const string EVNOLIO_PARAM_ENC_ALLOW_HTML_IO_ACCESS = "enc-allow-html-io-access";
    public const string EVNOLIO_PARAM_ENC_PASSWORD_NORMAL = "enc-pw-normal";
    public const string EVNOLIO_PARAM_ENC_PASSWORD_ADMIN = "enc-pw-admin";
    public const string EVNOLIO_PARAM_ALLOW_CONFIG_KEY = "allow-config-key";
    public const string EVNOLIO_PARAM_ENC_ALLOW_ENCRYPTED_ADMIN_TEMP = "enc-allow-protocol-encrypted-admin-temp";

    // UserMgr
    public const string EVNOLIO_PARAM_USR_MGR_ENABLED = "usr_mgr_enabled";
    public const string EVNOLIO_PARAM_USR_MGR_USERNAME = "usr_mgr_username";
    public const string EVNOLIO_PARAM_USR_MGR_PASSWORD = "usr_mgr_password";
    /// <summary>
    /// Holds the same string as DT_USERMGR_SESSION_TIME_NAME, so the two must be changed together.
    /// EVNOLIO_PARAM_USR_MGR_SESSIONTIME_VALID is a different key.
    /// </summary>
    public const string EVNOLIO_PARAM_USR_MGR_SESSIONTIME = "config-usr-mgr-session-valid-time";
    public const string EVNOLIO_PARAM_USR_MGR_SESSIONTIME_VALID = "session_valid_time";

    // GSMModem api
    public const string EVNOLIO_PARAM_GSMMODEM_PINCODE = "gsmmodem_pin_code";


    // IP Default
    public const string DEFAULT_IP = "192.168.1.1";
    public const string DEFAULT_NETMASK = "255.255.255.0";
    public const string DEFAULT_STDGATEWAY = "192.168.1.254";

    // NTP Default Values
    public const uint NTP_DEFAULT_VALUE_ACTIVE = 0;
    public const uint NTP_DEFAULT_VALUE_PORT = 123;
    public const string NTP_DEFAULT_VALUE_SERVER_IP = "210.72.145.44";
    public const uint NTP_DEFAULT_VALUE_TZONE_ACTIVE = 0;
    public const uint NTP_DEFAULT_VALUE_TZONE = 0;

    // Mail Default Values
    public const string MAIL_DEFAULT_VALUE_SERVER = "my.mailserver.com";
    /// <summary>
    /// Uses the same 0-for-off convention as the NTP flags.
    /// </summary>
    public const uint MAIL_DEFAULT_VALUE_AUTHENTIFICATION = 0;
    public const string MAIL_DEFAULT_VALUE_USER = "Username";
    public const string MAIL_DEFAULT_VALUE_PASSWORD = "Password";

    /* Embedded specific definitions. */
    public const string DT_MSGQ_PARAM = "/tmp/msgq_param_srv";
    public const string DT_MSGQ_RO_ETH_FW = "/tmp/msgq_eth-fw-srv";
    public const string DT_MSGQ_RO_ETH_MON = "/tmp/msgq_eth-mon-srv";
    public const string DT_MSGQ_USER_MGR = "/tmp/msgq_user_mgr";
    public const string DT_MSGQ_BC_SRV = "/tmp/msgq_bc-srv";
    public const string DT_MSGQ_SMS_SRV = "/tmp/msgq_sms-srv";
    public const string DT_MSGQ_EXEC_SRV = "/tmp/msgq_exec-srv";
    public const string DT_MSGQ_RO_ETH_M2M = "/tmp/msgq_eth-m2m-srv";

    /* ralbeNixNET: internal definitions. */
    public const uint DT_SRV_ID_PARAM = 0x01;
    public const uint DT_SRV_ID_RO_ETH_FW = 0x02;
    public const uint DT_SRV_ID_RO_ETH_MON = 0x03;
    public const uint DT_SRV_ID_USER_MGR = 0x04;
    public const uint DT_SRV_ID_BC_SRV = 0x05;
    public const uint DT_SRV_ID_SMS_SRV = 0x06;
    public const uint DT_SRV_ID_EXEC_SRV = 0x09;
    public const uint DT_SRV_ID_RO_ETH_M2M = 100;

    public const string DT_SRV_NAME_SCHEDULER = "Scheduler";
    public const string DT_SRV_NAME_PARAM = "Param-Srv";
    public const string DT_SRV_NAME_RO_ETH_FW = "RO-ETH-FW";
    public const string DT_SRV_NAME_RO_ETH_MON = "RO-ETH-Mon";
    public const string DT_SRV_NAME_USER_MGR = "User-Mgr-Srv";
    public const string DT_SRV_NAME_BC_SRV = "BC-Srv";
    public const string DT_SRV_NAME_SMS_SRV = "SMS-Srv";
    public const string DT_SRV_NAME_EXEC_SRV = "Exec-Srv";
    public const string DT_SRV_NAME_RO_ETH_M2M = "RO-ETH-M2M";

    /// <summary>
    /// Program names mix case and separators; they are used verbatim, not normalized.
    /// </summary>
    public const string DT_PROG_NAME_WEBREQUEST = "webrequest";
    public const string DT_PROG_NAME_WEBLOGACCESS = "WEB-log-access";
    public const string DT_PROG_NAME_HTTPD_CONF_SET = "HTTPD-Conf-Set";
    public const string DT_PROG_NAME_IP_ADDR_SET = "ip_adress_set";
    public const string DT_PROG_NAME_KEY_HANDLER = "KEY_Handler";
    public const string DT_PROG_NAME_NTP_CLIENT = "NTP-Client";
    public const string DT_PROG_NAME_SENDMAIL = "Sendmail";
    public const string DT_PROG_NAME_WEBFWUPLOAD = "WEBFWUPLOAD";
    public const string DT_PROG_NAME_WEBLOGIN = "WEBLOGIN";
    public const string DT_PROG_NAME_WEBCMD = "WEBCMD";

    /* UserMgr specific definitions. */

    public const uint DT_USERMGR_SESSION_COUNT = 50;

    public const uint DT_USERMGR_SESSION_TIME_DEFAULT = 200;

    public const string DT_USERMGR_SESSION_TIME_NAME = "config-usr-mgr-session-valid-time";

    /// <summary>
    /// Set to 100, apart from the small status codes below.
    /// </summary>
    public const uint DT_USERMGR_MSGQ_ERROR = 100;

    /// <summary>
    /// Permission results (0, 3, 4) and login results (0, 1, 2, 3) overlap. For example, 3 means
    /// permission denied in one group and a cookie seed issue in the other, so a code must be read
    /// against the call that returned it.
    /// </summary>
    public const uint DT_USERMGR_PERMISSION_GRANTED = 0;
    public const uint DT_USERMGR_PERMISSION_DENIED = 3;
    public const uint DT_USERMGR_SESSION_EXPIRED = 4;

    public const uint DT_USERMGR_LOGIN_SUCCESS = 0;
    public const uint DT_USERMGR_LOGIN_FAILED = 1;
    public const uint DT_USERMGR_SESSION_OVERFLOW = 2;
    public const uint DT_USERMGR_COOKIE_SEED_ISSUE = 3;

    public const string DT_USERMGR_RIGHTS_ALL_NAME = "config-usr-mgr-rights-list";
    /// <summary>
    /// Comma-separated with no spaces: the five WEB rights below, in order. The GUARD and M2M
    /// rights are not part of this list.
    /// </summary>
    public const string DT_USERMGR_RIGHTS_ALL = "IO_rd,IO_wr,CONFIG_rd,CONFIG_wr,ADMINISTRATION";

    public const string DT_USERMGR_RIGHTS_WEB_IO_RD = "IO_rd";
    public const string DT_USERMGR_RIGHTS_WEB_IO_WR = "IO_wr";

    public const string DT_USERMGR_RIGHTS_WEB_CONFIG_RD = "CONFIG_rd";
    public const string DT_USERMGR_RIGHTS_WEB_CONFIG_WR = "CONFIG_wr";

    public const string DT_USERMGR_RIGHTS_WEB_ADMINISTRATION = "ADMINISTRATION";
    public const string DT_USERMGR_RIGHTS_WEB_DT_GUARD_RD = "FENLAVIA-GUARD-rd";
    public const string DT_USERMGR_RIGHTS_WEB_DT_GUARD_WR = "FENLAVIA-GUARD-wr";
    public const string DT_USERMGR_RIGHTS_WEB_DT_M2M_RD = "FENLAVIA-M2M-rd";
    public const string DT_USERMGR_RIGHTS_WEB_DT_M2M_WR = "FENLAVIA-M2M-wr";


    public const string DT_USERMGR_DEFAULT_USERNAME = "admin";
    public const string DT_USERMGR_DEFAULT_PASSWORD = "admin";

    /* Message queue. */
    public const uint DT_MSGQ_RETURN_PERMISSION_DENIED = 2;
    public const uint DT_MSGQ_RETURN_PARAM_NOT_FOUND = 3;
    public const uint DT_MSGQ_RETURN_PARAM_WRITE_ERROR = 4;
}

/// <summary>
/// Numeric codes for the device filesystem: directory types, data block sizes, attribute flags,
/// commands and open flags.
/// </summary>
public class DeLibNETCommunicationParameter
{
    /* Type definitions of the available directories. */
    public const uint DT_EE_FILESYSTEM_DIR_TYPE_EMPTY                  = 0x00FF;
    public const uint DT_EE_FILESYSTEM_DIR_TYPE_CONFIG                 = 0x0001;
    public const uint DT_EE_FILESYSTEM_DIR_TYPE_CAN_DEV_CFG            = 0x0010;
    public const uint DT_EE_FILESYSTEM_DIR_TYPE_CAN_RX_CFG             = 0x0011;
    public const uint DT_EE_FILESYSTEM_DIR_TYPE_CAN_TX_CFG             = 0x0012;
    public const uint DT_EE_FILESYSTEM_DIR_TYPE_SER_DEV_CFG            = 0x20;
    public const uint DT_EE_FILESYSTEM_DIR_TYPE_MAC_ADDR               = 0x80;
    public const uint DT_EE_FILESYSTEM_DIR_TYPE_ETH_CFG                = 0x81;	// Type is obsolet.
    public const uint DT_EE_FILESYSTEM_DIR_TYPE_BOARD_NAME             = 0x82;
    public const uint DT_EE_FILESYSTEM_DIR_TYPE_IO_NAMES               = 0x83;
    public const uint DT_EE_FILESYSTEM_DIR_TYPE_IO_CONFIG              = 0x84;
    public const uint DT_EE_FILESYSTEM_DIR_TYPE_ENCRYPTION             = 0x85;
    public const uint DT_EE_FILESYSTEM_DIR_TYPE_NTP                    = 0x86;
    public const uint DT_EE_FILESYSTEM_DIR_TYPE_MAIL                   = 0x87;
    public const uint DT_EE_FILESYSTEM_DIR_TYPE_HTTP                   = 0x88;
    public const uint DT_EE_FILESYSTEM_DIR_TYPE_USR_MGR_CFG            = 0x89;

    /* The size of configuration data blocks. */
    public const uint DT_EE_FS_DIR_TYPE_CONFIG_SIZE                    = 32; // array-size of DT_EE_FS_DIR_CFG[DT_EE_FS_DIR_TYPE_CONFIG_SIZE].
    public const uint DT_EE_FS_DIR_TYPE_CAN_DEV_CFG_SIZE               = 64; // array-size of EE_FS_CAN_DEV_CONFIGURATION[DT_EE_FS_DIR_TYPE_CAN_DEV_CFG_SIZE].
    public const uint DT_EE_FS_DIR_TYPE_CAN_RX_CFG_SIZE                = 64; // array-size of EE_FS_CAN_RX_CONFIGURATION[DT_EE_FS_DIR_TYPE_CAN_RX_CFG_SIZE].
    public const uint DT_EE_FS_DIR_TYPE_CAN_TX_CFG_SIZE                = 64; // array-size of EE_FS_CAN_TX_CONFIGURATION[DT_EE_FS_DIR_TYPE_CAN_TX_CFG_SIZE].
    public const uint DT_EE_FS_DIR_TYPE_SER_DEV_CFG_SIZE               = 8;  // array-size of EE_FS_SER_DEV_CONFIGURATION[DT_EE_FS_DIR_TYPE_SER_DEV_CFG_SIZE].
    /// <summary>
    /// Six bytes, the same as the 12 hex digits that IsMac accepts.
    /// </summary>
    public const uint DT_EE_FS_DIR_TYPE_MAC_ADDR_SIZE                  = 6;
    public const uint DT_EE_FS_DIR_TYPE_ETH_CFG_SIZE                   = 18;
    public const uint DT_EE_FS_DIR_TYPE_BOARD_NAME_SIZE                = 64;
    public const uint DT_EE_FS_DIR_TYPE_IO_NAMES_SIZE                  = 1024;
    public const uint DT_EE_FS_DIR_TYPE_IO_CONFIG_SIZE                 = 18;
    public const uint DT_EE_FS_DIR_TYPE_ENCRYPTION_SIZE                = 36;
    public const uint DT_EE_FS_DIR_TYPE_NTP_SIZE                       = 40;
    public const uint DT_EE_FS_DIR_TYPE_MAIL_SIZE                      = 82;
    public const uint DT_EE_FS_DIR_TYPE_USR_MGR_CFG_SIZE               = 36;

    /* Flag definitions for the configuration attributes parameter block of the filesystem. */
    public const uint DT_EE_FILESYSTEM_DIR_ATTR_READ_ONLY              = 6;
    public const uint DT_EE_FILESYSTEM_DIR_ATTR_DATA_VALID             = 7;

    /* Command's which could be handled by the filesystem routine on port number [4]. */
    public const uint DT_EE_FILESYSTEM_CMD_READ                        = 0x0001;
    public const uint DT_EE_FILESYSTEM_CMD_WRITE                       = 0x0002;
    public const uint DT_EE_FILESYSTEM_CMD_GET_DIR_ENTRIES             = 0x0003;
    /* Flags for the file-system-open. */
    public const uint DT_EE_FS_FLAG_CREATE_DIR_IF_NOT_EXIST            = 0x0001;
}
