/*
 * Checks whether a string can be used as a file name or a folder path. It rejects blank input,
 * characters the platform forbids, and Windows reserved device names used as a whole path segment.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace FWOperator.Common
{
    class FileUtil
    {
        /// <summary>
        /// 安全なパス文字列かどうかの判定
        /// </summary>
        /// <param name="path">パス文字列</param>
        /// <param name="isFileName">ファイル名の場合true、フォルダパスの場合false</param>
        /// <returns>安全であればtrue、そうでなければfalse</returns>
        public static bool IsSafePath(string path, bool isFileName)
        {
            // IsNullOrWhiteSpace already covers null and empty, so any blank or whitespace-only
            // string returns false.
            if (string.IsNullOrEmpty(path) || string.IsNullOrWhiteSpace(path))
            {
                return false;
            }

            if (isFileName)
            {
                if (path.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    return false;
                }
            }
            else
            {
                if (path.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
                {
                    return false;
                }
            }

            // A reserved name matches only as a whole segment, after the start or a separator and
            // before a dot, separator or end, ignoring case. For example "C:\logs\con.txt" fails
            // on "\con.", while "console" passes because "s" follows "CON".
            if (Regex.IsMatch(path, "(^|\\\\|/)(CON|PRN|AUX|NUL|CLOCK\\$|COM[0-9]|LPT[0-9])(\\.|\\\\|/|$)", RegexOptions.IgnoreCase))
            {
                return false;
            }

            return true;
        }
    }
}
