/*
 * Checks whether a string is a valid ISBN-10 or ISBN-13 by removing hyphens, switching on the
 * remaining length and recomputing the check digit. The private helpers check length and digit
 * content again before summing weighted digits. Null, empty or any other length gives false.
 */
using System;
using System.Globalization;
using System.Linq;

/// <summary>
/// Серверная проверка ISBN.
/// </summary>
internal static class Isbn
{
    /// <summary>
    /// Возвращает значение, определяющее, является ли <paramref name="isbn"/> корректным.
    /// </summary>
    /// <param name="isbn">ISBN.</param>
    public static bool IsValid(string isbn)
    {
        var result = false;

        if (!string.IsNullOrEmpty(isbn))
        {
            if (isbn.Contains("-"))
            {
                // Only hyphens are removed, so spaces or other separators stay and usually push
                // the length off 10 or 13.
                isbn = isbn.Replace("-", "");
            }

            switch (isbn.Length)
            {
                case 10:
                    result = IsValidIsbn10(isbn);
                    break;

                case 13:
                    result = IsValidIsbn13(isbn);
                    break;

                default:
                    break;
            }
        }

        return result;
    }

    /// <summary>
    /// Возвращает значение, определяющее, является ли <paramref name="isbn10"/> корректным.
    /// </summary>
    /// <param name="isbn10">ISBN (10) книги.</param>
    private static bool IsValidIsbn10(string isbn10)
    {
        var result = false;

        if (!string.IsNullOrEmpty(isbn10))
        {
            // NumberStyles.None accepts plain digits only, so a sign, whitespace or letter in the
            // first nine characters fails here before int.Parse below could throw.
            if (isbn10.Length != 10 || !long.TryParse(isbn10.Substring(0, isbn10.Length - 1), NumberStyles.None, CultureInfo.InvariantCulture, out _))
            {
                return false;
            }

            var last = isbn10[isbn10.Length - 1];
            var summ = 0;

            for (var i = 0; i < 9; i++)
            {
                summ += int.Parse(isbn10[i].ToString()) * (i + 1);
            }

            // For 9992158107 the sum is 9*1+9*2+9*3+2*4+1*5+5*6+8*7+1*8+0*9 = 161, and 161 % 11 =
            // 7 matches the last digit.
            var mod = summ % 11;

            // Only uppercase 'X' stands for a check value of 10; lowercase 'x' fails.
            if (last == 'X')
            {
                result = mod == 10;
            }
            else if (int.TryParse(last.ToString(), out summ))
            {
                result = mod == int.Parse(last.ToString());
            }
        }

        return result;
    }

    /// <summary>
    /// Возвращает значение, определяющее, является ли <paramref name="isbn13"/> корректным.
    /// </summary>
    /// <param name="isbn13">ISBN (13) книги.</param>
    private static bool IsValidIsbn13(string isbn13)
    {
        var result = false;

        if (!string.IsNullOrEmpty(isbn13))
        {
            if (isbn13.Length != 13 || !long.TryParse(isbn13, NumberStyles.None, CultureInfo.InvariantCulture, out _))
            {
                return false;
            }

            var controlSum = 0;

            for (var i = 0; i < 12; i++)
            {
                controlSum += int.Parse(isbn13[i].ToString()) * (i % 2 == 1 ? 3 : 1);
            }

            var mod = controlSum % 10;
            // Even positions weigh 1 and odd positions 3, so 978030640615 sums to 93, and 10 - 3 =
            // 7 is the expected last digit; a remainder of 0 gives 10, which is mapped to 0.
            var finalSum = 10 - mod;

            if (finalSum == 10)
            {
                finalSum = 0;
            }

            result = finalSum == int.Parse(isbn13[12].ToString());
        }

        return result;
    }
}
