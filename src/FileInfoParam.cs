/*
 * The fields of one line of FileCacheMgr's list.cache, in the order SaveCacheList writes them:
 * url, local path (relative to the writable folder), size, MD5, record time.
 */
public enum FileInfoParam
{
    FIP_URL,
    FIP_LOCAL_PATH,
    FIP_SIZE,
    FIP_MD5,
    FIP_TIME,
}
