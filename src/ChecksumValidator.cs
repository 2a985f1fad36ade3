/*
 * Checks a 32-character password against fixed substrings at three positions and a check digit at
 * index 15. The check digit is computed from the twelve digits at indexes 3 to 14.
 */
using System;

using DM037_V2.Model;

internal static class ChecksumValidator
{
    /// <summary>
    /// 验证密码是否正确
    /// </summary>
    /// <returns>
    /// 验证成功返回true，失败返回false
    /// </returns>
    internal static bool IsValid(string sPasswd)
    {
        // Length is tested before any Substring call, so shorter input fails here instead of
        // throwing. The fixed segments sit at indexes 0–10, 16–17 and 24–25.
        if (!string.IsNullOrEmpty(sPasswd)
            && (sPasswd.Length == 32)
            && (sPasswd.Substring(0, 11).Equals(StringLookup.fix(778268285)))
            && (sPasswd.Substring(16, 2).Equals(StringLookup.fix(778175865)))
            && (sPasswd.Substring(24, 2).Equals(StringLookup.fix(778187213))))
        {
            int OriNum = int.Parse(sPasswd.Substring(15, 1));
            int CaleSum = getOddSum(sPasswd);

            // getOddSum returns -1 when a character at indexes 3–14 is not a digit, and -1 never
            // equals a single parsed digit.
            return (CaleSum == OriNum ? true : false);
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 计算密码第4至15位数字的校验值
    /// </summary>
    private static int getOddSum(string sPasswd)
    {
        int total = 0;

        if (String.IsNullOrEmpty(sPasswd) || (sPasswd.Length < 15))
        {
            return -1;
        }

        try
        {
            total = 0;

            // Digits at odd indexes 3–13 weigh 1 and digits at even indexes 4–14 weigh 3. With all
            // twelve digits equal to 1, the sum is 6 + 18 = 24.
            total += int.Parse(sPasswd.Substring(3, 1))
                    + int.Parse(sPasswd.Substring(5, 1))
                    + int.Parse(sPasswd.Substring(7, 1))
                    + int.Parse(sPasswd.Substring(9, 1))
                    + int.Parse(sPasswd.Substring(11, 1))
                    + int.Parse(sPasswd.Substring(13, 1));

            total += (int.Parse(sPasswd.Substring(4, 1))
                  + int.Parse(sPasswd.Substring(6, 1))
                  + int.Parse(sPasswd.Substring(8, 1))
                  + int.Parse(sPasswd.Substring(10, 1))
                  + int.Parse(sPasswd.Substring(12, 1))
                  + int.Parse(sPasswd.Substring(14, 1))) * 3;

            // Reduces the sum to a digit 0–9: 24 % 10 = 4 becomes 10 - 4 = 6, while a remainder of
            // 0 stays 0.
            total %= 10;
            if (total > 0)
            {
                total = 10 - total;
            }

            return total;
        }
        catch
        {
            return -1;
        }
    }
}
