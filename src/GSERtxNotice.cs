/*
 * Sends a notice by writing its content to the error log. A private helper percent-encodes every
 * UTF-8 byte of a string as two lowercase hex digits.
 */
using System;
using System.Text;

public class GSERtxNotice
{
    static public void RtxNotice(string namelist, string noticeContent)
    {
        GSELogBase.LogErr(noticeContent);
    }

    private static string EncodeUrlString(string str)
    {
        StringBuilder strBuilder = new StringBuilder();
        byte[] byStr = System.Text.Encoding.UTF8.GetBytes(str);
        for (int i = 0; i < byStr.Length; i++)
        {
            // Bytes below 16 get a leading zero so each byte becomes exactly three characters; 10
            // becomes "%0a", 200 becomes "%c8", and even "A" becomes "%41".
            if (byStr[i] < 16)
            {
                strBuilder.Append("%0" + Convert.ToString(byStr[i], 16));
            }
            else
            {
                strBuilder.Append("%" + Convert.ToString(byStr[i], 16));
            }
        }

        return strBuilder.ToString();
    }
}
