/*
 * Validates an ISBN-10 value: IsValid moves the non-hyphen characters to the front of a copied
 * char array and passes only exactly ten of them to IsValidIsbn10, which weights the first nine by
 * positions 1 to 9 and compares the sum modulo 11 with the last character.
 */
using System;
using Utils;

public static class IsbnEx1
{
    public static bool IsValid(object value)
    {
        // A null value is accepted, but an empty string is rejected.
        if (value == null) return true;

        var isbn = (string) value;
        if (!string.IsNullOrEmpty(isbn))
        {
            var n = 0L;
            var charArray = isbn.ToCharArray();
            for (var i = 0; i < charArray.Length; i++)
            {
                if (charArray[i] == '-')
                {
                    continue;
                }
                charArray[n] = charArray[i];
                n++;
            }
            if (n == 10)
            {
                return IsValidIsbn10(charArray);
            }
            return false;
        }
        return false;
    }

    private static bool IsValidIsbn10(char[] isbn)
    {
        var sum = 0;
        for (var i = 0; i < 9; i++)
        {
            var c = isbn[i];
            Int32 number;
            if (Utils.Utils.TryParse(c, out number))
            {
                sum += (i + 1)*number;
            }
            else return false;
        }

        var checksum = sum%11;
        var last = isbn[9];

        // 'X' stands for a checksum of 10.
        if (last == 'X')
        {
            return (checksum == 10);
        }
        Int32 lastNumber;
        if (Utils.Utils.TryParse(last, out lastNumber))
        {
            return (checksum == lastNumber);
        }
        return false;
    }
}
