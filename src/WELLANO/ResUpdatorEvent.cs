/*
 * What the resource update flow tells its callback (ResUpdateMgr.SetCallback), and the error codes
 * it reports with RUE_WAIT_RETRY (21000 and up; the update screen turns each into a word).
 */
namespace WELLANO
{
    public enum ResUpdatorEvent
    {
        RUE_EXTRACT_BEGIN,
        RUE_EXTRACT_PROGRESS,
        RUE_EXTRACT_SUCCESS,
        RUE_CHECK_UPDATE_BEGIN,
        RUE_CHECK_UPDATE_PROGRESS,
        RUE_CHECK_UPDATE_SUCCESS,
        RUE_CHECK_UPDATE_FAIL,
        RUE_NEED_APP_DOWNLOAD,
        RUE_SHOW_JUMP_TO_APPSTORE_CONFIRM,
        RUE_WAIT_NETWORK_CONFIRM,
        RUE_WAIT_ACCEPT,
        RUE_DOWNLOAD_BEGIN,
        RUE_DOWNLOAD_PROGRESS,
        RUE_DOWNLOAD_SUCCESS,
        RUE_DOWNLOAD_FAIL,
        RUE_UNZIP_BEGIN,
        RUE_UNZIP_SUCCESS,
        RUE_UNZIP_FAIL,
        RUE_VALIDATE_ALL_BEGIN,
        RUE_VALIDATE_ALL_PROGRESS,
        RUE_VALIDATE_ALL_END,
        RUE_NEED_RESTART,
        RUE_SHADER_WARMUP,
        RUE_WAIT_RETRY,
        RUE_UPDATE_SUCCESS,
    }

    public enum ResUpdatorError
    {
        RUERR_UNKNOWN = 21000,
        RUERR_DISK_WRITE_ERROR = 21006,
    }
}
